/*
 * Binds the WEP1 rule by passing index 1 to WepParameterHandler; the Wep2 to Wep4 classes differ
 * from it only in that number.
 */
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
    /// <summary>
    /// WEP key rule for WEP1.
    /// </summary>
    public class Wep1ParameterHandler : WepParameterHandler
    {
        public Wep1ParameterHandler(IParameter parameter)
            : base(1, parameter)
        {
        }
    }
}
