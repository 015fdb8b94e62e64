/*
 * Describes the PB51 on this firmware, using the same firmware pattern as PB50Info and creating
 * PB51 devices.
 */
namespace Quabedor.Carnival.FP1152.Device
{
    using Quabedor.Shared;

    public class PB51Info : FP1150.Device.PB51Info
    {
        public override string GetFirmware()
        {
            return @"Fingerprint\s+11.5.2";
        }

        /// <summary>
        /// deviceInfo is not used; this instance is passed on as the device info.
        /// </summary>
        public override IDevice CreateDevice(string dataPath, IDeviceInfo deviceInfo)
        {
            return new PB51(dataPath, this);
        }

        public override IDevice CreateDevice(string dataPath, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo)
        {
            return new PB51(dataPath, this, connectionInfo);
        }

        /// <summary>
        /// Returns the info object itself.
        /// </summary>
        public override object GetObject()
        {
            return this;
        }

    }
}
