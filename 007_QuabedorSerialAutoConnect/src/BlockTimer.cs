/*
 * Captures DateTime.Now ticks at construction and again on Dispose, so a using block brackets the
 * timed code.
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
			long end = DateTime.Now.Ticks;
		}

	}
}
