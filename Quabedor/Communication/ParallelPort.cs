/*
 * Writes to a parallel port device opened by name through native CreateFile and WriteFile calls,
 * and keeps the native handle in _parallelHandle, which is zero while the port is closed. Send is
 * synchronous: it marks the port busy, writes the whole buffer in one call, flushes, and then
 * closes and reopens the handle before it clears busy and raises ReadyToSend. Open and Close raise
 * PortOpen and PortClose, so each Send also raises PortClose and then PortOpen.
 */
using System;
using System.Text;
using System.IO;
using System.Threading;
using Microsoft.Win32.SafeHandles;
using Quabedor.Shared.AppCfg;

namespace Quabedor.Communication
{
    class ParallelPort : IParallelPort
    {
        #region Private members
        /// <summary>
        /// True only while Send runs; ParallelConnection polls it through IsBusy to wait between
        /// blocks.
        /// </summary>
        bool _isBusy = false;

        string _port;
        #endregion

        #region Events
        public event EventHandler ReadyToSend;
        public event DataReceiveHandler DataReceive;
        public event PortOpenHandler PortOpen;
        public event PortCloseHandler PortClose;
        public event ErrorHandler Error;
        #endregion

        #region Private members
        int _inBufferSize = 1024;
        /// <summary>
        /// Only stored here, as Send writes the whole array it receives. ParallelConnection sets it
        /// to 8192 and uses it to cut payloads into blocks.
        /// </summary>
        int _outBufferSize = 1024;

        /// <summary>
        /// Zero means closed. IsOpen and the check at the start of Open both depend on this.
        /// </summary>
        IntPtr _parallelHandle = IntPtr.Zero;

        PortStates _portState = PortStates.Closed;
        #endregion

        #region Public interface
        /// <summary>
        /// Initializes a new instance of the ParallelPort class.
        /// </summary>
        internal ParallelPort(string port)
        {
            _port = port;
        }	// ParallelPort

        public string Port
        {
            get 
            {
                return _port;
            } // get
            set
            {
                _port = value;
            } // set
        } // Port
        #endregion

        #region IParallelPort Members
        public void Open()
        {
            // A second Open on a live handle throws with error code 0 and leaves the handle
            // unchanged.
            if (_parallelHandle != IntPtr.Zero)
                throw new ParallelPortException(Globals.GetString("SaxSerialPort_Open_PortAlreadyOpen"), 0);

            try
            {
                _parallelHandle = NativeMethods.CreateFile(_port, 0x03, System.IO.FileShare.None, new IntPtr(0),
                    FileMode.Open, 0x80000000, new IntPtr(0));

                // An invalid handle is reset to zero and reported; PortOpen is raised only for a
                // usable handle.
                if (_parallelHandle == new IntPtr(-1))
                {
                    _parallelHandle = IntPtr.Zero;
                    throw new ParallelPortException(Globals.GetString("Port_Failed_To_Open_Exception"), 0);
                }
                _portState = PortStates.Open;
                if (_parallelHandle != IntPtr.Zero)
                    if (PortOpen != null)
                        PortOpen(this, new EventArgs());
            }
            catch
            {
                throw;
        }
    } // Open

        public void Close()
        {
            // The handle is not checked first, so Close on a closed port still calls CloseHandle
            // with zero and still raises PortClose.
            NativeMethods.CloseHandle(_parallelHandle);
            _parallelHandle = IntPtr.Zero;
            _portState = PortStates.Closed;
            if (PortClose != null)
                PortClose(this, new EventArgs());
        } // Close

        public void DoEvents()
        {
            // Only pauses the calling thread for 10 ms.
            Thread.Sleep(10);
        }


        public bool IsOpen()
        {
            return _parallelHandle != IntPtr.Zero;
        } // IsOpen

        public bool IsBusy()
        {
            return _isBusy;
        } // IsBusy

        public void Send(string dataToSend)
        {
            Send(System.Text.Encoding.Default.GetBytes(dataToSend));
        }

        public void Send(byte[] dataToSend)
        {
            // Overlapping calls are refused before _isBusy is set, so the finally block below runs
            // only for calls that got past this check.
            if (_isBusy)
                throw new PortBusyException(Globals.GetString("Port_Is_Busy_Exception"));
            try
            {
                _isBusy = true;

                uint test = 0;
                System.Threading.NativeOverlapped test2 = new NativeOverlapped();

                NativeMethods.WriteFile(_parallelHandle, dataToSend, (uint)dataToSend.Length, out test, ref test2);
                // A write that reports fewer bytes than requested fails with code 0; the buffers
                // are flushed only after a complete write.
                if (test != (uint)dataToSend.Length)
                    throw new ParallelPortException("Write to port failed", 0);
                NativeMethods.FlushFileBuffers(_parallelHandle);

                // The handle is reopened after every write. If reopening fails, the exception
                // propagates, but the finally block still clears busy and raises ReadyToSend.
                Close();
                Open();
            }
            catch
            {
                throw;
            }
            finally
            {
                _isBusy = false;
                OnReadyToSend(this, new EventArgs());
            }
        } // Send

        public int BytesSent
        {
            get
            {
                // Always 0; writes are not counted here.
                return 0;
            } // get
        } // BytesSent

        public int InBufferSize
        {
            get
            {
                return _inBufferSize;
            } // get
            set
            {
                _inBufferSize = value;
            } // set
        } // InBufferSize

        public int OutBufferSize
        {
            get
            {
                return _outBufferSize;
            } // get
            set
            {
                _outBufferSize = value;
            } // set
        } // OutBufferSize

        public PortStates PortState
        {
            get
            {
                return _portState;
            } // get
        } // PortState
        #endregion

        /// <summary>
        /// Handler exceptions are swallowed so that a failing ReadyToSend listener cannot replace,
        /// from Send's finally block, an exception that Send is already throwing.
        /// </summary>
        private void OnReadyToSend(object sender, EventArgs e)
        {
            if (ReadyToSend != null)
                try
                {
                    ReadyToSend(sender, e);
                }
                catch
                {
                }
        } // OnReadyToSend
    } // class ParallelPort
} // namespace Quabedor.Communication
