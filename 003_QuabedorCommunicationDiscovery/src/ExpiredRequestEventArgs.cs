/*
 * Carries a request that ran out of resend attempts. The engine raises it with the request taken
 * from its pending table, and the manager wraps the same request in a new instance before raising
 * it again.
 */
namespace Quabedor.Communication.Discovery
{
    /// <summary>
    /// Summary description for ExpiredRequestEventArgs.
    /// </summary>
    public class ExpiredRequestEventArgs : System.EventArgs
    {
        public ExpiredRequestEventArgs( Request request )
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
