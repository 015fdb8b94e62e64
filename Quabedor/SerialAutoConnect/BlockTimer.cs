/*
 * Records a description and the start time in clock ticks; Dispose reads the clock again.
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
			this._description = description;
			this._start = DateTime.Now.Ticks;
		}

		public void Dispose()
		{
			long blockTime = DateTime.Now.Ticks;
		}
	}
}
