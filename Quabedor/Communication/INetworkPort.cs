namespace Quabedor.Communication
{
	/// <summary>
	/// Endpoint settings for TCP-style ports. They extend IPort with host and port pairs and an SSL
	/// connected event.
	/// </summary>
	interface INetworkPort : IPort
	{
        event OnSSLConnectedHandler SSLConnected;
        /// <summary>
		/// Used to get and set the remote host.
		/// </summary>
		string RemoteHost { get;set;}

		/// <summary>
		/// Used to get and set the remote port.
		/// </summary>
		int RemotePort { get;set;}
        		
		/// <summary>
		/// Used to get and set the local host.
		/// </summary>
		string LocalHost { get;set;}
        		
		/// <summary>
		/// Used to get and set the local port.
		/// </summary>
		int LocalPort { get;set;}

        /// <summary>
        /// Whether the socket lingers on close to flush pending data.
        /// </summary>
        bool Linger { get;set;}
	}
}
