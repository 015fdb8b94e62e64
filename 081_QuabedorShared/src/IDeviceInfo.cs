/*
 * Describes a kind of device: string settings for firmware, model, port, security and id, a
 * picture and a description for display, and two CreateDevice overloads that build an IDevice, one
 * of them also taking connection details.
 */
using System.Drawing;

namespace Quabedor.Shared
{
	public interface IDeviceInfo
	{
		string description { get;}
        Image Image { get;}
        string Firmware
		{
			get; set;
		}
		string Model
		{
			get; set;
		}
		string HCDPort
		{
			get; set;
		}
		string Secure
		{
			get; set;
		}
		string DeviceId
		{
			get; set;
		}
		IDevice CreateDevice(string dataPath, IDeviceInfo deviceInfo);
		IDevice CreateDevice(string dataPath, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo);
		object GetObject();
		string GetPlatform();
		string GetAlias();
		string GetFirmware();
		string GetHCDPort();
		string GetSecure();
	}
}
