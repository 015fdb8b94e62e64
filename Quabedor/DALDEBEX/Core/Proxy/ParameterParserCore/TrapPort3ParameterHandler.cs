/*
 * Targets the third of the four TRAPPORT port numbers by passing index 3 to
 * TrapPortParameterHandler, which builds both patterns.
 */
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
    public class TrapPort3ParameterHandler : TrapPortParameterHandler
    {
        public TrapPort3ParameterHandler(IParameter parameter)
            : base(3, parameter)
        {
        }
    }
}
