/*
 * Finds the SIGNAL setting and replaces its numeric value with PropertyValue, keeping tag and
 * space.
 */
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
    public class SignalStrengthParameterHandler : ParameterHandlerBase
    {
        public SignalStrengthParameterHandler(IParameter parameter) : base(parameter)
        { }

        public override string CaptureRegEx 
        {
            // \d+ takes the whole number, e.g. SIGNAL 75 captures 75; a non-digit value does not
            // match.
            get { return @"(?<tag>SIGNAL) (?<value>\d+)"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag} " + PropertyValue; }
        }
    }
}
