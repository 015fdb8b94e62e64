using Quabedor.Shared;

namespace Quabedor.Fensanor.FP8760.Device
{
    /// <summary>
    /// Identifies the PF2i running 8.76.0 firmware and creates this release's PF2i device.
    /// </summary>
    public class PF2iInfo : FP8740.Device.PF2iInfo
    {
        public PF2iInfo() : base() { }

        /// <summary>
        /// Regular expression: \s+ allows any run of whitespace, e.g. "Fingerprint  8.76.0".
        /// </summary>
        public override string GetFirmware()
        {
            return @"Fingerprint\s+8.76.0";
        }

        public override IDevice CreateDevice(string dataPath, IDeviceInfo deviceInfo)
        {
            return new PF2i(dataPath, this);
        }

        public override IDevice CreateDevice(string dataPath, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo)
        {
            return new PF2i(dataPath, this, connectionInfo);
        }

        public override object GetObject()
        {
            return this;
        }
    }
}
