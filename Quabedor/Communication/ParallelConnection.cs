/*
 * Sends byte payloads to a parallel port through a ParallelPort opened by the name given to the
 * constructor, in blocks of 8192 bytes. Send checks its own busy flag and the port's, then starts
 * SendA on a thread-pool delegate. SendA writes each block, raises DataSent, and then waits while
 * the port reports busy; a System.Timers.Timer started for each block sets _timeOut after 10
 * seconds, which ends the transfer. The send thread, the timer callback and the port callbacks
 * share _busy, _abort, _timeOut and _readyToSend. Failures, timeouts and a busy port are reported
 * through the Error event, while Open and ChangeSettings also throw.
 */
using System;
using System.Text;
using System.IO;
using System.Diagnostics;
using Microsoft.Win32.SafeHandles;
using System.Threading;
using Quabedor.Shared;
using Quabedor.Shared.AppCfg;
using System.Timers;

namespace Quabedor.Communication
{
    public class ParallelConnection : IConnection
    {
        /// <summary>
        /// Created in the constructor as a ParallelPort and never reassigned.
        /// </summary>
        IParallelPort _port = null;

        /// <summary>
        /// Indicates that the port is ready to accept new data to be sent
        /// </summary>
        bool _readyToSend = true;
        /// <summary>
        /// Set when Send starts the worker and cleared in SendA's finally block; IsBusy also checks
        /// the port's own flag.
        /// </summary>
        bool _busy = false;
        /// <summary>
        /// Cleared by Send at the start of each transfer and polled by SendA before each block.
        /// </summary>
        bool _abort = false;

        int _lastBlockSize;
        int _bytesSent;

        /// <summary>
        /// A single timer serves every block of every transfer. Its Elapsed handler sets _timeOut,
        /// and SendA disables it when the transfer ends.
        /// </summary>
        System.Timers.Timer _timer = new System.Timers.Timer();

        /// <summary>
        /// Reset at the start of each SendA and set only by the timer, so a timeout reported once
        /// does not carry over to the next transfer.
        /// </summary>
        bool _timeOut = false;

        #region Events
        public event DataReceiveHandler DataReceive;

        public event ErrorHandler Error;

        public event DataSendHandler DataSent;

        public event PortOpenHandler PortOpen;

        public event PortCloseHandler PortClose;
        #endregion

        #region Public properties
        public ParallelConnection(string port)
        {
            // Handlers are attached before any Open call, so the first open is already forwarded
            // through PortOpen.
            _port = new ParallelPort(port);
            _port.ReadyToSend += new EventHandler(_port_ReadyToSend);
            _port.DataReceive += new DataReceiveHandler(_port_DataReceive);

            _timer.Elapsed += new ElapsedEventHandler(_timer_Elapsed);

            _port.PortOpen += new PortOpenHandler(_port_PortOpen);
            _port.PortClose += new PortCloseHandler (_port_PortClose);

            // Sets the block size SendA uses. Example: a 20000-byte payload goes out as 8192, 8192
            // and 3616 bytes, and DataSent reports 8192, 16384 and 20000 of 20000.
            _port.OutBufferSize = 1024 * 8;
        } // ParallelConnection
        #endregion

        #region IConnection Members

        [DebuggerStepThrough()]
        public bool IsBusy()
        {
            // Busy while a transfer runs here or while the port itself is in the middle of a
            // write.
            if (_busy || _port.IsBusy())
                return true;
            return false;
        } // IsBusy

        [DebuggerStepThrough()]
        public bool IsOpen()
        {
            return _port.IsOpen();
        } // IsOpen

        [DebuggerStepThrough()]
        public void Open()
        {
            // Opening an already open port does nothing here, whereas NetworkConnection raises
            // Error and throws in that case.
            if (!_port.IsOpen())
            {
                try
                {
                    _port.Open();
                }
                catch (Exception ex)
                {
                    if (Error != null)
                        Error(this, new ErrorEventArgs(ex));
                    // The failure is raised through Error and then also thrown, with the port's
                    // exception kept as the inner exception.
                    throw new ApplicationException(Globals.GetString("Port_Failed_To_Open_Exception"), ex);
                }
            }
        } // Open

        [DebuggerStepThrough()]
        public void Close()
        {
            if (_port.IsOpen())
                _port.Close();
        } // Close

        [DebuggerStepThrough()]
        public ConnectionTypes Type()
        {
            return ConnectionTypes.Parallel;
        }

        [DebuggerStepThrough()]
        public void Abort()
        {
            // Set even when no transfer is running; Send clears it before the next transfer
            // starts, so a stale abort cannot cancel that transfer.
            _abort = true;
        }

        [DebuggerStepThrough()]
        public void Send(byte[] dataToSend)
        {
            try
            {

                // A busy port raises Error and the new send is not started.
                if (_busy || _port.IsBusy())
                {
                    if (Error != null)
                        Error(this, new ErrorEventArgs(new PortBusyException()));
                    return;
                }

                _busy = true;
                _abort = false;
                SendDelegate del = new SendDelegate(SendA);
                del.BeginInvoke(dataToSend, new AsyncCallback(SendingNotifyCompleted), del);
            }
            catch
            {
                // If starting the worker fails, _busy is cleared so the connection does not stay
                // busy. The exception is not reported or rethrown.
                _busy = false;
            }
        } // Send

        [DebuggerStepThrough()]
        public void Send(string dataToSend)
        {
            // Text is encoded with Encoding.Default here, not with UTF-8 as in NetworkConnection,
            // so the bytes sent depend on the system's default encoding.
            Send(System.Text.Encoding.Default.GetBytes(dataToSend));
        } // Send

        [DebuggerStepThrough()]
        public void ChangeSettings(Shared.IConnectionInfo connectionInfo)
        {
            if (_port.IsOpen())
            {
                if (Error != null)
                    Error(this, new ErrorEventArgs(new Exception(Globals.GetString("NetworkCOnnection_ChangeSettings_PortOpenSettingsCannotBeChanged"))));
                throw new Exception(Globals.GetString("NetworkCOnnection_ChangeSettings_PortOpenSettingsCannotBeChanged")); // "PortOpen settings cannot be changed
            }

            if (!(connectionInfo is ParallelInfo))
            {
                if (Error != null)
                    Error(this, new ErrorEventArgs(new Exception(Globals.GetString("ParallelConnection_ChangeSettings_OnlySerialInfoSupported"))));
                throw new Exception(Globals.GetString("ParallelConnection_ChangeSettings_OnlySerialInfoSupported"));
            }
            ParallelInfo info = (ParallelInfo)connectionInfo;
            // Only the port name is stored; it takes effect at the next Open.
            _port.Port = info.Port;
        } // ChangeSettings

        [DebuggerStepThrough()]
        public Shared.IConnectionInfo GetSettings()
        {
            return new Shared.ParallelInfo(_port.Port);
        } // GetSettings

        public PortStates PortState
        {
            get
            {
                return _port.PortState;
            } // get
        } // PortState
        #endregion

        #region Helpers
        bool IsBufferEmpty()
        {
            // Starts true, is cleared by SendA at each block, and is set again by the port's
            // ReadyToSend event.
            return _readyToSend;
        } // IsBufferEmpty
        #endregion

        #region Low Level Implementation
        private delegate void SendDelegate(byte[] dataToSend);
        void SendA(byte[] dataToSend)
        {
            // Reset at the start of each transfer, since the timer callback only ever sets it.
            _timeOut = false;
            long pos = 0;
            long memoryStreamLength = 0;
            byte[] buf = null;
            long numOfBytesToRead = 0;

            System.IO.MemoryStream ms = new MemoryStream(dataToSend);
            memoryStreamLength = ms.Length;

            try
            {
                _busy = true;

                do
                {
                    if (_abort)
                    {
                        _abort = false;
                        throw new ApplicationException("Operation aborted");
                    }

                    try
                    {
                        _readyToSend = false;
                        // Each pass takes a full OutBufferSize block while more than that remains,
                        // otherwise the remainder; pos moves forward by the block length.
                        if (memoryStreamLength - pos > _port.OutBufferSize)
                        {
                            numOfBytesToRead = _port.OutBufferSize;
                            buf = new byte[numOfBytesToRead];
                            ms.Read(buf, 0, (int)numOfBytesToRead);

                        }
                        else
                        {
                            numOfBytesToRead = memoryStreamLength - pos;
                            buf = new byte[numOfBytesToRead];
                            ms.Read(buf, 0, (int)numOfBytesToRead);
                        }

                        _port.Send(buf);

                        _lastBlockSize = (int)numOfBytesToRead;

                        ms.Position = pos + numOfBytesToRead;
                        pos = ms.Position;

                        lock (this)
                        {
                            _bytesSent = (int)ms.Position;
                        }

                        if (this.DataSent != null)
                        {
                            this.DataSent(this, new DataSendEventArgs((int)memoryStreamLength, _bytesSent));
                        }

                        // The 10000 ms timeout is set again and the timer restarted after every
                        // block, so it limits each block's wait, not the whole transfer.
                        _timer.Interval = 10000;

                        _timer.Start();
                        // With the ParallelPort from the constructor, Send returns only after
                        // clearing its busy flag, so this loop usually ends at once. It polls
                        // every 15 ms.
                        while (_port.IsBusy() && _timeOut == false)
                        {
                            System.Threading.Thread.Sleep(15);
                        }

                        if (_timeOut)
                        {
                            if (Error != null)
                                Error(this, new ErrorEventArgs(new Exception("Time out")));
                            // A timeout is reported once and ends the transfer; the finally block
                            // still clears _busy and disables the timer.
                            return;
                        }
                    }
                    catch (Exception ex)
                    {
                        if (Error != null)
                            Error(this, new ErrorEventArgs(ex));
                        // A failed block is reported and ends the transfer without trying the
                        // remaining blocks.
                        return;
                    }
                } while (pos < ms.Length);

            }
            catch (Exception ex)
            {
                if (Error != null)
                    Error(this, new ErrorEventArgs(ex));
                return;
            }
            finally
            {
                _busy = false;
                // Disabling the timer stops any Elapsed event for the finished transfer.
                _timer.Enabled = false;
            }
        }
        #endregion

        #region Event Handling
        void _port_ReadyToSend(object sender, EventArgs e)
        {
            _readyToSend = true;
        } // _port_ReadyToSend

        void _port_DataReceive(object sender, DataReceiveEventArgs e)
        {
            if (DataReceive != null)
                DataReceive(this, e);
        } // _port_DataReceived

        void _timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Stopping the timer here makes it fire once per start; SendA's loop sees _timeOut on
            // its next poll.
            _timeOut = true;
            _timer.Stop();
        } // _timer_Elapsed

        /// <summary>
        /// EndInvoke completes the BeginInvoke made in Send and rethrows any exception that escaped
        /// SendA.
        /// </summary>
        void SendingNotifyCompleted(IAsyncResult ar)
        {
            ((SendDelegate)ar.AsyncState).EndInvoke(ar);
        } // SendingNotifyCompleted

        void _port_PortOpen(object sender, EventArgs e)
        {
            if (PortOpen != null)
                PortOpen(this, new EventArgs());
        } // _port_PortOpen

        void _port_PortClose(object sender, EventArgs e)
        {
            if (PortClose != null)
                PortClose(this, new EventArgs());
        } // _port_PortClose
        #endregion
    } // class ParallelConnection
} // namespace Quabedor.Communication
