/*
 * Finds the NETWORK,MAC ADDRESS entry and puts PropertyValue in place of its value.
 */
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
    public class MacAddressHexParameterHandler : ParameterHandlerBase
    {
        public MacAddressHexParameterHandler(IParameter parameter)
            : base(parameter)
        { }

        public override string CaptureRegEx 
        {
            // Only word characters are matched, so the address must be written without separators,
            // e.g. 001A2B3C4D5E; a colon would end the value.
            get { return @"(?<tag>NETWORK,MAC ADDRESS),(?<value>\w+)"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag}," + PropertyValue; }
        }
    }
}
