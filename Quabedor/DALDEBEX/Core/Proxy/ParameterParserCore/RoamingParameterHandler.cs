/*
 * Finds the ROAM setting and replaces its value with PropertyValue, keeping tag and space.
 */
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
    public class RoamingParameterHandler : ParameterHandlerBase
    {
        public RoamingParameterHandler(IParameter parameter) : base(parameter)
        { }

        public override string CaptureRegEx 
        {
            // Exactly one digit is matched, so in ROAM 12 only the 1 is replaced and the 2 stays.
            get { return @"(?<tag>ROAM) (?<value>[\d])"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag} " + PropertyValue; }
        }
    }
}
