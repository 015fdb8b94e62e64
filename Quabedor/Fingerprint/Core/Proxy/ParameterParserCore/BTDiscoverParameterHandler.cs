namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class BTDiscoverParameterHandler : ParameterHandlerBase
    {
        public BTDiscoverParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            // Requires at least one word character after the tag.
            get { return @"(?<tag>DISCOVER) (?<value>\w+)"; }
        }

        public override string ReplaceRegEx
        {
            get { return @"${tag} " + PropertyValue; }
        }
    }
}
