/*
 * Describes the IPL200 variant of the PX6i model on top of the IPL260 PX6iInfo. It overrides the
 * firmware pattern, and both CreateDevice overloads build this namespace's PX6i instead of the
 * IPL260 one.
 */
using Quabedor.Fensanor.IPL200.Device;
using Quabedor.Shared;
using Quabedor.Fensanor.IPL260.Device;

namespace Quabedor.Fensanor.IPL200.Device
{
	public class PX6iInfo : Quabedor.Fensanor.IPL260.Device.PX6iInfo
	{
		// Since we only need this info for construction, can make them private.
		private Quabedor.Shared.PrintHead PrintHead203 =
			new PrintHead (0, 0, 0);
		private Quabedor.Shared.PrintHead PrintHead300 =
			new PrintHead (0, 0, 0);
		
		public PX6iInfo() : 
			base()
		{
		}
		
		public override string GetFirmware() 
		{
			// Written in regular-expression syntax: \s+ allows one or more whitespace characters
			// between IPL and the version.
			return "IPL\\s+2.10";
		}

		public override IDevice CreateDevice (string DataPath, 
			Quabedor.Shared.IDeviceInfo deviceInfo, 
			Quabedor.Shared.IConnectionInfo configuration)
		{
			// Every device this info object creates shares its two PrintHead instances.
			return new PX6i(DataPath, deviceInfo, configuration,PrintHead203, PrintHead300);
		}

		public override Quabedor.Shared.IDevice CreateDevice (string DataPath, 
			Quabedor.Shared.IDeviceInfo deviceInfo)
		{
			return new PX6i(DataPath, deviceInfo, PrintHead203, PrintHead300);
		}
	}
}
