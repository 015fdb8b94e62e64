namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
    /// <summary>
    /// The first value after T: in the {QST:PW: reply (set with SPW:T:sleep,standby).
    /// </summary>
    public class SleepTimerParameterHandler : ParameterHandlerBase
    {
        public SleepTimerParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            get
            {
                return "(?<tag>{QST:PW:T:)(?<value>\\d+)";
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
