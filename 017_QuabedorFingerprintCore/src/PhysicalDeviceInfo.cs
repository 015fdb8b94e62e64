/*
 * Holds the four identity strings of a physical printer, filled either field by field or from a
 * four-element message array, and prints them together with a hash that mixes all four.
 */
namespace Quabedor.Fingerprint.Core
{
	public class PhysicalDeviceInfo
	{
		public readonly string Model;
		public readonly string Firmware;
		public readonly string SerialNo;
		public readonly string Mac;

		public PhysicalDeviceInfo(string model, string firmware, string sn, string mac)
		{
			this.Model		= model;
			this.Firmware	= firmware;
			this.SerialNo	= sn;
			this.Mac		= mac;
		}

		/// <summary>
		/// Use the this ctor when passing the info by messaging,
		/// just pass as business object - data-field will be arranged in index order 1,2..n
		/// from first to last accordingly.
		/// </summary>
		/// <param name="data">Fixed order and content of data:
		/// data[0] - common model number, 
		/// data[1] - firmware,
		/// data[2] - serialno,
		/// data[3] - mac</param>
		public PhysicalDeviceInfo(string[] data)
		{
			this.Model		= data[0];
			this.Firmware	= data[1];
			this.SerialNo	= data[2];
			this.Mac		= data[3];
		}

		public override int GetHashCode()
		{
			// XORs the four string hashes, so every field must be non-null; ToString calls this
			// too and fails the same way when a field is null.
			return (Model.GetHashCode() ^ Firmware.GetHashCode() ^ SerialNo.GetHashCode() ^ Mac.GetHashCode());
		}

		public override string ToString()
		{
			return string.Format("Model: {0}\nFirmware: {1}\n", Model, Firmware) + 
					string.Format("Serialno: {0}\nMac: {1}\nHash: {2}\n", SerialNo, Mac, GetHashCode());
		}
	}
}
