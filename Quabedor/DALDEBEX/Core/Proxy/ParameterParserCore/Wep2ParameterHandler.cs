/*
 * Binds the WEP2 rule by passing index 2 to WepParameterHandler; the Wep1, Wep3 and Wep4 classes
 * differ only in that number.
 */
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
    /// <summary>
    /// WEP key rule for WEP2.
    /// </summary>
    public class Wep2ParameterHandler : WepParameterHandler
    {
        public Wep2ParameterHandler(IParameter parameter)
            : base(2, parameter)
        {
        }
    }
}
