namespace Quabedor.Carnival.FP1150.Device
{
    using Quabedor.Fingerprint.Core.Configuration;
    using Quabedor.Fingerprint.Core.Configuration.Option;
    using Quabedor.Fingerprint.Core.Configuration.Parameter;
    using Quabedor.Fingerprint.Core.Configuration.Resource;
    using Quabedor.Shared;

    /// <summary>
    /// PB51 device on 11.5.0 firmware: the FP1132 device with this release's option set.
    /// </summary>
    public class PB51 : Carnival.FP1132.Device.PB51
    {
        public PB51(string workingDirectory, IDeviceInfo deviceInfo) : base(workingDirectory, deviceInfo)
        {
        }

        public PB51(string workingDirectory, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo) : base(workingDirectory, deviceInfo, connectionInfo)
        {
        }

        protected override OptionSetBase CreateOptionSet()
        {
            return new Carnival.FP1150.Configuration.Option.PB51OptionSet();
        }

        /// <summary>
        /// A fresh option set bound to this device's info, an empty parameter collection and the
        /// printer's /d/ folder as resource, as on the earlier releases.
        /// </summary>
        protected override Configset CreateConfigSet(string key)
        {
            Carnival.FP1150.Configuration.Option.PB51OptionSet option = new Carnival.FP1150.Configuration.Option.PB51OptionSet();
            option.DeviceInfo = base.DeviceInfo;
            ParameterCol col = new ParameterCol();
            Configset configSet = new Configset(key, option, col);

            configSet.Resources.Add(new Folder("/d/", 0, "Folder"));
            return configSet;
        }
    }
}
