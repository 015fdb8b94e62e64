/*
 * Stores the settings for a serial connection and reports its connection type as serial. Both
 * constructors fill all six settings, and the string form first turns a port name into a number.
 * IsEqual compares every setting, and ToString renders each one as a labelled line.
 */
using System;
using System.IO.Ports;
using System.Text;

namespace Quabedor.Shared
{
    public class SerialInfo : IConnectionInfo
    {
        private int _commPort = 1;
        private int _baudRate = 115200;
        private DataBits _dataBits;
        private FlowControl _flowControl;
        private Parity _parity;
        private StopBits _stopBits;

        public SerialInfo(int port, int baudrate, DataBits dataBits, StopBits stopBits, Parity parity, FlowControl flowControl)
        {
            this.CommPort = port;
            this.BaudRate = baudrate;
            this.DataBits = dataBits;
            this.StopBits = stopBits;
            this.Parity = parity;
            this.FlowControl = flowControl;
        }

        /// <summary>
        /// The port text is upper-cased, then "COM" and ":" are removed wherever they occur.
        /// Example: "com3:" becomes "COM3:", then "3:", then "3", giving port 3. Text that is not a
        /// number after stripping makes Convert.ToInt32 throw, and a null port throws before that.
        /// </summary>
        public SerialInfo(string port, int baudrate, DataBits dataBits, StopBits stopBits, Parity parity, FlowControl flowControl)
        {
            var comPort = port.ToUpper().Replace("COM", "");
            comPort = comPort.Replace(":", "");
            this.CommPort = Convert.ToInt32(comPort);
            this.BaudRate = baudrate;
            this.DataBits = dataBits;
            this.StopBits = stopBits;
            this.Parity = parity;
            this.FlowControl = flowControl;
        }

        public int CommPort
        {
            set
            {
                _commPort = value;
            }

            get
            {
                return _commPort;
            }
        }

        public int BaudRate
        {
            set
            {
                _baudRate = value;
            }

            get
            {
                return _baudRate;
            }
        }

        public DataBits DataBits
        {
            set
            {
                _dataBits = value;
            }

            get
            {
                return _dataBits;
            }
        }

        public FlowControl FlowControl
        {
            set
            {
                _flowControl = value;
            }

            get
            {
                return _flowControl;
            }
        }

        public Parity Parity
        {
            set
            {
                _parity = value;
            }

            get
            {
                return _parity;
            }
        }

        public StopBits StopBits
        {
            set
            {
                _stopBits = value;
            }

            get
            {
                return _stopBits;
            }
        }

        /// <summary>
        /// Compares port, baud rate, data bits, parity, stop bits and flow control; a null argument
        /// throws NullReferenceException.
        /// </summary>
        public bool IsEqual(SerialInfo settings)
        {
            if(settings.CommPort == this.CommPort &&
                settings.BaudRate == this.BaudRate &&
                settings.DataBits == this.DataBits &&
                settings.Parity == this.Parity &&
                settings.StopBits == this.StopBits &&
                settings.FlowControl == this.FlowControl)
                return true;

            return false;
        }

        /// <summary>
        /// Every line ends with a newline, the last one included. Data bits and stop bits print as
        /// numeric enum values, while parity and flow control print as enum names. For port 3 the
        /// first line reads COM port:COM3.
        /// </summary>
        public override string ToString()
        {
            var result = new StringBuilder();

            result.Append($"COM port:COM{this._commPort}\n");
            result.Append($"Baud rate:{this._baudRate}\n");
            result.Append($"Data bits:{(int) this._dataBits}\n");
            result.Append($"Stop bits:{(int) this._stopBits}\n");
            result.Append($"Parity:{this._parity}\n");
            result.Append($"Flow control:{this._flowControl}\n");

            return result.ToString();
        }

        #region IConnectionInfo Members

        /// <summary>
        /// Always Serial, so callers holding an IConnectionInfo can branch on the connection kind.
        /// </summary>
        public CommType CommType
        {
            get
            {
                return CommType.Serial;
            }
        }

        #endregion
    }
}
