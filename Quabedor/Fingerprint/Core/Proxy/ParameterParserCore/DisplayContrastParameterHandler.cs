namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class DisplayContrastParameterHandler : ParameterHandlerBase
    {
        public DisplayContrastParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            // The separator is a comma, restored by the replacement.
            get { return @"(?<tag>DISPLAY,CONTRAST),(?<value>\w+)"; }
        }

        public override string ReplaceRegEx
        {
            get { return @"${tag}," + PropertyValue; }
        }
    }
}
