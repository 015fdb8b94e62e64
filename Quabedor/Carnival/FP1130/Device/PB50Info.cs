/*
 * Describes the FP1130 PB50 for device lookup, reporting the firmware pattern it matches and
 * creating FP1130 PB50 devices.
 */
using Quabedor.Fingerprint.Core.Device;
using Quabedor.Shared;
using Quabedor.Fingerprint.Core.Configuration.Resource;

namespace Quabedor.Carnival.FP1130.Device
{
	#region Header
	/// <summary>
	/// PB50 Info
	/// </summary>
	#endregion

	public class PB50Info : Quabedor.Carnival.FP1120.Device.PB50Info
	{
		#region Constructor

		public PB50Info() : base() {
		}

		#endregion

		#region Method

		public override string GetFirmware(){
			// In this regular expression, \s+ lets one or more whitespace characters separate the
			// word from the version.
			return @"Fingerprint\s+11.3.0";
		}
		
		/// <summary>
		/// The deviceInfo argument is not used; the new device always receives this info object.
		/// </summary>
		public override IDevice CreateDevice(string dataPath , IDeviceInfo deviceInfo){
			return new PB50(dataPath , this);
		}

		public override IDevice CreateDevice(string dataPath , IDeviceInfo deviceInfo , IConnectionInfo connectionInfo){
			return new PB50(dataPath , this , connectionInfo);
		}

		public override object GetObject(){
			return this;
		}
		#endregion
		
	}
}
