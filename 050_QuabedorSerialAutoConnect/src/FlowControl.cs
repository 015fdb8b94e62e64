/*
 * Flow control modes as flags, so Both (3) equals Software (1) combined with Hardware (2).
 */
using System;

namespace Quabedor.SerialAutoConnect
{
	[Flags]
	public enum FlowControl
	{
		None,
		Software,
		Hardware,
		Both
	}
}
