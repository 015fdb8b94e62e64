namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class ClientKeyNameParameterHandler : ParameterHandlerBase
    {
        public ClientKeyNameParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            // The empty alternative lets an empty key name match, so capture does not throw.
            get { return @"(?<tag>CLIENT_KEY) (?<value>[^\r\n]+|)"; }
        }

        public override string ReplaceRegEx
        {
            get { return @"${tag} " + PropertyValue; }
        }
    }
}
