namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class ComInterfaceParameterHandler : ParameterHandlerBase
    {
        public ComInterfaceParameterHandler(IParameter parameter)
            : base(parameter) { }

        public override string CaptureRegEx
        {
            // Exactly two words are required; a single-word interface will not match.
            get { return @"(?<tag>COM,INTERFACE),(?<value>\w+ \w+)"; }
        }

        public override string ReplaceRegEx
        {
            get { return @"${tag}," + PropertyValue; }
        }
    }
}
