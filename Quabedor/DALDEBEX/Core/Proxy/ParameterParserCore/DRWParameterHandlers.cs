/*
 * Gives capture and replacement patterns for comma-separated SECTION,KEY,value lines that hold
 * display and power-timer settings. The tag group spans both section and key. The replacement
 * writes the tag back with a comma before PropertyValue, so the section and key text stays as it
 * was.
 */
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
    public class DisplayContrastParameterHandler : ParameterHandlerBase
    {
        public DisplayContrastParameterHandler(IParameter parameter)
            : base(parameter)
        { }

        public override string CaptureRegEx
        {
            // No spaces are allowed around the commas, so "DISPLAY, CONTRAST" would not match.
            get { return "(?<tag>DISPLAY,CONTRAST),(?<value>\\w+)"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag}," + PropertyValue; }
        }
    }

    public class DisplayOrientationParameterHandler : ParameterHandlerBase
    {
        public DisplayOrientationParameterHandler(IParameter parameter)
            : base(parameter)
        { }

        public override string CaptureRegEx
        {
            get { return "(?<tag>DISPLAY,ORIENTATION),(?<value>\\w+)"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag}," + PropertyValue; }
        }
    }

    public class SleepTimerParameterHandler : ParameterHandlerBase
    {
        public SleepTimerParameterHandler(IParameter parameter)
            : base(parameter)
        { }

        public override string CaptureRegEx
        {
            // The alternation tries the two-word form first, so "POWER,SLEEP TIMER,10 MIN"
            // captures "10 MIN". A single word such as "OFF" falls back to \w+. Only one inner
            // space is allowed, so a third word stays outside the value.
            get { return "(?<tag>POWER,SLEEP TIMER),(?<value>((\\w+ \\w+)|\\w+))"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag}," + PropertyValue; }
        }
    }


    public class StandbyTimerParameterHandler : ParameterHandlerBase
    {
        public StandbyTimerParameterHandler(IParameter parameter)
            : base(parameter)
        { }

        public override string CaptureRegEx
        {
            // Same value rule as the sleep timer: two words if present, otherwise one.
            get { return "(?<tag>POWER,STANDBY TIMER),(?<value>((\\w+ \\w+)|\\w+))"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag}," + PropertyValue; }
        }
    }
}
