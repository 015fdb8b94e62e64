namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class BTEncryptParameterHandler : ParameterHandlerBase
    {
        public BTEncryptParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            // Only one word is captured, so a nonempty value is required.
            get { return @"(?<tag>ENCRYPT) (?<value>\w+)"; }
        }

        public override string ReplaceRegEx
        {
            get { return @"${tag} " + PropertyValue; }
        }
    }
}
