/*
 * The PX4i device and its descriptor. PX4iInfo overrides the IPL260 PX4iInfo's firmware pattern
 * and both factory methods, so a PX4i on the IPL200 base is created. The PX4i sets the "PX4i" icon
 * set in both constructors.
 */
using System;
using Quabedor.Shared;
using Quabedor.Fensanor.IPL260.Device;

namespace Quabedor.Fensanor.IPL200.Device
{
	public class PX4i : IPL200Device
	{
		public PX4i(string dataPath, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo) : base(dataPath, deviceInfo, connectionInfo)
		{
			InitIcons();
		}

		public PX4i(string dataPath, IDeviceInfo deviceInfo) : base(dataPath, deviceInfo)
		{
			InitIcons();
		}

		private void InitIcons()
		{
			// This runs after the base constructors finish, so _icons is set on every PX4i
			// whichever overload built it.
			this._icons = new Icons("PX4i");
		}
	}

	public class PX4iInfo : Quabedor.Fensanor.IPL260.Device.PX4iInfo
	{
		public PX4iInfo() : base()
		{}

		public override String GetFirmware()
		{
			return @"IPL\s+2.10";
		}

		public override IDevice CreateDevice(string DataPath, IDeviceInfo deviceInfo, IConnectionInfo configuration)
		{
			return new PX4i(DataPath, deviceInfo, configuration);
		}

		public override IDevice CreateDevice(string DataPath, IDeviceInfo deviceInfo)
		{
			return new PX4i(DataPath, deviceInfo);
		}
	}
}
