namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
    /// <summary>
    /// The last field of the {QST:SS: reply: H, S, B or N.
    /// </summary>
    public class HandshakeParameterHandler : ParameterHandlerBase
    {
        public HandshakeParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            get
            {
                return "(?<tag>{QST:SS:\\d+,\\w,\\d,\\d,)(?<value>\\w)";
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
