namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class AuthenticationParameterHandler : ParameterHandlerBase
    {
        public AuthenticationParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            // Shares this pattern with AuthenticationWithoutAutoParameterHandler.
            get { return @"(?<tag>AUTH) (?<value>\w+)"; }
        }

        public override string ReplaceRegEx
        {
            get { return @"${tag} " + PropertyValue; }
        }
    }
}
