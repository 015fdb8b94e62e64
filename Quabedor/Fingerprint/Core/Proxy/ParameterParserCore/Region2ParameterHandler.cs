namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class Region2ParameterHandler : ParameterHandlerBase
    {
        public Region2ParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            // One word value; region strings with spaces will not match fully.
            get { return @"(?<tag>REGION) (?<value>\w+)"; }
        }

        public override string ReplaceRegEx
        {
            get { return @"${tag} " + PropertyValue; }
        }
    }
}
