/*
 * Event data carrying a SupportedDeviceCollection through a settable property, which stays null
 * until assigned.
 */
using Quabedor.DeviceInfoCollector;
using System;

namespace Quabedor.AddPrinterWizard
{
	public class SupportedDevicesEventArgs : EventArgs
	{
		private SupportedDeviceCollection _devices;

		public SupportedDevicesEventArgs()
		{
		}

		public SupportedDeviceCollection SupportedDevices
		{
			get { return _devices; }
			set { _devices = value; }
		}
	}
}
