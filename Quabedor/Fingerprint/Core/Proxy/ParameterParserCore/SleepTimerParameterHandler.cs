namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class SleepTimerParameterHandler : ParameterHandlerBase
    {
        public SleepTimerParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            // Accepts one or two words, so a value like a number with a unit still matches.
            get { return @"(?<tag>POWER,SLEEP TIMER),(?<value>((\w+ \w+)|\w+))"; }
        }

        public override string ReplaceRegEx
        {
            get { return @"${tag}," + PropertyValue; }
        }
    }
}
