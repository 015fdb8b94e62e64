/*
 * Declares the port contract that USBPort implements through IUSBPort: open and close, sending,
 * busy and open checks, buffer sizes, and events including ReadyToSend.
 */
using System;


namespace Quabedor.Communication
{
	public interface IPort
	{
		event DataReceiveHandler DataReceive;
		event ErrorHandler Error;
        event PortOpenHandler PortOpen;
        event PortCloseHandler PortClose;
       
		event System.EventHandler ReadyToSend;
		void Open();
		void Close();
        void DoEvents();
        bool IsOpen();
		void Send(string dataToSend);
		void Send(byte[] dataToSend);
		bool IsBusy();
        PortStates PortState { get;}
		int InBufferSize{get;set;}
		int OutBufferSize{get;set;}
	}
}
