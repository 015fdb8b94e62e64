/*
 * Describes the PF4i model for this firmware by giving the firmware pattern for the release and
 * creating this release's PF4i device.
 */
namespace Quabedor.Fensanor.FP8710.Device
{
    public class PF4iInfo : Quabedor.Fensanor.FP8701.Device.PF4iInfo
    {
        #region Constructors (1)

        public PF4iInfo()
        {
        }

        #endregion Constructors

        #region Methods (4)

        // Public Methods (4) 

        public override string GetFirmware()
        {
            // The doubled backslash yields \s+ in the pattern, which matches any run of whitespace
            // after "Fingerprint".
            return "Fingerprint\\s+8.71.0";
        }

        public override Quabedor.Shared.IDevice CreateDevice(string dataPath, Quabedor.Shared.IDeviceInfo deviceInfo)
        {
            // The deviceInfo argument is ignored, and this info object is passed to the device
            // instead.
            return new PF4i(dataPath, this);
        }

        public override Quabedor.Shared.IDevice CreateDevice(string dataPath, Quabedor.Shared.IDeviceInfo deviceInfo, Quabedor.Shared.IConnectionInfo connectionInfo)
        {
            return new PF4i(dataPath, this, connectionInfo);
        }

        public override object GetObject()
        {
            return this;
        }

        #endregion Methods
    }

}
