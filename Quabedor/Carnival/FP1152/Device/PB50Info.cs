/*
 * Describes the PB50 on this firmware: it supplies a firmware pattern and creates PB50 devices
 * that are bound to this info object.
 */
namespace Quabedor.Carnival.FP1152.Device
{
    using Shared;

    public class PB50Info : FP1150.Device.PB50Info
    {
        #region Constructors (1)

        public PB50Info() { }

        #endregion Constructors


        #region Methods (4)

        public override string GetFirmware()
        {
            // This is a regex pattern that allows one or more whitespace characters before the
            // version; the dots are unescaped, so each one matches any character.
            return @"Fingerprint\s+11.5.2";
        }

        /// <summary>
        /// The deviceInfo argument is ignored, and the new device always receives this instance.
        /// </summary>
        public override IDevice CreateDevice(string dataPath, IDeviceInfo deviceInfo)
        {
            return new PB50(dataPath, this);
        }

        public override IDevice CreateDevice(string dataPath, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo)
        {
            return new PB50(dataPath, this, connectionInfo);
        }

        public override object GetObject()
        {
            return this;
        }

        #endregion Methods

    }
}
