using System.Diagnostics;
using System.Security.Principal;

namespace Quabedor.ESCP.Core
{
	/// <summary>
	/// Defines the switches used for tracing using System.Trace.
	/// 
	/// Trace via the System.Diagnostics.Trace object with something like:
	/// Trace.WriteLineIf(DebugSwitches.FPDebugDeviceLevelSwitch.Enabled, "WUPDATE [" + val + "]");
	/// </summary>
	public class DebugSwitches
	{
		#region Constructors
		public DebugSwitches()
		{
		}
		#endregion

		#region Static Switches
		/// <summary>
		/// Device traces switch
		/// </summary>
		public static BooleanSwitch FPDebugDeviceLevelSwitch = 
			new BooleanSwitch("fpDebugDeviceLevelSwitch", "Set this switch to print all messages to debug window.");

		/// <summary>
		/// Command events switch
		/// </summary>
		public static BooleanSwitch FPDebugCommandLevelSwitch = 
			new BooleanSwitch("fpDebugCommandLevelSwitch", "Set this switch to print all messages to debug window.");

		
		///<summary>
		///Makes all wizards available for disconnected devices.
		///</summary>
		public static BooleanSwitch FPReviewSwitch = 
			new BooleanSwitch("fpReviewSwitch", "Set this switch make all Wizards available for disconnectd devices.");

		#endregion
	}
}
