using System;

namespace Quabedor
{
	/// <summary>
	/// Carries the device that joined the managed devices.
	/// </summary>
	public class ManagedDeviceAddedEventArgs : EventArgs
	{
		private Device _device;

		public ManagedDeviceAddedEventArgs(Device device)
		{
			_device = device;
		}

		public Device Device
		{
			get { return _device; }
		}

		public string Id
		{
			get { return _device.Id; }
		}
	}

	/// <summary>
	/// Carries the device that left the managed devices.
	/// </summary>
	public class ManagedDeviceRemovedEventArgs : EventArgs
	{
		private Device _device;

		public ManagedDeviceRemovedEventArgs(Device device)
		{
			_device = device;
		}

		public Device Device
		{
			get { return _device; }
		}

		public string Id
		{
			get { return _device.Id; }
		}
	}
}
