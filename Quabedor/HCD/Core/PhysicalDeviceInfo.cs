/*
 * An immutable record of a device's model, firmware, serial number and MAC text, built from four
 * values or from an array. GetHashCode XORs the four field hashes, so a null field makes it throw.
 * ToString prints each field on its own line, followed by that hash.
 */
using Quabedor.Communication.Discovery;
using Quabedor.HCD.Core.Configuration.Parameter;
using Quabedor.HCD.Core.Configuration;

namespace Quabedor.HCD.Core 
{
	public class PhysicalDeviceInfo
	{
		public readonly string Model;
		public readonly string Firmware;
		public readonly string SerialNo;
		public readonly string Mac;
		
		public PhysicalDeviceInfo(string model, string firmware, string sn, string mac)
		{
			this.Model = model;
			this.Firmware = firmware;
			this.SerialNo = sn;
			this.Mac = mac;
		}

		/// <summary>
		/// Uses the first four entries in order; extra entries are ignored and fewer than four
		/// throws IndexOutOfRangeException.
		/// </summary>
		public PhysicalDeviceInfo(string[] data)
		{
			this.Model = data[0];
			this.Firmware = data[1];
			this.SerialNo = data[2];
			this.Mac = data[3];
		}
				
		/// <summary>
		/// Equals is not overridden, so two instances with the same fields are still unequal by
		/// reference.
		/// </summary>
		public override int GetHashCode()
		{
			return this.Model.GetHashCode() 
				^ this.Firmware.GetHashCode() 
				^ this.SerialNo.GetHashCode() 
				^ this.Mac.GetHashCode() ;
		}
		
		public override string ToString()
		{
			return string.Format("Model: {0}\n" +
								 "Firmware: {1}\n",
								 this.Model,
								 this.Firmware)
				 + string.Format("Serialno: {0}\n" +
				 				 "Mac: {1}\n",
								 this.SerialNo,
								 this.Mac)
				 + string.Format("Hash: {0}\n",
				 				 this.GetHashCode());
		}
	}
}
