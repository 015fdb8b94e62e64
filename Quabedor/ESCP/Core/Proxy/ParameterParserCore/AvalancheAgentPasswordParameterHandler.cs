namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
    /// <summary>
    /// AVA_AGENT_PW= in the .mibconf listing, up to the next &; may be empty.
    /// </summary>
    public class AvalancheAgentPasswordParameterHandler : MibconfParameterHandler
    {
        public AvalancheAgentPasswordParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            get
            {
                return "(?<tag>AVA_AGENT_PW=)(?<value>[^&\\s]*)";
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
