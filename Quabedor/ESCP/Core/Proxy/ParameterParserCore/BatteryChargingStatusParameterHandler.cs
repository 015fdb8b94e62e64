namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
    /// <summary>
    /// C: in the {BT! reply: C, I, E or N.
    /// </summary>
    public class BatteryChargingStatusParameterHandler : ParameterHandlerBase
    {
        public BatteryChargingStatusParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            get
            {
                return "(?<tag>{BT![^}]*C:)(?<value>\\w)";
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
