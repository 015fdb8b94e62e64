/*
 * Finds the AP_MAC setting so its value can be swapped for PropertyValue while the ${tag} group
 * re-emits the tag text.
 */
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
    public class ApMacAddressParameterHandler : ParameterHandlerBase
    {
        public ApMacAddressParameterHandler(IParameter parameter) : base(parameter)
        { }

        public override string CaptureRegEx 
        {
            // Word characters and colons are taken, so 00:1A:2B:3C:4D:5E is captured whole.
            get { return @"(?<tag>AP_MAC) (?<value>[\w\:]+)"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag} " + PropertyValue; }
        }
    }
}
