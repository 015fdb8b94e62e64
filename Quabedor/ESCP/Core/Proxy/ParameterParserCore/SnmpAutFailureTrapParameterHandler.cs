/*
 * Matches SNMP_AUT= and a following word, and replaces the word with a space and PropertyValue;
 * this handler derives from ParameterHandlerBase, not MibconfParameterHandler.
 */
namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
    public class SnmpAutFailureTrapParameterHandler : ParameterHandlerBase
    {
        public SnmpAutFailureTrapParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            get
            {
                return "(?<tag>SNMP_AUT=)(?<value>\\w+)";
            }
        }

        public override string ReplaceRegEx
        {
            get
            {
                return "${tag} " + PropertyValue;
            }
        }
    }
}
