/*
 * Device info for the PX4i. It reports the firmware pattern, and both CreateDevice overloads
 * create a PX4i bound to this info object.
 */
using Quabedor.Shared;


namespace Quabedor.Fensanor.FP8720.Device
{
    public class PX4iInfo : FP8710.Device.PX4iInfo
    {
        public PX4iInfo() : base() { }

        // ////////////////////////////////////////////////////////////////////////////
        public override string GetFirmware()
        {
            // Verbatim string, so \s+ is kept as is; as a regular expression it means one or more
            // whitespace characters between Fingerprint and 8.72.0.
            return @"Fingerprint\s+8.72.0";
        }

        // ////////////////////////////////////////////////////////////////////////////
        public override IDevice CreateDevice(string dataPath, IDeviceInfo deviceInfo)
        {
            // Uses this, not the deviceInfo argument, as does the overload below, so the device
            // always carries this PX4iInfo.
            return new PX4i(dataPath, this);
        }

        // ////////////////////////////////////////////////////////////////////////////
        public override IDevice CreateDevice(string dataPath, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo)
        {
            return new PX4i(dataPath, this, connectionInfo);
        }

        // ////////////////////////////////////////////////////////////////////////////
        public override object GetObject()
        {
            return (this);
        }
    }
}
