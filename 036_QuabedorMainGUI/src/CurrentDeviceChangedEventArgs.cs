/*
 * Carries the newly selected device node, fixed at construction and read back through
 * CurrentDevice.
 */
using Quabedor.DeviceSystem;

namespace Quabedor.MainGUI
{
    public class CurrentDeviceChangedEventArgs
    {
        private DeviceNode _currentDevice = null;

        public CurrentDeviceChangedEventArgs(DeviceNode currentDevice)
        {
            // A null device is stored as given, so CurrentDevice then returns null.
            _currentDevice = currentDevice;
        }

        /// <summary>
        /// The current active/selected DeviceNode. Please note, this is the custom device node in type, not the treenode class object.
        /// </summary>
        public DeviceNode CurrentDevice
        {
        get
        {
        return(_currentDevice);
        }
        }
    }
}
