/*
 * Device info for the PF2i. It reports the firmware pattern to match, and both CreateDevice
 * overloads build a PF2i bound to this info object.
 */
using Quabedor.Shared;


namespace Quabedor.Fensanor.FP8720.Device
{
    public class PF2iInfo : FP8710.Device.PF2iInfo
    {
        public PF2iInfo()
            : base()
        {
        }

        #region variables
        // ////////////////////////////////////////////////////////////////////////////
        public override string GetFirmware()
        {
            // Verbatim string, so the backslash in \s+ stays literal; read as a regular expression
            // it means Fingerprint, then one or more whitespace characters, then 8.72.0.
            return @"Fingerprint\s+8.72.0";
        }

        // ////////////////////////////////////////////////////////////////////////////
        public override IDevice CreateDevice(string dataPath, IDeviceInfo deviceInfo)
        {
            // Passes this, not the deviceInfo argument, so the new device always carries this
            // PF2iInfo; the overload below does the same.
            return new PF2i(dataPath, this);
        }

        // ////////////////////////////////////////////////////////////////////////////
        public override IDevice CreateDevice(string dataPath, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo)
        {
            return new PF2i(dataPath, this, connectionInfo);
        }

        // ////////////////////////////////////////////////////////////////////////////
        public override object GetObject()
        {
            return (this);
        }

        // ////////////////////////////////////////////////////////////////////////////
        #endregion
    }
}
