namespace Quabedor.Carnival.FP1150.Device
{
    using Quabedor.Shared;

    /// <summary>
    /// Identifies the PB50 running 11.5.0 firmware and creates this release's PB50 device.
    /// </summary>
    public class PB50Info : FP1132.Device.PB50Info
    {
        public override string GetFirmware()
        {
            return @"Fingerprint\s+11.5.0";
        }

        public override IDevice CreateDevice(string dataPath, IDeviceInfo deviceInfo)
        {
            return new PB50(dataPath, this);
        }

        public override IDevice CreateDevice(string dataPath, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo)
        {
            return new PB50(dataPath, this, connectionInfo);
        }

        public override object GetObject()
        {
            return this;
        }
    }
}
