namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class DisplayOrientationParameterHandler : ParameterHandlerBase
    {
        public DisplayOrientationParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            // One word after the comma; the comma is put back on replace.
            get { return @"(?<tag>DISPLAY,ORIENTATION),(?<value>\w+)"; }
        }

        public override string ReplaceRegEx
        {
            get { return @"${tag}," + PropertyValue; }
        }
    }
}
