namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
    /// <summary>
    /// One alert in the snmptrap -mw listing, in the form snmptrap -ms sets it:
    /// name(enabled|disabled,repeat,occurrences|seconds,text). _name is the alert's name there.
    /// </summary>
    public abstract class AlertParameterHandler : ParameterHandlerBase
    {
        private string _name;

        public AlertParameterHandler(string name, IParameter parameter) : base(parameter) { _name = name; }

        public override string CaptureRegEx
        {
            get
            {
                return "(?<tag>\\b" + _name + "\\()(?<value>[^)\\r\\n]*)";
            }
        }

        public override string ReplaceRegEx
        {
            get
            {
                return "${tag}" + PropertyValue;
            }
        }
    }

    public class AlertOdometerCount1ParameterHandler : AlertParameterHandler
    {
        public AlertOdometerCount1ParameterHandler(IParameter parameter) : base("odometer1", parameter) { }
    }

    public class AlertOutOfPaperParameterHandler : AlertParameterHandler
    {
        public AlertOutOfPaperParameterHandler(IParameter parameter) : base("paperend", parameter) { }
    }

    public class AlertPauseModeParameterHandler : AlertParameterHandler
    {
        public AlertPauseModeParameterHandler(IParameter parameter) : base("pause", parameter) { }
    }

    public class AlertSetupModeParameterHandler : AlertParameterHandler
    {
        public AlertSetupModeParameterHandler(IParameter parameter) : base("setup", parameter) { }
    }

    public class AlertLabelNotTakenParameterHandler : AlertParameterHandler
    {
        public AlertLabelNotTakenParameterHandler(IParameter parameter) : base("lts", parameter) { }
    }

    public class AlertErrorConditionParameterHandler : AlertParameterHandler
    {
        public AlertErrorConditionParameterHandler(IParameter parameter) : base("error", parameter) { }
    }

    public class AlertApplicationBreakParameterHandler : AlertParameterHandler
    {
        public AlertApplicationBreakParameterHandler(IParameter parameter) : base("break", parameter) { }
    }

    public class AlertPrintJobCompleteParameterHandler : AlertParameterHandler
    {
        public AlertPrintJobCompleteParameterHandler(IParameter parameter) : base("job-complete", parameter) { }
    }

    /// <summary>
    /// Printer.WriteParameters sets the door-open alert under the name headlifted.
    /// </summary>
    public class AlertDoorOpenParameterHandler : AlertParameterHandler
    {
        public AlertDoorOpenParameterHandler(IParameter parameter) : base("headlifted", parameter) { }
    }
}
