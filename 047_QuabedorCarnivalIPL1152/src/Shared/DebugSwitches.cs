/*
 * Holds three static BooleanSwitch fields, each turned on from the application configuration by
 * the name string given to its constructor, not by its field name.
 */
#region Using
using System.Diagnostics;
#endregion // Using

namespace Quabedor.Carnival.IPL1152.Shared
{
    /// <summary>
    /// Define devbug switches.
    /// </summary>
    internal class DebugSwitches
    {
        #region Constructors
        /// <summary>
        /// Instances carry no state, since every switch is static.
        /// </summary>
        public DebugSwitches()
        {
            //No action
        }
        #endregion // Constructors

        //
        // Define the debug switches
        //
        public static BooleanSwitch IPLDebugDeviceLevelSwitch = 
            new BooleanSwitch("fpDebugDeviceLevelSwitch", "Set this switch to print all messages to debug window.");
        /// <summary>
        /// Its description matches the device-level switch; only the configured name distinguishes
        /// them.
        /// </summary>
        public static BooleanSwitch IPLDebugCommandLevelSwitch = 
            new BooleanSwitch("fpDebugCommandLevelSwitch", "Set this switch to print all messages to debug window.");
        public static BooleanSwitch IPLReviewSwitch = 
            new BooleanSwitch("fpReviewSwitch", "Set this switch make all Wizards available for disconnectd devices.");
    }
}
