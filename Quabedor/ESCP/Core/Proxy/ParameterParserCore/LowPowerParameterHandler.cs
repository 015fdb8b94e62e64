namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
    /// <summary>
    /// The third field of the {QST:ME: reply (set with SSC:V), as for the PB42.
    /// </summary>
    public class LowPowerParameterHandler : ParameterHandlerBase
    {
        public LowPowerParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            get
            {
                return "(?<tag>{QST:ME:\\d+,\\d+,)(?<value>\\d+\\.\\d)";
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
