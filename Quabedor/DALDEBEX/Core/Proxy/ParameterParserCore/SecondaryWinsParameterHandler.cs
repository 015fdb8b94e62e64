/*
 * Finds WINS_ADDR2= and writes PropertyValue right after it; the '=' belongs to the tag, so no
 * separator is added.
 */
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
    public class SecondaryWinsParameterHandler : ParameterHandlerBase
    {
        public SecondaryWinsParameterHandler(IParameter parameter)
            : base(parameter)
        { }

        public override string CaptureRegEx 
        {
            // The value may be empty, so a bare WINS_ADDR2= still matches and is filled in.
            get { return @"(?<tag>WINS_ADDR2=)(?<value>[\w\.]*)"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag}" + PropertyValue; }
        }
    }
}
