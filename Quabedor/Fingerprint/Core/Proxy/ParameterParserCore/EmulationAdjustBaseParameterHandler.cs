namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class EmulationAdjustBaseParameterHandler : ParameterHandlerBase
    {
        public EmulationAdjustBaseParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            // The parentheses in the tag are escaped; the value is a signed integer in tenths of a
            // millimetre as the tag states.
            get { return @"(?<tag>EMULATION,ADJUST,BASE \(mmX10\)),(?<value>-?\d+)"; }
        }

        public override string ReplaceRegEx
        {
            get { return @"${tag}," + PropertyValue; }
        }
    }
}
