/*
 * Pairs a capture pattern for AUTH and the word after it with a replacement that keeps the AUTH
 * tag and puts the base class's PropertyValue where that word was.
 */
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
    public class AuthenticationParameterHandler : ParameterHandlerBase
    {
        public AuthenticationParameterHandler(IParameter parameter) : base(parameter)
        { }

        public override string CaptureRegEx 
        {
            // Matches a single word after AUTH.
            get { return @"(?<tag>AUTH) (?<value>\w+)"; }
        }

        public override string ReplaceRegEx
        {
            // The literal space is written back because the match consumed the space between tag
            // and value.
            get { return "${tag} " + PropertyValue; }
        }
    }
}
