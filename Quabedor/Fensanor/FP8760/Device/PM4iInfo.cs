using Quabedor.Shared;

namespace Quabedor.Fensanor.FP8760.Device
{
    /// <summary>
    /// Identifies the PM4i running 8.76.0 firmware and creates this release's PM4i device.
    /// </summary>
    public class PM4iInfo : FP8740.Device.PM4iInfo
    {
        public PM4iInfo() : base() { }

        /// <summary>
        /// Regular expression: \s+ allows any run of whitespace, e.g. "Fingerprint  8.76.0".
        /// </summary>
        public override string GetFirmware()
        {
            return @"Fingerprint\s+8.76.0";
        }

        public override IDevice CreateDevice(string dataPath, IDeviceInfo deviceInfo)
        {
            return new PM4i(dataPath, this);
        }

        public override IDevice CreateDevice(string dataPath, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo)
        {
            return new PM4i(dataPath, this, connectionInfo);
        }

        public override object GetObject()
        {
            return this;
        }
    }
}
