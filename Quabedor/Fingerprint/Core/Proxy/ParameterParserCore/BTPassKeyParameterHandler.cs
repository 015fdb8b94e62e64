namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class BTPassKeyParameterHandler : ParameterHandlerBase
    {
        public BTPassKeyParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            // The dot matches any one character before PASSKEY, and the value may be empty.
            get { return "(?<tag>.PASSKEY) (?<value>[\\w\\+\\- ]*)"; }
        }

        public override string ReplaceRegEx
        {
            get { return @"${tag} " + PropertyValue; }
        }
    }
}
