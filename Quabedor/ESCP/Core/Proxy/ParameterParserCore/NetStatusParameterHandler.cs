/*
 * Matches NET1_STATUS followed by one space and a word, and replaces the word with PropertyValue,
 * keeping the tag and the separating space.
 */
namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
    public class NetStatusParameterHandler : ParameterHandlerBase
    {
        public NetStatusParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            get
            {
                return "(?<tag>NET1_STATUS) (?<value>\\w+)";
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
