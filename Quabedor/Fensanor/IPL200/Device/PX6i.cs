/*
 * Defines the PX6i device. Both constructors hand every argument to IPL200Device and then call
 * InitIcons.
 */
using Quabedor.Fensanor.IPL200.Device;
using Quabedor.Shared;

namespace Quabedor.Fensanor.IPL200.Device
{
	public class PX6i : IPL200Device
	{
		public PX6i (string dataPath, 
			Quabedor.Shared.IDeviceInfo deviceInfo, 
			Quabedor.Shared.IConnectionInfo connectionInfo, 
			Quabedor.Shared.PrintHead PrintHead203,
			Quabedor.Shared.PrintHead PrintHead300) : 
			base(dataPath, 
				deviceInfo, 
				connectionInfo, 
				PrintHead203, 
				PrintHead300)
		{
			InitIcons ();
		}

		public PX6i (string dataPath, 
			Quabedor.Shared.IDeviceInfo deviceInfo, 
			Quabedor.Shared.PrintHead PrintHead203,
			Quabedor.Shared.PrintHead PrintHead300) : 
			base(dataPath, deviceInfo, PrintHead203, PrintHead300)
		{
			InitIcons ();
		}

		private void InitIcons ()
		{
			// Runs after the whole base constructor chain has finished, so it overwrites any value
			// the base left in the inherited _icons field.
			_icons = new Icons ("PX6i");
		}
	}
}
