using System;
using System.IO;

namespace Quabedor.Communication
{
	/// <summary>
	/// Class used for sending event data.
	/// </summary>
	public delegate void DataSendHandler(object sender,DataSendEventArgs e);
	/// <summary>
	/// Class used for receiveing event data.
	/// </summary>
	public delegate void DataReceiveHandler(object sender,DataReceiveEventArgs e);
	/// <summary>
	/// Class used to handle errors.
	/// </summary>
	public delegate void ErrorHandler(object sender,ErrorEventArgs e);

    /// <summary>
    /// Class used to handle port opening.
    /// </summary>
    public delegate void PortOpenHandler(object sender, EventArgs e);

    /// <summary>
    /// Class used to handle port closing.
    /// </summary>
    public delegate void PortCloseHandler(object sender, EventArgs e);

    /// <summary>
    /// The delegates below are declared here but are not used by USBPort, which raises its ready
    /// event as a plain EventHandler.
    /// </summary>
    public delegate void OnReadyToSendHandler(object sender, System.EventArgs e);
    public delegate void OnOutputBufferEmptyHandler(object sender, System.EventArgs e);
    public delegate void OnUserAuthenticationSuccessHandler(object sender, System.EventArgs e);
    /// <summary>
    /// Carries SSLConnectedEventArgs, defined elsewhere in this namespace.
    /// </summary>
    public delegate void OnSSLConnectedHandler(object sender, SSLConnectedEventArgs e);
    public delegate void OnErrorSSLConnectionHandler(object sender, System.EventArgs e);
    public delegate void OnErrorHandler(object sender, System.EventArgs e);
    public delegate void OnConnectionsStatusHandler(object sender, System.EventArgs e);
}
