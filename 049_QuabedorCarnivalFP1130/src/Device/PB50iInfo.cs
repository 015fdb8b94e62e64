/*
 * Describes the PB50 model for Fingerprint 11.3.0 firmware, extending the FP1120 PB50Info so that
 * it builds this namespace's PB50.
 */
using Quabedor.Shared;

namespace Quabedor.Carnival.FP1130.Device
{
    public class PB50iInfo : Quabedor.Carnival.FP1120.Device.PB50Info
    {
        public PB50iInfo() : base() { }

        public override string GetFirmware()
        {
            // Written as a regular expression: the word, then whitespace, then the version.
            return @"Fingerprint\s+11.3.0";
        }

        /// <summary>
        /// Passes this instance, not deviceInfo, to the device.
        /// </summary>
        public override IDevice CreateDevice(string dataPath, IDeviceInfo deviceInfo) => 
            new PB50(dataPath, this);

        public override IDevice CreateDevice(string dataPath, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo) =>
            new PB50(dataPath, this, connectionInfo);

        public override object GetObject()
        {
            return this;
        }
    }
}
