namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class EmulationAdjustStopParameterHandler : ParameterHandlerBase
    {
        public EmulationAdjustStopParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            // Signed integer value; the escaped tag text must match the printer line exactly.
            get { return @"(?<tag>EMULATION,ADJUST,STOP \(mmX10\)),(?<value>-?\d+)"; }
        }

        public override string ReplaceRegEx
        {
            get { return @"${tag}," + PropertyValue; }
        }
    }
}
