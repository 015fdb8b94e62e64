/*
 * Holds a device's model, firmware, serial number and MAC as read-only strings, and prints them
 * with a combined hash.
 */
namespace Quabedor.Fingerprint.Core
{
	/// <summary>
	/// This class defines the physical device attributes.
	/// </summary>
	public class PhysicalDeviceInfo
	{
		public readonly string Model;
		public readonly string Firmware;
		public readonly string SerialNo;
		public readonly string Mac;

	
		public PhysicalDeviceInfo( string model, string firmware, string sn, string mac )
		{
			Model = model;
			Firmware = firmware;
			SerialNo = sn;
			Mac = mac;

		}
		/// <summary>
		/// Reads fields by position in the order model, firmware, serial, MAC, so an array with
		/// fewer than four elements throws.
		/// </summary>
		public PhysicalDeviceInfo( string[] data )
		{
			Model			= data[0];
			Firmware		= data[1];
			SerialNo		= data[2];
			Mac				= data[3];
		}

		/// <summary>
		/// XORs the four string hashes, so any null field throws.
		/// </summary>
		public override int GetHashCode()
		{
			return Model.GetHashCode() ^
				Firmware.GetHashCode() ^
				SerialNo.GetHashCode() ^
				Mac.GetHashCode();
		}

		public override string ToString()
		{
			return string.Format( "Model: {0}\nFirmware: {1}\n", Model, Firmware ) +
				string.Format( "Serialno: {0}\nMac: {1}\n", SerialNo, Mac ) +
				string.Format( "Hash: {0}\n", GetHashCode() );
		}
	}
}
