/*
 * Binds the WEP3 rule by passing index 3 to WepParameterHandler; the Wep1, Wep2 and Wep4 classes
 * differ only in that number.
 */
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
    /// <summary>
    /// WEP key rule for WEP3.
    /// </summary>
    public class Wep3ParameterHandler : WepParameterHandler
    {
        public Wep3ParameterHandler(IParameter parameter)
            : base(3, parameter)
        {
        }
    }
}
