/*
 * Matches NET-COM,NET1,NEW LINE, a comma and a value of word characters and slashes, and writes
 * back the tag, a comma and PropertyValue.
 */
namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
    public class NewlineNetParameterHandler : ParameterHandlerBase
    {
        public NewlineNetParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            get
            {
                return "(?<tag>NET-COM,NET1,NEW LINE),(?<value>[\\w/]+)";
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
