using System;

using Quabedor.Shared;
using Quabedor.Shared.Identification;

namespace Quabedor.Delta.DALDEBEX1060.Device
{
	/// <summary>
	/// The PD42 running the DaldeBex 10.6 interpreter (DP): found as the Fingerprint PD42 is
	/// (system description, interpreter version), identified with this part's queries (VERSION$(0)
	/// gives "DaldeBex x.y", lsdev the serial number) and created as a TALRETOR device.
	/// </summary>
	public class PD42Info : Quabedor.Delta.FP1010.Device.PD42Info, IIdentification
	{
		public PD42Info()
		{
		}

		/// <summary>
		/// Regular expression matched against the reported firmware; it allows one or more
		/// whitespace characters between the two parts.
		/// </summary>
		public override String GetFirmware()
		{
			return "DaldeBex\\s+10.6";
		}

		public override IDevice CreateDevice(String dataPath, IDeviceInfo deviceInfo)
		{
			// Passes this info object to the device, not the deviceInfo argument.
			return new TALRETOR(dataPath, this);
		}

		public override IDevice CreateDevice(String dataPath, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo)
		{
			return new TALRETOR(dataPath, this, connectionInfo);
		}

		/// <summary>
		/// A new set on every access; all three queries report this object as their origin.
		/// </summary>
		public new IdentificationQuerySet QuerySet
		{
			get
			{
				IdentificationQuerySet set = new IdentificationQuerySet();
				set.FirmwareQuery = new FirmwareQuery(this);
				set.IdQuery = new IdQuery(this);
				set.ModelQuery = new ModelQuery(this);
				return set;
			}
		}

		public new HelloQuery HelloQuery
		{
			get { return new HelloFPQuery(this); }
		}
	}
}
