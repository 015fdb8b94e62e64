namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class WepOnOffParameterHandler : ParameterHandlerBase
    {
        public WepOnOffParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            // A single word value follows the tag.
            get { return @"(?<tag>WEP) (?<value>\w+)"; }
        }

        public override string ReplaceRegEx
        {
            get { return @"${tag} " + PropertyValue; }
        }
    }
}
