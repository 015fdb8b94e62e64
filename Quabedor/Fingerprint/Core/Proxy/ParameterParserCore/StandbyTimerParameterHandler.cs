namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class StandbyTimerParameterHandler : ParameterHandlerBase
    {
        public StandbyTimerParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            // One or two words are captured, the two-word form tried first.
            get { return @"(?<tag>POWER,STANDBY TIMER),(?<value>((\w+ \w+)|\w+))"; }
        }

        public override string ReplaceRegEx
        {
            get { return @"${tag}," + PropertyValue; }
        }
    }
}
