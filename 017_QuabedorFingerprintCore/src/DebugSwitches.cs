/*
 * Declares static Boolean trace switches that are read from application configuration under the
 * name given as the first argument. Each switch is off unless that configuration enables it, and
 * the second argument is only descriptive text.
 */
using System.Diagnostics;

namespace Quabedor.Fingerprint.Core
{
	public class DebugSwitches
	{
		public static	BooleanSwitch	FPDebugDeviceLevelSwitch  = 
			new BooleanSwitch("fpDebugDeviceLevelSwitch", 
							  "Set this switch to print all messages to debug window." );
		public static	BooleanSwitch	FPDebugCommandLevelSwitch  = 
			new BooleanSwitch("fpDebugCommandLevelSwitch", 
							  "Set this switch to print all messages to debug window." );
		public static	BooleanSwitch	FPReviewSwitch  = 
			new BooleanSwitch("fpReviewSwitch", 
							  "Set this switch make all Wizards available for disconnectd devices." );
	}
}
