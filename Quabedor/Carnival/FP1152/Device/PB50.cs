/*
 * Device class that plugs the FP1152 PB50 option set into the inherited PB50 device. Both factory
 * overrides return that option set, so the PAC parameters follow the WLAN state on this firmware.
 * Config sets are built from scratch with a single "/d/" folder resource.
 */
namespace Quabedor.Carnival.FP1152.Device
{
    using Quabedor.Fingerprint.Core.Configuration;
    using Quabedor.Fingerprint.Core.Configuration.Option;
    using Quabedor.Fingerprint.Core.Configuration.Parameter;
    using Quabedor.Fingerprint.Core.Configuration.Resource;
    using Quabedor.Shared;
    public class PB50 : Carnival.FP1150.Device.PB50
    {
        #region Constructors (2)

        public PB50(string workingDirectory, IDeviceInfo deviceInfo) : base(workingDirectory, deviceInfo)
        {
        }

        public PB50(string workingDirectory, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo) : base(workingDirectory, deviceInfo, connectionInfo)
        {
        }
        #endregion Constructors

        #region Methods (2)
        protected override OptionSetBase CreateOptionSet()
        {
            // Create the option set. 
            return new Carnival.FP1152.Configuration.Option.PB50OptionSet();
        }

        /// <summary>
        /// Builds a fresh config set for the given key from three parts: a new option set bound to
        /// this device's info, an empty parameter collection, and one Folder resource.
        /// </summary>
        protected override Configset CreateConfigSet(string key)
        {
            Carnival.FP1152.Configuration.Option.PB50OptionSet option = new Carnival.FP1152.Configuration.Option.PB50OptionSet();
            // Only this path copies the device info onto the option set; CreateOptionSet returns
            // one without it.
            option.DeviceInfo = base.DeviceInfo;
            ParameterCol col = new ParameterCol();
            Configset configSet = new Configset(key, option, col);

            // The folder is "/d/", with 0 and "Folder" as its other constructor arguments.
            configSet.Resources.Add(new Folder("/d/", 0, "Folder"));
            return configSet;
        }
        #endregion Methods
    }
}
