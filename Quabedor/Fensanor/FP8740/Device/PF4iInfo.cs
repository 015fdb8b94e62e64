/*
 * Describes this model: it reports its own firmware text and builds the matching device class,
 * handing itself in as the device info.
 */
using Quabedor.Shared;

namespace Quabedor.Fensanor.FP8740.Device
{
    public class PF4iInfo : FP8721.Device.PF4iInfo
    {
        public PF4iInfo() : base() { }


        public override string GetFirmware()
        {
            return "Fingerprint\\s+8.74.0";
        }


        /// <summary>
        /// The deviceInfo argument is ignored; the new device always receives this instance.
        /// </summary>
        public override IDevice CreateDevice(string dataPath, IDeviceInfo deviceInfo)
        {
            return new PF4i(dataPath, this);
        }
        public override IDevice CreateDevice(string dataPath, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo)
        {
            return new PF4i(dataPath, this, connectionInfo);
        }


        public override object GetObject()
        {
            return this;
        }
    }
}
