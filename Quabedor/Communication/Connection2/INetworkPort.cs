namespace Quabedor.Communication.Connection2
{
	/// <summary>
	/// Network Port Interface Definition
	/// </summary>
	internal interface INetworkPort : IPort
	{
		#region Properties
		/// <summary>
		/// Gets or sets the Remote Host property
		/// </summary>
		string RemoteHost{ get; set; }

		/// <summary>
		/// Gets or sets the Remote Port property
		/// </summary>
		int RemotePort{ get; set; }

		/// <summary>
		/// Gets or sets the Local Host property
		/// </summary>
		string LocalHost{ get; set; }

		/// <summary>
		/// Gets or sets the Local Port property
		/// </summary>
		int LocalPort { get; set; }

		/// <summary>
		/// Gets or sets the Linger property
		/// </summary>
		bool Linger { get; set; }
		#endregion
	}
}
