/*
 * Holds two static BooleanSwitch instances that can be turned on by name through the application
 * configuration file.
 */
using System.Diagnostics;

namespace Quabedor.Communication
{
	public class DebugSwitches
	{
		public DebugSwitches()
		{
		}

		public static BooleanSwitch saxCommPort = new BooleanSwitch("saxComPort", "");
		public static BooleanSwitch ipWorksNetworkPort = new BooleanSwitch("ipWorksNetworkPort", "");
	}
}
