/*
 * Carries the query whose accumulated reply parsed successfully from LWSocket's receive thread to
 * DataAvailable handlers, which run on that thread rather than the caller's.
 */
using System;

namespace Quabedor.NetworkAutoConnect
{
	public delegate void DataReceivedHandler(object sender, DataReceivedEventArgs e);

	public class DataReceivedEventArgs : EventArgs
	{
		#region Variable declaration

		private Quabedor.Shared.Identification.Query _query	= null;

		#endregion

		#region Constructor

		public DataReceivedEventArgs(Quabedor.Shared.Identification.Query query) : base()
		{
			_query	= query;
		}

		#endregion

		#region Properties
		/// <summary>
		/// The query that is related to this event.
		/// </summary>		
		public Quabedor.Shared.Identification.Query Query
		{
			get {return _query;}
		}
		#endregion
	}
}
