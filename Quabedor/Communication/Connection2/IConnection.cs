namespace Quabedor.Communication.Connection2
{
    /// <summary>
    /// Defines the interface all connection classes will implement
    /// </summary>
    public interface IConnection
    {
        /// <summary>
        /// Data Received event
        /// </summary>
        event DataReceiveHandler DataReceive;

        /// <summary>
        /// Data Sent event
        /// </summary>
        event DataSendHandler DataSent;

        /// <summary>
        /// Error event
        /// </summary>
        event ErrorHandler Error;

        /// <summary>
        /// Port Open event
        /// </summary>
        event PortOpenHandler PortOpen;

        /// <summary>
        /// Port Closed event
        /// </summary>
        event PortCloseHandler PortClose;

        /// <summary>
        /// Is the port currently busy or is it safe to send data 
        /// via the port?
        /// </summary>
        /// <returns></returns>
        bool IsBusy();

        /// <summary>
        /// Open the port
        /// </summary>
        void Open();

        /// <summary>
        /// Close the port
        /// </summary>
        void Close();

        /// <summary>
        /// Immediately closes the Port regardless of the current
        /// state of the port.  This function should be used with 
        /// extreme care.
        /// </summary>
        void Abort();

        /// <summary>
        /// Get the type of the connection
        /// </summary>
        /// <returns></returns>
        ConnectionTypes Type();

        /// <summary>
        /// Is the port currently open or not?
        /// </summary>
        /// <returns></returns>
        bool IsOpen();

        /// <summary>
        /// Gets the current state of the port
        /// </summary>
        PortStates PortState { get; }

        /// <summary>
        /// Send a sequence of bytes to the port
        /// </summary>
        /// <param name="dataToSend"></param>
        void Send( byte[] dataToSend );

        /// <summary>
        /// Send a string to the port
        /// </summary>
        /// <param name="dataToSend"></param>
        void Send( string dataToSend );

    }
}
