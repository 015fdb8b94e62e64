/*
 * Declares the contract for a connection: open, close and abort calls, busy, open and state
 * queries, byte or string sending, and events for data, errors and port changes.
 */
using System;

namespace Quabedor.Communication
{
    public enum PortStates
    { 
        Open,
        Closed,
        Closing,
        Opening
    }

	public interface IConnection
	{
		event DataReceiveHandler DataReceive;
		event DataSendHandler DataSent;
		event ErrorHandler Error;
        event PortOpenHandler PortOpen;
        event PortCloseHandler PortClose;
		bool IsBusy();
        void Open();
        void Close();
        void Abort();
		ConnectionTypes Type();
		bool IsOpen();
        PortStates PortState { get; }
        void Send(byte[] dataToSend);
        void Send(string dataToSend);
	}
}
