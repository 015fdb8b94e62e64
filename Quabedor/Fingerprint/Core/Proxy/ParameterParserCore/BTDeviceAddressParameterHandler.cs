namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class BTDeviceAddressParameterHandler : ParameterHandlerBase
    {
        public BTDeviceAddressParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            // The tag includes the leading "# " and the trailing space, so the replacement needs
            // no separator.
            get { return @"(?<tag># DEV_ADDR )(?<value>\w+)"; }
        }

        public override string ReplaceRegEx
        {
            get { return @"${tag}" + PropertyValue; }
        }
    }
}
