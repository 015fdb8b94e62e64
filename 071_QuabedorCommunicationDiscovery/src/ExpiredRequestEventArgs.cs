/*
 * Wraps the Request that SnmpEngine gave up on after its last send, for OnExpiredRequest handlers.
 */
using System;

namespace Quabedor.Communication.Discovery
{
    public class ExpiredRequestEventArgs : EventArgs
    {
        Request _request;

        public ExpiredRequestEventArgs(Request request)
        {
            this._request = request;
        }

        public Request Request
        {
            get { return _request; }
        }
    }
}
