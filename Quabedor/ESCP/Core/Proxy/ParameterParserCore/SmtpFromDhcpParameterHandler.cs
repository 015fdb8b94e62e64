namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
    /// <summary>
    /// SMTP_INP= in the .mibconf listing: dhcp or manual.
    /// </summary>
    public class SmtpFromDhcpParameterHandler : ParameterHandlerBase
    {
        public SmtpFromDhcpParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            get
            {
                return "(?<tag>SMTP_INP=)(?<value>\\w+)";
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
