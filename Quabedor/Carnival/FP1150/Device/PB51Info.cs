namespace Quabedor.Carnival.FP1150.Device
{
    using Quabedor.Shared;

    /// <summary>
    /// Identifies the PB51 running 11.5.0 firmware and creates this release's PB51 device.
    /// </summary>
    public class PB51Info : FP1132.Device.PB51Info
    {
        public override string GetFirmware()
        {
            return @"Fingerprint\s+11.5.0";
        }

        public override IDevice CreateDevice(string dataPath, IDeviceInfo deviceInfo)
        {
            return new PB51(dataPath, this);
        }

        public override IDevice CreateDevice(string dataPath, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo)
        {
            return new PB51(dataPath, this, connectionInfo);
        }

        public override object GetObject()
        {
            return this;
        }
    }
}
