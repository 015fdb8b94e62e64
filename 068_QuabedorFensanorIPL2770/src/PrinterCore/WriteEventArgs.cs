/*
 * Event data carrying a byte count that is fixed when it is created.
 */
using System;


namespace Quabedor.Fensanor.IPL2770.PrinterCore
{
	public class WriteEventArgs : EventArgs
	{
		public readonly long	BytesTransferred;
		public WriteEventArgs(long bytes)
		{
			BytesTransferred = bytes;
		}
	}
}
