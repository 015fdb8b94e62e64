/*
 * Describes the PM4i model for this firmware: the firmware pattern for the release, and creation
 * of this release's PM4i device.
 */
namespace Quabedor.Fensanor.FP8710.Device
{
    public class PM4iInfo : Quabedor.Fensanor.FP8701.Device.PM4iInfo
    {
        #region Constructors (1)

        public PM4iInfo()
        {
        }

        #endregion Constructors

        #region Methods (4)

        // Public Methods (4) 

        public override string GetFirmware()
        {
            // The escaped backslash leaves \s+ in the pattern, which allows any whitespace run
            // between "Fingerprint" and the version.
            return "Fingerprint\\s+8.71.0";
        }

        public override Quabedor.Shared.IDevice CreateDevice(string dataPath, Quabedor.Shared.IDeviceInfo deviceInfo)
        {
            // The deviceInfo argument is unused, and this info object goes to the device.
            return new PM4i(dataPath, this);
        }

        public override Quabedor.Shared.IDevice CreateDevice(string dataPath, Quabedor.Shared.IDeviceInfo deviceInfo, Quabedor.Shared.IConnectionInfo connectionInfo)
        {
            return new PM4i(dataPath, this, connectionInfo);
        }

        public override object GetObject()
        {
            return this;
        }

        #endregion Methods
    }

}
