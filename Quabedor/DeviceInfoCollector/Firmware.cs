/*
 * Wraps one IDeviceInfo plug-in instance as a firmware entry of a SupportedDevice; the instance is
 * fixed at construction.
 */
using Quabedor.Shared;

namespace Quabedor.DeviceInfoCollector
{
	/// <summary>
	/// Enthält die Deviceinformation auf Firmware-Ebene
	/// </summary>
	public class Firmware
	{
		private IDeviceInfo _deviceInfo = null;

		public Firmware(IDeviceInfo deviceInfo)
		{
			_deviceInfo = deviceInfo;
		}

		/// <summary>
		/// Enthält die Informationen des Device
		/// </summary>
		public IDeviceInfo DeviceInfo
		{
			get
			{
				return _deviceInfo;
			}
		}
	}
}
