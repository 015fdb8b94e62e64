/*
 * Describes the PX6i model for this firmware. It supplies the firmware pattern for the release and
 * creates this release's PX6i device.
 */
namespace Quabedor.Fensanor.FP8710.Device
{
    public class PX6iInfo : Quabedor.Fensanor.FP8701.Device.PX6iInfo
    {
        #region Constructors (1)

        public PX6iInfo()
            : base()
        {
        }

        #endregion Constructors

        #region Methods (4)

        // Public Methods (4) 

        public override string GetFirmware()
        {
            // Because of the doubled backslash, \s+ in the pattern allows any whitespace run
            // between "Fingerprint" and the version.
            return "Fingerprint\\s+8.71.0";
        }

        public override Quabedor.Shared.IDevice CreateDevice(string dataPath, Quabedor.Shared.IDeviceInfo deviceInfo)
        {
            // The deviceInfo argument is ignored, and the device is built with this info object.
            return new PX6i(dataPath, this);
        }

        public override Quabedor.Shared.IDevice CreateDevice(string dataPath, Quabedor.Shared.IDeviceInfo deviceInfo, Quabedor.Shared.IConnectionInfo connectionInfo)
        {
            return new PX6i(dataPath, this, connectionInfo);
        }

        public override object GetObject()
        {
            return this;
        }

        #endregion Methods
    }

}
