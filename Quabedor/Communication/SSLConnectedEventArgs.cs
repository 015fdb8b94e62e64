/*
 * Carries an integer status for the SSLConnected event; IpWorksNetworkPort sends SSL_STATUS_OK
 * when the server certificate was accepted and SSL_STATUS_ERROR otherwise.
 */
using System;

namespace Quabedor.Communication
{
    public class SSLConnectedEventArgs: EventArgs
    {
        public const int SSL_STATUS_OK = 0;
        public const int SSL_STATUS_ERROR = 1;
        public const int SSL_STATUS_ERROR_WITH_SHOWING_LOGIN_FORM = 2;

        private int _status;
        public SSLConnectedEventArgs(int status)
        {
            _status = status;
        }

        public int Status
        {
            get { return _status; }
        }
    }
}
