namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class Ipv6SelectionParameterHandler : ParameterHandlerBase
    {
        public Ipv6SelectionParameterHandler(IParameter parameter)
            : base(parameter) { }

        public override string CaptureRegEx
        {
            // Plus signs are allowed so combined selections stay one value.
            get { return @"(?<tag>NETWORK,IPV6 SELECTION),(?<value>[\w\+]+)"; }
        }

        public override string ReplaceRegEx
        {
            get { return @"${tag}," + PropertyValue; }
        }
    }
}
