using System.Diagnostics;

namespace Quabedor.Communication.Discovery
{
	/// <summary>
	/// Summary description for DebugSwitches.
	/// </summary>
	public class DebugSwitches
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="DebugSwitches"/> class.
		/// </summary>
		public DebugSwitches()
		{
		}

		/// <summary>
		/// debug switch for the GarbenorSnmpEngine
		/// </summary>
		public static BooleanSwitch coreDiscoverySwitch = new BooleanSwitch("CoreDiscoverySwitch", "Core discovery");
	}
}
