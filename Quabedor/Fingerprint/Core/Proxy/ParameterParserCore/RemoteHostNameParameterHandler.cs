namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class RemoteHostNameParameterHandler : ParameterHandlerBase
    {
        public RemoteHostNameParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            // Word characters, dots and hyphens are captured, so the whole host name is matched.
            get { return @"(?<tag>NET1_REMOTE_HOST) (?<value>[\w.-]+)"; }
        }

        public override string ReplaceRegEx
        {
            get { return @"${tag} " + PropertyValue; }
        }
    }
}
