/*
 * Runs a firmware install as one blocking sequence on the calling thread. Flash announces four
 * progress tasks through AddTask, then clears room on the device's tmp: store, uploads the image
 * there over FTP or ZModem depending on the connection type, logs in, runs the flash command on
 * the uploaded file and restarts the device. While each step runs it stores its own abort callback
 * in _abortHandler and clears it in finally, so Abort always reaches the operation that is active.
 * Any exception stops the sequence, and the result always goes out through AsyncResultEvent after
 * all four tasks are passed to KillTask.
 */
using System;
using System.IO;
using System.Threading;
using System.Text.RegularExpressions;
using Quabedor.Communication;
using Quabedor.Communication.Connection2;
using Quabedor.Communication.FileTransfers;

using Quabedor.Fingerprint.Core.Exceptions;
using Quabedor.Fingerprint.Core.Proxy;
using Quabedor.Shared.Async;
using Quabedor.Shared.Progress;

namespace Quabedor.Fingerprint.Core.Device
{
  public partial class FirmwareInstaller : IProgressProvider
  {
    /// <summary>
    /// Raised once per Flash call, from its finally block. It carries success false and the caught
    /// exception when any step threw.
    /// </summary>
    public event AsyncResultEventHandler AsyncResultEvent;

    private string _fwFile = null;
    private IConnectionInfo _connInfo = null;
    private IConnection _conn = null;
    private string _username = null;
    private string _password = null;
    /// <summary>
    /// Path on the device that both upload paths write to and FlakeFile later flashes from, so all
    /// three must use the same value.
    /// </summary>
    private string _flakefFileName = "tmp:kernal.tmp";

    #region Task Members

    /// <summary>
    /// These progress items are handed to AddTask subscribers in Flash, and the step methods update
    /// their Value and Completed while they run.
    /// </summary>
    private Task _freeMemTask;
    private Task _uploadTask;
    private Task _flashTask;
    private Task _rebootTask;

    #endregion

    /// <summary>
    /// Holds the abort callback of the operation running now, or null between steps.
    /// </summary>
    private AbortDelegate _abortHandler = null;
    private bool _userAbort = false;
    private bool _fileTransferAborted = false;
    /// <summary>
    /// Holds the first number in the device's reply to the media-length query in ManageMemory, and
    /// stays 0 if that branch never runs.
    /// </summary>
    private int _mediaSizeLength = 0;

    public FirmwareInstaller(IConnectionInfo connInfo)
    {
      _connInfo = connInfo;
    }

    /// <summary>
    /// Converts the shared connection description, so both constructors leave _connInfo set and
    /// _conn null.
    /// </summary>
    public FirmwareInstaller(Shared.IConnectionInfo connInfo)
    {
      _connInfo = Proxy.Util.ConvertConnInfo(connInfo);
    }

    /// <summary>
    /// Creates the connection on first use and reuses it after that, which is why UploadFW_ZModem
    /// only closes and reopens it when it already exists.
    /// </summary>
    internal IConnection Connection
    {
      get
      {
        if (_conn == null)
        {
          _conn = ConnectionManager.CreateConnection(_connInfo);
        }

        return _conn;
      }
    }

    /// <summary>
    /// Only a missing file throws to the caller, and it does so before any task is announced or any
    /// event is raised. Every later failure is caught and reported through AsyncResultEvent
    /// instead.
    /// </summary>
    public void Flash(string fwFile, string username, string password)
    {
      bool success = true;
      Exception exc = null;

      if (!File.Exists(fwFile))
        throw new FileNotFoundException("Firmware file not found.", fwFile);

      try
      {
        _fwFile = fwFile;
        _username = username;
        _password = password;
        _userAbort = false;
        _fileTransferAborted = false;

        int fwFileLength = (int)new FileInfo(_fwFile).Length;
        CalcTransferTime(fwFileLength);

        // This task runs from 0 to 5, but ManageMemory moves it straight to its maximum.
        _freeMemTask = new Task("Preparing device for firmware update. ", 0, 5, new Task.AbortDelegate(Abort));
        addTask(_freeMemTask);

        _uploadTask = new Task("Transferring new firmware to device.", 0, fwFileLength, new Task.AbortDelegate(Abort));
        addTask(_uploadTask);

        // Flash and restart are tracked as TimerDrivenTask spans of 120 and 60 seconds, not by
        // byte counts.
        _flashTask = new TimerDrivenTask("Updating device flash memory.", 120 /* seconds */, new Task.AbortDelegate(Abort));
        addTask(_flashTask);

        _rebootTask = new TimerDrivenTask("Restarting device.", 60 /* seconds */, new Task.AbortDelegate(Abort));
        addTask(_rebootTask);

        // The order matters: tmp: needs room before the upload, the login comes before the flash
        // command, and the restart comes last. An exception skips all later steps.
        ManageMemory();
        ThrowIfAborted();
        UploadFW();
        ThrowIfAborted();
        Login(_username, _password);
        ThrowIfAborted();
        FlakeFile();
        ThrowIfAborted();
        RebootDevice();
      }
      catch (Exception x)
      {
        success = false;
        exc = x;
      }
      finally
      {
        // A short pause, then all four tasks are killed, even those whose step never ran.
        Thread.Sleep(300);
        killTask(_freeMemTask);
        killTask(_uploadTask);
        killTask(_flashTask);
        killTask(_rebootTask);

        if (AsyncResultEvent != null)
        {
          AsyncResultEvent(this, new AsyncResultEventArgs(success, exc));
        }
      }
    }

    /// <summary>
    /// Returns an estimate in whole seconds using integer division. On a network it assumes 307200
    /// bytes per second, so a 3,072,000-byte file gives 10. On a serial link it divides by the baud
    /// rate and by bits per character, which is data bits plus stop bits plus one if parity is
    /// used. For example, 8 + 1 with no parity gives 9, and at 115200 baud a 1,036,800-byte file
    /// gives 1036800 / 115200 / 9 = 1. Any other type gives 0.
    /// </summary>
    private int CalcTransferTime(long fileSize)
    {
      int transferTime = 0;

      if (_connInfo.CommType == CommType.Network)
      {
        transferTime = (int)fileSize / 307200;
      }
      else if (_connInfo.CommType == CommType.Serial)
      {
        SerialInfo serInfo = (SerialInfo)_connInfo;
        int bitsPerByte = (int)serInfo.DataBits + (int)serInfo.StopBits + (serInfo.Parity == Parity.NoParity ? 0 : 1);
        transferTime = (int)fileSize / serInfo.BaudRate / bitsPerByte;
      }

      return transferTime;
    }

    /// <summary>
    /// Picks the upload path by connection type. Any other type uploads nothing and leaves the
    /// upload task incomplete.
    /// </summary>
    private void UploadFW()
    {
      if (_connInfo.CommType == CommType.Network)
      {
        UploadFW_FTP();
      }
      else if (_connInfo.CommType == CommType.Serial)
      {
        UploadFW_ZModem();
      }
    }

    /// <summary>
    /// Uploads over FTP with the same credentials that Login uses later. The cast to
    /// FTPFileTransfer relies on the factory returning that type for network connections.
    /// </summary>
    private void UploadFW_FTP()
    {
      IFileTransfer transfer = FileTransferManager.CreateFileTransfer(_connInfo);
      // Lets Abort cancel the transfer while Transfer blocks.
      _abortHandler = new AbortDelegate(transfer.Abort);

      try
      {
        _uploadTask.MaxValue = new FileInfo(_fwFile).Length;

        transfer.OnFileTransferCompleted += new EventHandler(ftp_OnFileTransferCompleted);
        transfer.OnFileTransferStarted += new EventHandler(ftp_OnFileTransferStarted);
        transfer.OnTransfer += new TransferEventHandler(ftp_OnTransfer);
        transfer.OnFileTransferAbort += new EventHandler(ftp_OnFileTransferAbort);

        transfer.Tasks.Add(new FTPTransferTask(_fwFile, _flakefFileName, FileTransferDirections.Upload));
        ((FTPFileTransfer)transfer).User = _username;
        ((FTPFileTransfer)transfer).Password = _password;
        transfer.Transfer();
      }
      catch (System.Exception)
      {
        throw;
      }
      finally
      {
        _abortHandler = null;
        // Detaching the handlers stops a transfer object from calling back into this installer
        // later. Removing with new delegate instances works because delegates compare equal by
        // target and method.
        transfer.OnFileTransferCompleted -= new EventHandler(ftp_OnFileTransferCompleted);
        transfer.OnFileTransferStarted -= new EventHandler(ftp_OnFileTransferStarted);
        transfer.OnTransfer -= new TransferEventHandler(ftp_OnTransfer);
        transfer.OnFileTransferAbort -= new EventHandler(ftp_OnFileTransferAbort);
        // Set in finally, so the task ends as completed whether the upload succeeded, failed or
        // was aborted.
        _uploadTask.Completed = true;
      }
    }

    private void ftp_OnFileTransferStarted(object sender, EventArgs e)
    {
    }

    private void ftp_OnFileTransferCompleted(object sender, EventArgs e)
    {
      _uploadTask.Completed = true;
    }

    private void ftp_OnTransfer(object sender, TransferEventArgs e)
    {
      // The byte count becomes the task value, measured against a MaxValue set to the file length.
      _uploadTask.Value = (long)(int)e.BytesTransferred;
    }

    private void ftp_OnFileTransferAbort(object sender, EventArgs e)
    {
      _fileTransferAborted = true;
    }

    /// <summary>
    /// An open shared connection is closed before this transfer, which builds its own from
    /// _connInfo. In finally it is reopened only if it was open before.
    /// </summary>
    private void UploadFW_ZModem()
    {
      bool connectionIsOpen = false;

      if (_conn != null)
      {
        if (_conn.IsOpen())
        {
          connectionIsOpen = true;
          _conn.Close();
        }
      }

      IFileTransfer transfer = FileTransferManager.CreateFileTransfer(_connInfo);
      _abortHandler = new AbortDelegate(transfer.Abort);

      try
      {
        _uploadTask.MaxValue = new FileInfo(_fwFile).Length;

        transfer.OnFileTransferAbort += new EventHandler(zModem_OnFileTransferAbort);
        transfer.OnFileTransferCompleted += new EventHandler(zModem_OnFileTransferCompleted);
        transfer.OnFileTransferStarted += new EventHandler(zModem_OnFileTransferStarted);
        transfer.OnTransfer += new TransferEventHandler(zModem_OnTransfer);

        // Sent to the device along with the file, so the device receives the upload into
        // _flakefFileName.
        string cmd = string.Format("RUN\"rz {0}\"\r", _flakefFileName);

        transfer.Tasks.Add(new ZModemTransferTask(_fwFile, FileTransferDirections.Upload, cmd));
        transfer.Transfer();
      }
      catch (System.Exception)
      {
        throw;
      }
      finally
      {
        _abortHandler = null;

        transfer.OnFileTransferAbort -= new EventHandler(zModem_OnFileTransferAbort);
        transfer.OnFileTransferCompleted -= new EventHandler(zModem_OnFileTransferCompleted);
        transfer.OnFileTransferStarted -= new EventHandler(zModem_OnFileTransferStarted);
        transfer.OnTransfer -= new TransferEventHandler(zModem_OnTransfer);

        _uploadTask.Completed = true;

        if (_conn != null)
        {
          if (connectionIsOpen)
          {
            _conn.Open();
          }
        }
      }
    }

    private void zModem_OnFileTransferStarted(object sender, EventArgs e)
    {
    }

    private void zModem_OnFileTransferCompleted(object sender, EventArgs e)
    {
      _uploadTask.Completed = true;
    }

    private void zModem_OnTransfer(object sender, TransferEventArgs e)
    {
      _uploadTask.Value = (long)(int)e.BytesTransferred;
    }

    private void zModem_OnFileTransferAbort(object sender, EventArgs e)
    {
      _fileTransferAborted = true;
    }

    /// <summary>
    /// Marks the timer task as started, then sends the flash command on the shared connection.
    /// Execute blocks, and the task is marked complete in finally whatever the outcome.
    /// </summary>
    private void FlakeFile()
    {
      try
      {
        ((TimerDrivenTask)this._flashTask).Started = true;
        Command cmd = new Command(Connection);
        _abortHandler = new AbortDelegate(cmd.Abort);

        string cmdString = string.Format("RUN\"flakef {0}\"\r", _flakefFileName);
        cmd.Execute(new Request(cmdString));
      }
      catch (System.Exception)
      {
        throw;
      }
      finally
      {
        _abortHandler = null;
        _flashTask.Completed = true;
      }
    }

    /// <summary>
    /// Opens the port only if it is closed, and closes it only in that case. It formats tmp:, lists
    /// it and reads the number before "bytes free". If the image plus a 100,000-byte reserve
    /// exceeds that number, for example a 900,000-byte image with 950,000 free (1,000,000 &gt;
    /// 950,000), it saves the media length, sets it, checks once more and throws DeviceException if
    /// space is still short.
    /// </summary>
    private void ManageMemory()
    {
      bool alreadyOpen = false;
      Command cmd = new Command(Connection);
      _abortHandler = new AbortDelegate(cmd.Abort);

      try
      {
        alreadyOpen = cmd.IsPortOpen();
        if (!alreadyOpen)
          cmd.PortOpen();

        string cmdString = string.Format("FORMAT\"tmp:\"\rNEW\rCLL\rFILES\"tmp:\"\r");
        string cmdResponse = cmd.Execute(cmdString);

        int freeBytes = 0;
        int fileSize = 0;

        // If the reply has no free-byte count, the size check is skipped and the step still counts
        // as done.
        Match match = Regex.Match(cmdResponse, @"(\d+) bytes free");
		    if (match.Success)
		    {
          freeBytes = int.Parse(match.Groups[1].Value);
          fileSize = (int)new FileInfo(_fwFile).Length;

          // Reserve 100,000 bytes in tmp: for system files.
          if (fileSize + 100000 > freeBytes)
          {
            cmdString = string.Format("SETUP GET \"prt\",\"MEDIA,MEDIA SIZE,LENGTH\",b$:?b$:SETUP\"MEDIA,MEDIA SIZE,LENGTH,1\"\r");
            cmdResponse = cmd.Execute(cmdString);
            // Takes the first run of digits in the reply. int.Parse throws if there are none,
            // which ends the install.
            _mediaSizeLength = int.Parse(Regex.Match(cmdResponse, @"\d+").Value);
            
            // Again query for free space and see if there is now enough free space for the firmware transfer.
            // Try the operation one more time, and throw if memory is still low.
            cmdString = string.Format("FILES\"tmp:\"\r");
            cmdResponse = cmd.Execute(cmdString);
            match = Regex.Match(cmdResponse, @"(\d+) bytes free");
            if (match.Success)
            {
              freeBytes = int.Parse(match.Groups[1].Value);

              // Reserve 100,000 bytes in tmp: for system files.
              if (fileSize + 100000 > freeBytes)
              {
                // The second shortfall is final; no further attempt is made to free space.
                throw new DeviceException("Memory low on 'tmp:'. Failed to store Firmware file.");
              }
            }
            else
            {
              throw new DeviceException("Failed to manage 'tmp:' memory.");
            }
          }
        }        

        // Moves the progress task to its maximum at once.
        _freeMemTask.Value = _freeMemTask.MaxValue;
      }
      catch (System.Exception)
      {
        throw;
      }
      finally
      {
        // Leaves the port in the state this method found it in.
        if (!alreadyOpen)
          cmd.PortClose();

        _abortHandler = null;
        _freeMemTask.Completed = true;
      }
    }

    private void Login(string username, string password)
    {
      try
      {
        Command cmd = new Command(Connection);
        _abortHandler = new AbortDelegate(cmd.Abort);

        // The password comes first in the command and the user name second, matching {1} before
        // {0}. The reply is not read here.
        if ((username != null && username.IndexOf('"') >= 0) || (password != null && password.IndexOf('"') >= 0))
          throw new FirmwareInstallerException("User name and password must not contain a double quote.");
        string cmdString = string.Format("RUN\"su -p {1} {0}\"\r", username, password);
        cmd.Execute(new Request(cmdString));
      }
      catch (System.Exception)
      {
        throw;
      }
      finally
      {
        _abortHandler = null;
      }
    }

    private void ConnectionOpen()
    {
    }

    private void ConnectionClose()
    {
    }

    /// <summary>
    /// Sets _rebootSuccess when a received chunk, decoded as ASCII, contains HELLO. Each chunk is
    /// checked on its own.
    /// </summary>
    private void Reboot_DataReceive(object sender, DataReceiveEventArgs e)
    {
      string response = System.Text.Encoding.ASCII.GetString(e.Data);

      if (response.IndexOf("HELLO") > -1)
      {
        _rebootSuccess = true;
      }
    }

    #region Abort

    private delegate void AbortDelegate();

    /// <summary>
    /// Called while Flash blocks. It cancels the running operation only if that step has stored
    /// _abortHandler; between steps it only sets the flag.
    /// </summary>
    public void Abort()
    {
      _userAbort = true;

      AbortDelegate handler = _abortHandler;
      if (handler != null)
        handler();
    }

    private void ThrowIfAborted()
    {
      if (_userAbort || _fileTransferAborted)
        throw new FirmwareInstallerException("Firmware update aborted.");
    }

    #endregion

    #region Exceptions

    public class FirmwareInstallerException : System.ApplicationException
    {
      public FirmwareInstallerException() : base()
      {
      }

      public FirmwareInstallerException(string message) : base(message)
      {
      }

      public FirmwareInstallerException(string message, Exception exc) : base(message, exc)
      {
      }
    }

    #endregion

    #region IProgressProvider Members

    public event ProgressProviderEventHandler AddTask;

    public event ProgressProviderEventHandler KillTask;

    private bool _rebootSuccess = false;

    /// <summary>
    /// Wraps the task in event args for AddTask subscribers. With none attached, the task still
    /// gets updates but nothing displays them.
    /// </summary>
    private void addTask(Task task)
    {
      OnAddTask(this, new ProgressProviderEventArgs(task));
    }

    protected void OnAddTask(object sender, ProgressProviderEventArgs e)
    {
      if (AddTask != null)
      {
        AddTask(sender, e);
      }
    }

    private void killTask(Task task)
    {
      OnKillTask(this, new ProgressProviderEventArgs(task));
    }

    /// <summary>
    /// The null check means raising this with no subscribers does nothing.
    /// </summary>
    protected void OnKillTask(object sender, ProgressProviderEventArgs e)
    {
      if (KillTask != null)
      {
        KillTask(sender, e);
      }
    }

    #endregion

  }
}
