/*
 * Holds the capture and replacement patterns for the Ethernet firmware version entry. The capture
 * pattern splits text such as "Ethernet firmware version=1.23" into the tag "Ethernet firmware
 * version=" and the value "1.23", and the replacement keeps the tag and appends PropertyValue.
 */
namespace Quabedor.PrireVex.Core.Proxy.ParameterParserCore
{
    public class EthernetFirmwareVersionParameterHandler : ParameterHandlerBase
    {
        public EthernetFirmwareVersionParameterHandler(IParameter parameter)
            : base(parameter)
        { }

        public override string CaptureRegEx
        {
            get { return @"(?<tag>Ethernet firmware version=)(?<value>\d\.\d+)"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag}" + this.PropertyValue; }
        }
    }
}
