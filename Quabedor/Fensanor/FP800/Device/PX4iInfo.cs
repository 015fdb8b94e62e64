/*
 * Describes the PX4i on 8.00 firmware: the FP860 PX4i description with this release's firmware
 * pattern, creating this release's PX4i device.
 */
namespace Quabedor.Fensanor.FP800.Device
{
    using Quabedor.Shared;

    /// <summary>
    /// Describes the PX4i printer for discovery and identification.
    /// </summary>
    public class PX4iInfo : Quabedor.Fensanor.FP860.Device.PX4iInfo
    {
        public PX4iInfo() { }

        /// <summary>
        /// Gets the firmware supported by the device (a regular expression).
        /// </summary>
        public override string GetFirmware()
        {
            return @"Fingerprint\s+8.00";
        }

        public override IDevice CreateDevice(string dataPath, IDeviceInfo deviceInfo)
        {
            return new PX4i(dataPath, this);
        }

        public override IDevice CreateDevice(string dataPath, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo)
        {
            return new PX4i(dataPath, this, connectionInfo);
        }

        public override object GetObject()
        {
            return this;
        }
    }
}
