/*
 * Matches WRT_COM= and an optional value built from word characters, plus, minus, percent,
 * apostrophe and space, and swaps it for a space and PropertyValue; derives from
 * MibconfParameterHandler.
 */
namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
    public class SnmpWriteCommunityParameterHandler : MibconfParameterHandler
    {
        public SnmpWriteCommunityParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            get
            {
                return "(?<tag>WRT_COM=)(?<value>[\\w\\+\\-\\%'\\x20]*)";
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
