/*
 * Wraps a SerialConnection object behind the ISerialPort interface, using one SerialOptions
 * instance as the settings store. Each setting property translates between the program's enums and
 * the library's values, updates that options object and pushes it to the connection with
 * SetOptions. The constructor fills the options, wires the DataAvailable and DeviceError callbacks
 * and assigns the options to the connection. Send writes bytes and blocks until nothing is left
 * unwritten, uses _isBusy to reject overlapping sends, and raises ReadyToSend afterwards. Incoming
 * bytes arrive through DataAvailable and are passed on as an exact-length array via DataReceive,
 * while Open and Close update PortState and raise PortOpen and PortClose.
 */
using System;
using System.Diagnostics;
using Quabedor.Communication;
using Quabedor.Shared;
using AppCfg = Quabedor.Shared.AppCfg;

namespace Quabedor.Communication
{

    /// <summary>
    /// SaxSerialPort class
    /// </summary>
    class SaxSerialPort : ISerialPort
    {
        /// <summary>
        /// Plain flag set for the duration of Send and cleared in its finally block; IsBusy reports
        /// it.
        /// </summary>
        bool _isBusy = false;

        #region Declarations

        public event System.EventHandler ReadyToSend;

        private BooleanSwitch _coreSerialPort = new BooleanSwitch("CoreSerial", "Debug serial communication");

        /// <summary>
        /// Owned by this instance; its callbacks are attached in the constructor and removed by
        /// DetachEvents.
        /// </summary>
        private CommStudio.Connections.SerialConnection _serial =
            new CommStudio.Connections.SerialConnection();

        private int _inBufferSize = 1024;
        private int _outBufferSize = 1024;
        /// <summary>
        /// Starts as COM1, 115200, no parity; the constructor replaces the port and baud rate and
        /// sets the remaining values through the properties.
        /// </summary>
        private CommStudio.Connections.SerialOptions _serialOptions =
            new CommStudio.Connections.SerialOptions("COM1", 115200, CommStudio.Connections.Parity.None);

        private PortStates _portState = PortStates.Closed;

        #endregion

        #region Serial Port Constructor

        #region Constructor

        /// <summary>
        /// The port number becomes the name "COM" plus the number, so 3 gives "COM3". The four enum
        /// settings go through their property setters, so each one also calls SetOptions on the
        /// connection before the options object is assigned.
        /// </summary>
        internal SaxSerialPort(int port, int baudRate, DataBits dataBits,
            StopBits stopBits, Parity parity, FlowControl flowControl)
        {
            _serialOptions.PortName = "COM" + port;
            _serialOptions.BaudRate = baudRate;
            this.DataBits = dataBits;
            this.StopBits = stopBits;
            this.Parity = parity;
            this.FlowControl = flowControl;

            // Callbacks are wired before the options are applied, and only here, so they are
            // attached once per instance.
            AttachEvents();
            _serial.Options = _serialOptions;
            _serial.WriteTimeOut = 8000;
        }

        #endregion

        #region Properties

        public int CommPort
        {
            // Strips "com" case-insensitively and parses the rest, so "COM3" gives 3; a port name
            // not of that form throws FormatException.
            get { return Int32.Parse(_serialOptions.PortName.ToLower().Replace("com", "")); }
            set
            {
                _serialOptions.PortName = "COM" + value;
                _serial.SetOptions(_serialOptions);
            }
        }

        public int BaudRate
        {
            get { return _serialOptions.BaudRate; }
            set
            {
                _serialOptions.BaudRate = value;
                _serial.SetOptions(_serialOptions);
            }
        }

        public DataBits DataBits
        {
            get
            {
                // Only 7 maps to Seven; any other width is reported as Eight, and the setter
                // writes 8 for anything but Seven, so other widths do not survive a round trip.
                switch (_serialOptions.DataBits)
                {
                    case 7:
                        return DataBits.Seven;
                    default: //8
                        return DataBits.Eight;
                }
            }
            set
            {
                DataBits var = value;
                switch (var)
                {
                    case DataBits.Seven:
                        _serialOptions.DataBits = 7;
                        break;
                    default: //Eight:
                        _serialOptions.DataBits = 8;

                        break;
                }
                _serial.SetOptions(_serialOptions);
            }
        }

        public StopBits StopBits
        {
            get
            {
                // Only Two maps to StopBits.Two; every other library value reads back as One.
                switch (_serialOptions.StopBits)
                {
                    case CommStudio.Connections.CommStopBits.Two:
                        return StopBits.Two;
                    default: //One
                        return StopBits.One;
                }
            }
            set
            {
                StopBits var = value;
                switch (var)
                {
                    case StopBits.Two:
                        _serialOptions.StopBits = CommStudio.Connections.CommStopBits.Two;
                        break;
                    default: //One
                        _serialOptions.StopBits = CommStudio.Connections.CommStopBits.One;

                        break;
                }
                _serial.SetOptions(_serialOptions);
            }
        }

        public Parity Parity
        {
            get
            {
                // Unrecognised library parity values read back as None, and the setter maps
                // anything but the four named cases to None.
                switch (_serialOptions.Parity)
                {
                    case CommStudio.Connections.Parity.Odd:
                        return Parity.Odd;
                    case CommStudio.Connections.Parity.Even:
                        return Parity.Even;
                    case CommStudio.Connections.Parity.Mark:
                        return Parity.Mark;
                    case CommStudio.Connections.Parity.Space:
                        return Parity.Space;
                    default: //None:
                        return Parity.None;
                }
            }
            set
            {
                Parity var = value;
                switch (var)
                {
                    case Parity.Odd:
                        _serialOptions.Parity = CommStudio.Connections.Parity.Odd;
                        break;
                    case Parity.Even:
                        _serialOptions.Parity = CommStudio.Connections.Parity.Even;
                        break;
                    case Parity.Mark:
                        _serialOptions.Parity = CommStudio.Connections.Parity.Mark;
                        break;
                    case Parity.Space:
                        _serialOptions.Parity = CommStudio.Connections.Parity.Space;
                        break;
                    default: //None:
                        _serialOptions.Parity = CommStudio.Connections.Parity.None;
                        break;
                }
                _serial.SetOptions(_serialOptions);
            }
        }

        public FlowControl FlowControl
        {
            get
            {
                // Both flags give Both, XON/XOFF alone gives Software, CTS/RTS alone gives
                // Hardware, and neither gives None.
                FlowControl flow = FlowControl.None;
                if (_serialOptions.FlowControlCtsRts && _serialOptions.FlowControlXonXoff)
                {
                    flow = FlowControl.Both;
                }
                else if (_serialOptions.FlowControlXonXoff && !_serialOptions.FlowControlCtsRts)
                {
                    flow = FlowControl.Software;
                }


                else if (!_serialOptions.FlowControlXonXoff && _serialOptions.FlowControlCtsRts)
                {
                    flow = FlowControl.Hardware;
                }
                return flow;
            }
            set
            {
                // Both flags are cleared first so the new value fully replaces the old setting.
                // The masks are then tested in order: a Software match clears CTS/RTS set by the
                // Hardware test, and the Both test runs last, so it wins.
                _serialOptions.FlowControlCtsRts = false;
                _serialOptions.FlowControlXonXoff = false;
                _serialOptions.FlowControlCtsRts = false;
                _serialOptions.FlowControlXonXoff = false;
                if (((int)value & (int)FlowControl.Hardware) == (int)FlowControl.Hardware)
                    _serialOptions.FlowControlCtsRts = true;
                if (((int)value & (int)FlowControl.Software) == (int)FlowControl.Software)
                {
                    _serialOptions.FlowControlCtsRts = false;
                    _serialOptions.FlowControlXonXoff = true;
                }
                if (((int)value & (int)FlowControl.Both) == (int)FlowControl.Both)
                {
                    _serialOptions.FlowControlCtsRts = true;
                    _serialOptions.FlowControlXonXoff = true;
                }
                _serial.SetOptions(_serialOptions);
            }
        }

        #endregion

        #region Events


        public event DataReceiveHandler DataReceive;
        public event PortOpenHandler PortOpen;
        public event PortCloseHandler PortClose;
        public event ErrorHandler Error;


        #endregion

        #region Methods

        #region Open
        /// <summary>
        ///		Open the serial port
        /// </summary>
        public void Open()
        {
            // Opening an already open port throws SerialPortException with code 0 before any state
            // changes; this throw sits outside the try block, so it is not wrapped.
            if (_serial.IsOpen)
                throw new SerialPortException(AppCfg.Globals.GetString("SaxSerialPort_Open_PortAlreadyOpen"), 0);

            try
            {
                // PortState changes only after the connection opens. An exception from a PortOpen
                // handler is inside the try block, so it is also rethrown wrapped in the generic
                // Exception.
                _serial.Open();
                _portState = PortStates.Open;

                //trigger open event if present
                if (PortOpen != null)
                {
                    PortOpen.Invoke(this, new EventArgs());
                }
            }
            catch (Exception ex)
            {
                throw new Exception(
                    AppCfg.Globals.GetString("Port_Failed_To_Open_Exception"), ex);
            }
        }
        #endregion

        #region Close
        /// <summary>
        ///		Close the serial port
        /// </summary>
        public void Close()
        {
            // PortState is set to Closed at once, then the loop waits in 10 ms steps until the
            // connection reports closed, with no limit, before PortClose is raised.
            _serial.Close();
            _portState = PortStates.Closed;
            while (_serial.IsOpen)
                System.Threading.Thread.Sleep(10);

            //trigger close event if present
            if (PortClose != null)
            {
                PortClose(this, new EventArgs());
            }
        }
        #endregion

        #region DoEvents
        /// <summary>
        ///		Perform event processing
        /// </summary>
        public void DoEvents()
        {
            // This method provides compatibility with the MSCOMM library
            System.Threading.Thread.Sleep(10);
        }
        #endregion

        #region IsOpen
        public bool IsOpen()
        {
            return _serial.IsOpen;
        }
        #endregion

        #region Send
        /// <summary>
        ///		Send data generically
        /// </summary>
        public void Send(string dataToSend)
        {
            // Uses Encoding.Default, so the bytes sent for a given string depend on the machine's
            // default encoding.
            Send(System.Text.Encoding.Default.GetBytes(dataToSend));
        }

        /// <summary>
        ///		Send data generically
        /// </summary>
        public void Send(byte[] dataToSend)
        {
            // A second call while a send is in progress throws PortBusyException here without
            // touching the flag, so the running send's finally block still clears it.
            if (_isBusy)
                throw new PortBusyException(AppCfg.Globals.GetString("Port_Is_Busy_Exception"));

            // The finally block clears _isBusy before raising ReadyToSend, so a handler can call
            // Send again from inside the event; it runs on failure as well as success.
            try
            {
                _isBusy = true;
                _serial.Write(dataToSend, 0, dataToSend.Length);
                try
                {
                    // Polls every 10 ms until the library's output queue is empty, so Send returns
                    // only after all bytes have left the queue or an error is thrown.
                    while (_serial.Unwritten > 0)
                        System.Threading.Thread.Sleep(10);
                }
                catch (Exception)
                {
                    throw;
                }
            }
            catch
            {
                throw;
            }
            finally
            { _isBusy = false;
                // raise event in case commands are waiting
                OnReadyToSend(this, new EventArgs());
            }
        }
        #endregion

        #endregion

        #region Properties

        /// <summary>
        ///		Get or set the size of the input buffer
        /// </summary>
        public int InBufferSize
        {
            get { return _inBufferSize; }
            set { _inBufferSize = value; }
        }

        /// <summary>
        ///		Get or set the size of the output buffer
        /// </summary>
        public int OutBufferSize
        {
            get { return _outBufferSize; }
            set { _outBufferSize = value; }
        }

        /// <summary>
        ///		State of the port
        /// </summary>
        public PortStates PortState
        {
            get { return _portState; }
        }

        /// <summary>
        ///		Number of queued output bytes available
        /// </summary>
        public int BytesSent
        {
            // Fixed at 0 whatever has been sent.
            get { return 0; }
        }

        #endregion

        #region Callback Events

        /// <summary>
        /// Runs on the library's DataAvailable callback and hands off to OnDataReceive, which reads
        /// the bytes.
        /// </summary>
        private void _serial_DataAvailable(object sender, EventArgs e)
        {
            OnDataReceive(sender, e);
        }

        private void _serial_DeviceError(object sender,
            CommStudio.Connections.Connection.CommErrorEventArgs e)
        {
            if (Error != null)
            {
                // Ignore for now
            }
        }

        /// <summary>
        /// Swallows subscriber exceptions because this runs inside Send's finally block, where a
        /// throw would replace any exception Send was propagating.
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
                    // do nothing, the client is throwing an error
                }
            }
        }
        #endregion

        #region MSCOMM/ISerialPort similar methods

        private void OnDataReceive(object sender, EventArgs e)
        {
            // Reads only when someone subscribes; without a DataReceive handler, incoming bytes
            // stay in the connection's buffer.
            if (DataReceive != null)
            {
                try
                {
                    // Sizes the buffer from Available at this moment; Read may return fewer bytes,
                    // so the data is copied into an array of exactly count bytes. Zero bytes
                    // raises no event.
                    byte[] buffer = new byte[_serial.Available];
                    int count = _serial.Read(buffer, 0, buffer.Length);
                    if (count > 0)
                    {
                        byte[] data = new byte[count];
                        Buffer.BlockCopy(buffer, 0, data, 0, count);
                        // Any exception from the read or from a handler is swallowed by the catch
                        // below.
                        DataReceive(this, new DataReceiveEventArgs(data));
                    }
                }
                catch
                {
                    // do nothing, the client is throwing an error
                }
            }
        }
        #endregion

        #endregion

        private void DetachEvents()
        {
            // Removing with a new delegate instance works because delegates compare equal when
            // they have the same target and method.
            _serial.DataAvailable -= new CommStudio.Connections.Connection.DataAvailableEventHandler(_serial_DataAvailable);
            _serial.DeviceError -= new CommStudio.Connections.Connection.DeviceErrorEventHandler(_serial_DeviceError);
        }

        private void AttachEvents()
        {
            _serial.DataAvailable += new CommStudio.Connections.Connection.DataAvailableEventHandler(_serial_DataAvailable);
            _serial.DeviceError += new CommStudio.Connections.Connection.DeviceErrorEventHandler(_serial_DeviceError);
        }

        #region ISerialPort Members


        /// <summary>
        /// True only while a Send call is between setting and clearing the flag.
        /// </summary>
        public bool IsBusy()
        {
            return _isBusy;
        }

        #endregion
    }
}
