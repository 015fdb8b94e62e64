using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
    public class ChannelParameterHandler : ParameterHandlerBase
    {
        public ChannelParameterHandler(IParameter parameter) : base(parameter)
        { }

        public override string CaptureRegEx 
        {
            // Matches one or more digits, so channel 11 is captured whole and the replacement
            // writes the complete new value.
            get { return @"(?<tag>CHANNEL) (?<value>[\d]+)"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag} " + PropertyValue; }
        }
    }
}
