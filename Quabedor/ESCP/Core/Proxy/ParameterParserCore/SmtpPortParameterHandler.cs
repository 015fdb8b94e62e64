namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
    /// <summary>
    /// SMTP_PORT= in the .mibconf listing.
    /// </summary>
    public class SmtpPortParameterHandler : ParameterHandlerBase
    {
        public SmtpPortParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            get
            {
                return "(?<tag>SMTP_PORT=)(?<value>\\d+)";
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
