/*
 * A thin subclass of IPLDevice that hands every constructor argument, including the two print
 * heads, straight to the base constructor and then only chooses its icon set. Both constructors
 * call InitIcons after the base constructor has run, so _icons is set either way.
 */
using System.Drawing;
using Quabedor.Shared;
using Quabedor.Shared.Identification;
using Img = Quabedor.Shared.Images.Image;

namespace Quabedor.Fensanor.IPL2700.Device
{
	public class PX4i : IPLDevice
	{
		public PX4i(string dataPath, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo, 
                    PrintHead printHead203, PrintHead printHead300)
			: base(dataPath, deviceInfo, connectionInfo, printHead203, printHead300)
		{
			InitIcons();
		}

		/// <summary>
		/// This overload takes no connection info and forwards to the matching base constructor,
		/// but still ends with InitIcons.
		/// </summary>
		public PX4i(string dataPath, IDeviceInfo deviceInfo, PrintHead printHead203, PrintHead printHead300)
			: base(dataPath, deviceInfo, printHead203, printHead300)
		{
			InitIcons();
		}

		#region IDevice Members

		/// <summary>
		/// Initialize device icons
		/// </summary>
		private void InitIcons()
		{
            _icons = new Icons("PX4i");
		}

		#endregion
	}
}
