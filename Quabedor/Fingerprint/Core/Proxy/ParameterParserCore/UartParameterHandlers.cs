namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    /// <summary>
    /// Base for the handlers of a serial port's other settings (the parser finds a handler by the
    /// property's name, e.g. Databits1). The index is the UART number and the setting the rest of
    /// the SETUP line's key, for example "SER-COM,UART1,CHAR LENGTH,8" for Databits1.
    /// </summary>
    public abstract class UartParameterHandler : ParameterHandlerBase
    {
        private int _index;
        private string _setting;
        private string _value;

        public UartParameterHandler(int index, string setting, string value, IParameter parameter)
            : base(parameter)
        {
            _index = index;
            _setting = setting;
            _value = value;
        }

        public override string CaptureRegEx
        {
            get { return "(?<tag>SER-COM,UART" + _index.ToString() + "," + _setting + "),(?<value>" + _value + ")"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag}," + PropertyValue; }
        }
    }

    public class Databits1ParameterHandler : UartParameterHandler
    {
        public Databits1ParameterHandler(IParameter parameter) : base(1, "CHAR LENGTH", "\\d", parameter) { }
    }

    public class Databits2ParameterHandler : UartParameterHandler
    {
        public Databits2ParameterHandler(IParameter parameter) : base(2, "CHAR LENGTH", "\\d", parameter) { }
    }

    public class Databits3ParameterHandler : UartParameterHandler
    {
        public Databits3ParameterHandler(IParameter parameter) : base(3, "CHAR LENGTH", "\\d", parameter) { }
    }

    public class Databits4ParameterHandler : UartParameterHandler
    {
        public Databits4ParameterHandler(IParameter parameter) : base(4, "CHAR LENGTH", "\\d", parameter) { }
    }

    public class Databits5ParameterHandler : UartParameterHandler
    {
        public Databits5ParameterHandler(IParameter parameter) : base(5, "CHAR LENGTH", "\\d", parameter) { }
    }

    public class Parity1ParameterHandler : UartParameterHandler
    {
        public Parity1ParameterHandler(IParameter parameter) : base(1, "PARITY", "\\w+", parameter) { }
    }

    public class Parity2ParameterHandler : UartParameterHandler
    {
        public Parity2ParameterHandler(IParameter parameter) : base(2, "PARITY", "\\w+", parameter) { }
    }

    public class Parity3ParameterHandler : UartParameterHandler
    {
        public Parity3ParameterHandler(IParameter parameter) : base(3, "PARITY", "\\w+", parameter) { }
    }

    public class Parity4ParameterHandler : UartParameterHandler
    {
        public Parity4ParameterHandler(IParameter parameter) : base(4, "PARITY", "\\w+", parameter) { }
    }

    public class Parity5ParameterHandler : UartParameterHandler
    {
        public Parity5ParameterHandler(IParameter parameter) : base(5, "PARITY", "\\w+", parameter) { }
    }

    public class Stopbits1ParameterHandler : UartParameterHandler
    {
        public Stopbits1ParameterHandler(IParameter parameter) : base(1, "STOPBITS", "\\d", parameter) { }
    }

    public class Stopbits2ParameterHandler : UartParameterHandler
    {
        public Stopbits2ParameterHandler(IParameter parameter) : base(2, "STOPBITS", "\\d", parameter) { }
    }

    public class Stopbits3ParameterHandler : UartParameterHandler
    {
        public Stopbits3ParameterHandler(IParameter parameter) : base(3, "STOPBITS", "\\d", parameter) { }
    }

    public class Stopbits4ParameterHandler : UartParameterHandler
    {
        public Stopbits4ParameterHandler(IParameter parameter) : base(4, "STOPBITS", "\\d", parameter) { }
    }

    public class Stopbits5ParameterHandler : UartParameterHandler
    {
        public Stopbits5ParameterHandler(IParameter parameter) : base(5, "STOPBITS", "\\d", parameter) { }
    }

    public class RtsCtsHandshake1ParameterHandler : UartParameterHandler
    {
        public RtsCtsHandshake1ParameterHandler(IParameter parameter) : base(1, "FLOWCONTROL,RTS/CTS", "\\w+", parameter) { }
    }

    public class RtsCtsHandshake2ParameterHandler : UartParameterHandler
    {
        public RtsCtsHandshake2ParameterHandler(IParameter parameter) : base(2, "FLOWCONTROL,RTS/CTS", "\\w+", parameter) { }
    }

    public class RtsCtsHandshake3ParameterHandler : UartParameterHandler
    {
        public RtsCtsHandshake3ParameterHandler(IParameter parameter) : base(3, "FLOWCONTROL,RTS/CTS", "\\w+", parameter) { }
    }

    public class RtsCtsHandshake4ParameterHandler : UartParameterHandler
    {
        public RtsCtsHandshake4ParameterHandler(IParameter parameter) : base(4, "FLOWCONTROL,RTS/CTS", "\\w+", parameter) { }
    }

    public class RtsCtsHandshake5ParameterHandler : UartParameterHandler
    {
        public RtsCtsHandshake5ParameterHandler(IParameter parameter) : base(5, "FLOWCONTROL,RTS/CTS", "\\w+", parameter) { }
    }

    public class EnqAckHandshake1ParameterHandler : UartParameterHandler
    {
        public EnqAckHandshake1ParameterHandler(IParameter parameter) : base(1, "FLOWCONTROL,ENQ/ACK", "\\w+", parameter) { }
    }

    public class EnqAckHandshake2ParameterHandler : UartParameterHandler
    {
        public EnqAckHandshake2ParameterHandler(IParameter parameter) : base(2, "FLOWCONTROL,ENQ/ACK", "\\w+", parameter) { }
    }

    public class EnqAckHandshake3ParameterHandler : UartParameterHandler
    {
        public EnqAckHandshake3ParameterHandler(IParameter parameter) : base(3, "FLOWCONTROL,ENQ/ACK", "\\w+", parameter) { }
    }

    public class EnqAckHandshake4ParameterHandler : UartParameterHandler
    {
        public EnqAckHandshake4ParameterHandler(IParameter parameter) : base(4, "FLOWCONTROL,ENQ/ACK", "\\w+", parameter) { }
    }

    public class EnqAckHandshake5ParameterHandler : UartParameterHandler
    {
        public EnqAckHandshake5ParameterHandler(IParameter parameter) : base(5, "FLOWCONTROL,ENQ/ACK", "\\w+", parameter) { }
    }

    public class XonXoffHandshakeToHost1ParameterHandler : UartParameterHandler
    {
        public XonXoffHandshakeToHost1ParameterHandler(IParameter parameter) : base(1, "FLOWCONTROL,XON/XOFF,DATA TO HOST", "\\w+", parameter) { }
    }

    public class XonXoffHandshakeToHost2ParameterHandler : UartParameterHandler
    {
        public XonXoffHandshakeToHost2ParameterHandler(IParameter parameter) : base(2, "FLOWCONTROL,XON/XOFF,DATA TO HOST", "\\w+", parameter) { }
    }

    public class XonXoffHandshakeToHost3ParameterHandler : UartParameterHandler
    {
        public XonXoffHandshakeToHost3ParameterHandler(IParameter parameter) : base(3, "FLOWCONTROL,XON/XOFF,DATA TO HOST", "\\w+", parameter) { }
    }

    public class XonXoffHandshakeToHost4ParameterHandler : UartParameterHandler
    {
        public XonXoffHandshakeToHost4ParameterHandler(IParameter parameter) : base(4, "FLOWCONTROL,XON/XOFF,DATA TO HOST", "\\w+", parameter) { }
    }

    public class XonXoffHandshakeToHost5ParameterHandler : UartParameterHandler
    {
        public XonXoffHandshakeToHost5ParameterHandler(IParameter parameter) : base(5, "FLOWCONTROL,XON/XOFF,DATA TO HOST", "\\w+", parameter) { }
    }

    public class XonXoffHandshakeFromHost1ParameterHandler : UartParameterHandler
    {
        public XonXoffHandshakeFromHost1ParameterHandler(IParameter parameter) : base(1, "FLOWCONTROL,XON/XOFF,DATA FROM HOST", "\\w+", parameter) { }
    }

    public class XonXoffHandshakeFromHost2ParameterHandler : UartParameterHandler
    {
        public XonXoffHandshakeFromHost2ParameterHandler(IParameter parameter) : base(2, "FLOWCONTROL,XON/XOFF,DATA FROM HOST", "\\w+", parameter) { }
    }

    public class XonXoffHandshakeFromHost3ParameterHandler : UartParameterHandler
    {
        public XonXoffHandshakeFromHost3ParameterHandler(IParameter parameter) : base(3, "FLOWCONTROL,XON/XOFF,DATA FROM HOST", "\\w+", parameter) { }
    }

    public class XonXoffHandshakeFromHost4ParameterHandler : UartParameterHandler
    {
        public XonXoffHandshakeFromHost4ParameterHandler(IParameter parameter) : base(4, "FLOWCONTROL,XON/XOFF,DATA FROM HOST", "\\w+", parameter) { }
    }

    public class XonXoffHandshakeFromHost5ParameterHandler : UartParameterHandler
    {
        public XonXoffHandshakeFromHost5ParameterHandler(IParameter parameter) : base(5, "FLOWCONTROL,XON/XOFF,DATA FROM HOST", "\\w+", parameter) { }
    }

    public class Newline1ParameterHandler : UartParameterHandler
    {
        public Newline1ParameterHandler(IParameter parameter) : base(1, "NEW LINE", "[\\w/]+", parameter) { }
    }

    public class Newline2ParameterHandler : UartParameterHandler
    {
        public Newline2ParameterHandler(IParameter parameter) : base(2, "NEW LINE", "[\\w/]+", parameter) { }
    }

    public class Newline3ParameterHandler : UartParameterHandler
    {
        public Newline3ParameterHandler(IParameter parameter) : base(3, "NEW LINE", "[\\w/]+", parameter) { }
    }

    public class Newline4ParameterHandler : UartParameterHandler
    {
        public Newline4ParameterHandler(IParameter parameter) : base(4, "NEW LINE", "[\\w/]+", parameter) { }
    }

    public class Newline5ParameterHandler : UartParameterHandler
    {
        public Newline5ParameterHandler(IParameter parameter) : base(5, "NEW LINE", "[\\w/]+", parameter) { }
    }

    public class ReceiveBufferSize1ParameterHandler : UartParameterHandler
    {
        public ReceiveBufferSize1ParameterHandler(IParameter parameter) : base(1, "REC BUF", "\\d+", parameter) { }
    }

    public class ReceiveBufferSize2ParameterHandler : UartParameterHandler
    {
        public ReceiveBufferSize2ParameterHandler(IParameter parameter) : base(2, "REC BUF", "\\d+", parameter) { }
    }

    public class ReceiveBufferSize3ParameterHandler : UartParameterHandler
    {
        public ReceiveBufferSize3ParameterHandler(IParameter parameter) : base(3, "REC BUF", "\\d+", parameter) { }
    }

    public class ReceiveBufferSize4ParameterHandler : UartParameterHandler
    {
        public ReceiveBufferSize4ParameterHandler(IParameter parameter) : base(4, "REC BUF", "\\d+", parameter) { }
    }

    public class ReceiveBufferSize5ParameterHandler : UartParameterHandler
    {
        public ReceiveBufferSize5ParameterHandler(IParameter parameter) : base(5, "REC BUF", "\\d+", parameter) { }
    }

    public class TransmitBufferSize1ParameterHandler : UartParameterHandler
    {
        public TransmitBufferSize1ParameterHandler(IParameter parameter) : base(1, "TRANS BUF", "\\d+", parameter) { }
    }

    public class TransmitBufferSize2ParameterHandler : UartParameterHandler
    {
        public TransmitBufferSize2ParameterHandler(IParameter parameter) : base(2, "TRANS BUF", "\\d+", parameter) { }
    }

    public class TransmitBufferSize3ParameterHandler : UartParameterHandler
    {
        public TransmitBufferSize3ParameterHandler(IParameter parameter) : base(3, "TRANS BUF", "\\d+", parameter) { }
    }

    public class TransmitBufferSize4ParameterHandler : UartParameterHandler
    {
        public TransmitBufferSize4ParameterHandler(IParameter parameter) : base(4, "TRANS BUF", "\\d+", parameter) { }
    }

    public class TransmitBufferSize5ParameterHandler : UartParameterHandler
    {
        public TransmitBufferSize5ParameterHandler(IParameter parameter) : base(5, "TRANS BUF", "\\d+", parameter) { }
    }
}
