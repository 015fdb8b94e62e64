namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class BatteryChargingStatusParameterHandler : ParameterHandlerBase
    {
        public BatteryChargingStatusParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            // The value may contain spaces, so it runs to the end of the allowed characters rather
            // than one word.
            get { return "(?<tag>BATTERY CHARGING STATUS:)\\s*(?<value>[\\w\\+\\-\\%'\\x20]*)"; }
        }

        public override string ReplaceRegEx
        {
            get { return @"${tag}" + PropertyValue; }
        }
    }
}
