namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class NetworkTypeParameterHandler : ParameterHandlerBase
    {
        public NetworkTypeParameterHandler(IParameter parameter)
            : base(parameter) { }

        public override string CaptureRegEx
        {
            // Captures a word with an optional number such as a version, for example "WLAN 5.0".
            get { return @"(?<tag>NETWORK,NETWORK TYPE),(?<value>\w+[ \t]*\d*\.*\d*)"; }
        }

        public override string ReplaceRegEx
        {
            get { return @"${tag}," + PropertyValue; }
        }
    }
}
