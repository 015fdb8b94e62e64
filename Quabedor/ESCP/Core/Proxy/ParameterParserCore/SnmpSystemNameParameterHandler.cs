/*
 * Derives from MibconfParameterHandler and matches SYS_NAME= with a possibly empty value of word
 * characters, plus, minus, percent, apostrophes and spaces, which becomes a space and
 * PropertyValue.
 */
namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
    public class SnmpSystemNameParameterHandler : MibconfParameterHandler
    {
        public SnmpSystemNameParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            get
            {
                return "(?<tag>SYS_NAME=)(?<value>[\\w\\+\\-\\%'\\x20]*)";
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
