namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class ClientCertificateNameParameterHandler : ParameterHandlerBase
    {

        public ClientCertificateNameParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            // The empty alternative lets a line with no certificate name still match, capturing an
            // empty value.
            get { return @"(?<tag>CLIENT_CERT) (?<value>[^\r\n]+|)"; }
        }

        public override string ReplaceRegEx
        {
            get { return @"${tag} " + PropertyValue; }
        }
    }
}
