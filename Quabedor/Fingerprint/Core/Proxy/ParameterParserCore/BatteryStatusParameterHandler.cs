namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class BatteryStatusParameterHandler : ParameterHandlerBase
    {
        public BatteryStatusParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            // Spaces after the colon are skipped on capture, but the replacement writes the value
            // directly after the colon.
            get { return "(?<tag>BATTERY STATUS:)\\s*(?<value>[\\w\\+\\-\\%'\\x20]*)"; }
        }

        public override string ReplaceRegEx
        {
            get { return @"${tag}" + PropertyValue; }
        }
    }
}
