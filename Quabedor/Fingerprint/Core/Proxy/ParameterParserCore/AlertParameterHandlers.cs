namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    /// <summary>
    /// The alerts of the setup listing, as AlertHeadLiftedParameterHandler reads them: each
    /// "name(enabled,repeat,unit,text)", the value up to the first ")"; the notification method is
    /// the "ALERT_SRV value" line.
    /// </summary>
    public class AlertNotificationMethodParameterHandler : ParameterHandlerBase
    {
        public AlertNotificationMethodParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }

        /// <summary>
        /// The value may hold spaces and "&amp;" ("trap &amp; mail") and runs to the end of the line.
        /// </summary>
        public override string CaptureRegEx
        {
            get { return @"(?<tag>ALERT_SRV) (?<value>[\w\x20&]+)"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag} " + PropertyValue; }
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
            get { return @"(?<tag>lts)\((?<value>[^\)]*)\)"; }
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
            get { return @"(?<tag>ribbonend)\((?<value>[^\)]*)\)"; }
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
            get { return @"(?<tag>paperend)\((?<value>[^\)]*)\)"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag}(" + PropertyValue + ")"; }
        }
    }

    public class AlertRibbonLowParameterHandler : ParameterHandlerBase
    {
        public AlertRibbonLowParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }

        public override string CaptureRegEx
        {
            get { return @"(?<tag>ribbonlow)\((?<value>[^\)]*)\)"; }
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
            get { return @"(?<tag>pause)\((?<value>[^\)]*)\)"; }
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
            get { return @"(?<tag>setup)\((?<value>[^\)]*)\)"; }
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
            get { return @"(?<tag>job-complete)\((?<value>[^\)]*)\)"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag}(" + PropertyValue + ")"; }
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
            get { return @"(?<tag>odometer1)\((?<value>[^\)]*)\)"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag}(" + PropertyValue + ")"; }
        }
    }
}
