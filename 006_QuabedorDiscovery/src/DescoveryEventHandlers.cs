using Quabedor.Communication.Discovery;

namespace Quabedor.Discovery
{
	/// <summary>
	/// This hanlder is raised when a device responds to a discovery message.
	/// </summary>
	public delegate void DeviceFoundHandler(object sender, DeviceFoundEventArgs e);

	/// <summary>
	/// This hanlder is raised for every additional info option found in a response. 
	/// </summary>
	public delegate void AddionalInfoHandler(object sender, AdditionalInfoEventArgs e);
}
