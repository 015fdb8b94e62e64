/*
 * Exposes one static BooleanSwitch, named MainGUISwitch in configuration, for gating debug output.
 */
using System.Diagnostics;

namespace Quabedor.MainGUI
{
	public class DebugSwitches
	{
		public static BooleanSwitch	mainGUISwitch			= new BooleanSwitch( "MainGUISwitch", "Enabled/disables debug message in MainGUI" );

        public DebugSwitches()
		{
		}
	}
}
