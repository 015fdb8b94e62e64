/*
 * Identifies the FP8701 PF4i by its firmware pattern and creates FP8701 PF4i devices bound to this
 * info object.
 */
namespace Quabedor.Fensanor.FP8701.Device
{
	public class PF4iInfo : Quabedor.Fensanor.FP8700.Device.PF4iInfo
	{
		public PF4iInfo()
		{}

		public override string GetFirmware()
		{
			return @"Fingerprint\s+8.70.1";
		}

		/// <summary>
		/// The deviceInfo argument is unused, and both overloads hand this instance to the new
		/// device.
		/// </summary>
		public override Quabedor.Shared.IDevice CreateDevice(string dataPath, Quabedor.Shared.IDeviceInfo deviceInfo)
		{
			return new PF4i(dataPath, this);
		}

		public override Quabedor.Shared.IDevice CreateDevice(string dataPath, Quabedor.Shared.IDeviceInfo deviceInfo, Quabedor.Shared.IConnectionInfo connectionInfo)
		{
			return new PF4i(dataPath, this, connectionInfo);
		}

		public override object GetObject()
		{
			return this;
		}
	}
}
