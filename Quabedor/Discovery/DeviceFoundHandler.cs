/*
 * Delegate signature for handlers notified when a device is found, receiving the sender and
 * DeviceFoundEventArgs.
 */
using System;

namespace Quabedor.Discovery
{
	public delegate void DeviceFoundHandler( Object sender, DeviceFoundEventArgs e );
}
