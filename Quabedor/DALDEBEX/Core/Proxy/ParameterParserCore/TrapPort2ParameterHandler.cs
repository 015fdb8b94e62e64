/*
 * Targets the second of the four TRAPPORT port numbers by passing index 2 to
 * TrapPortParameterHandler, which builds both patterns.
 */
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
    public class TrapPort2ParameterHandler : TrapPortParameterHandler
    {
        public TrapPort2ParameterHandler(IParameter parameter)
            : base(2, parameter)
        {
        }
    }
}
