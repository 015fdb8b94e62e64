/*
 * Replaces the dotted word after G: in a {QST:NW: block; unlike the {QST:TC: handlers, the
 * replacement joins tag and PropertyValue with a comma, so G:1.1 becomes G:,2.2.
 */
namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
    public class DefaultRouterParameterHandler : ParameterHandlerBase
    {
        public DefaultRouterParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            get
            {
                return "(?<tag>{QST:NW:[^}]*G:)(?<value>[\\w\\.]+)";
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
