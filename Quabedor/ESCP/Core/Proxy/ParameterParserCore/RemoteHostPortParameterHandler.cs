/*
 * Matches NET1_REMOTE_PORT, a space and digits, so NET1_REMOTE_PORT 9100 with PropertyValue 9101
 * becomes NET1_REMOTE_PORT 9101; a non-digit value does not match.
 */
namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
    public class RemoteHostPortParameterHandler : ParameterHandlerBase
    {
        public RemoteHostPortParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            get
            {
                return "(?<tag>NET1_REMOTE_PORT) (?<value>\\d+)";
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
