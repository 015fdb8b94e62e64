/*
 * Finds the WEP_KEY setting and replaces its digit with PropertyValue, keeping tag and space.
 */
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
    public class WepActiveKeyParameterHandler : ParameterHandlerBase
    {
        public WepActiveKeyParameterHandler(IParameter parameter) : base(parameter)
        { }

        public override string CaptureRegEx 
        {
            // Only one digit is taken, so the key number must be a single digit, e.g. WEP_KEY 3.
            get { return @"(?<tag>WEP_KEY) (?<value>\d)"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag} " + PropertyValue; }
        }
    }
}
