/*
 * Finds the NETWORK,IP ADDRESS entry and puts PropertyValue in place of its value.
 */
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
    public class IpAddressParameterHandler : ParameterHandlerBase
    {
        public IpAddressParameterHandler(IParameter parameter)
            : base(parameter)
        { }

        public override string CaptureRegEx 
        {
            // The value ends at the first character other than a word character or dot;
            // ReplaceRegEx restores the separating comma.
            get { return @"(?<tag>NETWORK,IP ADDRESS),(?<value>[\w\.]+)"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag}," + PropertyValue; }
        }
    }
}
