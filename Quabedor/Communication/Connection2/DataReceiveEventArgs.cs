/*
 * Carries the bytes of one receive to DataReceive subscribers; the constructor stores the array
 * reference it is given.
 */
using System;

namespace Quabedor.Communication.Connection2
{
	/// <summary>
	/// Summary description for DataReceiveEventArgs.
	/// </summary>
	public class DataReceiveEventArgs : EventArgs
	{
		private byte[] _data;
		public DataReceiveEventArgs(byte[] data)
		{
			_data = data;
		}

		public byte[] Data
		{
			get{ return _data; }
		}
	}
}
