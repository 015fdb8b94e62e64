/*
 * Thin device class that hands both constructor forms, with and without connection info, straight
 * to the ESCP1130 PW50 device, changing nothing else.
 */
using Quabedor.Shared;

namespace Quabedor.Carnival.ESCP1132.Device
{
    public class PW50 : Quabedor.Carnival.ESCP1130.Device.PW50
    {
        public PW50(string workingDirectory, IDeviceInfo deviceInfo)
            : base(workingDirectory, deviceInfo)
        {
        }

        public PW50(string workingDirectory, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo)
            : base(workingDirectory, deviceInfo, connectionInfo)
        {
        }
    }
}
