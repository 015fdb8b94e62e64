namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class UsbKeyboardParameterHandler : ParameterHandlerBase
    {
        public UsbKeyboardParameterHandler(IParameter parameter)
            : base(parameter) { }

        public override string CaptureRegEx
        {
            // One word after the comma is captured.
            get { return @"(?<tag>COM,USB KEYBOARD),(?<value>\w+)"; }
        }

        public override string ReplaceRegEx
        {
            get { return @"${tag}," + PropertyValue; }
        }
    }
}
