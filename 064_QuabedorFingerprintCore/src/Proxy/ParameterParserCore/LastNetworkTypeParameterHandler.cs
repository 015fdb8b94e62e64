namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class LastNetworkTypeParameterHandler : ParameterHandlerBase
    {
        public LastNetworkTypeParameterHandler(IParameter parameter)
            : base(parameter) { }

        public override string CaptureRegEx
        {
            // Same pattern as NetworkTypeParameterHandler; both act on the same line.
            get { return @"(?<tag>NETWORK,NETWORK TYPE),(?<value>\w+\s*\d*\.*\d*)"; }
        }

        public override string ReplaceRegEx
        {
            get { return @"${tag}," + PropertyValue; }
        }
    }
}
