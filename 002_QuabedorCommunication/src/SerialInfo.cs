using System;
using System.Text;

namespace Quabedor.Communication
{
    /// <summary>
    /// Summary description for SerialInfo.
    /// </summary>
    public class SerialInfo:IConnectionInfo
    {
        #region Property Variables

        /// <summary>
        /// Defaults of COM1 at 115200 baud apply only until a constructor overwrites them, which
        /// every constructor shown does.
        /// </summary>
        private int         _commPort  = 1;
        private int         _baudRate  = 115200;
        private DataBits    _dataBits;
        private FlowControl _flowControl;
        private Parity      _parity;
        private StopBits    _stopBits;
        #endregion

        #region Constructors
        /// <summary>
        /// integer constructor for serial port.  This Class should be used when
        /// accepting input from a GUI that would use an array element to indicate the
        /// COM port selected.
        /// </summary>
        /// <param name="port">Communications Port (e.g. 1 => 'COM1')</param>
        /// <param name="baudrate">Communications baud rate</param>
        /// <param name="dataBits">Number of data bits - used data bits enum</param>
        /// <param name="stopBits">Number of stop bits - used stop bits enum</param>
        /// <param name="parity">Type of parity - used parity enum</param>
        /// <param name="flowControl">flow control type - used flow control enum</param>
        public SerialInfo(int port,int baudrate, DataBits dataBits,StopBits stopBits,
            Parity parity,FlowControl flowControl)
        {
            // The port number is stored as given; no range check is made here.
            this.CommPort    = port;
            this.BaudRate    = baudrate;
            this.DataBits    = dataBits;
            this.StopBits    = stopBits;
            this.Parity      = parity;
            this.FlowControl = flowControl;
        }

        /// <summary>
        /// string constructor for serial port.  This class should be used when
        /// accepting input from some sort of text input such as a configuration file
        /// </summary>
        /// <param name="port">Communications Port (e.g. 'COM1')</param>
        /// <param name="baudrate">Communications baud rate</param>
        /// <param name="dataBits">Number of data bits - used data bits enum</param>
        /// <param name="stopBits">Number of stop bits - used stop bits enum</param>
        /// <param name="parity">Type of parity - used parity enum</param>
        /// <param name="flowControl">flow control type - used flow control enum</param>
        public SerialInfo(string port,int baudrate, DataBits dataBits,StopBits stopBits,
            Parity parity,FlowControl flowControl)
        {
            // Strips the prefix case-insensitively, so "com3:" becomes "3". Every "COM" occurrence
            // is removed, not only a leading one.
            string portString = port.ToUpper().Replace("COM","");
            portString = portString.Replace(":","");
            // int.Parse throws FormatException for anything left that is not a number, such as an
            // empty string from "COM", and a null port throws before this.
            this.CommPort    = int.Parse(portString);
            this.BaudRate    = baudrate;
            this.DataBits    = dataBits;
            this.StopBits    = stopBits;
            this.Parity      = parity;
            this.FlowControl = flowControl;
        }

        /// <summary>
        /// SerialInfo copy constructor
        /// </summary>
        /// <param name="si">input object to construct from</param>
        public SerialInfo(SerialInfo si )
        {
            // A null argument throws NullReferenceException. All fields are value types or enums,
            // so the copy shares nothing with the source.
            this.CommPort    = si.CommPort;
            this.BaudRate    = si.BaudRate;
            this.DataBits    = si.DataBits;
            this.StopBits    = si.StopBits;
            this.Parity      = si.Parity;
            this.FlowControl = si.FlowControl;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets / Sets the COM port
        /// The value of the property is passed to a serial object through an interface method call
        /// </summary>
        public int CommPort
        {
            get { return _commPort; }
            set { _commPort = value; }
        }

        /// <summary>
        /// Gets / Sets the baud rate
        /// </summary>
        public int BaudRate
        {
            get { return _baudRate; }
            set { _baudRate = value; }
        }


        /// <summary>
        /// Gets / Sets the number of data bits (7 or 8)
        /// </summary>
        public DataBits DataBits
        {
            get { return _dataBits; }
            set { _dataBits = value; }
        }

        /// <summary>
        /// Gets / Sets the serial flow control
        /// </summary>
        public FlowControl FlowControl
        {
            get { return _flowControl; }
            set { _flowControl = value; }
        }

        /// <summary>
        /// Gets / Sets the parity
        /// </summary>
        public Parity Parity
        {
            get { return _parity; }
            set { _parity = value; }
        }

        /// <summary>
        /// Gets / Sets the stop bits
        /// </summary>
        public StopBits StopBits
        {
            get { return _stopBits; }
            set { _stopBits = value; }
        }
        #endregion

        #region Public Operational Functions
        /// <summary>
        /// returns a textual representation of this object
        /// </summary>
        /// <returns>Returns the object as a string</returns>
        public override string ToString()
        {
            StringBuilder outStr = new StringBuilder();
            // The port number is printed with a COM prefix, so 3 shows as "COM3".
            outStr.Append( string.Format("Comm port:COM{0}\n",_commPort));
            outStr.Append( string.Format("Baud rate:{0}\n",_baudRate ));
            outStr.Append( string.Format("Data bits:{0}\n",_dataBits));
            outStr.Append( string.Format("Stop bits:{0}\n", _stopBits));
            outStr.Append( string.Format("Parity:{0}\n", _parity));
            outStr.Append( string.Format("Flow control:{0}\n", _flowControl));
            return outStr.ToString();
        }
        #endregion

        #region Interface Methods
        /// <summary>
        /// Returns the type of communications supported by the object
        /// </summary>
        public CommType CommType
        {
            get{ return CommType.Serial; }  // this implements a serial interface
        }
        #endregion
    }
}
