namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
    /// <summary>
    /// The second field of the {QST:SS: reply: N, E or O.
    /// </summary>
    public class ParityParameterHandler : ParameterHandlerBase
    {
        public ParityParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            get
            {
                return "(?<tag>{QST:SS:\\d+,)(?<value>\\w)";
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
