using System;

namespace Quabedor.Communication.Discovery
{
	/// <summary>
	/// The event args for the ExpiredRequestHandler
	/// </summary>
	public class ExpiredRequestEventArgs : EventArgs 
	{
		/// <summary>
		/// The engine passes the request it gave up on, with its final RetryCount.
		/// </summary>
		private Request _request;

		/// <summary>
		/// Initializes a new instance of the <see cref="ExpiredRequestEventArgs"/> class.
		/// </summary>
		/// <param name="request">The request</param>
		public ExpiredRequestEventArgs (Request request)
		{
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
