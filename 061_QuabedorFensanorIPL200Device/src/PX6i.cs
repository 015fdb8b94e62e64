/*
 * The PX6i device and its descriptor. PX6iInfo extends the IPL260 PX6iInfo, overriding the
 * firmware pattern and both factory overloads to return a PX6i. The PX6i then sets its "PX6i" icon
 * set after base construction.
 */
using System;
using Quabedor.Shared;
using Quabedor.Fensanor.IPL260.Device;

namespace Quabedor.Fensanor.IPL200.Device
{
	public class PX6i : IPL200Device
	{
		public PX6i(string dataPath, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo) : base(dataPath, deviceInfo, connectionInfo)
		{
			InitIcons();
		}

		public PX6i(string dataPath, IDeviceInfo deviceInfo) : base(dataPath, deviceInfo)
		{
			InitIcons();
		}

		private void InitIcons()
		{
			this._icons = new Icons("PX6i");
		}
	}

	public class PX6iInfo : Quabedor.Fensanor.IPL260.Device.PX6iInfo
	{
		public PX6iInfo() : base()
		{}

		public override String GetFirmware()
		{
			return @"IPL\s+2.10";
		}

		/// <summary>
		/// Overriding the inherited factory means this descriptor yields the IPL200 PX6i instead of
		/// the IPL260 device.
		/// </summary>
		public override IDevice CreateDevice(string DataPath, IDeviceInfo deviceInfo, IConnectionInfo configuration)
		{
			return new PX6i(DataPath, deviceInfo, configuration);
		}

		public override IDevice CreateDevice(string DataPath, IDeviceInfo deviceInfo)
		{
			return new PX6i(DataPath, deviceInfo);
		}
	}
}
