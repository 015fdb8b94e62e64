/*
 * Finds the WEP setting and replaces its value with PropertyValue, keeping tag and space.
 */
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
    public class WepOnOffParameterHandler : ParameterHandlerBase
    {
        public WepOnOffParameterHandler(IParameter parameter) : base(parameter)
        { }

        public override string CaptureRegEx 
        {
            // The tag requires a space right after WEP, so WEP1 or WEP_KEY lines do not match this
            // pattern.
            get { return @"(?<tag>WEP) (?<value>\w+)"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag} " + PropertyValue; }
        }
    }
}
