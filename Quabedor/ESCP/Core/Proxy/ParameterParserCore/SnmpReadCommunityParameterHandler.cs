/*
 * Matches READ_COM= and an optional value of word characters, plus, minus, percent, apostrophe and
 * space, and replaces it with a space and PropertyValue; the base is MibconfParameterHandler.
 */
namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
    public class SnmpReadCommunityParameterHandler : MibconfParameterHandler
    {
        public SnmpReadCommunityParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            get
            {
                return "(?<tag>READ_COM=)(?<value>[\\w\\+\\-\\%'\\x20]*)";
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
