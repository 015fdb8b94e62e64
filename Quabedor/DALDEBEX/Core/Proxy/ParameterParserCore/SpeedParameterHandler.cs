/*
 * Finds the SPEED setting and replaces its numeric value with PropertyValue, keeping tag and
 * space.
 */
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
    public class SpeedParameterHandler : ParameterHandlerBase
    {
        public SpeedParameterHandler(IParameter parameter) : base(parameter)
        { }

        public override string CaptureRegEx 
        {
            // All digits are captured, so SPEED 100 is replaced entirely, not just its first
            // digit.
            get { return @"(?<tag>SPEED) (?<value>\d+)"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag} " + PropertyValue; }
        }
    }
}
