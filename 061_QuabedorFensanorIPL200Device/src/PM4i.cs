/*
 * The PM4i device and its descriptor. PM4iInfo extends the IPL260 PM4iInfo, returning this model's
 * firmware pattern and creating a PM4i from either factory overload. A PM4i assigns the "PM4i"
 * icon set after its base construction.
 */
using System;
using Quabedor.Shared;
using Quabedor.Fensanor.IPL260.Device;

namespace Quabedor.Fensanor.IPL200.Device
{
	public class PM4i : IPL200Device
	{
		public PM4i(string dataPath, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo) : base(dataPath, deviceInfo, connectionInfo)
		{
			InitIcons();
		}

		public PM4i(string dataPath, IDeviceInfo deviceInfo) : base(dataPath, deviceInfo)
		{
			InitIcons();
		}

		private void InitIcons()
		{
			this._icons = new Icons("PM4i");
		}
	}

	public class PM4iInfo : Quabedor.Fensanor.IPL260.Device.PM4iInfo
	{
		public PM4iInfo() : base()
		{}

		public override String GetFirmware()
		{
			return @"IPL\s+2.10";
		}

		public override IDevice CreateDevice(string DataPath, IDeviceInfo deviceInfo, IConnectionInfo configuration)
		{
			return new PM4i(DataPath, deviceInfo, configuration);
		}

		/// <summary>
		/// With no connection info, the device receives null for it through IPL200Device's shorter
		/// constructor.
		/// </summary>
		public override IDevice CreateDevice(string DataPath, IDeviceInfo deviceInfo)
		{
			return new PM4i(DataPath, deviceInfo);
		}
	}
}
