/*
 * Rewrites serial-port settings in a device settings text, one entry per handler. Each handler
 * gives a capture pattern with a named "tag" group and a "value" group, plus a replacement string.
 * The replacement uses .NET substitution syntax, where ${tag} writes back the captured tag text,
 * followed by a separator and the new PropertyValue. Each abstract base stores an index that one
 * of its numbered subclasses passes as a constant from 1 to 5. The newline, receive-buffer and
 * transmit-buffer bases format that index into a "SER-COM,UARTn" tag, so each numbered subclass
 * edits its own line. The baud-rate, data-bits, parity, stop-bits and handshake bases build a
 * "SERIAL-COM" pattern that contains no index.
 */
using System;
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
    /// <summary>
    /// Base for the serial baud-rate handlers. The pattern takes no port number, so every index
    /// matches the same first "SERIAL-COM,BAUDRATE" entry.
    /// </summary>
    public abstract class BaudrateParameterHandler : ParameterHandlerBase
    {
        private int _index;
        
        public BaudrateParameterHandler(int index, IParameter parameter)
            : base(parameter)
        {
            _index = index;
        }

        /// <summary>
        /// String.Format with no arguments returns the pattern unchanged.
        /// </summary>
        public override string CaptureRegEx
        {
            // \d+ takes the whole run of digits, so a rate of 115200 is captured in full. A
            // non-numeric rate such as AUTO does not match at all.
            get { return String.Format("(?<tag>SERIAL-COM,BAUDRATE),(?<value>\\d+)"); }
        }

        /// <summary>
        /// "SERIAL-COM,BAUDRATE,9600" with PropertyValue "19200" becomes
        /// "SERIAL-COM,BAUDRATE,19200".
        /// </summary>
        public override string ReplaceRegEx
        {
            get { return "${tag}," + PropertyValue; }
        }
    }

    /// <summary>
    /// The numbered subclasses add no behaviour. Each one only fixes the index it hands to the base
    /// constructor.
    /// </summary>
    public class Baudrate1ParameterHandler : BaudrateParameterHandler
    {
        public Baudrate1ParameterHandler(IParameter parameter) : base(1, parameter) { }
    }

    public class Baudrate2ParameterHandler : BaudrateParameterHandler
    {
        public Baudrate2ParameterHandler(IParameter parameter) : base(2, parameter) { }
    }

    public class Baudrate3ParameterHandler : BaudrateParameterHandler
    {
        public Baudrate3ParameterHandler(IParameter parameter) : base(3, parameter) { }
    }

    public class Baudrate4ParameterHandler : BaudrateParameterHandler
    {
        public Baudrate4ParameterHandler(IParameter parameter) : base(4, parameter) { }
    }

    public class Baudrate5ParameterHandler : BaudrateParameterHandler
    {
        public Baudrate5ParameterHandler(IParameter parameter) : base(5, parameter) { }
    }

    /// <summary>
    /// Base for the data-bits handlers. The pattern does not include the index.
    /// </summary>
    public abstract class DatabitsParameterHandler : ParameterHandlerBase
    {
        private int _index;

        public DatabitsParameterHandler(int index, IParameter parameter)
            : base(parameter)
        {
            _index = index;
        }

        /// <summary>
        /// The tag group ends before the comma, and the comma is matched as a literal between the
        /// two groups. Data bits must be one or more digits.
        /// </summary>
        public override string CaptureRegEx
        {
            get { return String.Format("(?<tag>SERIAL-COM,DATA BITS),(?<value>\\d+)"); }
        }

        public override string ReplaceRegEx
        {
            // The comma is written back here because it is not inside the tag group.
            // "SERIAL-COM,DATA BITS,8" with PropertyValue "7" becomes "SERIAL-COM,DATA BITS,7".
            get { return "${tag}," + PropertyValue; }
        }
    }

    public class Databits1ParameterHandler : DatabitsParameterHandler
    {
        public Databits1ParameterHandler(IParameter parameter) : base(1, parameter) { }
    }

    public class Databits2ParameterHandler : DatabitsParameterHandler
    {
        public Databits2ParameterHandler(IParameter parameter) : base(2, parameter) { }
    }

    public class Databits3ParameterHandler : DatabitsParameterHandler
    {
        public Databits3ParameterHandler(IParameter parameter) : base(3, parameter) { }
    }

    public class Databits4ParameterHandler : DatabitsParameterHandler
    {
        public Databits4ParameterHandler(IParameter parameter) : base(4, parameter) { }
    }

    public class Databits5ParameterHandler : DatabitsParameterHandler
    {
        public Databits5ParameterHandler(IParameter parameter) : base(5, parameter) { }
    }

    /// <summary>
    /// Base for the per-UART newline handlers. The index selects the line, so index 2 matches
    /// "SER-COM,UART2,NEW LINE".
    /// </summary>
    public abstract class NewlineParameterHandler : ParameterHandlerBase
    {
        /// <summary>
        /// Picks which UART line this handler edits. It is written as a plain decimal number, so 1
        /// gives "UART1" and not "UART01".
        /// </summary>
        private int _index;

        public NewlineParameterHandler(int index, IParameter parameter)
            : base(parameter)
        {
            _index = index;
        }

        /// <summary>
        /// "/" is allowed in the value, so combined settings such as "CR/LF" are captured whole.
        /// </summary>
        public override string CaptureRegEx
        {
            // The tag ends at "NEW LINE", so index 1 does not match the "UART10" line, where "0,"
            // follows "UART1". For example, "SER-COM,UART2,NEW LINE,CR/LF" with PropertyValue "LF"
            // becomes "SER-COM,UART2,NEW LINE,LF". A space or any other character outside \w and
            // "/" ends the value.
            get { return String.Format("(?<tag>SER-COM,UART{0},NEW LINE),(?<value>[\\w/]+)", _index.ToString()); }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag}," + PropertyValue; }
        }
    }

    /// <summary>
    /// Index 1 yields the tag "SER-COM,UART1,NEW LINE".
    /// </summary>
    public class Newline1ParameterHandler : NewlineParameterHandler
    {
        public Newline1ParameterHandler(IParameter parameter) : base(1, parameter) { }
    }

    public class Newline2ParameterHandler : NewlineParameterHandler
    {
        public Newline2ParameterHandler(IParameter parameter) : base(2, parameter) { }
    }

    public class Newline3ParameterHandler : NewlineParameterHandler
    {
        public Newline3ParameterHandler(IParameter parameter) : base(3, parameter) { }
    }

    public class Newline4ParameterHandler : NewlineParameterHandler
    {
        public Newline4ParameterHandler(IParameter parameter) : base(4, parameter) { }
    }

    public class Newline5ParameterHandler : NewlineParameterHandler
    {
        public Newline5ParameterHandler(IParameter parameter) : base(5, parameter) { }
    }

    /// <summary>
    /// Base for the parity handlers. The pattern does not include the index.
    /// </summary>
    public abstract class ParityParameterHandler : ParameterHandlerBase
    {
        private int _index;

        public ParityParameterHandler(int index, IParameter parameter)
            : base(parameter)
        {
            _index = index;
        }

        public override string CaptureRegEx
        {
            // Parity is captured as a single word such as NONE or EVEN. \w+ stops at the first
            // space or comma, so any text after that first word stays in place after the new
            // value.
            get { return String.Format("(?<tag>SERIAL-COM,PARITY),(?<value>\\w+)"); }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag}," + PropertyValue; }
        }
    }

    public class Parity1ParameterHandler : ParityParameterHandler
    {
        public Parity1ParameterHandler(IParameter parameter) : base(1, parameter) { }
    }

    public class Parity2ParameterHandler : ParityParameterHandler
    {
        public Parity2ParameterHandler(IParameter parameter) : base(2, parameter) { }
    }

    public class Parity3ParameterHandler : ParityParameterHandler
    {
        public Parity3ParameterHandler(IParameter parameter) : base(3, parameter) { }
    }

    public class Parity4ParameterHandler : ParityParameterHandler
    {
        public Parity4ParameterHandler(IParameter parameter) : base(4, parameter) { }
    }

    public class Parity5ParameterHandler : ParityParameterHandler
    {
        public Parity5ParameterHandler(IParameter parameter) : base(5, parameter) { }
    }

    /// <summary>
    /// Base for the per-UART receive-buffer handlers. Note the "SER-COM" prefix here, against
    /// "SERIAL-COM" in the non-indexed handlers.
    /// </summary>
    public abstract class ReceiveBufferSizeParameterHandler : ParameterHandlerBase
    {
        /// <summary>
        /// Formatted into the UART number of the receive-buffer tag, so each subclass edits the
        /// line with its own number.
        /// </summary>
        private int _index;

        public ReceiveBufferSizeParameterHandler(int index, IParameter parameter)
            : base(parameter)
        {
            _index = index;
        }

        /// <summary>
        /// The size must be one or more digits. "SER-COM,UART3,REC BUF,1024" is matched by index 3.
        /// </summary>
        public override string CaptureRegEx
        {
            // Letters directly after the digits count as word characters but not as digits. With
            // "2048K", only "2048" is captured, and the "K" stays after the new value.
            get { return String.Format("(?<tag>SER-COM,UART{0},REC BUF),(?<value>\\d+)", _index.ToString()); }
        }

        public override string ReplaceRegEx
        {
            // "SER-COM,UART3,REC BUF,1024" with PropertyValue "2048" becomes "SER-COM,UART3,REC
            // BUF,2048".
            get { return "${tag}," + PropertyValue; }
        }
    }

    /// <summary>
    /// Index 1 yields the tag "SER-COM,UART1,REC BUF".
    /// </summary>
    public class ReceiveBufferSize1ParameterHandler : ReceiveBufferSizeParameterHandler
    {
        public ReceiveBufferSize1ParameterHandler(IParameter parameter) : base(1, parameter) { }
    }

    public class ReceiveBufferSize2ParameterHandler : ReceiveBufferSizeParameterHandler
    {
        public ReceiveBufferSize2ParameterHandler(IParameter parameter) : base(2, parameter) { }
    }

    public class ReceiveBufferSize3ParameterHandler : ReceiveBufferSizeParameterHandler
    {
        public ReceiveBufferSize3ParameterHandler(IParameter parameter) : base(3, parameter) { }
    }

    public class ReceiveBufferSize4ParameterHandler : ReceiveBufferSizeParameterHandler
    {
        public ReceiveBufferSize4ParameterHandler(IParameter parameter) : base(4, parameter) { }
    }

    public class ReceiveBufferSize5ParameterHandler : ReceiveBufferSizeParameterHandler
    {
        public ReceiveBufferSize5ParameterHandler(IParameter parameter) : base(5, parameter) { }
    }

    /// <summary>
    /// Base for the host-handshake handlers. The index is passed to String.Format, but the pattern
    /// has no placeholder for it.
    /// </summary>
    public abstract class HostHandshakeParameterHandler : ParameterHandlerBase
    {
        private int _index;

        public HostHandshakeParameterHandler(int index, IParameter parameter)
            : base(parameter)
        {
            _index = index;
        }

        /// <summary>
        /// Because the value may contain "/", a name such as XON/XOFF is replaced whole rather than
        /// cut at the slash.
        /// </summary>
        public override string CaptureRegEx
        {
            // "/" is allowed so that combined handshake names are captured whole.
            get { return String.Format("(?<tag>SERIAL-COM,HOST HANDSHAKE),(?<value>[\\w/]+)", _index.ToString()); }
        }

        public override string ReplaceRegEx
        {
            // "SERIAL-COM,HOST HANDSHAKE,NONE" with PropertyValue "RTS/CTS" becomes
            // "SERIAL-COM,HOST HANDSHAKE,RTS/CTS".
            get { return "${tag}," + PropertyValue; }
        }
    }

    public class HostHandshake1ParameterHandler : HostHandshakeParameterHandler
    {
        public HostHandshake1ParameterHandler(IParameter parameter) : base(1, parameter) { }
    }

    public class HostHandshake2ParameterHandler : HostHandshakeParameterHandler
    {
        public HostHandshake2ParameterHandler(IParameter parameter) : base(2, parameter) { }
    }

    public class HostHandshake3ParameterHandler : HostHandshakeParameterHandler
    {
        public HostHandshake3ParameterHandler(IParameter parameter) : base(3, parameter) { }
    }

    public class HostHandshake4ParameterHandler : HostHandshakeParameterHandler
    {
        public HostHandshake4ParameterHandler(IParameter parameter) : base(4, parameter) { }
    }

    public class HostHandshake5ParameterHandler : HostHandshakeParameterHandler
    {
        public HostHandshake5ParameterHandler(IParameter parameter) : base(5, parameter) { }
    }

    /// <summary>
    /// Base for the stop-bits handlers. The pattern does not include the index.
    /// </summary>
    public abstract class StopbitsParameterHandler : ParameterHandlerBase
    {
        private int _index;

        public StopbitsParameterHandler(int index, IParameter parameter)
            : base(parameter)
        {
            _index = index;
        }

        public override string CaptureRegEx
        {
            // Only digits are captured. A value written as 1.5 matches just the "1", so ".5"
            // remains after the replacement.
            get { return String.Format("(?<tag>SERIAL-COM,STOP BITS),(?<value>\\d+)"); }
        }

        public override string ReplaceRegEx
        {
            // "SERIAL-COM,STOP BITS,1" with PropertyValue "2" becomes "SERIAL-COM,STOP BITS,2".
            get { return "${tag}," + PropertyValue; }
        }
    }

    public class Stopbits1ParameterHandler : StopbitsParameterHandler
    {
        public Stopbits1ParameterHandler(IParameter parameter) : base(1, parameter) { }
    }

    public class Stopbits2ParameterHandler : StopbitsParameterHandler
    {
        public Stopbits2ParameterHandler(IParameter parameter) : base(2, parameter) { }
    }

    public class Stopbits3ParameterHandler : StopbitsParameterHandler
    {
        public Stopbits3ParameterHandler(IParameter parameter) : base(3, parameter) { }
    }

    public class Stopbits4ParameterHandler : StopbitsParameterHandler
    {
        public Stopbits4ParameterHandler(IParameter parameter) : base(4, parameter) { }
    }

    public class Stopbits5ParameterHandler : StopbitsParameterHandler
    {
        public Stopbits5ParameterHandler(IParameter parameter) : base(5, parameter) { }
    }

    /// <summary>
    /// Base for the per-UART transmit-buffer handlers. The index is formatted into the tag, as for
    /// the receive buffer.
    /// </summary>
    public abstract class TransmitBufferSizeParameterHandler : ParameterHandlerBase
    {
        /// <summary>
        /// Formatted into the UART number of the transmit-buffer tag, in the same way as for the
        /// receive buffer.
        /// </summary>
        private int _index;

        public TransmitBufferSizeParameterHandler(int index, IParameter parameter)
            : base(parameter)
        {
            _index = index;
        }

        public override string CaptureRegEx
        {
            // The "TRANS BUF" and "REC BUF" tags differ, so the two buffer sizes of one UART are
            // matched by separate handlers and edited independently.
            get { return String.Format("(?<tag>SER-COM,UART{0},TRANS BUF),(?<value>\\d+)", _index.ToString()); }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag}," + PropertyValue; }
        }
    }

    /// <summary>
    /// Index 1 yields the tag "SER-COM,UART1,TRANS BUF".
    /// </summary>
    public class TransmitBufferSize1ParameterHandler : TransmitBufferSizeParameterHandler
    {
        public TransmitBufferSize1ParameterHandler(IParameter parameter) : base(1, parameter) { }
    }

    public class TransmitBufferSize2ParameterHandler : TransmitBufferSizeParameterHandler
    {
        public TransmitBufferSize2ParameterHandler(IParameter parameter) : base(2, parameter) { }
    }

    public class TransmitBufferSize3ParameterHandler : TransmitBufferSizeParameterHandler
    {
        public TransmitBufferSize3ParameterHandler(IParameter parameter) : base(3, parameter) { }
    }

    public class TransmitBufferSize4ParameterHandler : TransmitBufferSizeParameterHandler
    {
        public TransmitBufferSize4ParameterHandler(IParameter parameter) : base(4, parameter) { }
    }

    /// <summary>
    /// This is the last numbered subclass, and index 5 yields the tag "SER-COM,UART5,TRANS BUF".
    /// </summary>
    public class TransmitBufferSize5ParameterHandler : TransmitBufferSizeParameterHandler
    {
        public TransmitBufferSize5ParameterHandler(IParameter parameter) : base(5, parameter) { }
    }
}
