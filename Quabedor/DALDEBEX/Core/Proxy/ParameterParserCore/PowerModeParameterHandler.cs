/*
 * Pairs a capture pattern for PWR_MODE and one digit with a replacement that keeps the tag and
 * writes PropertyValue after a single space.
 */
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
    public class PowerModeParameterHandler : ParameterHandlerBase
    {
        public PowerModeParameterHandler(IParameter parameter) : base(parameter)
        { }

        public override string CaptureRegEx 
        {
            // Matches a single digit after PWR_MODE.
            get { return @"(?<tag>PWR_MODE) (?<value>[\d])"; }
        }

        public override string ReplaceRegEx
        {
            // Only the capture is limited to one digit; PropertyValue is appended as it stands, so
            // a value of 12 writes PWR_MODE 12.
            get { return "${tag} " + PropertyValue; }
        }
    }

}
