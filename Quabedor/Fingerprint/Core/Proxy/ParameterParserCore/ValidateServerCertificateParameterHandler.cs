namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class ValidateServerCertificateParameterHandler : ParameterHandlerBase
    {
        public ValidateServerCertificateParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            // \w* accepts an empty value, so a bare VALIDATE tag with a trailing space still
            // matches.
            get { return @"(?<tag>VALIDATE) (?<value>\w*)"; }
        }

        public override string ReplaceRegEx
        {
            get { return @"${tag} " + PropertyValue; }
        }
    }
}
