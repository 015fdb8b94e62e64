namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
    /// <summary>
    /// AVA_AGENT_USER= in the .mibconf listing, up to the next &; may be empty.
    /// </summary>
    public class AvalancheAgentUserParameterHandler : MibconfParameterHandler
    {
        public AvalancheAgentUserParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            get
            {
                return "(?<tag>AVA_AGENT_USER=)(?<value>[^&\\s]*)";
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
