/*
 * Derives from MibconfParameterHandler; matches SYS_CONT= and an optional value of word
 * characters, plus, minus, percent, apostrophe and space, replacing it with a space and
 * PropertyValue.
 */
namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
    public class SystemContactParameterHandler : MibconfParameterHandler
    {
        public SystemContactParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            get
            {
                return "(?<tag>SYS_CONT=)(?<value>[\\w\\+\\-\\%'\\x20]*)";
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
