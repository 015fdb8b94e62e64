/*
 * Runs a firmware or bootloader update on a printer and reports progress through the
 * IProgressProvider events. Flash and UploadBootloader check the file, register progress tasks
 * through AddTask, and upload the file over FTP, USB or ZModem depending on the connection type.
 * Flash then waits for the device to write its flash and restart; UploadBootloader instead sends
 * the bootloader flash command. Reboot runs only the restart wait. Each public run catches any
 * step exception, removes its tasks through KillTask and reports success or the exception through
 * AsyncResultEvent; Abort sets _userAbort and calls whatever _abortHandler the running step has
 * installed.
 */
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Net.Sockets;

using Quabedor.Communication.FileTransfers;
using Quabedor.Communication.Connection2;
using Quabedor.Shared;
using Quabedor.Shared.Async;
using Quabedor.Shared.Progress;
using Quabedor.Shared.Utilities;
using Quabedor.Fingerprint.Core.Proxy;
using Quabedor.Fingerprint.Core.Exceptions;

namespace Quabedor.Fingerprint.Core.Device
{
  using FirmwareInfo = Quabedor.Shared.Utilities.FirmwareInfo;

  /// <summary>
  /// Firmware and bootloader installer for printers
  /// </summary>
  public class FirmwareInstaller : IProgressProvider
  {
    /// <summary>
    /// Declared inside FirmwareInstaller; the shown steps throw DeviceException or
    /// UserAbortException rather than this type.
    /// </summary>
    public class FirmwareInstallerException : ApplicationException
    {
      public FirmwareInstallerException() {}
      public FirmwareInstallerException( string message ) : base( message ) {}
      public FirmwareInstallerException( string message, Exception exc ) : base( message, exc ) {}
    }

		private string _fwFile;
    private Quabedor.Shared.IConnectionInfo _connInfo;
    private IConnection _conn;
    private string _username;
    private string _password;
    /// <summary>
    /// Set by Abort and cleared at the start of Flash and UploadBootloader. It is read after the
    /// upload in those methods and polled, then reset, by the RebootDevice loop.
    /// </summary>
    private bool _userAbort;
    private Task _freeMemTask;
    private Task _uploadTask;
    private Task _flashTask;
    private Task _rebootTask;
    private string _flakefFileName = "tmp:KERNAL.TMP";
    private FirmwareInfo.enumPrinterLanguage _printerLanguage = FirmwareInfo.enumPrinterLanguage.None;
    /// <summary>
    /// Seconds, compared with elapsed TotalSeconds in RebootDevice. Flash uses this default of 40
    /// unless an earlier Reboot call replaced it.
    /// </summary>
    private int _waitForRestart = 40;
    /// <summary>
    /// Each step points this at the Abort method of its current transfer or Command and sets it
    /// back to null in its finally block, so Abort only reaches the step that is running.
    /// </summary>
    private AbortDelegate _abortHandler;
    private int _mediaSizeLength;

    public event Quabedor.Shared.Async.AsyncResultEventHandler AsyncResultEvent;

    public FirmwareInstaller( Quabedor.Shared.IConnectionInfo connInfo ) 
    {
      // Every CommType test in this class reads the converted value, not the object the caller
      // passed in.
      _connInfo = Util.ConvertConnInfo( connInfo );
			
    }

    /// <summary>
    /// Creates the connection on first use and returns the same instance afterwards; closing it
    /// elsewhere does not clear it, so later calls get the same, possibly closed, object.
    /// </summary>
    internal IConnection Connection 
    {
			get 
      {
				if ( null == _conn )
        {
          _conn =  ConnectionManager.CreateConnection( _connInfo );
				}
				return _conn;
			}
    }

    /// <summary>
    /// Runs upload, flash wait and restart wait in that order on the calling thread. Failures are
    /// reported through AsyncResultEvent rather than thrown, except for the missing-file check
    /// below.
    /// </summary>
    public void Flash( string fwFile, string username, string password, string printerModel )
    {
      bool success = true;
      Exception ex = null;

      // Thrown before the try block, so no task is added and AsyncResultEvent is not raised for a
      // missing file.
      if ( ! File.Exists( fwFile ) )
        throw new System.IO.FileNotFoundException( "Firmware file not found.", fwFile );

      try
      {
        _fwFile = fwFile;
        _username = username;
        _password = password;
        _userAbort = false;

        // The length is cast to int; the same length is set again as the upload task's MaxValue in
        // each upload method.
        int fs = (int) new FileInfo( _fwFile ).Length;

        CalcTransferTime( fs );

        // All three tasks are registered before any work starts, so listeners see the whole
        // sequence at once; each task is marked Completed by its own step.
        _uploadTask = new Task( "Transferring new firmware to device.", 0, fs, new Task.AbortDelegate( Abort ));
        addTask( _uploadTask );

        _flashTask = new TimerDrivenTask( "Updating device flash memory.", 170, new Task.AbortDelegate( Abort ));
        addTask( _flashTask );
        
        _rebootTask = new TimerDrivenTask( "Restarting device.", 100, new Task.AbortDelegate( Abort ));
        addTask( _rebootTask );
        
        // An Unknown language is stored as None. Reboot_DataReceive treats any language other than
        // ZPL alike and looks for "HELLO" in the reply.
        FirmwareInfo fi = new FirmwareInfo( _fwFile );
        if ( FirmwareInfo.enumPrinterLanguage.Unknown == fi.PrinterLanguage )
          _printerLanguage = FirmwareInfo.enumPrinterLanguage.None;
        else
          _printerLanguage = fi.PrinterLanguage;

        this.UploadFW();                   // upload flash file to TMP:
        if ( _userAbort )
          throw new UserAbortException( "User abort." );

        this.FlakeFile(printerModel);

        // The reboot command is not sent here; the wait with doRefresh relies on the device
        // restarting by itself after writing its flash.
        this.RebootDevice( false, true );  // Req'd for USB & ZModem

      }
      catch ( Exception exc )
      {
        // Any exception from a step, including UserAbortException, ends up here and is passed on
        // in the event arguments.
        success = false;
        ex = exc;
      }
      finally
      {

        // Tasks are removed only after this 300 ms pause, and AsyncResultEvent is raised after
        // every task has been removed.
        System.Threading.Thread.Sleep( 300 );
        killTask( _uploadTask );
        killTask( _flashTask );
        killTask( _rebootTask );

        if ( AsyncResultEvent != null )
        {
          AsyncResultEvent( this, new AsyncResultEventArgs( success, ex ) );
        }
      }
    }

    /// <summary>
    /// Same sequence as Flash without a restart task; after the upload, FlashBootloader sends the
    /// command that writes the uploaded file.
    /// </summary>
    public void UploadBootloader( string bootloaderFile, string username, string password, string printerModel )
    {
      bool success = true;
      Exception ex = null;

      if ( ! File.Exists( bootloaderFile ) )
        throw new System.IO.FileNotFoundException( "Bootloader file not found.", bootloaderFile );

      try
      {
        _fwFile = bootloaderFile;
        _username = username;
        _password = password;
        _userAbort = false;

        int fs = (int) new FileInfo( _fwFile ).Length;

        CalcTransferTime( fs );

        _uploadTask = new Task( "Transferring new bootloader to device.", 0, fs, new Task.AbortDelegate( Abort ));
        addTask( _uploadTask );

        _flashTask = new TimerDrivenTask( "Updating device flash memory.", 170, new Task.AbortDelegate( Abort ));
        addTask( _flashTask );

        this.UploadFW();                   // upload flash file to TMP:
        if ( _userAbort )
          throw new UserAbortException( "User abort." );

        // _fwFile still holds the bootloader path, so the same file name that was uploaded is
        // passed on.
        this.FlashBootloader(_fwFile);

      }
      catch ( Exception exc )
      {
        success = false;
        ex = exc;
      }
      finally
      {

        System.Threading.Thread.Sleep( 300 );
        killTask( _uploadTask );
        killTask( _flashTask );

        if ( AsyncResultEvent != null )
        {
          AsyncResultEvent( this, new AsyncResultEventArgs( success, ex ) );
        }
      }
    }

    /// <summary>
    /// Sends a REBOOT Command
    /// </summary>
    public void Reboot( FirmwareInfo.enumPrinterLanguage printerLanguage, int waitForRestart, bool sendRebootCmd, bool doRefresh )
    {
      // Stored in fields because RebootDevice and Reboot_DataReceive read them there; they stay in
      // place for later Flash calls as well.
      _printerLanguage = printerLanguage;
      _waitForRestart = waitForRestart;

      bool success = true;
      Exception ex = null;
      try
      {
        // Unlike Flash, this registers only the restart task, so the finally block removes only
        // that one.
        _rebootTask = new TimerDrivenTask( "Restarting device.", 50, new Task.AbortDelegate( Abort ));
        addTask( _rebootTask );

        this.RebootDevice( sendRebootCmd, doRefresh );
      }
        
      catch ( Exception exc )
      {
        success = false;
        ex = exc;
      }
      finally
      {
        System.Threading.Thread.Sleep( 200 );
        killTask( _rebootTask );
        if ( AsyncResultEvent != null )
        {
          AsyncResultEvent( this, new AsyncResultEventArgs( success, ex ) );
        }
      }
    }

    /// <summary>
    /// Returns an estimate of the transfer time: file size divided by a fixed bytes-per-second rate
    /// for network and USB, and by baud rate and bits per character for serial. Any other CommType
    /// gives 0.
    /// </summary>
    private int CalcTransferTime( long fileSize )
    {
      int estimatedTTime = 0;
      if ( _connInfo.CommType == CommType.Network )
      {
        // The cast applies to fileSize before the division. Example: 3,072,000 bytes / 307200
        // gives 10.
        estimatedTTime = (int) fileSize / 307200; // 2.5 Mb / sec
      }
      else if ( _connInfo.CommType == CommType.USB )
      {
        estimatedTTime = (int) fileSize / 153600; // 1.25 Mb / sec
      }
      else if ( _connInfo.CommType == CommType.Serial )
      {
        SerialInfo connInfo = (SerialInfo) _connInfo;
        // Adds DataBits and StopBits as integers, plus one if parity is used. If they cast to 8
        // and 1 with no parity, bits is 9, and 1,036,800 bytes at 115200 baud gives 1,036,800 /
        // 115200 = 9, then 9 / 9 = 1.
        int bits = (int)connInfo.DataBits + (int)connInfo.StopBits + ( connInfo.Parity == Parity.None ? 0 : 1 );
        estimatedTTime = (int) fileSize / connInfo.BaudRate / bits;
      }
      return estimatedTTime;
    }

    /// <summary>
    /// Uploads _fwFile file to printer.
    /// </summary>
    private void UploadFW()
    {
      // For a CommType other than these three, nothing is uploaded and no error is raised, so the
      // caller goes on to the flash step.
      if ( _connInfo.CommType == CommType.Network )
      {
        UploadFW_FTP();
      }
      else if ( _connInfo.CommType == CommType.USB )
      {
        UploadFW_USB();
      }
      else if ( _connInfo.CommType == CommType.Serial )
      {
        UploadFW_ZModem();
      }
    }

    #region FTP

    /// <summary>
    /// Uploads _fwFile file to printer.
    /// </summary>
    private void UploadFW_FTP()
    {
      // Each upload method builds its own transfer object, hooks its handlers, runs a single
      // transfer task and unhooks the handlers in finally.
      IFileTransfer fileTransfer = FileTransferManager.CreateFileTransfer( _connInfo );
      // Lets Abort cancel the transfer while Transfer() blocks.
      _abortHandler = new AbortDelegate( fileTransfer.Abort );
      try
      {
        _uploadTask.MaxValue = new FileInfo( _fwFile ).Length;

        fileTransfer.OnFileTransferCompleted += new EventHandler( ftp_OnFileTransferCompleted );
        fileTransfer.OnFileTransferStarted   += new EventHandler( ftp_OnFileTransferStarted );
        fileTransfer.OnTransfer              += new TransferEventHandler( ftp_OnTransfer );
        fileTransfer.OnFileTransferAbort     += new EventHandler( ftp_OnFileTransferAbort );

        // The choice depends on the global wizard selection, not on which public method was
        // called.
        if ( "Bootloader" == FWWizard.Globals.selectedTask )
        {
          // Only the text after the last backslash is kept. "C:\fw\boot.bin" becomes
          // "/tmp/boot.bin"; a path with no backslash gives LastIndexOf -1, so the whole string is
          // kept.
          fileTransfer.Tasks.Add( new FTPTransferTask( _fwFile, String.Concat( "/tmp/", _fwFile.Substring( _fwFile.LastIndexOf( '\\' ) + 1) ), FileTransferDirections.Up ));
        }
        else
        {
          // Firmware is sent to the fixed remote name "FLASH" instead of to a file under /tmp.
          fileTransfer.Tasks.Add( new FTPTransferTask( _fwFile, "FLASH", FileTransferDirections.Up ));
        }
        ((FTPFileTransfer)fileTransfer).User     = _username;
        ((FTPFileTransfer)fileTransfer).Password = _password;

        // Blocks until the transfer ends; the progress handlers below run while it does.
        fileTransfer.Transfer();
      }
      catch ( Exception )
      {
        throw;
      }
      finally
      {
        // The handlers are removed with new delegate instances, which works because delegate
        // removal compares target and method.
        _abortHandler = null;
        fileTransfer.OnFileTransferCompleted -= new EventHandler( ftp_OnFileTransferCompleted );
        fileTransfer.OnFileTransferStarted   -= new EventHandler( ftp_OnFileTransferStarted );
        fileTransfer.OnTransfer              -= new TransferEventHandler( ftp_OnTransfer );
        fileTransfer.OnFileTransferAbort     -= new EventHandler( ftp_OnFileTransferAbort );
        // Set here as well as in the completed handler, so the upload task ends even when the
        // transfer throws or aborts.
        _uploadTask.Completed = true;
      }
    }

    private void ftp_OnFileTransferStarted( object sender, EventArgs e )
    {
      // do nothing...
    }

    private void ftp_OnFileTransferCompleted( object sender, EventArgs e )
    {
      // Marks the task complete as soon as the transfer reports completion, before Transfer()
      // returns.
      _uploadTask.Completed = true;
    }

    private void ftp_OnTransfer( object sender, TransferEventArgs e )
    {
      // Copies the transfer's BytesTransferred into the task's Value, which is measured against
      // MaxValue set to the file length.
      _uploadTask.Value = (long) (int) e.BytesTransferred;
    }

    private void ftp_OnFileTransferAbort( object sender, EventArgs e )
    {
      // do nothing...
    }

    #endregion

    #region USB

    /// <summary>
    /// Uploads _fwFile file to printer.
    /// </summary>
    private void UploadFW_USB()
    {
      // Same structure as the FTP upload, but the remote side is prepared by a command string sent
      // with the transfer task.
      IFileTransfer fileTransfer = FileTransferManager.CreateFileTransfer( _connInfo );
      _abortHandler = new AbortDelegate( fileTransfer.Abort );
      try
      {
        _uploadTask.MaxValue = new FileInfo( _fwFile ).Length;

        fileTransfer.OnFileTransferCompleted += new EventHandler( usb_OnFileTransferCompleted );
        fileTransfer.OnFileTransferStarted   += new EventHandler( usb_OnFileTransferStarted );
        fileTransfer.OnTransfer              += new TransferEventHandler( usb_OnTransfer );
        fileTransfer.OnFileTransferAbort     += new EventHandler( usb_OnFileTransferAbort );

        // The format arguments put the password before the username in the su command, followed by
        // a second RUN line.
        string initCmd = String.Format("run\"su -p {1} {0}\"\rrun\"dlk -c\"\r", _username, _password); 

        fileTransfer.Tasks.Add( new USBTransferTask( _fwFile, FileTransferDirections.Up, initCmd ));

        fileTransfer.Transfer();
      }
      catch ( Exception )
      {
        throw;
      }
      finally
      {
        _abortHandler = null;
        fileTransfer.OnFileTransferCompleted -= new EventHandler( usb_OnFileTransferCompleted );
        fileTransfer.OnFileTransferStarted   -= new EventHandler( usb_OnFileTransferStarted );
        fileTransfer.OnTransfer              -= new TransferEventHandler( usb_OnTransfer );
        fileTransfer.OnFileTransferAbort     -= new EventHandler( usb_OnFileTransferAbort );
        // As in the FTP path, the task is marked complete even when the transfer fails.
        _uploadTask.Completed = true;
      }
    }

    private void usb_OnFileTransferStarted( object sender, EventArgs e )
    {
      // do nothing...
    }

    private void usb_OnFileTransferCompleted( object sender, EventArgs e )
    {
      _uploadTask.Completed = true;
    }

    private void usb_OnTransfer( object sender, TransferEventArgs e )
    {
      _uploadTask.Value = (long) (int) e.BytesTransferred;
    }

    private void usb_OnFileTransferAbort( object sender, EventArgs e )
    {
      // do nothing...
    }

    #endregion

    #region ZModem

    private void UploadFW_ZModem()
    {
      string initCmd = "";
      bool isConnectionOpen = false;
      IFileTransfer fileTransfer = FileTransferManager.CreateFileTransfer( _connInfo );
      // Only the cached _conn is checked. An open connection is closed for the transfer and
      // reopened in finally only if it was open before.
      if ( null != _conn )
      {
        if ( _conn.IsOpen() )
        {
          isConnectionOpen = true;
          _conn.Close();
        }
      }
      // Set after the connection check, so an Abort during that check finds no handler and only
      // sets _userAbort.
      _abortHandler = new AbortDelegate( fileTransfer.Abort );
      try
      {
        _uploadTask.MaxValue = new FileInfo( _fwFile ).Length;

        fileTransfer.OnFileTransferAbort     += new EventHandler( zModem_OnFileTransferAbort );
        fileTransfer.OnFileTransferCompleted += new EventHandler( zModem_OnFileTransferCompleted );
        fileTransfer.OnFileTransferStarted   += new EventHandler( zModem_OnFileTransferStarted );
        fileTransfer.OnTransfer              += new TransferEventHandler( zModem_OnTransfer );

        // Reads the same global selection as the FTP path: a bootloader is received into /tmp
        // under its short name.
        if ( "Bootloader" == FWWizard.Globals.selectedTask )
        {
          // Three RUN lines: su with password then username, cd /tmp, then rz with the short file
          // name.
          initCmd = String.Format( "run\"su -p {1} {0}\"\rrun\"cd /tmp\"\rrun\"rz {2}\"\r", _username, _password, _fwFile.Substring( _fwFile.LastIndexOf( '\\' ) + 1 ) );
        }
        else
        {
          // The argument order differs from the line above ({0} is the file name), but the su
          // command still receives the password before the username.
          initCmd = String.Format( "run\"su -p {2} {1}\"\rrun\"dlk -z {0}\"\r", _fwFile.Substring( _fwFile.LastIndexOf( '\\' ) + 1 ), _username, _password );
        }
        fileTransfer.Tasks.Add( new ZModemTransferTask( _fwFile, FileTransferDirections.Up, initCmd ));

        fileTransfer.Transfer();
      }
      catch ( Exception )
      {
        throw;
      }
      finally
      {
        _abortHandler = null;
        fileTransfer.OnFileTransferAbort     -= new EventHandler( zModem_OnFileTransferAbort );
        fileTransfer.OnFileTransferCompleted -= new EventHandler( zModem_OnFileTransferCompleted );
        fileTransfer.OnFileTransferStarted   -= new EventHandler( zModem_OnFileTransferStarted );
        fileTransfer.OnTransfer              -= new TransferEventHandler( zModem_OnTransfer );
        _uploadTask.Completed = true;

        // Restores the earlier open state after the handlers are removed and the task is marked
        // complete.
        if ( null != _conn )
        {
          if ( isConnectionOpen )
          {
            _conn.Open();
          }
        }
      }
    }

    private void zModem_OnFileTransferStarted( object sender, EventArgs e )
    {
      // do nothing...
    }

    private void zModem_OnFileTransferCompleted( object sender, EventArgs e )
    {
      _uploadTask.Completed = true;
    }

    private void zModem_OnTransfer( object sender, TransferEventArgs e )
    {
      _uploadTask.Value = (long) (int) e.BytesTransferred;
    }

    private void zModem_OnFileTransferAbort( object sender, EventArgs e )
    {
      // do nothing...
    }

    #endregion

    /// <summary>
    /// Waits while the device writes the uploaded firmware to flash memory.
    /// </summary>
    private void FlakeFile(string printerModel)
    {
      try 
      {
        ((TimerDrivenTask) _flashTask).Started = true;

        // The Command is created only so Abort has a target; no request is sent through it in this
        // method.
        Command command = new Command( this.Connection );
        _abortHandler = new AbortDelegate( command.Abort );

        // A model name containing "PB" waits 35 seconds, any other model 70 seconds. A null
        // printerModel throws here, and Flash reports that through AsyncResultEvent.
        if (printerModel.Contains("PB"))
        {
          Thread.Sleep(35000);
        }
        else
        {
          Thread.Sleep(70000); //allows for bootloader to decompress file, and re-write memory
        }
      }
      catch (Exception)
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
    /// Flashes the bootloader file uploaded to /tmp.
    /// This operation will only take place on Printer Bootloaders
    /// </summary>
    private void FlashBootloader(string filename)
    {
      Request request = null;
      string cmd = "";
      // Short name after the last backslash, as in the upload, so the command names the same file
      // that was placed in /tmp.
      string shortFileName = filename.Substring(filename.LastIndexOf('\\') + 1);

      try 
      {
        ((TimerDrivenTask) _flashTask).Started = true;

        Command command = new Command( this.Connection );
        _abortHandler = new AbortDelegate( command.Abort );

        // One request carries three RUN lines: su (password before username), cd /tmp, and flabof
        // -d with the short name.
        cmd = String.Format("RUN\"su -p {2} {1}\"\rRUN\"cd /tmp\"\rRUN\"flabof -d {0}\"\r", shortFileName, _username, _password);

        request = new Request( cmd, 2000 );
        string response = command.Execute(request).Text;

        // Waits one more second after the reply before the flash task is marked complete.
        Thread.Sleep(1000);
      }
      catch (Exception)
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
    /// Reads the bootloader information from the printer
    /// </summary>
    /// <returns>Date of the bootloader on the printer</returns>
    public string GetBootloaderDate()
    {
      // Returns the raw reply text of the query, not a parsed date.
      Request request = null;
      string cmd = "";
      string currentBootType = "";

      try
      {
        Command command = new Command( this.Connection );
        cmd = "RUN\"uname -b\r";
        request = new Request(cmd, 2000);
        currentBootType = command.Execute(request).Text;
      }
      catch (Exception)
      {
        // Any failure, including a failed connection, is turned into this text instead of being
        // thrown.
        currentBootType = "Not Available";
      }

      return currentBootType;
      
    }


    /// <summary>
    /// Management of External Memory onto 'tmp:'
    /// </summary>
    private void ManageMemory()
    {
      // Tracks whether the port was already open, so that finally closes it only if this method
      // opened it.
      bool isOpened = false;

      Command command = new Command( this.Connection );
      _abortHandler = new AbortDelegate( command.Abort );
      try 
      {
        isOpened = command.IsPortOpen();
        if ( ! isOpened )
        {
          command.PortOpen();
        }

        string cmd = string.Format( "FORMAT\"tmp:\"\rNEW\rCLL\rFILES\"tmp:\"\r");

        string results = "";
        Request request = null;
        string stringCMD = "";

        // Over USB each command is a separate request, and only the final FILES request waits for
        // a reply matching ".*%DATAEND%". Other links send the combined cmd string in one call.
        if( _connInfo.CommType == CommType.USB )
        {
          stringCMD = "FORMAT\"tmp:\"\r";
          request = new Request( stringCMD, 2000 );
          command.Execute(request);

          stringCMD = "NEW\r";
          request = new Request( stringCMD, 1000 );
          command.Execute(request);

          stringCMD = "CLL\r";
          request = new Request( stringCMD, 1000 );
          command.Execute(request);

          stringCMD = "FILES\"tmp:\"\r";
          request = new Request( stringCMD, 2000, ".*%DATAEND%" );
          results = command.Execute(request).Text;
        }
        else
        {
          results = command.Execute( cmd );
        }

        int memAvail = 0;
        int fileSize = 0;

        System.Text.RegularExpressions.Match m;
        // If no "bytes free" figure is found, the size check is skipped entirely and the method
        // finishes without error.
        m = System.Text.RegularExpressions.Regex.Match( results, @"(\d+) bytes free" );
        if ( m.Success )
        {
          memAvail = int.Parse( m.Groups[1].Value ); 

          fileSize = (int) new FileInfo( _fwFile ).Length;
          // Requires 100,000 bytes of headroom. A 2,000,000-byte file with 2,050,000 bytes free
          // fails the check, because 2,100,000 > 2,050,000.
          if ( (fileSize + 100000) > memAvail )
          {
            // Reads the media size length and sets it to 1 in one command. The first number in the
            // reply is kept in _mediaSizeLength, and free memory is then checked again.
            cmd = string.Format("SETUP GET \"prt\",\"MEDIA,MEDIA SIZE,LENGTH\",b$:?b$:SETUP\"MEDIA,MEDIA SIZE,LENGTH,1\"\r" );
            if( _connInfo.CommType == CommType.USB )
            {
              request = new Request( cmd, 2000, ".*%DATAEND%" );
              results = command.Execute(request).Text;
            }
            else
            {
              results = command.Execute( cmd );
            }

            _mediaSizeLength = int.Parse( System.Text.RegularExpressions.Regex.Match( results, @"\d+" ).Value );

            cmd = string.Format("FILES\"tmp:\"\r");
            if( _connInfo.CommType == CommType.USB )
            {
              request = new Request( cmd, 2000, ".*%DATAEND%" );
              results = command.Execute(request).Text;
            }
            else
            {
              results = command.Execute( cmd );
            }
            m = System.Text.RegularExpressions.Regex.Match( results, @"(\d+) bytes free" );
            if ( m.Success )
            {
              memAvail = int.Parse( m.Groups[1].Value ); 
              // The second check uses the same 100,000-byte margin; failing it again, or finding
              // no figure, throws DeviceException.
              if ( (fileSize + 100000) > memAvail )
              {
                throw new DeviceException( "Memory low on 'tmp:'. Failed to store Firmware file." );
              }
            }
            else
            {
              throw new DeviceException( "Failed to manage 'tmp:' memory." );
            }
          }
        }
        _freeMemTask.Value = _freeMemTask.MaxValue;
      }
      catch (Exception)
      {
        throw;
      }
      finally
      {
        if ( ! isOpened )
        {
          command.PortClose();
        }
        _abortHandler = null;
        _freeMemTask.Completed = true;
      }
    }

    private void Login( string username, string password )
    {
      try
      {
        Command command = new Command( this.Connection );
        _abortHandler = new AbortDelegate( command.Abort );

        // Same su form as the other commands: the password is formatted before the username.
        string login = string.Format( "RUN\"su -p {1} {0}\"\r", username, password );
        // USB requests wait for a reply matching ".*%DATAEND%"; other links use the one-argument
        // Request.
        if ( _connInfo.CommType == CommType.USB )
        {
          command.Execute( new Request( login, 2000, ".*%DATAEND%" ) );
        }
        else
        {
          command.Execute( new Request( login ) );
        }
      }
      catch (Exception)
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
    /// Restarts the printer (when sendRebootCmd is set) and waits for it to come back. With
    /// doRefresh the wait ends when the printer greets with "HELLO" (or the ZPL restart reply),
    /// checked by Reboot_DataReceive; the connection is reopened once _waitForRestart seconds have
    /// passed, because a network or USB link drops while the printer restarts. Without doRefresh
    /// the wait is the fixed _waitForRestart seconds. A printer that has not answered after four
    /// times that long throws DeviceException.
    /// </summary>
    private void RebootDevice( bool sendRebootCmd, bool doRefresh )
    {
      // Cleared before the handler is attached, so a greeting seen during an earlier reboot cannot
      // end this wait.
      _rebootSuccess = false;
      ((TimerDrivenTask) _rebootTask).Started = true;
      // Every timeout below is measured from this moment, before the reboot command is sent.
      DateTime start = DateTime.Now;
      bool handlerAdded = false;
      try
      {
        Command command = new Command( this.Connection );
        _abortHandler = new AbortDelegate( command.Abort );

        if ( doRefresh )
        {
          // Attached before the reboot is sent, so an early greeting is not missed.
          Connection.DataReceive += new DataReceiveHandler( Reboot_DataReceive );
          handlerAdded = true;
        }

        if ( sendRebootCmd )
        {
          if ( !command.IsPortOpen() )
            command.PortOpen();
          command.Execute( new Request( "REBOOT\r", true ));
        }

        while ( true )
        {
          // Polls four times a second, so abort, greeting and timeout are noticed within about 250
          // ms.
          Thread.Sleep( 250 );

          // Reset before throwing, so the next Flash or Reboot starts without a pending abort.
          if ( _userAbort )
          {
            _userAbort = false;
            throw new UserAbortException( "User abort." );
          }

          // With _waitForRestart at 40 and doRefresh set, reopen attempts start after 40 s and the
          // exception comes after 160 s. Without doRefresh the loop ends at 40 s no matter what
          // the device sends.
          double seconds = ( DateTime.Now - start ).TotalSeconds;
          if ( !doRefresh )
          {
            if ( seconds >= _waitForRestart )
              break;
            continue;
          }

          if ( _rebootSuccess )
            break;

          // Checked after _rebootSuccess, so a greeting that arrives in the same pass still counts
          // as success.
          if ( seconds > _waitForRestart * 4 )
            throw new DeviceException( "The printer did not restart." );

          if ( seconds > _waitForRestart && !Connection.IsOpen() )
          {
            // Opening fails while the printer is still starting; the next pass tries again.
            try
            {
              Connection.Open();
            }
            catch
            {
            }
          }
        }
      }
      finally
      {
        _abortHandler = null;
        if ( handlerAdded )
          Connection.DataReceive -= new DataReceiveHandler( Reboot_DataReceive );
        // The connection is left closed after every restart wait, whether or not it was open
        // before.
        if ( Connection.IsOpen() )
          Connection.Close();
        _rebootTask.Completed = true;
      }
    }

    /// <summary>
    /// Written by Reboot_DataReceive from the connection's receive callback and read by the
    /// RebootDevice polling loop.
    /// </summary>
    private bool _rebootSuccess = false;
    private void Reboot_DataReceive( object sender, DataReceiveEventArgs e )
    {
      // Each received chunk is decoded and searched on its own; text from earlier chunks is not
      // kept.
      string s = Encoding.ASCII.GetString( e.Data );
      // Any language other than ZPL, including None, is treated as a restart when "HELLO" appears;
      // ZPL is treated as a restart when "VR!F:" appears.
      if ( FirmwareInfo.enumPrinterLanguage.ZPL != _printerLanguage )
      {
        if ( -1 < s.IndexOf( "HELLO" ) )
        {
          _rebootSuccess = true;
        }
      }
      else
      {
        if ( -1 < s.IndexOf( "VR!F:" ) )
        {
          _rebootSuccess = true;
        }
      }
    }


    #region IProgressProvider Members

    public event ProgressProviderEventHandler AddTask;
    public event ProgressProviderEventHandler KillTask;

    /// <summary>
    /// Sets the flag first, then cancels the running step's transfer or command, if one has
    /// installed a handler.
    /// </summary>
    public void Abort()
    {
      _userAbort = true;
      // Copied to a local so a step clearing _abortHandler between the null check and the call
      // cannot cause a null invocation.
      AbortDelegate handler = _abortHandler;
      if ( null != handler )
      {
        handler();
      }
    }

    private delegate void AbortDelegate();

    /// <summary>
    /// Raises AddTask with this installer as sender; nothing happens when no listener is attached.
    /// </summary>
    private void addTask( Task task )
    {
      OnAddTask( this, new ProgressProviderEventArgs( task ) );
    }

    protected void OnAddTask( object sender, ProgressProviderEventArgs e )
    {
      if ( null != AddTask )
      {
        AddTask( sender, e );
      }
    }

    /// <summary>
    /// Raises KillTask with this installer as sender; the public runs call it from their finally
    /// blocks, so tasks are removed on success and on failure.
    /// </summary>
    private void killTask( Task task )
    {
      OnKillTask( this, new ProgressProviderEventArgs( task ) );
    }
    protected void OnKillTask( object sender, ProgressProviderEventArgs e )
    {
      if ( null != KillTask )
      {
        KillTask( sender, e );
      }
    }

    #endregion




  }
}
