/*
 * Holds one shared switch, named MainGUISwitch in configuration, that gates MainGUI diagnostic
 * messages.
 */
using System.Diagnostics;

namespace Quabedor.MainGUI
{
    public class DebugSwitches
    {
        public static BooleanSwitch mainGUISwitch = new BooleanSwitch("MainGUISwitch", "Enabled/disables debug message in MainGUI");
    }
}
