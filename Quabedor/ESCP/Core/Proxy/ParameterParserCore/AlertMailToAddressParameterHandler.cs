namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
    /// <summary>
    /// ALERT_REC= in the .mibconf listing; may be empty.
    /// </summary>
    public class AlertMailToAddressParameterHandler : MibconfParameterHandler
    {
        public AlertMailToAddressParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            get
            {
                return "(?<tag>ALERT_REC=)(?<value>[\\w\\.\\-\\%\\+]*)";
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
