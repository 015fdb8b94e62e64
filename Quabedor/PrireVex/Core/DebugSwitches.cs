using System.Diagnostics;

namespace Quabedor.PrireVex.Core
{
	/// <summary>
	/// This class exposes all switches available for turning on debug messages from CE
	/// implemented controls.
	/// </summary>
	public class DebugSwitches
	{
		/// <summary>
		/// Switch for turning on communication level debug messages
		/// </summary>
		public static BooleanSwitch FPDebugDeviceLevelSwitch = new BooleanSwitch("fpDebugDeviceLevelSwitch", "Set this switch to print all messages to debug window.");
		/// <summary>
		/// Switch for turning on command level debug messages
		/// </summary>
		public static BooleanSwitch FPDebugCommandLevelSwitch = new BooleanSwitch("fpDebugCommandLevelSwitch", "Set this switch to print all messages to debug window.");
		/// <summary>
		/// Make all wizards available for disconnected devices.
		/// </summary>
		public static BooleanSwitch FPReviewSwitch = new BooleanSwitch("fpReviewSwitch", "Set this switch make all Wizards available for disconnectd devices.");

	}
}
