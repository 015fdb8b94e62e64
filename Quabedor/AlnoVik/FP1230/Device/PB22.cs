namespace Quabedor.AlnoVik.FP1230.Device
{
    using Quabedor.Fingerprint.Core.Configuration;
    using Quabedor.Fingerprint.Core.Configuration.Option;
    using Quabedor.Fingerprint.Core.Configuration.Parameter;
    using Quabedor.Fingerprint.Core.Configuration.Resource;
    using Quabedor.Shared;

    /// <summary>
    /// PB22 device on 12.3.0 firmware: the FP1240 PB22 device with this release's option set.
    /// </summary>
    public class PB22 : AlnoVik.FP1240.Device.PB22
    {
        public PB22(string workingDirectory, IDeviceInfo deviceInfo) : base(workingDirectory, deviceInfo)
        {
        }

        public PB22(string workingDirectory, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo) : base(workingDirectory, deviceInfo, connectionInfo)
        {
        }

        protected override OptionSetBase CreateOptionSet()
        {
            return new AlnoVik.FP1230.Configuration.Option.PB22OptionSet();
        }

        /// <summary>
        /// A fresh option set bound to this device's info, an empty parameter collection and the
        /// printer's /d/ folder as resource, as on the FP1240 device.
        /// </summary>
        protected override Configset CreateConfigSet(string key)
        {
            AlnoVik.FP1230.Configuration.Option.PB22OptionSet option = new AlnoVik.FP1230.Configuration.Option.PB22OptionSet();
            option.DeviceInfo = base.DeviceInfo;
            ParameterCol col = new ParameterCol();
            Configset configSet = new Configset(key, option, col);

            configSet.Resources.Add(new Folder("/d/", 0, "Folder"));
            return configSet;
        }
    }
}
