using Quabedor.Shared;

namespace Quabedor.Fensanor.FP8721.Device
{
    /// <summary>
    /// Identifies the PX6i running 8.72.1 firmware and creates this release's PX6i device.
    /// </summary>
    public class PX6iInfo : FP8720.Device.PX6iInfo
    {
        public PX6iInfo() : base() { }

        /// <summary>
        /// Regular expression: \s+ allows any run of whitespace, e.g. "Fingerprint  8.72.1".
        /// </summary>
        public override string GetFirmware()
        {
            return @"Fingerprint\s+8.72.1";
        }

        public override IDevice CreateDevice(string dataPath, IDeviceInfo deviceInfo)
        {
            return new PX6i(dataPath, this);
        }

        public override IDevice CreateDevice(string dataPath, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo)
        {
            return new PX6i(dataPath, this, connectionInfo);
        }

        public override object GetObject()
        {
            return this;
        }
    }
}
