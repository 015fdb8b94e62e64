using System;

namespace Quabedor.Communication.Connection2
{
	/// <summary>
	/// Summary description for DataSendEventArgs.
	/// </summary>
	public class DataSendEventArgs : EventArgs
	{
		/// <summary>
		/// Both are byte counts for a single Send call; BytesSent rises toward BytesTotal with each
		/// block.
		/// </summary>
		private int _total;
		private int _sent;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="total"></param>
		/// <param name="sent"></param>
		public DataSendEventArgs(int total, int sent) : base()
		{
			_total = total;
			_sent = sent;
		}

		/// <summary>
		/// Exposes the total number of bytes.
		/// </summary>
		public int BytesTotal
		{
			get{ return _total; }					
		}

		/// <summary>
		/// Exposes the number of bytes sent.
		/// </summary>
		public int BytesSent
		{
			get{ return _sent; }					
		}		
	}
}
