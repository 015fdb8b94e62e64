/*
 * Replaces the digits and dots after WINS_ADDR1= with a space and PropertyValue; the * lets an
 * empty value match, so a bare WINS_ADDR1= still receives the value.
 */
namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
    public class PrimaryWinsParameterHandler : ParameterHandlerBase
    {
        public PrimaryWinsParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            get
            {
                return "(?<tag>WINS_ADDR1=)(?<value>[\\d\\.]*)";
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
