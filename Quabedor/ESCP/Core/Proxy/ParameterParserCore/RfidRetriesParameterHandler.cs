/*
 * Matches RETRIES, a comma and digits, and writes back the tag, a comma and PropertyValue, so
 * RETRIES,3 with value 5 becomes RETRIES,5.
 */
namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
    public class RfidRetriesParameterHandler : ParameterHandlerBase
    {
        public RfidRetriesParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            get
            {
                return "(?<tag>RETRIES),(?<value>\\d+)";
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
