/*
 * Wraps the answered Request for OnReplyReceived handlers; for a broadcast this is a new unicast
 * clone per replying device.
 */
using System;

namespace Quabedor.Communication.Discovery
{
    public class ReplyReceivedEventArgs : EventArgs
    {
        Request _request;

        public ReplyReceivedEventArgs(Request request)
        {
            _request = request;
        }

        public Request Request
        {
            get { return _request; }
        }
    }
}
