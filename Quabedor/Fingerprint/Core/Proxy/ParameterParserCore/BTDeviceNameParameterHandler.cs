namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class BTDeviceNameParameterHandler : ParameterHandlerBase
    {
        public BTDeviceNameParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            // The tag carries the trailing space; the name may include spaces and may be empty.
            get { return "(?<tag>DEV_NAME )(?<value>[\\w\\+\\-\\%'\\x20]*)"; }
        }

        public override string ReplaceRegEx
        {
            get { return @"${tag}" + PropertyValue; }
        }
    }
}
