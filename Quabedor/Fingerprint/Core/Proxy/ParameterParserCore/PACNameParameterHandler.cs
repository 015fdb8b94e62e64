namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class PACNameParameterHandler : ParameterHandlerBase
    {
        public PACNameParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            // The empty alternative allows a PAC tag with no name to match as an empty value.
            get { return @"(?<tag>PAC) (?<value>[^\r\n]+|)"; }
        }

        public override string ReplaceRegEx
        {
            get { return @"${tag} " + PropertyValue; }
        }
    }
}
