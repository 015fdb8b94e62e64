/*
 * Same shape as PX4i: the arguments, with or without connection info, go unchanged to IPLDevice.
 * The only per-model behaviour is InitIcons, which each constructor calls after the base one.
 */
using System.Drawing;

using Quabedor.Shared;
using Quabedor.Shared.Identification;
using Img = Quabedor.Shared.Images.Image;

namespace Quabedor.Fensanor.IPL2700.Device
{
	public class PX6i : IPLDevice
	{
		public PX6i(string dataPath, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo, 
                    PrintHead printHead203, PrintHead printHead300)
			: base(dataPath, deviceInfo, connectionInfo, printHead203, printHead300)
		{
			InitIcons();
		}

		public PX6i(string dataPath, IDeviceInfo deviceInfo, PrintHead printHead203, PrintHead printHead300)
			: base(dataPath, deviceInfo, printHead203, printHead300)
		{
			InitIcons();
		}

		#region IDevice Members

		private void InitIcons()
		{
			// The icon set is picked only by the fixed "PX6i" string; no constructor argument
			// affects it.
			_icons = new Icons("PX6i");
		}

		#endregion
	}
}
