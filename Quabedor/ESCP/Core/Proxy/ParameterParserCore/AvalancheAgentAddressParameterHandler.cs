namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
    /// <summary>
    /// AVA_AGENT_ADDR= in the .mibconf listing.
    /// </summary>
    public class AvalancheAgentAddressParameterHandler : ParameterHandlerBase
    {
        public AvalancheAgentAddressParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            get
            {
                return "(?<tag>AVA_AGENT_ADDR=)(?<value>[\\d\\.]*)";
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
