/*
 * Matches NETWORK,NAMESERVER, a comma and a dotted word, and writes back the tag, a comma and
 * PropertyValue in place of that word.
 */
namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
    public class NameServerParameterHandler : ParameterHandlerBase
    {
        public NameServerParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            get
            {
                return "(?<tag>NETWORK,NAMESERVER),(?<value>[\\w\\.]+)";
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
