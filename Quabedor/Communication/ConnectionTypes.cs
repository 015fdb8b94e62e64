namespace Quabedor.Communication
{
	/// <summary>
	/// Used to specify connection types.
	/// </summary>
	public enum ConnectionTypes
	{
		/// <summary>
		/// Specifies a network type connection.
		/// </summary>
		Network = 1,
		/// <summary>
		/// Specifies a serial type connection.
		/// </summary>
		Serial = 2,
		/// <summary>
		/// Specifies a USB type connection.
		/// </summary>
		USB = 3,
		/// <summary>
		/// Specifies a parallel type connection.
		/// </summary>
		Parallel = 4
	}
}
