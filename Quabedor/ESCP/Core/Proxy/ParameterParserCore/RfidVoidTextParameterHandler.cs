/*
 * Matches VOIDTEXT, a comma and an optional run of word characters and spaces that stops at any
 * other character, and puts PropertyValue after the kept tag and comma.
 */
namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
    public class RfidVoidTextParameterHandler : ParameterHandlerBase
    {
        public RfidVoidTextParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            get
            {
                return "(?<tag>VOIDTEXT),(?<value>[\\w ]*)";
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
