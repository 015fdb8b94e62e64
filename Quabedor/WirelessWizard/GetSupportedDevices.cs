/*
 * Delegate signature for handlers that fill in the supported-device list.
 */
namespace Quabedor.WirelessWizard
{
	public delegate void GetSupportedDevices(object sender, SupportedDevicesEventArgs e);
}
