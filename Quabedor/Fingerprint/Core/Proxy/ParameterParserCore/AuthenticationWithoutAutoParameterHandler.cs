namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class AuthenticationWithoutAutoParameterHandler : ParameterHandlerBase
    {
        public AuthenticationWithoutAutoParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            // Same pattern as AuthenticationParameterHandler; only the parameter object differs.
            get { return @"(?<tag>AUTH) (?<value>\w+)"; }
        }

        public override string ReplaceRegEx
        {
            get { return @"${tag} " + PropertyValue; }
        }
    }
}
