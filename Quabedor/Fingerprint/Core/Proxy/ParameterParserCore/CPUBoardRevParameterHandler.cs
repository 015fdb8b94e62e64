namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class CPUBoardRevParameterHandler : ParameterHandlerBase
    {
        public CPUBoardRevParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            // The value needs one word character, a hyphen, then more word characters.
            get { return @"(?<tag>CPU )(?<value>\w-[\w]+)"; }
        }

        public override string ReplaceRegEx
        {
            get { return @"${tag}" + PropertyValue; }
        }
    }
}
