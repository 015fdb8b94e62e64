/*
 * Replaces the letters, digits and dots after I: in a {QST:NW: block with a comma and
 * PropertyValue, so the output reads I:, followed by the value.
 */
namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
    public class IpAddressParameterHandler : ParameterHandlerBase
    {
        public IpAddressParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            get
            {
                return "(?<tag>{QST:NW:[^}]*I:)(?<value>[\\w\\.]+)";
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
