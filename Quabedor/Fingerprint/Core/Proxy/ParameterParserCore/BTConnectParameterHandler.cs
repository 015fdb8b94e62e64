namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class BTConnectParameterHandler : ParameterHandlerBase
    {
        public BTConnectParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            // Only one word is captured; the value must be nonempty.
            get { return @"(?<tag>CONNECT) (?<value>\w+)"; }
        }

        public override string ReplaceRegEx
        {
            get { return @"${tag} " + PropertyValue; }
        }
    }
}
