/*
 * Base class for the IPL200 models. Both constructors pass straight to IPLDevice, and the shorter
 * one passes null for the connection info. No settings screens are offered.
 */
using System.Collections;

using Quabedor.Shared;
using Quabedor.Fensanor.IPL260.Device;

namespace Quabedor.Fensanor.IPL200.Device
{
	public class IPL200Device : IPLDevice
	{
		public IPL200Device(string workingDirectory, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo) : base(workingDirectory, deviceInfo, connectionInfo)
		{
		}

		public IPL200Device(string workingDirectory, IDeviceInfo deviceInfo) : base(workingDirectory, deviceInfo, null)
		{
		}

		public override IUiElement[] GetUiElements()
		{
			// An empty list gives a zero-length IUiElement array, so callers get an empty array,
			// never null.
			ArrayList elements = new ArrayList();
			return (IUiElement[]) elements.ToArray(typeof (IUiElement));
		}
	}
}
