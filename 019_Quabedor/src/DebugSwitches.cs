/*
 * Exposes two process-wide BooleanSwitch flags whose Enabled value comes from configuration,
 * looked up by switch name.
 */
namespace Quabedor
{
	using System.Diagnostics;

	public class DebugSwitches
	{
		public DebugSwitches()
		{
		}

		public static BooleanSwitch applicationDebugSwitch = new BooleanSwitch("applicationDebugSwitch", "");
		/// <summary>
		/// Configured under the name deviceSystemDebugSwitch, which differs from the field name.
		/// </summary>
		public static BooleanSwitch devicesSystemDebugSwitch = new BooleanSwitch("deviceSystemDebugSwitch", "");
	}
}
