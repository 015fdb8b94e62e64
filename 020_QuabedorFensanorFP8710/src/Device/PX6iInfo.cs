/*
 * Describes the PX6i model for this library. It supplies a firmware pattern and builds PX6i
 * devices from this namespace, passing itself as their info.
 */
namespace Quabedor.Fensanor.FP8710.Device
{
    using Quabedor.Fingerprint.Core.Device;
    using Quabedor.Shared;

    public class PX6iInfo : Quabedor.Fensanor.FP8701.Device.PX6iInfo
    {
        #region Constructors

        public PX6iInfo()
            : base()
        {
        }

        #endregion

        #region Methods

        public override string GetFirmware()
        {
            // The verbatim literal keeps the backslash, so the text holds \s+ as written, which is
            // regular-expression syntax for one or more whitespace characters.
            return @"Fingerprint\s+8.71.0";
        }

        public override IDevice CreateDevice(string dataPath, IDeviceInfo deviceInfo)
        {
            return new PX6i(dataPath, this);
        }

        public override IDevice CreateDevice(string dataPath, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo)
        {
            return new PX6i(dataPath, this, connectionInfo);
        }

        public override object GetObject()
        {
            return this;
        }

        #endregion
    }
}
