namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
    /// <summary>
    /// SMTP_ADDR= in the .mibconf listing.
    /// </summary>
    public class SmtpAddressParameterHandler : MibconfParameterHandler
    {
        public SmtpAddressParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            get
            {
                return "(?<tag>SMTP_ADDR=)(?<value>[\\w\\.\\-\\%]*)";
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
