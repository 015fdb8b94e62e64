using System.Diagnostics;

namespace Quabedor.HCD.Core
{
    /// <summary>
    /// This class enables debug messages for DEVICE side messages.
    /// </summary>
    public class DebugSwitches
    {
        /// <summary>
        /// The switches are static fields, so no instance is ever needed to read them.
        /// </summary>
        public DebugSwitches()
        {
        }
        //device level switch.
        public static BooleanSwitch FPDebugDeviceLevelSwitch = new BooleanSwitch("fpDebugDeviceLevelSwitch",
            "Set this switch to print all messages to debug window.");

        //command level switch.
        public static BooleanSwitch FPDebugCommandLevelSwitch = new BooleanSwitch("fpDebugCommandLevelSwitch",
            "Set this switch to print all messages to debug window.");

        /// <summary>
        /// When this switch is enabled in the application config, wizards are offered even for
        /// devices that are not connected.
        /// </summary>
        public static BooleanSwitch FPReviewSwitch = new BooleanSwitch("fpReviewSwitch",
            "Set this switch make all Wizards available for disconnectd devices.");
    }
}
