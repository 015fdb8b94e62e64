/*
 * The PF4i device and its descriptor. PF4iInfo reuses the IPL260 PF4iInfo but overrides the
 * firmware pattern and both factory methods to build a PF4i. A PF4i then sets its icon set, keyed
 * "PF4i", in either constructor.
 */
using System;
using Quabedor.Shared;
using Quabedor.Fensanor.IPL260.Device;

namespace Quabedor.Fensanor.IPL200.Device
{
	public class PF4i : IPL200Device
	{
		public PF4i(string dataPath, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo) : base(dataPath, deviceInfo, connectionInfo)
		{
			InitIcons();
		}

		public PF4i(string dataPath, IDeviceInfo deviceInfo) : base(dataPath, deviceInfo)
		{
			InitIcons();
		}

		private void InitIcons()
		{
			this._icons = new Icons("PF4i");
		}
	}

	public class PF4iInfo : Quabedor.Fensanor.IPL260.Device.PF4iInfo
	{
		public PF4iInfo() : base()
		{}

		public override String GetFirmware()
		{
			// Read as a regular expression, \s+ accepts one or more whitespace characters after
			// IPL, and the dot matches any single character.
			return @"IPL\s+2.10";
		}

		public override IDevice CreateDevice(string DataPath, IDeviceInfo deviceInfo, IConnectionInfo configuration)
		{
			return new PF4i(DataPath, deviceInfo, configuration);
		}

		public override IDevice CreateDevice(string DataPath, IDeviceInfo deviceInfo)
		{
			return new PF4i(DataPath, deviceInfo);
		}
	}
}
