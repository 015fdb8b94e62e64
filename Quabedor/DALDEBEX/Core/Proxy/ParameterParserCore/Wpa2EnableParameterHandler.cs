/*
 * Pairs a capture pattern for WPA2 and the word after it with a replacement that keeps the WPA2
 * tag and writes PropertyValue after one space in place of that word.
 */
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
    public class Wpa2EnableParameterHandler : ParameterHandlerBase
    {
        public Wpa2EnableParameterHandler(IParameter parameter) : base(parameter)
        { }

        public override string CaptureRegEx 
        {
            // Matches "WPA2 " followed by a word.
            get { return @"(?<tag>WPA2) (?<value>\w+)"; }
        }

        public override string ReplaceRegEx
        {
            // The space is written back because the match consumed it.
            get { return "${tag} " + PropertyValue; }
        }
    }
}
