/*
 * Drives a Windows-installed USB printer through the Printer, PrinterJob and QueryCommand types
 * and presents it as an IPort. Open checks that a printer name is set and that its queue is empty,
 * initializes the printer and sets the open flag. Send builds a QueryCommand with timeouts chosen
 * from keywords found in the payload, starts the query, polls for the reply and raises DataReceive
 * with it. Close only clears the open and busy flags, which also ends any Send that is still
 * polling. The _isBusy flag, checked and set under _sendLock, lets one Send run at a time, and
 * NativeMethods holds kernel32 declarations for raw file handles.
 */
using Quabedor.Communication.FileTransfers;
using Quabedor.Shared;
using Quabedor.Shared.AppCfg;
using System;
using System.Diagnostics;
using System.IO;
using System.Management;
using System.Runtime.InteropServices;
using System.Runtime.Remoting.Metadata.W3cXsd2001;
using System.Text;
using System.Threading;
using DriverAutomationLibrary;

namespace Quabedor.Communication
{
    /// <summary>
    /// P/Invoke declarations for the kernel32 file-handle calls CreateFile, WriteFile with an
    /// overlapped structure, CloseHandle and FlushFileBuffers; SetLastError on CreateFile and
    /// CloseHandle lets Marshal.GetLastWin32Error read their failure code.
    /// </summary>
    internal static class NativeMethods
    {
        /// <summary>
        /// 0x80000000 is above int.MaxValue, so unchecked turns it into a negative int that keeps
        /// the bit pattern Win32 expects in the access mask.
        /// </summary>
        internal const int GENERIC_READ = unchecked((int)0x80000000);
        internal const int OPEN_EXISTING = 3;
        /// <summary>
        /// Win32 requires this flag for CreateFile to return a handle to a directory.
        /// </summary>
        internal const int FILE_FLAG_BACKUP_SEMANTICS = 0x02000000;

        /// <summary>
        /// CharSet.Auto binds to the Unicode CreateFileW entry point on current Windows; the result
        /// is a raw handle that must be released with CloseHandle, and a failed open returns -1.
        /// </summary>
        [DllImport("kernel32", SetLastError = true, CharSet = CharSet.Auto)]
        internal static extern IntPtr CreateFile(
                [In] string fileName,
                [In] int dwDesiredAccess,
                [In] FileShare dwShareMode,
                [In] IntPtr securityAttrs_MustBeZero,
                [In] FileMode dwCreationDisposition,
                [In] uint dwFlagsAndAttributes,
                [In] IntPtr hTemplateFile_MustBeZero);

        /// <summary>
        /// Returns false on failure; the number of bytes actually written comes back through
        /// lpNumberOfBytesWritten.
        /// </summary>
        [DllImport("kernel32.dll")]
        internal static extern bool WriteFile(
                [In] IntPtr hFile,
                [In] byte[] lpBuffer,
                [In] uint nNumberOfBytesToWrite,
                [Out] out uint lpNumberOfBytesWritten,
                [In] ref NativeOverlapped lpOverlapped);

        /// <summary>
        /// The reliability contract lets this be called inside constrained execution regions, such
        /// as handle release code; it returns nonzero on success.
        /// </summary>
        [DllImport("kernel32", SetLastError = true, CharSet = CharSet.Auto, ExactSpelling = true), System.Runtime.ConstrainedExecution.ReliabilityContractAttribute(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
        internal static extern int CloseHandle([In] IntPtr hObject);

        [DllImport("kernel32.dll")]
        internal static extern bool FlushFileBuffers([In] IntPtr hFile);
    }

	/// <summary>
	/// Represents a USB port
	/// </summary>
	public class USBPort : IUSBPort
	{
        #region variables
        /// <summary>
        /// Trace switch read from the application configuration under the name USBPortSwitch; it is
        /// off unless configured there.
        /// </summary>
        private System.Diagnostics.BooleanSwitch _coreUSBPort = new System.Diagnostics.BooleanSwitch("USBPortSwitch", "Debug usb communication");
        /// <summary>
        /// Set under _sendLock at the start of Send and cleared in its finally block or by Close;
        /// IsBusy reports it.
        /// </summary>
        private bool _isBusy;
        private readonly object _sendLock = new object();
        /// <summary>
        /// True only between a successful Open and the next Close; Send's polling loop checks it on
        /// every pass, so clearing it ends a pending wait.
        /// </summary>
        private bool _open;
        /// <summary>
        /// Name of the printer as installed in Windows; Open and Send pass it to PrinterJob and
        /// Printer.Initialize, and Open refuses to run while it is empty.
        /// </summary>
        private string _windowsPrinterName = string.Empty;        
        /// <summary>
        /// 102400 bytes, that is 100 KiB; the value is only stored and returned by InBufferSize.
        /// </summary>
        private int _inBufferSize = 102400;
        private int _outBufferSize = 102400;
        private string _VidPid;
        private string _CPU;
        private Printer _printer = new Printer();
        #endregion

        #region constructors
        /// <summary>
        /// Only this constructor sets the Windows printer name that Open and Send need.
        /// </summary>
        public USBPort(string windowsPrinterName) : this()
        {
            _windowsPrinterName = windowsPrinterName;
        }
        
        /// <summary>
        /// Stores the VID/PID and CPU values only; the printer name stays empty, so Open on an
        /// instance built this way throws.
        /// </summary>
        public USBPort(string VidPid, string CPU) : this()
        {
            _VidPid = VidPid;
            _CPU = CPU;
        }

        /// <summary>
        /// These -1 timeouts and the empty ResponsePattern are the defaults; Send forwards only
        /// ResponsePattern to the query and picks its own timeouts.
        /// </summary>
        public USBPort()
        {
            AttachEvents();
            this.SendTimeout = -1;
            this.ReceiveStartTimeout = -1;
            this.ReceiveIntervalTimeout = -1;
            this.ResponsePattern = string.Empty;
        }
        #endregion

        #region public methods
        #region public properties
        public int SendTimeout { get; set; }
        public int ReceiveStartTimeout { get; set; }
        public int ReceiveIntervalTimeout { get; set; }
        /// <summary>
        /// Passed unchanged to each QueryCommand; whether it is empty also decides the timeouts
        /// used for PACKET commands.
        /// </summary>
        public string ResponsePattern { get; set; }

        /// <summary>
        /// Raised right after StartQuery, before the reply is awaited, whatever id StartQuery
        /// returned.
        /// </summary>
        public event EventHandler DataSent;

        /// <summary>
        /// VID/PID of the printer, ex VID_1910&amp;PID_0005
        /// </summary>
        public string VidPid
        {
            get
            {
                return _VidPid;
            }
            set
            {
                _VidPid = value;
            }
        }
		
		/// <summary>
		/// Cpu connected to the printer.
		/// </summary>
		public string CPU
		{
			get
			{
				return _CPU;
			}
			set
			{
				_CPU = value;
			}
		}

        /// <summary>
        /// called when data is ready to be read
        /// </summary>
        public event DataReceiveHandler DataReceive;

        /// <summary>
        /// Called when an error occurs
        /// </summary>
        public event ErrorHandler Error;

        /// <summary>
        /// called when the usb printer port opens
        /// </summary>
        public event PortOpenHandler PortOpen;

        /// <summary>
        /// called when the usb printer port closes
        /// </summary>
        public event PortCloseHandler PortClose;

        /// <summary>
        /// Called when the is output buffer is ready to placed new data
        /// </summary>
        public event System.EventHandler ReadyToSend;

        /// <summary>
        /// use this to open the usb port.
        /// </summary>
        public void Open()
        {
            // Clears the open flag first, so a failed Open leaves the port reported as closed even
            // if it was open before.
            _open = false;
            try
            {
                // The name is empty when the VID/PID constructor or the parameterless constructor
                // was used.
                if (_windowsPrinterName.Length == 0)
                {
                    throw new Exception(Globals.GetString("USBPort_Open_PrinterNotConnected"));
                }

                // Open is refused while any job is queued for this printer.
                PrinterJob job = new PrinterJob(_windowsPrinterName);
                if (job.PrintJobsExist())
                {
                    throw new Exception(string.Format(Globals.GetString("USBPort_Open_RemovePrintJObs") + ",{0}.", _windowsPrinterName));
                }

                // A fresh Printer is initialized here; Send initializes its own instance again on
                // every call.
                Printer printer = new Printer();
                printer.Initialize(_windowsPrinterName);

                // wait after Initialize for anything printer needs to do
                Thread.Sleep(300);
                // _open becomes true before PortOpen handlers run, so an exception from a handler
                // reaches the catch below with the port already marked open.
                _open = true;
                if (PortOpen != null)
                {
                    PortOpen(this, new EventArgs());
                }
            }
            catch (Exception ex)
            {
                // Every failure, including the two checks above, raises Error with the original
                // exception and is then rethrown wrapped in a new exception whose message includes
                // the original text and whose InnerException is the original.
                if (Error != null)
                {
                    Error(this, new ErrorEventArgs(ex));
                }
                throw new Exception(string.Format((Globals.GetString("USB_Port_Open_Failed") + "  {0}"), ex.ToString()), ex);
            }
        }
        
        /// <summary>
        /// Does not wait for a Send in progress: clearing _open makes its polling loop stop at the
        /// next 50 ms pass, and that Send then skips response handling and DataReceive.
        /// </summary>
        public void Close()
        {
            _isBusy = false;
            _open = false;
            if (PortClose != null)
            {
                PortClose(this, new EventArgs());
            }
            // This is a hack but sending a file to the printer and closing the port right away has caused problems ie the view font command to fail right away.
            Thread.Sleep(60);
        }

        /// <summary>
        /// Blocks the calling thread for 10 ms; no events are pumped.
        /// </summary>
        public void DoEvents()
        {
            Thread.Sleep(10);
        }

        public bool IsOpen()
        {
            return _open;
        }

        public bool IsBusy()
        {
            return _isBusy;
        }

        /// <summary>
        /// Converts with the system's default ANSI code page, so characters outside that code page
        /// are replaced before sending.
        /// </summary>
        public void Send(string dataToSend)
        {
            Send(Encoding.Default.GetBytes(dataToSend));
        }

        /// <summary>
        /// Sends raw bytes and blocks until the printer replies, fails or the port is closed. Only
        /// one call may run at a time; a second call throws PortBusyException.
        /// </summary>
        public void Send(byte[] dataToSend)
        {
            // The lock only makes the busy check and set atomic; the send and wait run outside it,
            // and a concurrent caller gets PortBusyException instead of waiting.
            lock (_sendLock)
            {
                if (_isBusy)
                {
                    throw new PortBusyException(Globals.GetString("Port_Is_Busy_Exception"));
                }
                _isBusy = true;
            }
            // Stays empty when the printer is disconnected or StartQuery returns a negative id;
            // DataReceive is then still raised with an empty buffer if the port is open.
            string responseData = string.Empty;

            try
            {
                Printer printer = new Printer();
                printer.Initialize(_windowsPrinterName);
                QueryCommand p_query_command = new QueryCommand();
                p_query_command.Binary = dataToSend;
                string commandString = "";
                // The payload is decoded with the default code page only so it can be searched for
                // the command keywords below.
                commandString = Encoding.Default.GetString(dataToSend);

                // When the printer reports itself disconnected, no query is sent and DataSent is
                // not raised.
                if (printer.Port.IsDisconnected != true)
                {
                    // These are the defaults in milliseconds; the keyword checks below run in
                    // order and each match overwrites what it sets, so the last match wins per
                    // timeout. Example: a payload containing GetConfigSchema matches GetConfig,
                    // giving SendTimeout 180000 and ReceiveStartTimeout 120000, while
                    // ReceiveIntervalTimeout stays 15000.
                    p_query_command.ReceiveIntervalTimeout = 15000;
                    p_query_command.ReceiveStartTimeout = 35000;
                    p_query_command.SendTimeout = 45000;
                  
                    if (commandString.Contains("PrintQualityWizard"))
                    {
                        p_query_command.SendTimeout = 70000;
                        p_query_command.ReceiveStartTimeout = 65000;
                    }
                    if (commandString.Contains("GetConfig"))
                    {
                        p_query_command.SendTimeout = 180000;
                        p_query_command.ReceiveStartTimeout = 120000;
                    }
                    if (commandString.Contains("SetConfig"))
                    {
                        p_query_command.SendTimeout = 75000;
                        p_query_command.ReceiveStartTimeout = 65000;
                    }
                    // PACKET with an empty ResponsePattern gets 2000/100/50 ms for send, start and
                    // interval; with a pattern it gets 24000/20000/10000 ms.
                    if (commandString.Contains("PACKET"))
                    {
                        if (this.ResponsePattern == string.Empty)
                        {
                            p_query_command.SendTimeout = 2000;
                            p_query_command.ReceiveStartTimeout = 100;
                            p_query_command.ReceiveIntervalTimeout = 50;
                        }
                        else
                        {
                            p_query_command.SendTimeout = 24000;
                            p_query_command.ReceiveStartTimeout = 20000;
                            p_query_command.ReceiveIntervalTimeout = 10000;
                        }
                    }
                    if (commandString.Contains("InstallFiles"))
                    {
                        p_query_command.SendTimeout = 470000;
                        p_query_command.ReceiveStartTimeout = 450000;
                        p_query_command.ReceiveIntervalTimeout = 100000;
                    }
                    if (commandString.Contains("testlabel"))
                    {
                        p_query_command.SendTimeout = 360000;
                        p_query_command.ReceiveStartTimeout = 300000;
                        p_query_command.ReceiveIntervalTimeout = 20000;
                    }
                    // Checked last, so CANCEL_DATA overrides any earlier match with 2000/1000/500
                    // ms.
                    if (commandString.Contains("CANCEL_DATA"))
                    {
                        p_query_command.SendTimeout = 2000;
                        p_query_command.ReceiveStartTimeout = 1000;
                        p_query_command.ReceiveIntervalTimeout = 500;
                    }
                    p_query_command.ResponsePattern = this.ResponsePattern;
                    // StartQuery returns an id for the pending query; a negative id skips waiting
                    // entirely.
                    int id = printer.Port.StartQuery(p_query_command);
                    if (DataSent != null)
                    {
                        DataSent(this, new EventArgs());
                    }

                    if (id >= 0)
                    {
                        QueryResponse response = null;
                        string language = Globals.CurrentLocalizedLanguage;
                        // Polls every 50 ms until the query fails, responds, or Close clears
                        // _open; the loop itself has no deadline beyond what the query's own
                        // timeouts produce.
                        do
                        {
                            Thread.Sleep(50);
                            response = printer.Port.GetQueryResponse(id);
                        } while (response.Failed == false && response.Responded == false && _open == true);
                        // If the port was closed while waiting, the response is ignored and no
                        // exception is thrown.
                        if (_open == true)
                        {
                            if (response.Responded == true)
                            {
                                if (response.Failed == false)
                                {
                                    // The language was read before polling; for a non-English
                                    // setting, GetConfigSchema and SYSTEMINFO replies are taken
                                    // from the hexadecimal form and decoded as UTF-8 instead of
                                    // using response.Text.
                                    if (language != "English")
                                    {
                                        if (commandString.Contains("GetConfigSchema") || commandString.Contains("SYSTEMINFO"))
                                        {
                                            byte[] buffer = null;
                                            // SoapHexBinary.Parse turns a hex string such as 4142
                                            // into the bytes 0x41 0x42, which decode here as AB.
                                            SoapHexBinary binaryDataSoapFormat = SoapHexBinary.Parse(response.Hexadecimal);
                                            buffer = binaryDataSoapFormat.Value;
                                            responseData = Encoding.UTF8.GetString(buffer);
                                        }
                                        else
                                        {
                                            responseData = response.Text;
                                        }
                                    }
                                    else
                                    {
                                        responseData = response.Text;
                                    }
                                }
                            }
                            else if (response.Pending == true)
                            {
                                // Reached when the loop ended while still open with the reply
                                // neither failed nor responded, and the response reports Pending.
                                throw new Exception("USB Query Command: No Response");
                            }
                            // Also covers a reply that both responded and failed, since the text
                            // assignment above is skipped for it.
                            if (response.Failed == true)
                            {
                                throw new Exception("USB Query Command: Failed");
                            }
                        }
                    }
                }

                // responseData is re-encoded as UTF-8 before delivery, so the buffer handlers
                // receive is UTF-8 even though the request was encoded with the default code page.
                if (_open == true && DataReceive != null)
                {
                    byte[] responseBuffer = Encoding.UTF8.GetBytes(responseData);
                    DataReceive(this, new DataReceiveEventArgs(responseBuffer));
                }
            }
            catch (Exception ex)
            {
                // The no-response case is rethrown without raising Error; every other exception
                // raises Error first.
                if (ex.Message == "USB Query Command: No Response")
                {
                    throw ex;
                }
                if( Error != null)
                {
                    Error(this, new ErrorEventArgs(ex));
                }
                throw ex;
            }
            finally
            {
                //Notify that we are ready to send data.
                OnReadyToSend(this, new EventArgs());
                // _isBusy is cleared only after ReadyToSend handlers run, so a handler that calls
                // Send from inside ReadyToSend gets PortBusyException.
                _isBusy = false;
            }
        }

        /// <summary>
        /// get/set the input buffer size before trying to use this port.  This defaults to 102400.
        /// </summary>
        public int InBufferSize
        {
            get
            {
                return _inBufferSize;
            }
            set
            {
                _inBufferSize = value;
            }
        }

        /// <summary>
        /// get/set the output buffer size before trying to use this port. This defaults to 102400.
        /// </summary>
        public int OutBufferSize
        {
            get
            {
                return _outBufferSize;
            }
            set
            {
                _outBufferSize = value;
            }
        }

        /// <summary>
        /// Returns PortStates.Closed in every case; IsOpen is what reports the _open flag.
        /// </summary>
        public PortStates PortState
        {
            get
            {
                return PortStates.Closed;
            }
        }
        #endregion

        /// <summary>
        /// Exceptions from ReadyToSend handlers are swallowed so they cannot replace the outcome of
        /// Send, which calls this from its finally block.
        /// </summary>
        private void OnReadyToSend(object sender, System.EventArgs e)
        {
            if (ReadyToSend != null)
            {
                try
                {
                    ReadyToSend(sender, e);
                }
                catch
                {
                }
            }
        }

        private void DetachEvents()
        {
        }

        /// <summary>
        /// Called by the parameterless constructor, which every other constructor chains to; it has
        /// no body.
        /// </summary>
        private void AttachEvents()
        {
        }
        #endregion
    }
}
