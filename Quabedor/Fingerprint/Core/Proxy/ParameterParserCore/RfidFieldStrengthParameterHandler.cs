namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class RfidFieldStrengthParameterHandler : ParameterHandlerBase
    {
        public RfidFieldStrengthParameterHandler(IParameter parameter)
            : base(parameter) { }

        public override string CaptureRegEx
        {
            // Digits only; a non-numeric value will not match.
            get { return @"(?<tag>FIELDSTRENGTH),(?<value>\d+)"; }
        }

        public override string ReplaceRegEx
        {
            get { return @"${tag}," + PropertyValue; }
        }
    }
}
