/*
 * Event data that carries a SupportedDeviceCollection through a settable property, empty until
 * assigned.
 */
using System;
using Quabedor.DeviceInfoCollector;

namespace Quabedor.WirelessWizard
{
	public class SupportedDevicesEventArgs: System.EventArgs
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
