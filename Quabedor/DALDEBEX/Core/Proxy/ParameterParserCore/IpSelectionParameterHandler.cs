/*
 * Finds the NETWORK,IP SELECTION entry and puts PropertyValue in place of its value.
 */
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
    public class IpSelectionParameterHandler : ParameterHandlerBase
    {
        public IpSelectionParameterHandler(IParameter parameter)
            : base(parameter)
        { }

        public override string CaptureRegEx 
        {
            // '+' is allowed besides word characters, so a value like A+B is captured whole rather
            // than stopping at the plus.
            get { return @"(?<tag>NETWORK,IP SELECTION),(?<value>[\w\+]+)"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag}," + PropertyValue; }
        }
    }
}
