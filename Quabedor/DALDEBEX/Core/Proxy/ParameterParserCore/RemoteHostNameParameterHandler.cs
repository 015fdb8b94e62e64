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
            // Word characters, dots and hyphens are matched, so a full host name or IPv4 address
            // is captured.
            get { return @"(?<tag>NET1_REMOTE_HOST) (?<value>[\w.\-]+)"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag} " + PropertyValue; }
        }
    }
}
