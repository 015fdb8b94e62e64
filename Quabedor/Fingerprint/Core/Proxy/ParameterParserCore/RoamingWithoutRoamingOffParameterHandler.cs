namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class RoamingWithoutRoamingOffParameterHandler : ParameterHandlerBase
    {
        public RoamingWithoutRoamingOffParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            // Only one digit is captured.
            get { return @"(?<tag>ROAM) (?<value>[\d])"; }
        }

        public override string ReplaceRegEx
        {
            get { return @"${tag} " + PropertyValue; }
        }
    }
}
