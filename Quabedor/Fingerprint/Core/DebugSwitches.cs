/*
 * Declares three static BooleanSwitch instances. System.Diagnostics reads their enabled state from
 * the application's configuration by the given switch names, and they are off unless configured.
 */
using System.Diagnostics;

namespace Quabedor.Fingerprint.Core
{
    public class DebugSwitches
    {
        /// <summary>
        /// All members are static, so instances carry nothing.
        /// </summary>
        public DebugSwitches()
        {
        }

        public static BooleanSwitch FPDebugDeviceLevelSwitch =
            new BooleanSwitch("fpDebugDeviceLevelSwitch", "Set this switch to print all messages to debug window.");

        public static BooleanSwitch FPDebugCommandLevelSwitch =
            new BooleanSwitch("fpDebugCommandLevelSwitch", "Set this switch to print all messages to debug window.");

        public static BooleanSwitch FPReviewSwitch =
            new BooleanSwitch("fpReviewSwitch", "Set this switch make all Wizards available for disconnectd devices.");
    }
}
