/*
 * Describes the PM4i model for this library. It supplies a firmware pattern and acts as the
 * factory for PM4i devices from this namespace.
 */
namespace Quabedor.Fensanor.FP8710.Device
{
    using Quabedor.Fingerprint.Core.Device;
    using Quabedor.Shared;

    public class PM4iInfo : Quabedor.Fensanor.FP8701.Device.PM4iInfo
    {
        #region Constructors

        public PM4iInfo()
            : base()
        {
        }

        #endregion

        #region Methods

        public override string GetFirmware()
        {
            return @"Fingerprint\s+8.71.0";
        }

        public override IDevice CreateDevice(string dataPath, IDeviceInfo deviceInfo)
        {
            // The deviceInfo parameter goes unused. The new device receives this info object
            // instead, and the second overload does the same.
            return new PM4i(dataPath, this);
        }

        public override IDevice CreateDevice(string dataPath, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo)
        {
            return new PM4i(dataPath, this, connectionInfo);
        }

        public override object GetObject()
        {
            return this;
        }

        #endregion
    }
}
