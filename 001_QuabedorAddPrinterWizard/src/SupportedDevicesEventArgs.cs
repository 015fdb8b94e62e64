/*
 * Event data carrying a collection of supported devices, exposed through a settable property with
 * no further logic.
 */
using System;

namespace Quabedor.AddPrinterWizard
{
	public class SupportedDevicesEventArgs : EventArgs
	{
		private DeviceInfoCollector.SupportedDeviceCollection _devices;

		public SupportedDevicesEventArgs()
		{}

		public DeviceInfoCollector.SupportedDeviceCollection SupportedDevices
		{
			get { return _devices; }
			set { _devices = value; }
		}
	}
}
