namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class PACValidationParameterHandler : ParameterHandlerBase
    {
        public PACValidationParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            // Shares the ACQUIRE_PAC pattern with ValidateServerPACParameterHandler; both act on
            // one printer line.
            get { return @"(?<tag>ACQUIRE_PAC) (?<value>\w*)"; }
        }

        public override string ReplaceRegEx
        {
            get { return @"${tag} " + PropertyValue; }
        }
    }
}
