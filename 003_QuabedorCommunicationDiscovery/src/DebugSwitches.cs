/*
 * Provides the single BooleanSwitch that gates every Debug.WriteLineIf trace in the engine and the
 * manager; the switch is read from the application configuration under the name
 * CoreDiscoverySwitch.
 */
namespace Quabedor.Communication.Discovery
{
    /// <summary>
    /// Summary description for DebugSwitches.
    /// </summary>
    public class DebugSwitches
    {
        public DebugSwitches()
        {
        }

        /// <summary>
        /// BooleanSwitch for turning on and off the core discovery debugging.
        /// </summary>
        public static System.Diagnostics.BooleanSwitch coreDiscoverySwitch = new System.Diagnostics.BooleanSwitch("CoreDiscoverySwitch", "Core discovery");
    }
}
