/*
 * Reports send progress as a total byte count and how many of those bytes have been sent so far.
 */
using System;

namespace Quabedor.Communication
{
	public class DataSendEventArgs : EventArgs
	{
		private Int32 _total;
		private Int32 _sent;
		public DataSendEventArgs(Int32 total, Int32 sent)
		{
			_total = total;
			_sent = sent;
		}

		public Int32 BytesTotal
		{
			get {return _total;}
		}

		public Int32 BytesSent
		{
			get {return _sent;}
		}
	}
}
