/*
 * Carries the selected DeviceNode to handlers as a read-only value fixed when the object is built.
 */
using Quabedor.DeviceSystem;

namespace Quabedor.MainGUI
{
	public class CurrentDeviceChangedEventArgs
	{
		private DeviceNode _currentDevice;
		public CurrentDeviceChangedEventArgs(DeviceNode currentDevice)
		{
			_currentDevice = currentDevice;
		}
		public DeviceNode CurrentDevice
		{
			get
			{
				return _currentDevice;
			} 
		}
	}
}
