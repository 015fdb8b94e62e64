namespace Quabedor.Communication.Discovery
{
	/// <summary>
	/// Request type
	/// </summary>
	public enum RequestType 
	{
		/// <summary>
		/// One to one communications
		/// </summary>
		Unicast  = 1,
		/// <summary>
		/// Many to many communications
		/// </summary>
		Broadcast= 2
	}
}
