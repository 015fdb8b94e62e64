/*
 * Replaces the REGION value with PropertyValue, using the same patterns as RegionParameterHandler.
 */
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
    public class Region2ParameterHandler : ParameterHandlerBase
    {
        public Region2ParameterHandler(IParameter parameter) : base(parameter)
        { }

        public override string CaptureRegEx 
        {
            // The value must be a word, a space and a word in parentheses, e.g. AB (CD); a bare
            // word doesn't match.
            get { return @"(?<tag>REGION) (?<value>\w+ \(\w+\))"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag} " + PropertyValue; }
        }
    }
}
