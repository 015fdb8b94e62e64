/*
 * Supplies capture and replacement patterns for alert settings written as keyword(value), plus one
 * entry written as ALERT_SRV=value. In the parenthesized form, the value is all text up to the
 * first closing parenthesis and may be empty. The replacement rebuilds the keyword and both
 * parentheses around PropertyValue, so only the text inside them changes.
 */
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
    public class AlertCutterErrorParameterHandler : ParameterHandlerBase
    {
        public AlertCutterErrorParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }
        
        public override string CaptureRegEx
        {
            // The parentheses are escaped literals that sit outside both groups. [^\)]* stops at
            // the first ')', so "cutter(on,log)" captures "on,log" and "cutter()" captures an
            // empty value.
            get { return "(?<tag>cutter)\\((?<value>[^\\)]*)\\)"; }
        }

        public override string ReplaceRegEx
        {
            // The literal parentheses are not part of any group, so they have to be written back
            // here around PropertyValue. Without them the output would lose its brackets.
            get { return "${tag}(" + PropertyValue + ")"; }
        }
    }

    public class AlertDoorOpenParameterHandler : ParameterHandlerBase
    {
        public AlertDoorOpenParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }

        public override string CaptureRegEx
        {
            get { return "(?<tag>headlifted)\\((?<value>[^\\)]*)\\)"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag}(" + PropertyValue + ")"; }
        }
    }

    public class AlertHeadLiftedParameterHandler : ParameterHandlerBase
    {
        public AlertHeadLiftedParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }
        
        public override string CaptureRegEx
        {
            get { return "(?<tag>headlifted)\\((?<value>[^\\)]*)\\)"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag}(" + PropertyValue + ")"; }
        }
    }

    
    public class AlertJobCompletedParameterHandler : ParameterHandlerBase
    {
        public AlertJobCompletedParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }
        
        public override string CaptureRegEx
        {
            // The same keyword(value) rule applies. The hyphen in job-complete is a literal
            // character here, outside any class.
            get { return "(?<tag>job-complete)\\((?<value>[^\\)]*)\\)"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag}(" + PropertyValue + ")"; }
        }
    }

    
    public class AlertLabelNotTakenParameterHandler : ParameterHandlerBase
    {
        public AlertLabelNotTakenParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }
        
        public override string CaptureRegEx
        {
            // The keyword is not anchored, so any text that ends in "lts" right before '(' matches
            // too.
            get { return "(?<tag>lts)\\((?<value>[^\\)]*)\\)"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag}(" + PropertyValue + ")"; }
        }
    }

    
    public class AlertNotificationMethodParameterHandler : ParameterHandlerBase
    {
        public AlertNotificationMethodParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }

        public override string CaptureRegEx
        {
            // The tag includes '=', so PropertyValue goes directly after it. The value allows
            // words, spaces and '&', e.g. "A & B", and ends at any other character such as a comma
            // or a line break.
            get { return "(?<tag>ALERT_SRV=)(?<value>[\\w\\x20&]+)"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag}" + PropertyValue; }
        }
    }

    
    public class AlertOdometerCount1ParameterHandler : ParameterHandlerBase
    {
        public AlertOdometerCount1ParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }
        
        public override string CaptureRegEx
        {
            // The keyword ends in the digit 1, so it matches odometer1 and no other index.
            get { return "(?<tag>odometer1)\\((?<value>[^\\)]*)\\)"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag}(" + PropertyValue + ")"; }
        }
    }

    
    public class AlertOutOfPaperParameterHandler : ParameterHandlerBase
    {
        public AlertOutOfPaperParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }
        
        public override string CaptureRegEx
        {
            // Same rule: "paperend(x)" captures "x", and the parentheses are rebuilt by the
            // replacement.
            get { return "(?<tag>paperend)\\((?<value>[^\\)]*)\\)"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag}(" + PropertyValue + ")"; }
        }
    }

    
    public class AlertPauseModeParameterHandler : ParameterHandlerBase
    {
        public AlertPauseModeParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }
        
        public override string CaptureRegEx
        {
            // Same rule as the other parenthesized alerts, keyed on "pause".
            get { return "(?<tag>pause)\\((?<value>[^\\)]*)\\)"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag}(" + PropertyValue + ")"; }
        }
    }

    
    public class AlertPrintJobCompleteParameterHandler : ParameterHandlerBase
    {
        public AlertPrintJobCompleteParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }

        public override string CaptureRegEx
        {
            get { return "(?<tag>job-complete)\\((?<value>[^\\)]*)\\)"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag}(" + PropertyValue + ")"; }
        }
    }

    
    public class AlertOutOfRibbonParameterHandler : ParameterHandlerBase
    {
        public AlertOutOfRibbonParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }
        
        public override string CaptureRegEx
        {
            // Same rule, keyed on "ribbonend"; an empty pair of parentheses still matches.
            get { return "(?<tag>ribbonend)\\((?<value>[^\\)]*)\\)"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag}(" + PropertyValue + ")"; }
        }
    }

    
    public class AlertSetupModeParameterHandler : ParameterHandlerBase
    {
        public AlertSetupModeParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }
        
        public override string CaptureRegEx
        {
            // Same rule, keyed on "setup".
            get { return "(?<tag>setup)\\((?<value>[^\\)]*)\\)"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag}(" + PropertyValue + ")"; }
        }
    }
}
