namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
    /// <summary>
    /// The fourth field of the {QST:SS: reply.
    /// </summary>
    public class StopbitsParameterHandler : ParameterHandlerBase
    {
        public StopbitsParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            get
            {
                return "(?<tag>{QST:SS:\\d+,\\w,\\d,)(?<value>\\d)";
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
