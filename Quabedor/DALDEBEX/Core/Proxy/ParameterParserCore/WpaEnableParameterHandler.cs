/*
 * Finds the WPA setting and replaces its value with PropertyValue, keeping tag and space.
 */
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
    public class WpaEnableParameterHandler : ParameterHandlerBase
    {
        public WpaEnableParameterHandler(IParameter parameter) : base(parameter)
        { }

        public override string CaptureRegEx 
        {
            // WPA must be followed by a space, so longer tags that begin with WPA plus another
            // character are not matched.
            get { return @"(?<tag>WPA) (?<value>\w+)"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag} " + PropertyValue; }
        }
    }
}
