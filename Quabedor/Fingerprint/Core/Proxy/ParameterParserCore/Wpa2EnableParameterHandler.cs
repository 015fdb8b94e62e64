namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class Wpa2EnableParameterHandler : ParameterHandlerBase
    {
        public Wpa2EnableParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            // One word after the tag is captured.
            get { return @"(?<tag>WPA2) (?<value>\w+)"; }
        }

        public override string ReplaceRegEx
        {
            get { return @"${tag} " + PropertyValue; }
        }
    }
}
