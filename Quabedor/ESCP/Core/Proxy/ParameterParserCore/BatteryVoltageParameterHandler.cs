namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
    /// <summary>
    /// V: in the {BT! reply.
    /// </summary>
    public class BatteryVoltageParameterHandler : ParameterHandlerBase
    {
        public BatteryVoltageParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            get
            {
                return "(?<tag>{BT![^}]*V:)(?<value>[\\d\\.]+)";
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
