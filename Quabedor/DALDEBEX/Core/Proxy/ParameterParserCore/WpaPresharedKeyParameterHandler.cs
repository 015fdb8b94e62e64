/*
 * Finds the PSK setting and replaces its value with PropertyValue, keeping tag and space.
 */
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
    public class WpaPresharedKeyParameterHandler : ParameterHandlerBase
    {
        public WpaPresharedKeyParameterHandler(IParameter parameter) : base(parameter)
        { }

        public override string CaptureRegEx 
        {
            // Word characters, '+', '-' and spaces are matched, zero or more; capture ends at any
            // other character, and an empty key still matches.
            get { return @"(?<tag>PSK) (?<value>[\w\+\- ]*)"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag} " + PropertyValue; }
        }
    }
}
