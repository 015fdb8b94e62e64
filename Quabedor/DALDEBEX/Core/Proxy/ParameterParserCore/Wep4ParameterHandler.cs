/*
 * Binds the WEP4 rule by passing index 4 to WepParameterHandler; the Wep1 to Wep3 classes differ
 * from it only in that number.
 */
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
    /// <summary>
    /// WEP key rule for WEP4.
    /// </summary>
    public class Wep4ParameterHandler : WepParameterHandler
    {
        public Wep4ParameterHandler(IParameter parameter)
            : base(4, parameter)
        {
        }
    }
}
