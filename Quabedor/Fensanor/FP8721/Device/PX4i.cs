using Quabedor.Shared;

namespace Quabedor.Fensanor.FP8721.Device
{
    /// <summary>
    /// PX4i device on 8.72.1 firmware: everything comes from the FP8720 model except the option set,
    /// which is this release's.
    /// </summary>
    public class PX4i : FP8720.Device.PX4i
    {
        public PX4i(string workingDirectory, IDeviceInfo deviceInfo)
            : base(workingDirectory, deviceInfo)
        {
        }

        public PX4i(string workingDirectory, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo)
            : base(workingDirectory, deviceInfo, connectionInfo)
        {
        }

        protected override Fingerprint.Core.Configuration.Option.OptionSetBase CreateOptionSet()
        {
            return new Fensanor.FP8721.Configuration.Option.PX4iOptionSet();
        }

        /// <summary>
        /// A fresh option set bound to this device's info, paired with the parameter collection
        /// that the FP8720 option rules it inherits work on.
        /// </summary>
        protected override Fingerprint.Core.Configuration.Configset CreateConfigSet(string key)
        {
            var option = new Fensanor.FP8721.Configuration.Option.PX4iOptionSet();
            option.DeviceInfo = this.DeviceInfo;

            var parm = new Fensanor.FP8720.Configuration.Parameter.ParameterCol();

            return new Fingerprint.Core.Configuration.Configset(key, option, parm);
        }
    }
}
