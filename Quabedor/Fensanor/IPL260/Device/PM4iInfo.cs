namespace Quabedor.Fensanor.IPL260.Device
{
	/// <summary>
	/// The PM4i with IPL 2.60 firmware; everything else is the IPL 2.70 description.
	/// </summary>
	public class PM4iInfo : Quabedor.Fensanor.IPL2700.Device.PM4iInfo
	{
		public PM4iInfo() : base()
		{
		}

		public override string GetFirmware() { return @"IPL\s+2.60"; }
	}
}
