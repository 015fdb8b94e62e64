using System.Diagnostics;

namespace Quabedor.Communication.Discovery
{
    /// <summary>
    ///   Used for debugging purposes only.  
    /// </summary>
    public class DebugSwitches
    {
        /// <summary>
        /// Off unless "CoreDiscoverySwitch" is enabled in the application configuration.
        /// </summary>
        public static BooleanSwitch coreDiscoverySwitch = new BooleanSwitch("CoreDiscoverySwitch", "Core discovery");
    }
}
