/*
 * Finds RTEL_PR1= and writes PropertyValue right after it, with the '=' kept as part of the tag.
 */
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
    public class TcpPortParameterHandler : ParameterHandlerBase
    {
        public TcpPortParameterHandler(IParameter parameter)
            : base(parameter)
        { }

        public override string CaptureRegEx 
        {
            // At least one digit must follow the '=', so an empty or non-numeric setting is not
            // matched.
            get { return @"(?<tag>RTEL_PR1=)(?<value>\d+)"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag}" + PropertyValue; }
        }
    }
}
