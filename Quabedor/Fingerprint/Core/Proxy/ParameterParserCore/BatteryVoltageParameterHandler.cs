namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class BatteryVoltageParameterHandler : ParameterHandlerBase
    {
        public BatteryVoltageParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            // Spaces, signs and percent are allowed in the value; the replacement drops the space
            // after the colon.
            get { return "(?<tag>BATTERY VOLTAGE:)\\s*(?<value>[\\w\\+\\-\\%'\\x20\\.]*)"; }
        }

        public override string ReplaceRegEx
        {
            get { return @"${tag}" + PropertyValue; }
        }
    }
}
