/*
 * Pairs a capture pattern for ROAM and a single digit with a replacement that keeps the ROAM tag
 * and writes PropertyValue after one space in place of that digit.
 */
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
    public class RoamingWithoutRoamingOffParameterHandler : ParameterHandlerBase
    {
        public RoamingWithoutRoamingOffParameterHandler(IParameter parameter) : base(parameter)
        { }

        /// <summary>
        /// Only one digit is captured, so in "ROAM 12" the match ends before the 2, and the 2 stays
        /// after the replaced text.
        /// </summary>
        public override string CaptureRegEx 
        {
            // Same pattern as RoamingParameterHandler. Only the parameter behind it differs.
            get { return @"(?<tag>ROAM) (?<value>[\d])"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag} " + PropertyValue; }
        }
    }
}
