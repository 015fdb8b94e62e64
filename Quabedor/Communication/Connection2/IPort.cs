namespace Quabedor.Communication.Connection2
{
	/// <summary>
	/// Port API definition interface
	/// </summary>
	public interface IPort
	{
		#region Events
		/// <summary>
		/// Called when data is received on the port
		/// </summary>
		event DataReceiveHandler DataReceive;

		/// <summary>
		/// Called when an error occurs
		/// </summary>
		event ErrorHandler Error;

		/// <summary>
		/// Called when the port is opened
		/// </summary>
		event PortOpenHandler PortOpen;

		/// <summary>
		/// Called when the port is closed
		/// </summary>
		event PortCloseHandler PortClose;

        /// <summary>
        /// Called when a disconnected port is reconnected and the
        /// PI is ready to start sending more requests.
        /// </summary>
        event System.EventHandler ReadyToSend;
		#endregion

		#region Methods
		/// <summary>
		/// Open the port
		/// </summary>
		void Open();

		/// <summary>
		/// Close the port
		/// </summary>
		void Close();

		/// <summary>
		/// Flush the queued messages.
		/// This function is used by the USBViewer to ensure that messages in 
		/// the queue are sent during an from the timer
		/// </summary>
		void DoEvents();

		/// <summary>
		/// Is the port open?
		/// </summary>
		/// <returns></returns>
		bool IsOpen();

		/// <summary>
		/// Send a string to the port
		/// </summary>
		/// <param name="dataToSend"></param>
		void Send( string dataToSend );

		/// <summary>
		/// Send a series of bytes to the port
		/// </summary>
		/// <param name="dataToSend"></param>
		void Send( byte[] dataToSend );

		/// <summary>
		/// Is the port busy?
		/// </summary>
		/// <returns></returns>
		bool IsBusy();
		#endregion

		#region Properties
		/// <summary>
		/// Get / Set the port state
		/// </summary>
		PortStates PortState{ get; }
		
		/// <summary>
		/// Get / Set the input queue buffer
		/// </summary>
		int InBufferSize{ get; set; }

		/// <summary>
		/// Get / Set the output queue buffer
		/// </summary>
		int OutBufferSize{ get; set; }
		#endregion
	}
}
