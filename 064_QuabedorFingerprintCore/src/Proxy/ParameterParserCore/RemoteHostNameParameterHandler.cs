namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class RemoteHostNameParameterHandler : ParameterHandlerBase
    {
        public RemoteHostNameParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            // Only word characters are captured, so a host name stops at the first dot or hyphen.
            get { return @"(?<tag>NET1_REMOTE_HOST) (?<value>\w+)"; }
        }

        public override string ReplaceRegEx
        {
            get { return @"${tag} " + PropertyValue; }
        }
    }
}
