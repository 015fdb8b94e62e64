/*
 * Holds two process-wide BooleanSwitch flags that the application configuration enables by switch
 * name.
 */
using System.Diagnostics;

namespace Quabedor
{
    public class DebugSwitches
    {
        /// <summary>
        /// Configuration uses the quoted name, which differs from this field's name.
        /// </summary>
        public static BooleanSwitch devicesSystemDebugSwitch = new BooleanSwitch("deviceSystemDebugSwitch", "");
        public static BooleanSwitch applicationDebugSwitch = new BooleanSwitch("applicationDebugSwitch", "");
    }
}
