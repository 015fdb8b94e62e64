namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class BTAuthenticateParameterHandler : ParameterHandlerBase
    {
        public BTAuthenticateParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            // Same pattern as the Wi-Fi authentication handlers; which line matches depends on the
            // text given.
            get { return @"(?<tag>AUTH) (?<value>\w+)"; }
        }

        public override string ReplaceRegEx
        {
            get { return @"${tag} " + PropertyValue; }
        }
    }
}
