/*
 * Carries the bytes from one data-received notification to DataReceive subscribers.
 */
using System;

namespace Quabedor.Communication
{
	public class DataReceiveEventArgs : EventArgs
	{
		private Byte[] _data;
		public DataReceiveEventArgs(Byte[] data)
		{
			_data = data;
		}

		public Byte[] Data
		{
			get {return _data;}
		}
	}
}
