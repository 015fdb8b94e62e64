/*
 * Targets the fourth of the four TRAPPORT port numbers by passing index 4 to
 * TrapPortParameterHandler, which builds both patterns.
 */
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
    public class TrapPort4ParameterHandler : TrapPortParameterHandler
    {
        public TrapPort4ParameterHandler(IParameter parameter)
            : base(4, parameter)
        {
        }
    }
}
