/*
 * Read-only record of a device's model, firmware and serial number, built from three strings or a
 * three-element array, with a hash and a multi-line text form.
 */
using System;
using System.Windows.Forms;

using Quabedor.Communication;

namespace Quabedor.Fensanor.IPL2700.Shared
{
	//=========================================================================


	public class DeviceID
	{
		public readonly string Model;
		public readonly string Firmware;
		public readonly string SerialNo;


		//---------------------------------------------------------------------

		public DeviceID(string model, string firmware, string sn)
		{
			Model = model;
			Firmware = firmware;
			SerialNo = sn;
		}

		//---------------------------------------------------------------------

		public DeviceID(string[] data)
		{
			// Takes indexes 0 to 2 as model, firmware and serial; a shorter array throws
			// IndexOutOfRangeException, and any extra elements are ignored.
			Model = data[0];
            Firmware = data[1];
			SerialNo = data[2];
		}

		//---------------------------------------------------------------------

		public override int GetHashCode()
		{
			// Firmware is left out, so IDs differing only in firmware hash alike; a null Model or
			// SerialNo throws here.
			return Model.GetHashCode() ^ SerialNo.GetHashCode();
		}

		//---------------------------------------------------------------------

		public override string ToString()
		{
			// The Hash line calls GetHashCode, so this throws in the same null cases.
			return String.Format("Model: {0}\n"
				+ "Firmware: {1}\n", Model, Firmware)
				+ String.Format("Serialno: {0}\n", SerialNo)
				+ String.Format("Hash: {0}\n", GetHashCode());
		}
	}
}
