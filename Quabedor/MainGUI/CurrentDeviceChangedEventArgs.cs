/*
 * Wraps one DeviceNode, set once in the constructor and exposed through a read-only property.
 */
using Quabedor.DeviceSystem;

namespace Quabedor.MainGUI
{
	public class CurrentDeviceChangedEventArgs
	{
		private DeviceNode		_currentDevice;

		public CurrentDeviceChangedEventArgs( DeviceNode currentDevice ) { _currentDevice = currentDevice; }

		public DeviceNode CurrentDevice { get { return _currentDevice; } }
	}
}
