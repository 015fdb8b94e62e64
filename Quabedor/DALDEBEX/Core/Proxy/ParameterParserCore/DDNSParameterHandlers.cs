/*
 * Supplies capture and replacement patterns for DDNS and TSIG settings. Each one finds a keyword,
 * one space and a word-character value, then writes the keyword back through ${tag} and puts
 * PropertyValue in place of the value. The patterns have no anchors, so the line a handler touches
 * depends on the literal keyword plus the space it requires.
 */
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
    public class DdnsAliasParameterHandler : ParameterHandlerBase
    {
        public DdnsAliasParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }

        public override string CaptureRegEx
        {
            // The value may be empty, so "DDNS_ALIAS " with nothing after it still matches and is
            // filled in.
            get { return "(?<tag>DDNS_ALIAS) (?<value>\\w*)"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag} " + PropertyValue; }
        }
    }
    
    
    public class DdnsModeParameterHandler : ParameterHandlerBase
    {
        public DdnsModeParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }

        public override string CaptureRegEx
        {
            // The space right after DDNS keeps this from matching DDNS_ALIAS, DDNS_ZONE or
            // DDNS_REGISTERED, where an underscore follows. The value needs at least one character
            // (\w+), so "DDNS " followed by nothing is left as it is.
            get { return "(?<tag>DDNS) (?<value>\\w+)"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag} " + PropertyValue; }
        }
    }

    public class DdnsRegisteredParameterHandler : ParameterHandlerBase
    {
        public DdnsRegisteredParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }

        public override string CaptureRegEx
        {
            // The value must not be empty. \w stops at the first non-word character, so only the
            // leading word is replaced.
            get { return "(?<tag>DDNS_REGISTERED) (?<value>\\w+)"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag} " + PropertyValue; }
        }
    }

    
    public class DdnsTsigkeynameParameterHandler : ParameterHandlerBase
    {
        public DdnsTsigkeynameParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }

        public override string CaptureRegEx
        {
            // The value may be empty, so a blank key name is still matched and gets PropertyValue.
            get { return "(?<tag>TSIG_KEYNAME) (?<value>\\w*)"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag} " + PropertyValue; }
        }
    }

    
    public class DdnsTsigkeyParameterHandler : ParameterHandlerBase
    {
        public DdnsTsigkeyParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }

        public override string CaptureRegEx
        {
            // TSIG_KEYNAME lines do not match, because the pattern needs a space directly after
            // TSIG_KEY. The capture ends at the first character outside \w, such as '+' or '='.
            get { return "(?<tag>TSIG_KEY) (?<value>\\w*)"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag} " + PropertyValue; }
        }
    }

    
    public class DdnsZoneParameterHandler : ParameterHandlerBase
    {
        public DdnsZoneParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }

        public override string CaptureRegEx
        {
            // The value ends at the first non-word character. For "DDNS_ZONE example.com", only
            // "example" is captured and replaced.
            get { return "(?<tag>DDNS_ZONE) (?<value>\\w*)"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag} " + PropertyValue; }
        }
    }
}
