/*
 * Describes a device type and builds IDevice instances from a data path, with or without a
 * connection; the alias variant adds a firmware check through CanCreateAlias.
 */
using System;
using System.Drawing;

namespace Quabedor.Shared
{
    public interface IDeviceInfo
    {
        String GetPlatform();
        String GetAlias();
        String GetFirmware();
        String description {get; }
        System.Drawing.Image Image { get; }
        String Firmware { get; }
        String Model { get; }
        String DeviceId { get; }
        IDevice CreateDevice(String dataPath, IDeviceInfo deviceInfo);
        IDevice CreateDevice(String dataPath, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo);

        object GetObject();
    }

    public interface IDeviceInfoAlias : IDeviceInfo
    {
        bool CanCreateAlias(String firmware);
    }
}
