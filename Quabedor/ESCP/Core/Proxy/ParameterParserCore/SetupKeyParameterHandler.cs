/*
 * Matches SETUPKEY= and a following word, and replaces the word with a space and PropertyValue, so
 * the output reads SETUPKEY= followed by a space and the value.
 */
namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
    public class SetupKeyParameterHandler : ParameterHandlerBase
    {
        public SetupKeyParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            get
            {
                return "(?<tag>SETUPKEY=)(?<value>\\w+)";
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
