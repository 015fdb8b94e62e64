/*
 * Holds a device's model, firmware and serial number, given either as three strings or as the
 * first three entries of an array.
 */
using System.IO.Ports;

namespace Quabedor.Fensanor.IPL2770.Shared
{
	public class DeviceID
	{
		public readonly string	Model;
		public readonly string	Firmware;
		public readonly string	SerialNo;


		
		public DeviceID(string model, string firmware, string sn)
		{
			Model		= model;
			Firmware	= firmware;
			SerialNo	= sn;
		}

		/// <summary>
		/// Extra entries are ignored, and fewer than three throw IndexOutOfRangeException.
		/// </summary>
		public DeviceID(string[] data)
		{
			Model = data[0];
			Firmware = data[1];
			SerialNo = data[2];
		}

		/// <summary>
		/// Only Model and SerialNo feed the hash; Firmware does not.
		/// </summary>
		public override int GetHashCode()
		{
			return Model.GetHashCode()^
				SerialNo.GetHashCode();
		}
		public override string ToString()
		{
			return string.Format("Model: {0}\nFirmware: {1}\n",Model,Firmware)+
				string.Format("Serialno: {0}\n",SerialNo)+ 
				string.Format("Hash: {0}\n",GetHashCode()) 
				;
		}
	}
}
