/*
 * Matches RFID, any number of ,MODE segments, a comma and an optional word; since the tag holds
 * only RFID, RFID,MODE,A with PropertyValue B becomes RFID,B.
 */
namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
    public class RfidEnableParameterHandler : ParameterHandlerBase
    {
        public RfidEnableParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            get
            {
                return "(?<tag>RFID)(?:,MODE)*,(?<value>\\w*)";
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
