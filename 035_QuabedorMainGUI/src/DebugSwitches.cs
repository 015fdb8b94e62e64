/*
 * Exposes one shared switch, read from configuration as MainGUISwitch, turning MainGUI debug
 * messages on or off.
 */
using System.Diagnostics;
using System.Resources;
using Quabedor.DeviceSystem;

namespace Quabedor.MainGUI
{
	public class DebugSwitches
	{
		public DebugSwitches()
		{
		}
		static public BooleanSwitch mainGUISwitch = new BooleanSwitch("MainGUISwitch", "Enabled/disables debug message in MainGUI");
	}
}
