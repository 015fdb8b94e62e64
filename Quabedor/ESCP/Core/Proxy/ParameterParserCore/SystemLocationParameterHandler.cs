/*
 * Matches SYS_LOC= and a possibly empty value of word characters, plus, minus, percent,
 * apostrophes and spaces, writing a space and PropertyValue in its place; derives from
 * MibconfParameterHandler.
 */
namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
    public class SystemLocationParameterHandler : MibconfParameterHandler
    {
        public SystemLocationParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            get
            {
                return "(?<tag>SYS_LOC=)(?<value>[\\w\\+\\-\\%'\\x20]*)";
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
