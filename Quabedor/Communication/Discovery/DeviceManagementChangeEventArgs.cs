/*
 * Carries three strings, a source address, a secure channel status and a secure port, which the
 * constructor sets once and the properties expose read-only. Nothing here parses or checks them,
 * so the port stays text exactly as supplied.
 */
using System;

namespace Quabedor.Communication.Discovery
{
    public class DeviceManagementChangeEventArgs : System.EventArgs
    {
        string _secureChannelStatus;
        string _securePort;
        string _sourceAddress;

        public DeviceManagementChangeEventArgs(string sourceAddress, string secureChannelstatus, string securePort)
        {
            _sourceAddress = sourceAddress;
            _secureChannelStatus = secureChannelstatus;
            _securePort = securePort;
        }

        public string SecureChannelStatus
        {
            get { return _secureChannelStatus; } 
        }

        public string SecurePort
        {
            get { return _securePort; } 
        }

        public string SourceAddress
        {
            get { return _sourceAddress; }
        }
    }
}
