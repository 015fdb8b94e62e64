namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
    /// <summary>
    /// ALERT_SRV= in the .mibconf listing: mail, trap or trap & mail.
    /// </summary>
    public class AlertNotificationMethodParameterHandler : MibconfParameterHandler
    {
        public AlertNotificationMethodParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            get
            {
                return "(?<tag>ALERT_SRV=)(?<value>[\\w\\%\\+]+)";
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
}
