namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class MultiNetConnectionParameterHandler : ParameterHandlerBase
    {
        public MultiNetConnectionParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            // One word value after the tag is captured.
            get { return @"(?<tag>NET1_QUEUE) (?<value>\w+)"; }
        }

        public override string ReplaceRegEx
        {
            get { return @"${tag} " + PropertyValue; }
        }
    }
}
