namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
    /// <summary>
    /// The third field of the {QST:SS: reply: 7 or 8.
    /// </summary>
    public class DatabitsParameterHandler : ParameterHandlerBase
    {
        public DatabitsParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            get
            {
                return "(?<tag>{QST:SS:\\d+,\\w,)(?<value>\\d)";
            }
        }

        public override string ReplaceRegEx
        {
            get
            {
                return "${tag}" + PropertyValue;
            }
        }
    }
}
