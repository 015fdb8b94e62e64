/*
 * Installs firmware on a device over one of four link types (network, USB, serial, parallel) and
 * can also restart it, reporting progress as Task objects through AddTask and KillTask and the
 * final outcome through AsyncResultEvent. Flash unpacks a .ufz archive into a fresh temporary
 * directory, registers the progress tasks and logs in on network links. UploadFW then runs the
 * boot loader upload, the board firmware upload and, on network links, the Ethernet firmware
 * upload, each followed by a wait for the device to come back. Most steps store a cancel delegate
 * in _abortHandler so that Abort can stop the transfer or command now running, and Abort also sets
 * _userAbort, which UploadFW checks between stages. The reboot waits share the lazily created
 * Connection and the _rebootSuccess flag that Reboot_DataReceive raises.
 */
using System;
using System.Text;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

using Quabedor.Shared;
using Communication = Quabedor.Communication;
using FileTransfers = Quabedor.Communication.FileTransfers;
using ComConn = Quabedor.Communication;
using ComConn2 = Quabedor.Communication.Connection2;
using Quabedor.Fingerprint.Core.Exceptions;
using Quabedor.PrireVex.Core.Proxy;
using Quabedor.Shared.Async;
using Quabedor.Shared.Progress;
using Ionic.Zip;

namespace Quabedor.PrireVex.Core.Device
{
    /// <summary>
    /// The public entry points are Flash, Reboot and Abort. Flash and Reboot block the calling
    /// thread until they finish. They report their outcome through AsyncResultEvent instead of
    /// throwing, except for the missing-file check at the start of Flash.
    /// </summary>
    public class FirmwareInstaller : IProgressProvider
    {
        /// <summary>
        /// Thrown when an archive entry would be extracted outside the temporary directory; the
        /// message carries the entry name.
        /// </summary>
        public class FirmwareInstallerException : ApplicationException
        {
            public FirmwareInstallerException() : base() {}
            public FirmwareInstallerException( string message ) : base( message ) {}
            public FirmwareInstallerException( string message, Exception exc ) : base( message, exc ) {}
        }

        /// <summary>
        /// Header sent before the board firmware image. {0} becomes the image length in bytes, so a
        /// 524288-byte BoardFW.bin gives "gA524288", a carriage return, the fixed second line and
        /// another carriage return.
        /// </summary>
        private const string _boardFWCmd = "gA{0}" + "\r" +
                                           "aw3x89zXq26gbxen" + "\r";
        /// <summary>
        /// Same layout as _boardFWCmd but with its own prefix; it is sent before the Bootload.bin
        /// image.
        /// </summary>
        private const string _bootloadCmd = "hB{0}" + "\r" +
                                            "aw3x89zXq26gbxen" + "\r";

        /// <summary>
        /// Full paths of the extracted images, set by Flash and read by the upload methods.
        /// _ethernetFW stays null unless an archive entry name matches the prefix checked in Flash.
        /// </summary>
        private string _boardFW;
        private string _bootload;
        private string _ethernetFW;

        /// <summary>
        /// _connInfo decides which upload path runs. _conn is created on the first use of
        /// Connection and is then shared by the commands and the reboot waits.
        /// </summary>
        private Quabedor.Shared.IConnectionInfo _connInfo;
        private ComConn2.IConnection _conn;
        /// <summary>
        /// RebootDevice compares this threshold with _reboot2Task.Value before it starts probing.
        /// It is 30 unless Reboot passes another value, and Flash does not change it.
        /// </summary>
        private int _waitForRestart = 30;
        private string _username;
        private string _password;
        /// <summary>
        /// Set by Abort. The upload sequence and the wait loops check it between steps.
        /// </summary>
        private bool _userAbort;
        /// <summary>
        /// These are the progress entries handed to the listener. Each upload task tracks bytes
        /// sent, and each TimerDrivenTask covers the wait after its upload: reboot2 after the boot
        /// loader, reboot1 after the board firmware and reboot3 after the Ethernet firmware.
        /// </summary>
        private Task _uploadBoardFWTask;
        private Task _uploadBootLoaderTask;
        private Task _uploadEthernetFWTask;
        private TimerDrivenTask _reboot1Task;
        private TimerDrivenTask _reboot2Task;
        private TimerDrivenTask _reboot3Task;
        /// <summary>
        /// Cancel callback for whatever is running now, either a file transfer's Abort or a
        /// command's Abort. Each step clears it in its finally block, so a later Abort does not
        /// reach a finished object.
        /// </summary>
        private AbortDelegate _abortHandler;
        private string _serialNo;

        /// <summary>
        /// Raised once at the end of Flash or Reboot with the success flag and any caught
        /// exception.
        /// </summary>
        public event Quabedor.Shared.Async.AsyncResultEventHandler AsyncResultEvent; // declare.

        /// <summary>
        /// Keeps the converted connection info; no connection is opened here.
        /// </summary>
        public FirmwareInstaller( Quabedor.Shared.IConnectionInfo connInfo )
        {
            _connInfo = Quabedor.Fingerprint.Core.Proxy.Util.ConvertConnInfo( connInfo );
        }

        /// <summary>
        /// Creates the connection from _connInfo on first access and returns the same instance
        /// afterwards, so all commands and reboot probes go through one object.
        /// </summary>
        internal ComConn2.IConnection Connection
        {
            get
            {
                if( _conn == null )
                {
                    _conn = ComConn2.ConnectionManager.CreateConnection( _connInfo );
                }
                return _conn;
            }
        }
       
        /// <summary>
        /// Runs the whole upgrade synchronously. Only a missing fwFile throws to the caller. Any
        /// later exception, including a user abort or a failed readiness check, is caught, the
        /// tasks are withdrawn and AsyncResultEvent reports failure with that exception.
        /// </summary>
        public void Flash( string fwFile, string username, string password, string serialNo )
        {
            bool flashSuccess = true;
            Exception flashExc = null;

            if ( !File.Exists( fwFile ) )
            {
                throw new FileNotFoundException( "Firmware file not found.", fwFile );
            }

            try
            {
                // A random name under the temp path gives each call its own empty directory, so
                // files left from a previous run cannot be taken for this archive's images.
                DirectoryInfo di = Directory.CreateDirectory( Path.Combine( Path.GetTempPath(), Path.GetRandomFileName() ) );
                string extractDir = di.FullName;
                // Cleared first so that a path from an earlier call does not survive when this
                // archive has no matching entry.
                _ethernetFW = null;

                // Only names ending in .ufz are unpacked, and the test is case-sensitive. For any
                // other name the new directory stays empty and the BoardFW.bin check below throws.
                if ( fwFile.EndsWith( ".ufz" ) )
                {
                    using ( ZipFile zf = ZipFile.Read( fwFile ) )
                    {
                    // extractRoot ends in exactly one separator. This stops the prefix test below
                    // from accepting a sibling directory whose name merely begins with the same
                    // characters, such as abc2 next to abc.
                    string extractRoot = extractDir.TrimEnd( Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar ) + Path.DirectorySeparatorChar;
                    foreach ( ZipEntry e in zf )
                    {
                        // Each entry name is resolved against the directory before extraction.
                        // Under C:\Temp\abc, an entry such as ..\x.bin resolves to C:\Temp\x.bin,
                        // fails the prefix test and throws. Entries listed before it have already
                        // been extracted by then.
                        string entryPath = Path.GetFullPath( Path.Combine( extractDir, e.FileName ) );
                        if ( !entryPath.StartsWith( extractRoot, StringComparison.OrdinalIgnoreCase ) )
                        {
                            throw new FirmwareInstallerException( "Invalid entry in firmware file: " + e.FileName );
                        }
                        e.Extract( extractDir );
                        // The Ethernet image is recognised by its entry-name prefix alone; if
                        // several entries match, the last one wins.
                        if ( e.FileName.StartsWith( "Intermec" ) )
                        {
                            _ethernetFW = extractDir + "\\" + e.FileName;
                        }
                    }
                    }
                }

                // Both images must sit at the top level of the archive under exactly these names.
                _boardFW = extractDir + "\\BoardFW.bin";
                _bootload = extractDir + "\\Bootload.bin";

                // These checks run after extraction, so an archive that lacks either image fails
                // before any task is registered or any data is sent.
                if ( !File.Exists( _boardFW ) )
                {
                    throw new FileNotFoundException( "Firmware file not found.", "BoardFW.bin" );
                }

                if ( !File.Exists( _bootload ) )
                {
                    throw new FileNotFoundException( "Firmware file not found.", "Bootload.bin" );
                }

                // Kept for the Ethernet stage, which logs in again on its own web session.
                _username = username;
                _password = password;

                // Tasks are registered in the order they will run, so a listener that shows them
                // in arrival order matches the sequence in UploadFW. The maximum given here is
                // cast to int, and each upload method sets MaxValue again from the file length as
                // a long before it transfers.
                _uploadBootLoaderTask = new Task( "Transferring boot loader firmware to device.", 0, (int)( new FileInfo( _bootload ).Length ), new Task.AbortDelegate( Abort ) );
                addTask( _uploadBootLoaderTask );
                _reboot2Task = new TimerDrivenTask( "Restarting device.", 40, new Task.AbortDelegate( Abort ) );
                addTask( _reboot2Task );
                _uploadBoardFWTask = new Task( "Transferring printer firmware to device.", 0, (int)( new FileInfo( _boardFW ).Length ), new Task.AbortDelegate( Abort ) );
                addTask( _uploadBoardFWTask );
                _reboot1Task = new TimerDrivenTask( "Restarting device.", 35, new Task.AbortDelegate( Abort ) );
                addTask( _reboot1Task );

                // Only network links get the Ethernet steps, which matches the third stage that
                // UploadFW runs only for CommType.Network.
                if ( _connInfo.CommType == Quabedor.Shared.CommType.Network )
                {
                    _uploadEthernetFWTask = new Task( "Transferring Ethernet firmware to device.", 0, (int)( new FileInfo( _ethernetFW ).Length ), new Task.AbortDelegate( Abort ) );
                    addTask( _uploadEthernetFWTask );
                    _reboot3Task = new TimerDrivenTask( "Restarting device.", 20, new Task.AbortDelegate( Abort ) );
                    addTask( _reboot3Task );
                }

                // On network links this logs in before any firmware is sent, so bad credentials
                // stop the upgrade early. For other link types it does nothing.
                Login( _username, _password );

                UploadFW();
            }
            catch ( Exception e )
            {
                // The exception is stored instead of rethrown; the caller learns of it only
                // through AsyncResultEvent.
                flashSuccess = false;
                flashExc = e;
            }
            finally
            {
                Thread.Sleep( 300 );
                // Every task registered above is withdrawn, whether the upgrade succeeded or not.
                killTask( _uploadBootLoaderTask );
                killTask( _reboot2Task );
                killTask( _uploadBoardFWTask );
                killTask( _reboot1Task );
                if ( _connInfo.CommType == Quabedor.Shared.CommType.Network )
                {
                    killTask( _uploadEthernetFWTask );
                    killTask( _reboot3Task );
                }

                //  queue the event:
                if ( AsyncResultEvent != null )
                {
                    // Raised synchronously on the calling thread, after KillTask has run for every
                    // entry.
                    AsyncResultEvent( this, new AsyncResultEventArgs( flashSuccess, flashExc ) );
                }
            }
        }

        /// <summary>
        /// Restarts the device and blocks until it answers again. waitForRestart replaces
        /// _waitForRestart and so sets how far the wait task must advance before probing starts. As
        /// in Flash, failures are reported only through AsyncResultEvent.
        /// </summary>
        public void Reboot( int waitForRestart )
        {
            _waitForRestart = waitForRestart;

            bool success = true;
            Exception exc = null;

            try
            {
                // Reuses the _reboot2Task field because RebootDevice starts and completes that
                // field.
                _reboot2Task = new TimerDrivenTask( "Restarting device.", 50, new Task.AbortDelegate( Abort ) );
                addTask( _reboot2Task );

                // Passing true makes RebootDevice send the restart command first instead of only
                // waiting.
                RebootDevice( true );
            }
            catch ( Exception e )
            {
                success = false;
                exc = e;
            }
            finally
            {
                Thread.Sleep( 200 );
                killTask( _reboot2Task );

                //  queue the event:
                if ( AsyncResultEvent != null )
                {
                    AsyncResultEvent( this, new AsyncResultEventArgs( success, exc ) );
                }
            }
        }

        /// <summary>
        /// Runs the stages in order for the current link type. Each stage after the first is
        /// skipped once _userAbort is set. Any exception from a readiness check or a transfer ends
        /// the sequence and propagates to Flash. A link type not listed here does nothing, and
        /// Flash then reports success.
        /// </summary>
        private void UploadFW()
        {
            if ( _connInfo.CommType == Quabedor.Shared.CommType.Network )
            {
                // Each stage first waits for the device to report that it is ready; the check
                // throws if that does not happen within its time limit.
                ReadyForFirmwareUpgrade();
                UploadBootload_Network();

                if ( !_userAbort )
                {
                    ReadyForFirmwareUpgrade();
                    UploadFW_Network();
                }

                if ( !_userAbort )
                {
                    ReadyForFirmwareUpgrade();
                    UploadEthernetFW_Network();
                }
            }
            else if ( _connInfo.CommType == Quabedor.Shared.CommType.USB )
            {
                ReadyForFirmwareUpgrade();
                UploadBootload_USB();
                if ( !_userAbort )
                {
                    ReadyForFirmwareUpgrade();
                    UploadFW_USB();
                }
            }
            else if ( _connInfo.CommType == Quabedor.Shared.CommType.Serial )
            {
                ReadyForFirmwareUpgrade();
                UploadBootload_Serial();
                if ( !_userAbort )
                {
                    ReadyForFirmwareUpgrade();
                    UploadFW_Serial();
                }
            }
            else if ( _connInfo.CommType == Quabedor.Shared.CommType.Parallel )
            {
                // Parallel links skip the readiness check, and their reboot waits are fixed delays
                // instead of probes.
                UploadBootload_Parallel();
                if ( !_userAbort )
                {
                    UploadFW_Parallel();
                }
            }
        }

        /// <summary>
        /// Sends BoardFW.bin through a network file transfer, preceded by the length header, then
        /// waits in FirmwareReboot until the device answers again. Progress arrives through
        /// network_OnBoardFWTransfer.
        /// </summary>
        private void UploadFW_Network()
        {
            FileTransfers.IFileTransfer ft = FileTransfers.FileTransferManager.CreateNetworkFileTransfer( _connInfo );
            // Published before the events are wired, so an Abort that arrives during setup or
            // transfer cancels this transfer object.
            _abortHandler = new AbortDelegate( ft.Abort );
            try
            {
                _uploadBoardFWTask.MaxValue = new FileInfo( _boardFW ).Length;
                ft.OnFileTransferCompleted += new EventHandler( network_OnFileTransferCompleted );
                ft.OnFileTransferStarted += new EventHandler( network_OnFileTransferStarted );
                ft.OnTransfer += new Quabedor.Communication.FileTransfers.TransferEventHandler( network_OnBoardFWTransfer );
                ft.OnFileTransferAbort += new EventHandler( network_OnFileTransferAbort );

                // The length is read from disk again here; it is the same value used for MaxValue
                // above.
                string cmd = String.Format( _boardFWCmd, new FileInfo( _boardFW ).Length );

                ft.Tasks.Add( new FileTransfers.NetworkTransferTask( _boardFW,
                                                                     FileTransfers.FileTransferDirections.Up,
                                                                     cmd ) );
                ft.Transfer();

                _uploadBoardFWTask.Completed = true;

                // FirmwareReboot throws UserAbortException if Abort was called, which also skips
                // the 3 second pause below.
                FirmwareReboot( _reboot1Task );

                Thread.Sleep( 3000 );
            }
            catch ( Exception )
            {
                throw;
            }
            finally
            {
                // The wait task is marked complete in every outcome, including a failed transfer
                // that never started it.
                _reboot1Task.Completed = true;
                _abortHandler = null;
                // Removing a newly built delegate works because C# delegates to the same method on
                // the same instance compare equal.
                ft.OnFileTransferCompleted -= new EventHandler( network_OnFileTransferCompleted );
                ft.OnFileTransferStarted -= new EventHandler( network_OnFileTransferStarted );
                ft.OnTransfer -= new Quabedor.Communication.FileTransfers.TransferEventHandler( network_OnBoardFWTransfer );
                ft.OnFileTransferAbort -= new EventHandler( network_OnFileTransferAbort );
            }
        }

        /// <summary>
        /// Boot loader counterpart of UploadFW_Network. Unlike that method, it adds no extra pause
        /// after the device answers.
        /// </summary>
        private void UploadBootload_Network()
        {
            FileTransfers.IFileTransfer ft = FileTransfers.FileTransferManager.CreateNetworkFileTransfer( _connInfo );
            _abortHandler = new AbortDelegate( ft.Abort );
            try
            {
                _uploadBootLoaderTask.MaxValue = new FileInfo( _bootload ).Length;
                ft.OnFileTransferCompleted += new EventHandler( network_OnFileTransferCompleted );
                ft.OnFileTransferStarted += new EventHandler( network_OnFileTransferStarted );
                ft.OnTransfer += new Quabedor.Communication.FileTransfers.TransferEventHandler( network_OnBootLoaderTransfer );
                ft.OnFileTransferAbort += new EventHandler( network_OnFileTransferAbort );
                
                string cmd = String.Format( _bootloadCmd, new FileInfo( _bootload ).Length );

                ft.Tasks.Add( new FileTransfers.NetworkTransferTask( _bootload,
                                                                     FileTransfers.FileTransferDirections.Up,
                                                                     cmd ) );
                ft.Transfer();

                _uploadBootLoaderTask.Completed = true;

                FirmwareReboot( _reboot2Task );
            }
            catch ( Exception )
            {
                throw;
            }
            finally
            {
                _reboot2Task.Completed = true;
                _abortHandler = null;
                ft.OnFileTransferCompleted -= new EventHandler( network_OnFileTransferCompleted );
                ft.OnFileTransferStarted -= new EventHandler( network_OnFileTransferStarted );
                ft.OnTransfer -= new Quabedor.Communication.FileTransfers.TransferEventHandler( network_OnBootLoaderTransfer );
                ft.OnFileTransferAbort -= new EventHandler( network_OnFileTransferAbort );
            }            
        }

        /// <summary>
        /// Uploads the Ethernet image through a separate web session instead of the file-transfer
        /// channel, then waits for the reboot.
        /// </summary>
        private void UploadEthernetFW_Network()
        {
            // No cancel callback is set for this stage. Abort only sets _userAbort, which
            // FirmwareReboot checks once the web upload returns.
            _abortHandler = null;
            
            // The cast expects network connection info, which holds because UploadFW calls this
            // method only for CommType.Network.
            WebCommunication wc = new WebCommunication( ( (Quabedor.Shared.NetworkInfo)_connInfo ).IPAddress );
            try
            {
                _uploadEthernetFWTask.MaxValue = new FileInfo( _ethernetFW ).Length;
                wc.OnTransfer += new Quabedor.Communication.FileTransfers.TransferEventHandler( network_OnEthernetFWTransfer );

                // Logs in again because this is a new WebCommunication instance, separate from the
                // one used in Login.
                wc.Login( _username, _password );
                wc.EthernetUpgrade( _ethernetFW );

                _uploadEthernetFWTask.Completed = true;

                FirmwareReboot( _reboot3Task );
            }
            catch ( Exception )
            {
                throw;
            }
            finally
            {
                _reboot3Task.Completed = true;
                wc.OnTransfer -= new Quabedor.Communication.FileTransfers.TransferEventHandler( network_OnEthernetFWTransfer );
            }
        }

        /// <summary>
        /// No-op; transfer progress is taken only from the OnTransfer handlers.
        /// </summary>
        void network_OnFileTransferStarted( object sender, EventArgs e )
        {
            
        }

        void network_OnFileTransferCompleted( object sender, EventArgs e )
        {
            
        }

        /// <summary>
        /// Copies the transferred byte count from the event into the progress task's current value.
        /// </summary>
        void network_OnBoardFWTransfer( object sender, Quabedor.Communication.FileTransfers.TransferEventArgs e )
        {
            _uploadBoardFWTask.Value = e.BytesTransferred;
        }

        void network_OnBootLoaderTransfer( object sender, Quabedor.Communication.FileTransfers.TransferEventArgs e )
        {
            _uploadBootLoaderTask.Value = e.BytesTransferred;
        }

        void network_OnFileTransferAbort( object sender, EventArgs e )
        {
            
        }

        void network_OnEthernetFWTransfer( object sender, Quabedor.Communication.FileTransfers.TransferEventArgs e )
        {
            _uploadEthernetFWTask.Value = e.BytesTransferred;
        }

        /// <summary>
        /// USB version of the board firmware upload. After the transfer it does not call
        /// FirmwareReboot. Instead it tracks whether the device is present, using the
        /// vendor/product id and CPU from the connection info.
        /// </summary>
        private void UploadFW_USB()
        {
            FileTransfers.IFileTransfer ft = FileTransfers.FileTransferManager.CreateFileTransfer( _connInfo );
            _abortHandler = new AbortDelegate( ft.Abort );
            try
            {
                _uploadBoardFWTask.MaxValue = new FileInfo( _boardFW ).Length;
                ft.OnFileTransferCompleted += new EventHandler( usb_OnTransferCompleted );
                ft.OnFileTransferStarted += new EventHandler( usb_OnTransferStarted );
                ft.OnTransfer += new Quabedor.Communication.FileTransfers.TransferEventHandler( usb_OnBoardFWTransfer );
                ft.OnFileTransferAbort += new EventHandler( usb_OnFileTransferAbort );

                string cmd = String.Format( _boardFWCmd, new FileInfo( _boardFW ).Length );

                ft.Tasks.Add( new FileTransfers.USBTransferTask( _boardFW,
                                                                 FileTransfers.FileTransferDirections.Up,
                                                                 cmd ) );
                ft.Transfer();

                _uploadBoardFWTask.Completed = true;

                // The wait task is started by hand because FirmwareReboot, which normally starts
                // it, is not used on this path.
                _reboot1Task.Started = true;
                UsbRegPrinter urp = new UsbRegPrinter();
                bool connected = false;
                // Each outer pass sleeps 500 ms. If the device stays visible throughout, the loop
                // ends after 80 passes, about 40 seconds. If a check finds the device gone, the
                // inner loop polls every 500 ms with no limit until it reappears or Abort is
                // called. Reappearing sets connected, which ends both loops.
                for ( int i = 0; i < 80 && !connected && !_userAbort; i++ )
                {
                    if ( !urp.IsConnected( ( (Quabedor.Shared.USBInfo)_connInfo ).VidPid,
                                            ( (Quabedor.Shared.USBInfo)_connInfo ).CPU ) )
                    {
                        while ( true )
                        {
                            if ( urp.IsConnected( ( (Quabedor.Shared.USBInfo)_connInfo ).VidPid,
                                                  ( (Quabedor.Shared.USBInfo)_connInfo ).CPU ) )
                            {
                                connected = true;
                                break;
                            }
                            else if ( _userAbort )
                            {
                                break;
                            }
                            Thread.Sleep( 500 );
                        }
                    }
                    Thread.Sleep( 500 );
                }

                // An extra 3 second pause once the device is back, skipped on abort.
                if ( !_userAbort )
                {
                    Thread.Sleep( 3000 );
                }
            }
            catch ( Exception )
            {
                throw;
            }
            finally
            {
                _reboot1Task.Completed = true;
                _abortHandler = null;
                ft.OnFileTransferCompleted -= new EventHandler( usb_OnTransferCompleted );
                ft.OnFileTransferStarted -= new EventHandler( usb_OnTransferStarted );
                ft.OnTransfer -= new Quabedor.Communication.FileTransfers.TransferEventHandler( usb_OnBoardFWTransfer );
                ft.OnFileTransferAbort -= new EventHandler( usb_OnFileTransferAbort );
            }
        }

        /// <summary>
        /// The same USB flow for Bootload.bin. It allows at most 40 outer passes, about 20 seconds
        /// when the device never disappears, and adds no pause afterwards.
        /// </summary>
        private void UploadBootload_USB()
        {
            FileTransfers.IFileTransfer ft = FileTransfers.FileTransferManager.CreateFileTransfer( _connInfo );
            _abortHandler = new AbortDelegate( ft.Abort );
            try
            {
                _uploadBootLoaderTask.MaxValue = new FileInfo( _bootload ).Length;
                ft.OnFileTransferCompleted += new EventHandler( usb_OnTransferCompleted );
                ft.OnFileTransferStarted += new EventHandler( usb_OnTransferStarted );
                ft.OnTransfer += new Quabedor.Communication.FileTransfers.TransferEventHandler( usb_OnBootLoaderTransfer );
                ft.OnFileTransferAbort += new EventHandler( usb_OnFileTransferAbort );

                string cmd = String.Format( _bootloadCmd, new FileInfo( _bootload ).Length );

                ft.Tasks.Add( new FileTransfers.USBTransferTask( _bootload,
                                                                 FileTransfers.FileTransferDirections.Up,
                                                                 cmd ) );
                ft.Transfer();

                _uploadBootLoaderTask.Completed = true;

                _reboot2Task.Started = true;
                UsbRegPrinter urp = new UsbRegPrinter();
                bool connected = false;
                for ( int i = 0; i < 40 && !connected && !_userAbort; i++ )
                {
                    if ( !urp.IsConnected( ( (Quabedor.Shared.USBInfo)_connInfo ).VidPid,
                                            ( (Quabedor.Shared.USBInfo)_connInfo ).CPU ) )
                    {
                        while ( true )
                        {
                            if ( urp.IsConnected( ( (Quabedor.Shared.USBInfo)_connInfo ).VidPid,
                                                  ( (Quabedor.Shared.USBInfo)_connInfo ).CPU ) )
                            {
                                connected = true;
                                break;
                            }
                            else if ( _userAbort )
                            {
                                break;
                            }
                            Thread.Sleep( 500 );
                        }
                    }
                    Thread.Sleep( 500 );
                }

            }
            catch ( Exception )
            {
                throw;
            }
            finally
            {
                _reboot2Task.Completed = true;
                _abortHandler = null;
                ft.OnFileTransferCompleted -= new EventHandler( usb_OnTransferCompleted );
                ft.OnFileTransferStarted -= new EventHandler( usb_OnTransferStarted );
                ft.OnTransfer -= new Quabedor.Communication.FileTransfers.TransferEventHandler( usb_OnBootLoaderTransfer );
                ft.OnFileTransferAbort -= new EventHandler( usb_OnFileTransferAbort );
            }
        }

        /// <summary>
        /// Empty handlers; progress comes from the OnTransfer handlers below.
        /// </summary>
        void usb_OnTransferStarted( object sender, EventArgs e )
        {

        }

        void usb_OnTransferCompleted( object sender, EventArgs e )
        {

        }

        void usb_OnBoardFWTransfer( object sender, Quabedor.Communication.FileTransfers.TransferEventArgs e )
        {
            _uploadBoardFWTask.Value = e.BytesTransferred;
        }

        void usb_OnBootLoaderTransfer( object sender, Quabedor.Communication.FileTransfers.TransferEventArgs e )
        {
            _uploadBootLoaderTask.Value = e.BytesTransferred;
        }

        void usb_OnFileTransferAbort( object sender, EventArgs e )
        {

        }
        
        /// <summary>
        /// Serial version of the board firmware upload. The shared connection is closed while the
        /// serial transfer runs. The finally block reopens it only if this method closed it. After
        /// the reboot probe the method waits a further 15 seconds.
        /// </summary>
        private void UploadFW_Serial()
        {
            bool connClosed = false;
            // _conn is read directly instead of through Connection, so no connection is created
            // here just to test it.
            if ( _conn != null && _conn.IsOpen() )
            {
                connClosed = true;
                _conn.Close();
            }

            FileTransfers.IFileTransfer ft = FileTransfers.FileTransferManager.CreateSerialFileTransfer( _connInfo );
            _abortHandler = new AbortDelegate( ft.Abort );
            try
            {
                _uploadBoardFWTask.MaxValue = new FileInfo( _boardFW ).Length;
                ft.OnFileTransferAbort += new EventHandler( serial_OnFileTransferAbort );
                ft.OnFileTransferCompleted += new EventHandler( serial_OnFileTransferCompleted );
                ft.OnFileTransferStarted += new EventHandler( serial_OnFileTransferStarted );
                ft.OnTransfer += new Quabedor.Communication.FileTransfers.TransferEventHandler( serial_OnBoardFWTransfer );

                string cmd = String.Format( _boardFWCmd, new FileInfo( _boardFW ).Length );

                ft.Tasks.Add( new FileTransfers.SerialTransferTask( _boardFW,
                                                                    FileTransfers.FileTransferDirections.Up,
                                                                    cmd ) );
                ft.Transfer();

                _uploadBoardFWTask.Completed = true;

                FirmwareReboot( _reboot1Task );

                // A fixed 15 second pause after the device answers. An abort never reaches this
                // line, because FirmwareReboot throws first.
                Thread.Sleep( 15 * 1000 );
            }
            catch ( Exception )
            {
                throw;
            }
            finally
            {
                _reboot1Task.Completed = true;
                _abortHandler = null;
                ft.OnFileTransferAbort -= new EventHandler( serial_OnFileTransferAbort );
                ft.OnFileTransferCompleted -= new EventHandler( serial_OnFileTransferCompleted );
                ft.OnFileTransferStarted -= new EventHandler( serial_OnFileTransferStarted );
                ft.OnTransfer -= new Quabedor.Communication.FileTransfers.TransferEventHandler( serial_OnBoardFWTransfer );

                if ( _conn != null )
                {
                    if ( connClosed )
                    {
                        _conn.Open();
                    }
                }
            }
        }

        /// <summary>
        /// Boot loader counterpart of UploadFW_Serial, with a 20 second pause after the probe.
        /// </summary>
        private void UploadBootload_Serial()
        {
            bool connClosed = false;
            if ( _conn != null && _conn.IsOpen() )
            {
                connClosed = true;
                _conn.Close();
            }

            FileTransfers.IFileTransfer ft = FileTransfers.FileTransferManager.CreateSerialFileTransfer( _connInfo );
            _abortHandler = new AbortDelegate( ft.Abort );

            try
            {
                _uploadBootLoaderTask.MaxValue = new FileInfo( _bootload ).Length;
                ft.OnFileTransferAbort += new EventHandler( serial_OnFileTransferAbort );
                ft.OnFileTransferCompleted += new EventHandler( serial_OnFileTransferCompleted );
                ft.OnFileTransferStarted += new EventHandler( serial_OnFileTransferStarted );
                ft.OnTransfer += new Quabedor.Communication.FileTransfers.TransferEventHandler( serial_OnBootLoaderTransfer );

                string cmd = String.Format( _bootloadCmd, new FileInfo( _bootload ).Length );

                ft.Tasks.Add( new FileTransfers.SerialTransferTask( _bootload,
                                                                    FileTransfers.FileTransferDirections.Up,
                                                                    cmd ) );
                ft.Transfer();

                _uploadBootLoaderTask.Completed = true;

                FirmwareReboot( _reboot2Task );

                Thread.Sleep( 20 * 1000 );
            }
            catch ( Exception )
            {
                throw;
            }
            finally
            {
                _reboot2Task.Completed = true;
                _abortHandler = null;
                ft.OnFileTransferAbort -= new EventHandler( serial_OnFileTransferAbort );
                ft.OnFileTransferCompleted -= new EventHandler( serial_OnFileTransferCompleted );
                ft.OnFileTransferStarted -= new EventHandler( serial_OnFileTransferStarted );
                ft.OnTransfer -= new Quabedor.Communication.FileTransfers.TransferEventHandler( serial_OnBootLoaderTransfer );

                if ( _conn != null )
                {
                    if ( connClosed )
                    {
                        _conn.Open();
                    }
                }
            }
        }

        void serial_OnFileTransferStarted( object sender, EventArgs e )
        {
            
        }

        void serial_OnFileTransferCompleted( object sender, EventArgs e )
        {
            
        }

        void serial_OnBoardFWTransfer( object sender, Quabedor.Communication.FileTransfers.TransferEventArgs e )
        {
            _uploadBoardFWTask.Value = e.BytesTransferred;
        }

        void serial_OnBootLoaderTransfer( object sender, Quabedor.Communication.FileTransfers.TransferEventArgs e )
        {
            _uploadBootLoaderTask.Value = e.BytesTransferred;
        }

        void serial_OnFileTransferAbort( object sender, EventArgs e )
        {
            
        }

        /// <summary>
        /// Parallel version of the board firmware upload. After the transfer it does not probe the
        /// device; _reboot1Task only spans a fixed wait.
        /// </summary>
        private void UploadFW_Parallel()
        {
            bool connClosed = false;
            if ( _conn != null && _conn.IsOpen() )
            {
                connClosed = true;
                _conn.Close();
            }

            FileTransfers.IFileTransfer ft = FileTransfers.FileTransferManager.CreateParallelFileTransfer( _connInfo );
            _abortHandler = new AbortDelegate( ft.Abort );
            try
            {
                _uploadBoardFWTask.MaxValue = new FileInfo( _boardFW ).Length;
                ft.OnFileTransferAbort += new EventHandler( parallel_OnFileTransferAbort );
                ft.OnFileTransferCompleted += new EventHandler( parallel_OnFileTransferCompleted );
                ft.OnFileTransferStarted += new EventHandler( parallel_OnFileTransferStarted );
                ft.OnTransfer += new Quabedor.Communication.FileTransfers.TransferEventHandler( parallel_OnBoardFWTransfer );

                string cmd = String.Format( _boardFWCmd, new FileInfo( _boardFW ).Length );

                ft.Tasks.Add( new FileTransfers.ParallelTransferTask( _boardFW,
                                                                      FileTransfers.FileTransferDirections.Up,
                                                                      cmd ) );
                ft.Transfer();

                _uploadBoardFWTask.Completed = true;

                _reboot1Task.Started = true;
                // Up to 40 one-second sleeps, about 40 seconds, ending within a second of an
                // Abort. The device is not contacted during this wait.
                for ( int i = 0; i < 40 && !_userAbort; i++ )
                {
                    if ( _userAbort )
                    {
                        break;
                    }
                    Thread.Sleep( 1000 );
                }
                _reboot1Task.Completed = true;
            }
            catch ( Exception )
            {
                throw;
            }
            finally
            {
                _abortHandler = null;
                ft.OnFileTransferAbort -= new EventHandler( parallel_OnFileTransferAbort );
                ft.OnFileTransferCompleted -= new EventHandler( parallel_OnFileTransferCompleted );
                ft.OnFileTransferStarted -= new EventHandler( parallel_OnFileTransferStarted );
                ft.OnTransfer -= new Quabedor.Communication.FileTransfers.TransferEventHandler( parallel_OnBoardFWTransfer );
                if ( _conn != null )
                {
                    if ( connClosed )
                    {
                        _conn.Open();
                    }
                }
            }
        }

        /// <summary>
        /// Boot loader counterpart of UploadFW_Parallel.
        /// </summary>
        private void UploadBootload_Parallel()
        {
            bool connClosed = false;
            if ( _conn != null && _conn.IsOpen() )
            {
                connClosed = true;
                _conn.Close();
            }

            FileTransfers.IFileTransfer ft = FileTransfers.FileTransferManager.CreateParallelFileTransfer( _connInfo );
            _abortHandler = new AbortDelegate( ft.Abort );

            try
            {
                _uploadBootLoaderTask.MaxValue = new FileInfo( _bootload ).Length;
                ft.OnFileTransferAbort += new EventHandler( parallel_OnFileTransferAbort );
                ft.OnFileTransferCompleted += new EventHandler( parallel_OnFileTransferCompleted );
                ft.OnFileTransferStarted += new EventHandler( parallel_OnFileTransferStarted );
                ft.OnTransfer += new Quabedor.Communication.FileTransfers.TransferEventHandler( parallel_OnBootLoaderTransfer );

                string cmd = String.Format( _bootloadCmd, new FileInfo( _bootload ).Length );

                ft.Tasks.Add( new FileTransfers.ParallelTransferTask( _bootload,
                                                                      FileTransfers.FileTransferDirections.Up,
                                                                      cmd ) );
                ft.Transfer();

                _uploadBootLoaderTask.Completed = true;

                _reboot2Task.Started = true;
                // Twenty one-second sleeps, about 20 seconds, unless aborted.
                for ( int i = 0; i < 20 && !_userAbort; i++ )
                {
                    if ( _userAbort )
                    {
                        break;
                    }
                    Thread.Sleep( 1000 );
                }
                _reboot2Task.Completed = true;
            }
            catch ( Exception )
            {
                throw;
            }
            finally
            {
                _abortHandler = null;
                ft.OnFileTransferAbort -= new EventHandler( parallel_OnFileTransferAbort );
                ft.OnFileTransferCompleted -= new EventHandler( parallel_OnFileTransferCompleted );
                ft.OnFileTransferStarted -= new EventHandler( parallel_OnFileTransferStarted );
                ft.OnTransfer -= new Quabedor.Communication.FileTransfers.TransferEventHandler( parallel_OnBootLoaderTransfer );

                if ( _conn != null )
                {
                    if ( connClosed )
                    {
                        _conn.Open();
                    }
                }
            }
        }

        void parallel_OnFileTransferStarted( object sender, EventArgs e )
        {
            
        }

        void parallel_OnFileTransferCompleted( object sender, EventArgs e )
        {
            
        }

        void parallel_OnBoardFWTransfer( object sender, Quabedor.Communication.FileTransfers.TransferEventArgs e )
        {
            _uploadBoardFWTask.Value = e.BytesTransferred;
        }

        void parallel_OnBootLoaderTransfer( object sender, Quabedor.Communication.FileTransfers.TransferEventArgs e )
        {
            _uploadBootLoaderTask.Value = e.BytesTransferred;
        }

        void parallel_OnFileTransferAbort( object sender, EventArgs e )
        {
            
        }

        /// <summary>
        /// Polls the device with "^NE" until a reply contains "00" and not "97", for at most about
        /// 12 seconds. It returns true when the device is ready and otherwise throws, which ends
        /// the upgrade. While it runs, the command's Abort is the cancel callback.
        /// </summary>
        private bool ReadyForFirmwareUpgrade()
        {
            try
            {
                Command cmd = new Command( Connection );
                _abortHandler = new AbortDelegate( cmd.Abort );

                // The deadline is checked after each attempt, so at least one request is sent even
                // if the first reply takes longer than 12 seconds.
                DateTime firmwareUpgradeTimeout = DateTime.Now.AddSeconds( 12 );

                Response response = null;
                do
                {
                    cmd.ClearStoredRequests();
                    response = cmd.Execute( new Request( "^NE" + "\r", 100 ) );

                    // For example, a reply of "00" passes. A reply of "97 00", or one without
                    // "00", fails, and the loop retries until the deadline.
                    if ( !response.Text.Contains( "97" ) && response.Text.Contains( "00" ) )
                    {
                        break;
                    }

                } while ( firmwareUpgradeTimeout.CompareTo( DateTime.Now ) > 0 );


                // The last reply is tested again, so both ways out of the loop, the break and the
                // deadline, share one test.
                if ( response.Text.Contains( "97" ) || !response.Text.Contains( "00" ) )
                {
                    throw new Exception( "Printer not ready for firmware upgrade." );
                }
            }
            catch ( Exception )
            {
                throw;
            }
            finally
            {
                // Cleared even on success, so a later Abort does not call into this finished
                // command.
                _abortHandler = null;
            }
            return true;
        }

        /// <summary>
        /// The web session object is discarded after logging in; the Ethernet stage logs in again
        /// with the stored credentials. Other link types need no login.
        /// </summary>
        private void Login( string username, string password )
        {
            if ( _connInfo.CommType == Quabedor.Shared.CommType.Network )
            {
                WebCommunication wc = new WebCommunication( ( (Quabedor.Shared.NetworkInfo)_connInfo ).IPAddress );

                wc.Login( username, password );
            }
        }

        /// <summary>
        /// Used by Reboot. It can send the restart command first, then waits until
        /// Reboot_DataReceive sees the marker in data from the device. Probing with "UV" starts
        /// only once _reboot2Task.Value passes _waitForRestart. Before that the loop only sleeps
        /// and checks for abort. There is no time limit: the wait ends on the marker, on Abort, or
        /// on an exception from the connection.
        /// </summary>
        private void RebootDevice( bool sendRebootCmd)
        {
            // Serial links get a 1 second pause before anything is sent.
            if ( _connInfo.CommType == Quabedor.Shared.CommType.Serial )
            {
                Thread.Sleep( 1000 );                
            }

            bool wasConnOpen = false;
            // Reset before subscribing, so a marker seen by an earlier wait cannot end this one at
            // once.
            _rebootSuccess = false;
            try
            {
                _reboot2Task.Started = true;

                Command cmd = new Command( Connection );
                _abortHandler = new AbortDelegate( cmd.Abort );

                wasConnOpen = cmd.IsPortOpen();
                if ( sendRebootCmd )
                {
                    // Opens the port if needed and closes it after the command, whether or not it
                    // was open on entry.
                    if ( !wasConnOpen )
                    {
                        cmd.PortOpen();
                    }
                    cmd.Execute( new Request( "^@" + "\r", true ) );
                    cmd.PortClose();
                }

                // Subscribed only after the restart command, so data that arrives while that
                // command is sent is not scanned for the marker.
                Connection.DataReceive += new ComConn2.DataReceiveHandler( Reboot_DataReceive );

                string cmdStr = "UV";
                while ( !_rebootSuccess )
                {
                    Thread.Sleep( 250 );

                    if ( _userAbort )
                    {
                        throw new UserAbortException( "User abort." );
                    }

                    // With the default of 30, nothing is sent until the task value exceeds 30.
                    // After that, each pass tries to open the connection, ignoring errors and
                    // allowing 1 second to settle. It then sends "UV" and waits 2 seconds for an
                    // answer.
                    if ( _reboot2Task.Value > _waitForRestart )
                    {
                        if ( !Connection.IsOpen() )
                        {
                            // Open failures are swallowed while the device is unreachable; the
                            // loop tries again on the next pass.
                            try
                            {
                                Connection.Open();
                                Thread.Sleep( 1000 );
                            }
                            catch
                            {

                            }
                        }

                        if ( Connection.IsOpen() )
                        {
                            Connection.Send( cmdStr );
                            Thread.Sleep( 2000 );
                        }


                        long value = _reboot2Task.Value;
                        long maxValue = _reboot2Task.MaxValue;
                    }

                }
            }
            catch ( Exception )
            {
                throw;
            }
            finally
            {
                // The connection is closed at the end, whatever its state on entry.
                Connection.Close();
                _abortHandler = null;
                Connection.DataReceive -= new ComConn2.DataReceiveHandler( Reboot_DataReceive );

                if ( !wasConnOpen )
                {
                    Connection.Close();
                }
                
                // _reboot2Task is completed in every outcome, so Reboot's KillTask sees a finished
                // entry.
                _reboot2Task.Completed = true;
            }
        }

        /// <summary>
        /// Waits for a restarted device by sending "UV" until Reboot_DataReceive sees the marker.
        /// An abort, also one set before the loop starts, throws UserAbortException.
        /// </summary>
        private void FirmwareReboot( TimerDrivenTask task )
        {
            // The 2 second settle delay is skipped when an abort has already been requested.
            if ( !_userAbort )
            {
                Thread.Sleep( 2000 );
            }

            bool wasConnOpen = false;
            // Reset before subscribing, so a marker seen by an earlier wait cannot end this one.
            _rebootSuccess = false;
            try
            {
                task.Started = true;

                Command cmd = new Command( Connection );
                _abortHandler = new AbortDelegate( cmd.Abort );

                wasConnOpen = cmd.IsPortOpen();

                // From here on, any data arriving on the connection is scanned for the marker.
                Connection.DataReceive += new ComConn2.DataReceiveHandler( Reboot_DataReceive );

                while ( !_rebootSuccess )
                {
                    Thread.Sleep( 250 );

                    if ( _userAbort )
                    {
                        throw new UserAbortException( "User abort." );
                    }

                    // Unlike RebootDevice there is no threshold, so probing starts on the first
                    // pass. Each pass waits 250 ms and tries to open the connection if it is
                    // closed, ignoring errors and then waiting 1 second. If the connection is
                    // open, it sends "UV" and waits 2 seconds. One round therefore takes about
                    // 2.25 to 3.25 seconds when the device is reachable.
                    if ( !Connection.IsOpen() )
                    {
                        try
                        {
                            Connection.Open();
                            Thread.Sleep( 1000 );
                        }
                        catch
                        {

                        }
                    }

                    if ( Connection.IsOpen() )
                    {
                        Connection.Send( "UV" );
                        Thread.Sleep( 2000 );
                    }


                    long value = task.Value;
                    long maxValue = task.MaxValue;
                }
            }
            catch ( Exception )
            {
                throw;
            }
            finally
            {
                // The connection is closed on every exit, so it is closed when the next stage
                // begins.
                Connection.Close();
                _abortHandler = null;
                Connection.DataReceive -= new ComConn2.DataReceiveHandler( Reboot_DataReceive );

                if ( !wasConnOpen )
                {
                    Connection.Close();
                }
            }
        }

        /// <summary>
        /// Written by Reboot_DataReceive and read by the wait loops in RebootDevice and
        /// FirmwareReboot; each wait resets it before it starts.
        /// </summary>
        private bool _rebootSuccess;
        private void Reboot_DataReceive( object sender, ComConn2.DataReceiveEventArgs e )
        {
            // The bytes are decoded as ASCII, so any byte above 127 becomes '?' and cannot form
            // part of the marker.
            string data = Encoding.ASCII.GetString( e.Data );

            // Each event is checked on its own, so the marker must appear within a single received
            // chunk.
            const string test = "209-667-";
            if ( data.IndexOf( test ) > -1 )
            {
                _rebootSuccess = true;
            }
        }


        public event ProgressProviderEventHandler AddTask; //declare
        public event ProgressProviderEventHandler KillTask; //declare

        /// <summary>
        /// Can be called from another thread while Flash or Reboot runs. It first sets _userAbort
        /// so that loops and later stages stop, then calls the current cancel callback if there is
        /// one.
        /// </summary>
        public void Abort()
        {
            _userAbort = true;
            // Copied to a local because the running step may clear the field in its finally block
            // between the null test and the call.
            AbortDelegate handler = _abortHandler;
            if ( handler != null )
            {
                handler();
            }
        }

        /// <summary>
        /// Announces a new progress entry to AddTask subscribers; with no subscribers the entry is
        /// not shown anywhere.
        /// </summary>
        private void addTask( Task task )
        {
            OnAddTask( this, new ProgressProviderEventArgs( task ) );
        }
        /// <summary>
        /// Raised on the calling thread. Flash and Reboot call it inside their try blocks, so a
        /// handler that throws becomes a reported failure.
        /// </summary>
        protected void OnAddTask( object sender, ProgressProviderEventArgs e )
        {
            if ( AddTask != null )
            {
                AddTask( sender, e );
            }
        }

        /// <summary>
        /// Withdraws a progress entry; Flash and Reboot call this from their finally blocks.
        /// </summary>
        private void killTask( Task task )
        {
            OnKillTask( this, new ProgressProviderEventArgs( task ) );
        }
        protected void OnKillTask( object sender, ProgressProviderEventArgs e )
        {
            if ( KillTask != null )
            {
                KillTask( sender, e );
            }
        }

        /// <summary>
        /// Cancel callback type for _abortHandler. It matches the parameterless Abort methods of
        /// the transfer and command objects.
        /// </summary>
        private delegate void AbortDelegate();
    }
}
