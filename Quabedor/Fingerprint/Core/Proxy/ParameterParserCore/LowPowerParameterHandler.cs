namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class LowPowerParameterHandler : ParameterHandlerBase
    {
        public LowPowerParameterHandler(IParameter parameter)
            : base(parameter) { }

        public override string CaptureRegEx
        {
            // The value excludes the trailing "V"; replacing keeps that unit, so "11.5V" becomes
            // the new number followed by V.
            get { return "(?<tag>POWER,LOW BATTERY),(?<value>\\d+.\\d)V"; }
        }

        public override string ReplaceRegEx
        {
            get { return @"${tag}," + PropertyValue + "V"; }
        }
    }
}
