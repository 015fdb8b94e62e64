/*
 * Exposes two static BooleanSwitch instances whose on/off state is read from configuration under
 * the given switch names.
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
