/*
 * Captures the TIMESERVER keyword and its value, then writes the keyword and one space back with
 * PropertyValue in place of the value.
 */
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
    public class TimeServerParameterHandler : ParameterHandlerBase
    {
        public TimeServerParameterHandler(IParameter parameter)
            : base(parameter)
        { }

        public override string CaptureRegEx
        {
            // Dots and '@' are allowed, so "TIMESERVER time.example.org" captures the full host.
            // The value may be empty.
            get { return "(?<tag>TIMESERVER) (?<value>[\\w\\.@]*)"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag} " + PropertyValue; }
        }
    }
}
