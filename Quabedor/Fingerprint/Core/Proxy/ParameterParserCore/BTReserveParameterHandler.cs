namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class BTReserveParameterHandler : ParameterHandlerBase
    {
        public BTReserveParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            // A single word value is required after the tag.
            get { return @"(?<tag>RESERVE) (?<value>\w+)"; }
        }

        public override string ReplaceRegEx
        {
            get { return @"${tag} " + PropertyValue; }
        }
    }
}
