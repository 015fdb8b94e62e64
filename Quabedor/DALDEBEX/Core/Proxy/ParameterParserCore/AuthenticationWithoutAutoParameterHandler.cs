/*
 * Finds the AUTH setting and replaces its value with PropertyValue, keeping the tag and the single
 * space.
 */
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
    public class AuthenticationWithoutAutoParameterHandler : ParameterHandlerBase
    {
        public AuthenticationWithoutAutoParameterHandler(IParameter parameter) : base(parameter)
        { }

        public override string CaptureRegEx 
        {
            // \w+ ends at the first non-word character, so only one token after AUTH is replaced.
            get { return @"(?<tag>AUTH) (?<value>\w+)"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag} " + PropertyValue; }
        }
    }
}
