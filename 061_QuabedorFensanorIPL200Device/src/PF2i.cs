/*
 * The PF2i device and its descriptor. PF2iInfo inherits from the IPL260 PF2iInfo but overrides the
 * firmware pattern and both factory methods to build a PF2i. A PF2i loads the icon set keyed
 * "PF2i" once its base constructor has run.
 */
using System;
using Quabedor.Shared;
using Quabedor.Fensanor.IPL260.Device;

namespace Quabedor.Fensanor.IPL200.Device
{
	public class PF2i : IPL200Device
	{
		public PF2i(string dataPath, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo) : base(dataPath, deviceInfo, connectionInfo)
		{
			InitIcons();
		}

		public PF2i(string dataPath, IDeviceInfo deviceInfo) : base(dataPath, deviceInfo)
		{
			InitIcons();
		}

		private void InitIcons()
		{
			this._icons = new Icons("PF2i");
		}
	}

	/// <summary>
	/// The base is fully qualified because this namespace declares its own PF2iInfo, so the bare
	/// name would refer to this class itself.
	/// </summary>
	public class PF2iInfo : Quabedor.Fensanor.IPL260.Device.PF2iInfo
	{
		public PF2iInfo() : base()
		{}

		public override String GetFirmware()
		{
			return @"IPL\s+2.10";
		}

		public override IDevice CreateDevice(string DataPath, IDeviceInfo deviceInfo, IConnectionInfo configuration)
		{
			return new PF2i(DataPath, deviceInfo, configuration);
		}

		public override IDevice CreateDevice(string DataPath, IDeviceInfo deviceInfo)
		{
			return new PF2i(DataPath, deviceInfo);
		}
	}
}
