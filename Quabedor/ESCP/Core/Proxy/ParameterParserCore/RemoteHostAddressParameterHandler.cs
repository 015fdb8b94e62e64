/*
 * Matches NET1_REMOTE_HOST, a space and a dotted word, and replaces that word with PropertyValue
 * while writing the tag and the space back.
 */
namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
    public class RemoteHostAddressParameterHandler : ParameterHandlerBase
    {
        public RemoteHostAddressParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            get
            {
                return "(?<tag>NET1_REMOTE_HOST) (?<value>[\\w\\.]+)";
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
