/*
 * Matches the literal NETWORK,MAC ADDRESS followed by a comma and a word, and rewrites the word to
 * PropertyValue while the captured tag and the comma are written back.
 */
namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
    public class MacAddressHexParameterHandler : ParameterHandlerBase
    {
        public MacAddressHexParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            get
            {
                return "(?<tag>NETWORK,MAC ADDRESS),(?<value>\\w+)";
            }
        }

        public override string ReplaceRegEx
        {
            get
            {
                return "${tag}," + PropertyValue;
            }
        }
    }
}
