namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
    /// <summary>
    /// ALERT_SND= in the .mibconf listing; may be empty.
    /// </summary>
    public class AlertMailFromAddressParameterHandler : MibconfParameterHandler
    {
        public AlertMailFromAddressParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            get
            {
                return "(?<tag>ALERT_SND=)(?<value>[\\w\\.\\-\\%\\+]*)";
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
