/*
 * Replaces the word after P: in a {QST:NW: block; unlike the other {QST:NW: handlers here, a space
 * rather than a comma follows the kept tag.
 */
namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
    public class TcpPortParameterHandler : ParameterHandlerBase
    {
        public TcpPortParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            get
            {
                return "(?<tag>{QST:NW:[^}]*P:)(?<value>[\\w]+)";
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
