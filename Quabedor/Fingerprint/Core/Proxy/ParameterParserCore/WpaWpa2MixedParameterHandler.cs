namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class WpaWpa2MixedParameterHandler : ParameterHandlerBase
    {
        public WpaWpa2MixedParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            // The slash in the tag is literal.
            get { return @"(?<tag>WPA/WPA2_MIXED) (?<value>\w+)"; }
        }

        public override string ReplaceRegEx
        {
            get { return @"${tag} " + PropertyValue; }
        }
    }
}
