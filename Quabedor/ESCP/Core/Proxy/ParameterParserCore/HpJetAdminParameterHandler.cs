namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
    /// <summary>
    /// HPJETADMIN= in the .mibconf listing: ON or OFF.
    /// </summary>
    public class HpJetAdminParameterHandler : ParameterHandlerBase
    {
        public HpJetAdminParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            get
            {
                return "(?<tag>HPJETADMIN=)(?<value>\\w+)";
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
