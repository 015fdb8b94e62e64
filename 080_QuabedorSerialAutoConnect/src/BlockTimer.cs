/*
 * Captures a description and the current local time in ticks at construction, and implements
 * IDisposable with an empty Dispose.
 */
using System;

namespace Quabedor.SerialAutoConnect
{
	public class BlockTimer : IDisposable
	{
		private string _description;
		private long _start;

		public BlockTimer(string description)
		{
			_description = description;
			_start = DateTime.Now.Ticks;
		}

		public void Dispose()
		{
		}
	}
}
