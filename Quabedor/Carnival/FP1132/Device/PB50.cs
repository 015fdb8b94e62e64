/*
 * Passes both constructor forms, with or without connection details, unchanged to the inherited
 * device type, adding no behaviour of its own.
 */
using Quabedor.Shared;

namespace Quabedor.Carnival.FP1132.Device
{
    public class PB50 : FP1130.Device.PB50
    {
        public PB50(string workingDirectory, IDeviceInfo deviceInfo) : base(workingDirectory, deviceInfo) { }

        public PB50(string workingDirectory, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo) : base(workingDirectory, deviceInfo, connectionInfo) { }
    }
}
