namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    /// <summary>
    /// The mail server and alert mail settings, "KEY value" lines of the setup listing (the keys
    /// the test mail reads with SETUP GET"lan1",...).
    /// </summary>
    public class SmtpFromDhcpParameterHandler : ParameterHandlerBase
    {
        public SmtpFromDhcpParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }

        public override string CaptureRegEx
        {
            get { return @"(?<tag>SMTP_INP) (?<value>\w*)"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag} " + PropertyValue; }
        }
    }

    public class SmtpAddressParameterHandler : ParameterHandlerBase
    {
        public SmtpAddressParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }

        public override string CaptureRegEx
        {
            get { return @"(?<tag>SMTP_ADDR) (?<value>[\w\.]*)"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag} " + PropertyValue; }
        }
    }

    public class SmtpPortParameterHandler : ParameterHandlerBase
    {
        public SmtpPortParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }

        public override string CaptureRegEx
        {
            get { return @"(?<tag>SMTP_PORT) (?<value>\d+)"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag} " + PropertyValue; }
        }
    }

    public class AlertMailFromAddressParameterHandler : ParameterHandlerBase
    {
        public AlertMailFromAddressParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }

        public override string CaptureRegEx
        {
            get { return @"(?<tag>ALERT_SND) (?<value>[\w\.@\-]*)"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag} " + PropertyValue; }
        }
    }

    public class AlertMailToAddressParameterHandler : ParameterHandlerBase
    {
        public AlertMailToAddressParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }

        public override string CaptureRegEx
        {
            get { return @"(?<tag>ALERT_REC) (?<value>[\w\.@\-]*)"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag} " + PropertyValue; }
        }
    }
}
