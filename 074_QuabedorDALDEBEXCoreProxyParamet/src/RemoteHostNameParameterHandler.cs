using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
    public class RemoteHostNameParameterHandler : ParameterHandlerBase
    {
        public RemoteHostNameParameterHandler(IParameter parameter)
            : base(parameter)
        { }

        public override string CaptureRegEx 
        {
            // Only word characters are matched, so dots or hyphens in a host name end the match
            // early.
            get { return @"(?<tag>NET1_REMOTE_HOST) (?<value>\w+)"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag} " + PropertyValue; }
        }
    }
}
