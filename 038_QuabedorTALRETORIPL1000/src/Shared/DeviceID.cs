/*
 * Holds a printer's model, firmware and serial number, which cannot change after construction; it
 * is built from three strings or a three-element array.
 */
namespace Quabedor.TALRETOR.IPL1000.Shared
{
	/// <summary>
	/// Summary description for DeviceID.
	/// </summary>
	public class DeviceID
	{
		public readonly string Model;

		public readonly string Firmware;

		public readonly string SerialNo;

		public DeviceID(string model, string firmware, string sn)
		{
			Model=model;
			Firmware=firmware;
			SerialNo=sn;
		}

		public DeviceID(string [] data)
		{
			Model=data[0];
			Firmware=data[1];
			SerialNo=data[2];
		}

		/// <summary>
		/// Firmware is left out, so the same model and serial keep their hash across firmware
		/// versions; a null Model or SerialNo throws here and in ToString.
		/// </summary>
		public override int GetHashCode()
		{
			return Model.GetHashCode() ^ SerialNo.GetHashCode();
		}

		public override string ToString()
		{
			string RetVal="Model: "+this.Model+"\n";
			RetVal+=    "Firmware: "+this.Firmware+"\n";
			RetVal+=    "Serialno: "+this.SerialNo+"\n";
			RetVal+=    "Hash: "+this.GetHashCode()+"\n";
			return RetVal;
		}
	}
}
