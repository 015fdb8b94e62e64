namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
    /// <summary>
    /// The first field of the {QST:SS: reply (baud,parity,databits,stopbits,handshake), e.g. 9600.
    /// </summary>
    public class BaudrateParameterHandler : ParameterHandlerBase
    {
        public BaudrateParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            get
            {
                return "(?<tag>{QST:SS:)(?<value>\\d+)";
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
