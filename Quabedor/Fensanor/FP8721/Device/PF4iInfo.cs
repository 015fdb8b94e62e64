using Quabedor.Shared;

namespace Quabedor.Fensanor.FP8721.Device
{
    /// <summary>
    /// Identifies the PF4i running 8.72.1 firmware and creates this release's PF4i device.
    /// </summary>
    public class PF4iInfo : FP8720.Device.PF4iInfo
    {
        public PF4iInfo() : base() { }

        /// <summary>
        /// Regular expression: \s+ allows any run of whitespace, e.g. "Fingerprint  8.72.1".
        /// </summary>
        public override string GetFirmware()
        {
            return @"Fingerprint\s+8.72.1";
        }

        public override IDevice CreateDevice(string dataPath, IDeviceInfo deviceInfo)
        {
            return new PF4i(dataPath, this);
        }

        public override IDevice CreateDevice(string dataPath, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo)
        {
            return new PF4i(dataPath, this, connectionInfo);
        }

        public override object GetObject()
        {
            return this;
        }
    }
}
