using System;

namespace Quabedor.Discovery
{
	/// <summary>
	/// Enum of info types for DeviceFound event information
	/// </summary>
	public enum InfoType
	{
		/// <summary>
		/// These explicit codes identify the kind of extra info carried with a DeviceFound
		/// notification.
		/// </summary>
		Model=1,
		Firmware=2,
		Name=3,
		TCPPort=4,
		Status=5,
		Custom=99
	}
}
