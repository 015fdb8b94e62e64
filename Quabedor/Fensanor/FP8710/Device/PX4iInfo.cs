/*
 * Describes the PX4i model for this firmware. It provides the firmware pattern for the release and
 * creates this release's PX4i device.
 */
namespace Quabedor.Fensanor.FP8710.Device
{
    public class PX4iInfo : Quabedor.Fensanor.FP8701.Device.PX4iInfo
    {
        #region Constructors (1)

        public PX4iInfo()
        {
        }

        #endregion Constructors

        #region Methods (4)

        // Public Methods (4) 

        public override string GetFirmware()
        {
            // The doubled backslash puts \s+ in the pattern, which permits any whitespace between
            // "Fingerprint" and the version.
            return "Fingerprint\\s+8.71.0";
        }

        public override Quabedor.Shared.IDevice CreateDevice(string dataPath, Quabedor.Shared.IDeviceInfo deviceInfo)
        {
            // The deviceInfo argument is not used; this info object is given to the device.
            return new PX4i(dataPath, this);
        }

        public override Quabedor.Shared.IDevice CreateDevice(string dataPath, Quabedor.Shared.IDeviceInfo deviceInfo, Quabedor.Shared.IConnectionInfo connectionInfo)
        {
            return new PX4i(dataPath, this, connectionInfo);
        }

        public override object GetObject()
        {
            return this;
        }

        #endregion Methods
    }

}
