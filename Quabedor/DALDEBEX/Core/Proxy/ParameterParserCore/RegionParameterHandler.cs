/*
 * Replaces the REGION value with PropertyValue, keeping the tag and the space.
 */
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
    public class RegionParameterHandler : ParameterHandlerBase
    {
        public RegionParameterHandler(IParameter parameter) : base(parameter)
        { }

        public override string CaptureRegEx 
        {
            // Both the word and the parenthesised part belong to the value, so ABC (DEF) is
            // replaced as a whole.
            get { return @"(?<tag>REGION) (?<value>\w+ \(\w+\))"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag} " + PropertyValue; }
        }
    }
}
