/*
 * Carries a query whose reply has just parsed successfully from the receive thread to
 * DataAvailable handlers.
 */
using System;

using Quabedor.Shared.Identification;

namespace Quabedor.NetworkAutoConnect
{
	public delegate void DataReceivedHandler(object sender, DataReceivedEventArgs e);

	public class DataReceivedEventArgs : EventArgs
	{
		private Query _query;

		public DataReceivedEventArgs(Query query)
		{
			_query = query;
		}

		public Query Query
		{
			get
			{
				return _query;
			}
		}
	}
}
