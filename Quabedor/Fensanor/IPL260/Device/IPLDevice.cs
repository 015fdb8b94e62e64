using Quabedor.Shared;

namespace Quabedor.Fensanor.IPL260.Device
{
	/// <summary>
	/// IPL 2.60 device: the IPL 2.70 device (052) serves the 2.60 firmware as it is; this layer
	/// gives the IPL200 models (005) the base class they name.
	/// </summary>
	public class IPLDevice : Quabedor.Fensanor.IPL2700.Device.IPLDevice
	{
		public IPLDevice(string workingDirectory, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo, PrintHead printHead203, PrintHead printHead300)
			: base(workingDirectory, deviceInfo, connectionInfo, printHead203, printHead300)
		{
		}

		public IPLDevice(string workingDirectory, IDeviceInfo deviceInfo, PrintHead printHead203, PrintHead printHead300)
			: base(workingDirectory, deviceInfo, printHead203, printHead300)
		{
		}
	}
}
