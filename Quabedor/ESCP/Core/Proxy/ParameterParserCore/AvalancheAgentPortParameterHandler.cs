namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
    /// <summary>
    /// AVA_AGENT_PORT= in the .mibconf listing.
    /// </summary>
    public class AvalancheAgentPortParameterHandler : ParameterHandlerBase
    {
        public AvalancheAgentPortParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            get
            {
                return "(?<tag>AVA_AGENT_PORT=)(?<value>\\d+)";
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
