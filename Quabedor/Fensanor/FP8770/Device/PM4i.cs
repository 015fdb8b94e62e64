/*
 * Ties the PM4i model on the 8.77 firmware to the FP8770 option set, which adds the PM4i
 * printhead. PM4iInfo reports a firmware text pattern and creates PM4i devices bound to itself.
 * Each device builds its option set and configuration set from the FP8770 PM4i options and the
 * FP8720 parameter collection, and keeps everything else from the FP8760 PM4i.
 */
using Quabedor.Fensanor.FP8760.Device;
using Quabedor.Fensanor.FP8770.Configuration.Option;
using Quabedor.Fingerprint.Core.Configuration.Option;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Shared;

namespace Quabedor.Fensanor.FP8770.Device
{
    #region Implementation
    public class PM4i : Quabedor.Fensanor.FP8760.Device.PM4i
    {
        public PM4i(string workingDirectory, IDeviceInfo deviceInfo) : base(workingDirectory, deviceInfo) { }
        public PM4i(string workingDirectory, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo) : base(workingDirectory, deviceInfo, connectionInfo) { }

        protected override Quabedor.Fingerprint.Core.Configuration.Option.OptionSetBase CreateOptionSet()
        {
            return new Quabedor.Fensanor.FP8770.Configuration.Option.PM4iOptionSet();
        }
        /// <summary>
        /// Gives the new option set this device's DeviceInfo before it goes into the Configset, so
        /// the set carries the same info.
        /// </summary>
        protected override Quabedor.Fingerprint.Core.Configuration.Configset CreateConfigSet(string key)
        {
            Quabedor.Fensanor.FP8770.Configuration.Option.PM4iOptionSet options = new Quabedor.Fensanor.FP8770.Configuration.Option.PM4iOptionSet();
            options.DeviceInfo = this.DeviceInfo;
            ParameterCol parameters = new Quabedor.Fensanor.FP8720.Configuration.Parameter.ParameterCol();
            return new Fingerprint.Core.Configuration.Configset(key, options, parameters);
        }
    }

    public class PM4iInfo : Quabedor.Fensanor.FP8760.Device.PM4iInfo
    {
        public PM4iInfo() : base() { }
        public override string GetFirmware()
        {
            return @"Fingerprint\s+8.77.0";
        }
        /// <summary>
        /// The deviceInfo argument is not used; the device is always bound to this info object.
        /// </summary>
        public override IDevice CreateDevice(string dataPath, IDeviceInfo deviceInfo)
        {
            return new PM4i(dataPath, this);
        }
        public override IDevice CreateDevice(string dataPath, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo)
        {
            return new PM4i(dataPath, this, connectionInfo);
        }
        public override object GetObject()
        {
            return this;
        }
    }
    #endregion
}
