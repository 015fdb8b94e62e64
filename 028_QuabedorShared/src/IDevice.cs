/*
 * Describes a device as a UI element that raises change events, reports identifying strings and
 * device info, and accepts a connection.
 */
namespace Quabedor.Shared
{
    public interface IDevice : IUiElement
    {
        event ChangeEventHandler OnChange;
        string Model { get; }
        string Firmware { get; }
        string WorkingDirectory { get; }
        IDeviceInfo DeviceInfo { get; }
        string Status { get; }
        string Id { get; }
		void SetConnection(IConnectionInfo connection);
        IConnectionInfo CurrentConnection {get;}
    }
}
