/*
 * Finds the NETWORK,DEFAULT ROUTER entry and puts PropertyValue in place of its value.
 */
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
    public class DefaultRouterParameterHandler : ParameterHandlerBase
    {
        public DefaultRouterParameterHandler(IParameter parameter) : base(parameter)
        { }

        public override string CaptureRegEx 
        {
            get { return @"(?<tag>NETWORK,DEFAULT ROUTER),(?<value>[\w\.]+)"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag}," + PropertyValue; }
        }
    }
}
