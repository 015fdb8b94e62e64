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
            // Matches only one digit, so channel 11 would match as 1, and the replacement would
            // leave the second 1 in place.
            get { return @"(?<tag>CHANNEL) (?<value>[\d])"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag} " + PropertyValue; }
        }
    }
}
