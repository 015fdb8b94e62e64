namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class Ipv6NameServerParameterHandler : ParameterHandlerBase
    {
        public Ipv6NameServerParameterHandler(IParameter parameter)
            : base(parameter) { }

        public override string CaptureRegEx
        {
            // Hex, colons and slashes only; an empty value still matches.
            get { return @"(?<tag>NETWORK,NAMESERVER6),(?<value>[a-fA-F\d:/]*)"; }
        }

        public override string ReplaceRegEx
        {
            get { return @"${tag}," + PropertyValue; }
        }
    }
}
