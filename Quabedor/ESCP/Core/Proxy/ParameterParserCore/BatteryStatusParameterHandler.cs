namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
    /// <summary>
    /// S: in the {BT! reply: Y, H, N or L.
    /// </summary>
    public class BatteryStatusParameterHandler : ParameterHandlerBase
    {
        public BatteryStatusParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            get
            {
                return "(?<tag>{BT!S:)(?<value>\\w)";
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
