namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class EmulationParameterHandler : ParameterHandlerBase
    {
        public EmulationParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            // A single word after the comma is the mode.
            get { return @"(?<tag>EMULATION,MODE),(?<value>\w+)"; }
        }

        public override string ReplaceRegEx
        {
            get { return @"${tag}," + PropertyValue; }
        }
    }
}
