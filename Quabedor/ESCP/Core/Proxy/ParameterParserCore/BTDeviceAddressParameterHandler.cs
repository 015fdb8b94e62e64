namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
    /// <summary>
    /// AD: directly after {QST:BA:, the Bluetooth address.
    /// </summary>
    public class BTDeviceAddressParameterHandler : ParameterHandlerBase
    {
        public BTDeviceAddressParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            get
            {
                return "(?<tag>{QST:BA:AD:)(?<value>\\w+)";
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
