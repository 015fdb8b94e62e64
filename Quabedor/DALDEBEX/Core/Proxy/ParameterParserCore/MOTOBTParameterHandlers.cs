/*
 * Supplies capture and replacement patterns for Bluetooth-style settings written as keyword,
 * space, value. Some handlers put the trailing space inside the tag, and the device address also
 * puts a leading "# " there, so their replacement adds PropertyValue directly. The rest add the
 * space in the replacement themselves. In both cases the keyword and its separator are kept
 * through the rewrite.
 */
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
    public class BTAuthenticateParameterHandler : ParameterHandlerBase
    {
        public BTAuthenticateParameterHandler(IParameter parameter)
            : base(parameter)
        { }

        public override string CaptureRegEx
        {
            // Short keywords such as AUTH have no anchor, so they also match at the end of a
            // longer word that is followed by a space and a value.
            get { return "(?<tag>AUTH) (?<value>\\w+)"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag} " + PropertyValue; }
        }
    }

    public class BTConnectParameterHandler : ParameterHandlerBase
    {
        public BTConnectParameterHandler(IParameter parameter)
            : base(parameter)
        { }

        public override string CaptureRegEx
        {
            // The value must not be empty; only the first word after CONNECT is captured.
            get { return "(?<tag>CONNECT) (?<value>\\w+)"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag} " + PropertyValue; }
        }
    }

    public class BTDeviceAddressParameterHandler : ParameterHandlerBase
    {
        public BTDeviceAddressParameterHandler(IParameter parameter)
            : base(parameter)
        { }

        public override string CaptureRegEx
        {
            // The tag holds the "# " prefix and the trailing space, so only text written as "#
            // DEV_ADDR value" matches and the replacement adds no separator. \w+ excludes ':', so
            // a colon-separated address is captured only up to its first colon.
            get { return "(?<tag># DEV_ADDR )(?<value>\\w+)"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag}" + PropertyValue; }
        }
    }

    
    public class BTDeviceNameParameterHandler : ParameterHandlerBase
    {
        public BTDeviceNameParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }

        public override string CaptureRegEx
        {
            // The name may contain spaces, '+', '-', '%' and apostrophes, and may be empty.
            // Capture stops at the line break, so "DEV_NAME Unit 2" captures "Unit 2".
            get { return "(?<tag>DEV_NAME )(?<value>[\\w\\+\\-\\%'\\x20]*)"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag}" + PropertyValue; }
        }
    }

    
    public class BTDiscoverParameterHandler : ParameterHandlerBase
    {
        public BTDiscoverParameterHandler(IParameter parameter)
            : base(parameter)
        { }

        public override string CaptureRegEx
        {
            get { return "(?<tag>DISCOVER) (?<value>\\w+)"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag} " + PropertyValue; }
        }
    }

    public class BTEncryptParameterHandler : ParameterHandlerBase
    {
        public BTEncryptParameterHandler(IParameter parameter)
            : base(parameter)
        { }

        public override string CaptureRegEx
        {
            get { return "(?<tag>ENCRYPT) (?<value>\\w+)"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag} " + PropertyValue; }
        }
    }

    public class BTPassKeyParameterHandler : ParameterHandlerBase
    {
        public BTPassKeyParameterHandler(IParameter parameter)
            : base(parameter)
        { }

        public override string CaptureRegEx
        {
            // The leading '.' matches any single character. The tag therefore holds that character
            // plus PASSKEY, and ${tag} writes it back unchanged. The value allows words, '+', '-'
            // and spaces, and may be empty.
            get { return "(?<tag>.PASSKEY) (?<value>[\\w\\+\\- ]*)"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag} " + PropertyValue; }
        }
    }

    public class BTReserveParameterHandler : ParameterHandlerBase
    {
        public BTReserveParameterHandler(IParameter parameter)
            : base(parameter)
        { }

        public override string CaptureRegEx
        {
            // Needs a non-empty word value after RESERVE and one space.
            get { return "(?<tag>RESERVE) (?<value>\\w+)"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag} " + PropertyValue; }
        }
    }
}
