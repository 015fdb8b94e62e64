namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class RoamingParameterHandler : ParameterHandlerBase
    {
        public RoamingParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            // One digit, covering printer values "0" to "3".
            get { return @"(?<tag>ROAM) (?<value>[\d])"; }
        }

        public override string ReplaceRegEx
        {
            get { return @"${tag} " + PropertyValue; }
        }
    }
}
