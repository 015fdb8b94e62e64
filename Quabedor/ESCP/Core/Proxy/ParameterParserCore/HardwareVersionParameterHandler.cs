namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
    /// <summary>
    /// The {QST:HW: reply's text.
    /// </summary>
    public class HardwareVersionParameterHandler : ParameterHandlerBase
    {
        public HardwareVersionParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            get
            {
                return "(?<tag>{QST:HW:)(?<value>[^}]*)";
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
