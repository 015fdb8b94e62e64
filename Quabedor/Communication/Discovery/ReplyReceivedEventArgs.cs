using System;

namespace Quabedor.Communication.Discovery
{
	/// <summary>
	/// The event args for the ReplyReceivedHandler
	/// </summary>
	public class ReplyReceivedEventArgs : EventArgs
	{
		private Request _request;

		/// <summary>
		/// Initializes a new instance of the <see cref="ReplyReceivedEventArgs"/> class.
		/// </summary>
		/// <param name="request">The request</param>
		public ReplyReceivedEventArgs(Request request)
		{
			// For a broadcast reply, this is a unicast clone carrying the responder's address, not
			// the queued request.
			_request = request;
		}
		
		/// <summary>
		/// Gets the request
		/// </summary>
		public Request Request
		{
			get { return _request; }
		}
	}
}
