using Quabedor.Shared;

namespace Quabedor.Fensanor.FP8760.Device
{
    /// <summary>
    /// PF2i device on 8.76.0 firmware: everything comes from the FP8740 model except the option set,
    /// which is this release's.
    /// </summary>
    public class PF2i : FP8740.Device.PF2i
    {
        public PF2i(string workingDirectory, IDeviceInfo deviceInfo)
            : base(workingDirectory, deviceInfo)
        {
        }

        public PF2i(string workingDirectory, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo)
            : base(workingDirectory, deviceInfo, connectionInfo)
        {
        }

        protected override Fingerprint.Core.Configuration.Option.OptionSetBase CreateOptionSet()
        {
            return new Fensanor.FP8760.Configuration.Option.PF2iOptionSet();
        }

        /// <summary>
        /// A fresh option set bound to this device's info, paired with the parameter collection
        /// that the FP8740 option rules it inherits work on.
        /// </summary>
        protected override Fingerprint.Core.Configuration.Configset CreateConfigSet(string key)
        {
            var option = new Fensanor.FP8760.Configuration.Option.PF2iOptionSet();
            option.DeviceInfo = this.DeviceInfo;

            var parm = new Fensanor.FP8720.Configuration.Parameter.ParameterCol();

            return new Fingerprint.Core.Configuration.Configset(key, option, parm);
        }
    }
}
