namespace Quabedor.Fensanor.IPL260.Device
{
	/// <summary>
	/// The PF2i with IPL 2.60 firmware; everything else is the IPL 2.70 description.
	/// </summary>
	public class PF2iInfo : Quabedor.Fensanor.IPL2700.Device.PF2iInfo
	{
		public PF2iInfo() : base()
		{
		}

		public override string GetFirmware() { return @"IPL\s+2.60"; }
	}
}
