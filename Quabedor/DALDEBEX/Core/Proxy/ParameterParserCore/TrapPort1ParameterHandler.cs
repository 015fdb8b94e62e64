/*
 * Targets the first of the four TRAPPORT port numbers by passing index 1 to
 * TrapPortParameterHandler, which builds both patterns.
 */
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
    public class TrapPort1ParameterHandler : TrapPortParameterHandler
    {
        public TrapPort1ParameterHandler(IParameter parameter)
            : base(1, parameter)
        {
        }
    }
}
