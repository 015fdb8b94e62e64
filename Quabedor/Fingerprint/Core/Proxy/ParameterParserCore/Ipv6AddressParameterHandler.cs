namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class Ipv6AddressParameterHandler : ParameterHandlerBase
    {
        public Ipv6AddressParameterHandler(IParameter parameter)
            : base(parameter) { }

        public override string CaptureRegEx
        {
            // Hex digits, colons and slashes allow an address with a prefix length, and an empty
            // value.
            get { return @"(?<tag>NETWORK,IPV6 ADDRESS),(?<value>[a-fA-F\d:/]*)"; }
        }

        public override string ReplaceRegEx
        {
            get { return @"${tag}," + PropertyValue; }
        }
    }
}
