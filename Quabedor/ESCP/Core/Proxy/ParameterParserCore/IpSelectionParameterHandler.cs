/*
 * Replaces the word after D: in a {QST:NW: block; the replacement puts a comma, not a space,
 * between the kept tag and PropertyValue.
 */
namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
    public class IpSelectionParameterHandler : ParameterHandlerBase
    {
        public IpSelectionParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            get
            {
                return "(?<tag>{QST:NW:[^}]*D:)(?<value>[\\w]+)";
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
