using System;

namespace Quabedor.Communication.Connection2
{
	/// <summary>
	/// Error Delegate
	/// </summary>
	public delegate void OnErrorHandler(Object sender,EventArgs e);

	/// <summary>
	/// Port open delegate
	/// </summary>
	public delegate void PortOpenHandler( object sender,EventArgs e);

	/// <summary>
	/// Port close delegate
	/// </summary>
	public delegate void PortCloseHandler( object sender, EventArgs e);

    /// <summary>
    /// Connections status event.
    /// </summary>
    public delegate void OnConnectionsStatusHandler(Object sender, EventArgs e);

    /// <summary>
    /// Event handler for indicating that the output buffer is clear and we
    /// can send more data.
    /// </summary>
    public delegate void OnOutputBufferEmptyHandler(object sender, EventArgs e);

    /// <summary>
    /// Event handler for indicating that we can now start sending more data
    /// after we have been disconnected and the port has been reconnected.
    /// </summary>
    public delegate void OnReadyToSendHandler(Object sender, EventArgs e);
} // namespace
