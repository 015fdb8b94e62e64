namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class BandParameterHandler : ParameterHandlerBase
    {
        public BandParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            // Dots are allowed and the value may be empty.
            get { return @"(?<tag>BAND) (?<value>[\w\.]*)"; }
        }

        public override string ReplaceRegEx
        {
            get { return @"${tag} " + PropertyValue; }
        }
    }
}
