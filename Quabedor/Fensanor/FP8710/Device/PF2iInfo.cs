/*
 * Describes the PF2i model for this firmware: the firmware pattern that identifies the release,
 * and the factory for this release's PF2i device.
 */
namespace Quabedor.Fensanor.FP8710.Device
{
    public class PF2iInfo : Quabedor.Fensanor.FP8701.Device.PF2iInfo
    {
        #region Constructors (1)

        public PF2iInfo()
        {
        }

        #endregion Constructors

        #region Methods (4)

        // Public Methods (4) 

        public override string GetFirmware()
        {
            // The doubled backslash puts \s+ in the pattern, which allows any run of whitespace
            // between "Fingerprint" and the version.
            return "Fingerprint\\s+8.71.0";
        }

        public override Quabedor.Shared.IDevice CreateDevice(string dataPath, Quabedor.Shared.IDeviceInfo deviceInfo)
        {
            // The deviceInfo argument is not used; the device is built with this info object.
            return new PF2i(dataPath, this);
        }

        public override Quabedor.Shared.IDevice CreateDevice(string dataPath, Quabedor.Shared.IDeviceInfo deviceInfo, Quabedor.Shared.IConnectionInfo connectionInfo)
        {
            return new PF2i(dataPath, this, connectionInfo);
        }

        public override object GetObject()
        {
            return this;
        }

        #endregion Methods
    }

}
