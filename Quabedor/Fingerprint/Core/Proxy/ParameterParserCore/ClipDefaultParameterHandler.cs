namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class ClipDefaultParameterHandler : ParameterHandlerBase
    {
        public ClipDefaultParameterHandler(IParameter parameter)
            : base(parameter) { }

        public override string CaptureRegEx
        {
            // A single word value follows the comma.
            get { return @"(?<tag>CLIP DEFAULT),(?<value>\w+)"; }
        }

        public override string ReplaceRegEx
        {
            get { return @"${tag}," + PropertyValue; }
        }
    }
}
