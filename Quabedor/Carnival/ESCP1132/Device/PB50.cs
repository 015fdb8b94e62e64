/*
 * Thin device class that hands both constructor forms, with and without connection info, straight
 * to the ESCP1130 PB50 device, changing nothing else.
 */
using Quabedor.Carnival.ESCP1130.Device;
using Quabedor.Shared;

namespace Quabedor.Carnival.ESCP1132.Device
{
    public class PB50 : Quabedor.Carnival.ESCP1130.Device.PB50
    {
        public PB50(string workingDirectory, IDeviceInfo deviceInfo)
            : base(workingDirectory, deviceInfo)
        {
        }

        public PB50(string workingDirectory, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo)
            : base(workingDirectory, deviceInfo, connectionInfo)
        {
        }
    }
}
