namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
    /// <summary>
    /// The second value after T: in the {QST:PW: reply (set with SPW:T:sleep,standby).
    /// </summary>
    public class StandbyTimerParameterHandler : ParameterHandlerBase
    {
        public StandbyTimerParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            get
            {
                return "(?<tag>{QST:PW:T:\\d+,)(?<value>\\d+)";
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
