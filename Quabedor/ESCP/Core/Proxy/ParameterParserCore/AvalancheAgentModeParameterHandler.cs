namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
    /// <summary>
    /// AVA_INP= in the .mibconf listing: disabled, manual or broadcast.
    /// </summary>
    public class AvalancheAgentModeParameterHandler : ParameterHandlerBase
    {
        public AvalancheAgentModeParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            get
            {
                return "(?<tag>AVA_INP=)(?<value>\\w+)";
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
