/*
 * Matches TAGADJUST, a comma and digits with any number of leading minus signs, so TAGADJUST,-4
 * with PropertyValue 2 becomes TAGADJUST,2.
 */
namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
    public class RfidTagAdjustParameterHandler : ParameterHandlerBase
    {
        public RfidTagAdjustParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            get
            {
                return "(?<tag>TAGADJUST),(?<value>-*\\d+)";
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
