/*
 * Replaces the dotted word after M: in a {QST:NW: block with a comma plus PropertyValue, so M:1.1
 * becomes M:, followed by the value.
 */
namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
    public class NetmaskParameterHandler : ParameterHandlerBase
    {
        public NetmaskParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            get
            {
                return "(?<tag>{QST:NW:[^}]*M:)(?<value>[\\w\\.]+)";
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
