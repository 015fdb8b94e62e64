/*
 * Finds the SSID setting and replaces its value with PropertyValue, keeping tag and space.
 */
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
    public class SsidParameterHandler : ParameterHandlerBase
    {
        public SsidParameterHandler(IParameter parameter) : base(parameter)
        { }

        public override string CaptureRegEx 
        {
            // The value runs to the end of the line, so names with spaces or punctuation are
            // captured whole.
            get { return @"(?<tag>SSID) (?<value>[^\r\n]+)"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag} " + PropertyValue; }
        }
    }
}
