namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class PowerModeParameterHandler : ParameterHandlerBase
    {
        public PowerModeParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            // A single digit, matching printer values "0" to "2".
            get { return @"(?<tag>PWR_MODE) (?<value>[\d])"; }
        }

        public override string ReplaceRegEx
        {
            get { return @"${tag} " + PropertyValue; }
        }
    }
}
