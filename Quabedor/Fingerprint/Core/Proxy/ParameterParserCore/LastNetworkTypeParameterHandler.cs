namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class LastNetworkTypeParameterHandler : ParameterHandlerBase
    {
        public LastNetworkTypeParameterHandler(IParameter parameter)
            : base(parameter) { }

        public override string CaptureRegEx
        {
            // Acts on the same line as NetworkTypeParameterHandler.
            get { return @"(?<tag>NETWORK,NETWORK TYPE),(?<value>\w+[ \t]*\d*\.*\d*)"; }
        }

        public override string ReplaceRegEx
        {
            get { return @"${tag}," + PropertyValue; }
        }
    }
}
