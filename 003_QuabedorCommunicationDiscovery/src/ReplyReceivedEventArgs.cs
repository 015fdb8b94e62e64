/*
 * Carries a request whose reply was received, with its value and status already set. The manager
 * copies the same request into a new instance before queuing it for the notification thread.
 */
using System;

namespace Quabedor.Communication.Discovery
{
	/// <summary>
	/// Summary description for ReplyReceivedEventArgs.
	/// </summary>
	public class ReplyReceivedEventArgs : System.EventArgs
	{
		public ReplyReceivedEventArgs(Request request)
		{
			this._request = request;
		}

		/// <summary>
		/// Gets the request.
		/// </summary>
		/// <value>The request.</value>
		public Request Request
		{
			get { return this._request; }
		}

        #region Globals

        private Request _request;

        #endregion Globals
	}
}
