namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class ValidateServerPACParameterHandler : ParameterHandlerBase
    {
        public ValidateServerPACParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            // Uses the same pattern as PACValidationParameterHandler, so both read and write the
            // same ACQUIRE_PAC line.
            get { return @"(?<tag>ACQUIRE_PAC) (?<value>\w*)"; }
        }

        public override string ReplaceRegEx
        {
            get { return @"${tag} " + PropertyValue; }
        }
    }
}
