namespace Quabedor.AlnoVik.FP1230.Device
{
    using Quabedor.Shared;

    /// <summary>
    /// Identifies the PB22 running 12.3.0 firmware and creates this release's PB22 device.
    /// </summary>
    public class PB22Info : AlnoVik.FP1240.Device.PB22Info
    {
        public override string GetFirmware()
        {
            return @"Fingerprint\s+12.3.0";
        }

        public override IDevice CreateDevice(string dataPath, IDeviceInfo deviceInfo)
        {
            return new PB22(dataPath, this);
        }

        public override IDevice CreateDevice(string dataPath, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo)
        {
            return new PB22(dataPath, this, connectionInfo);
        }

        public override object GetObject()
        {
            return this;
        }
    }
}
