/*
 * Wraps the record of a newly found device for OnDeviceFound. The discoverer raises the event at
 * most once per host in a run, with the host's record for the matched device type.
 */
using System;

namespace Quabedor.Discovery
{
	/// <summary>
	/// Event arguments for event DeviceDiscoverer.DeviceFound
	/// </summary>
	public class DeviceFoundEventArgs : EventArgs
	{
		DeviceFoundInfo _deviceFoundInfo;
		/// <summary>
		/// Initializes a new instance of the DeviceFoundEventArgs class
		/// </summary>
		/// <param name="deviceFoundInfo">The DeviceFoundInfo object associated with a newly found device</param>
		public DeviceFoundEventArgs(DeviceFoundInfo deviceFoundInfo)
		{
			_deviceFoundInfo = deviceFoundInfo;
		}

		/// <summary>
		/// DeviceFoundInfo object associated with a newly found device
		/// </summary>
		public DeviceFoundInfo DeviceInfo
		{
			get{return _deviceFoundInfo;}
		}
	}
}
