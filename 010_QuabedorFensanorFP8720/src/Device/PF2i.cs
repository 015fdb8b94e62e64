/*
 * Device class for the PF2i that keeps the FP8710 behaviour and changes only which option set it
 * builds. Both factory overrides create this namespace's PF2iOptionSet. CreateOptionSet returns it
 * bare, while CreateConfigSet also gives it this device's DeviceInfo and pairs it with a new
 * parameter collection under the given key.
 */
using Quabedor.Fensanor.FP8720.Configuration.Option;
using Quabedor.Fensanor.Res;
using Quabedor.Fingerprint.Core.Configuration;
using Quabedor.Fingerprint.Core.Configuration.Option;
using Quabedor.Fingerprint.Core.Configuration.Parameter;


namespace Quabedor.Fensanor.FP8720.Device
{
    public class PF2i : FP8710.Device.PF2i
    {
        /// ////////////////////////////////////////////////////////////////////////////
        public PF2i(string workingDirectory, Quabedor.Shared.IDeviceInfo deviceInfo)
            : base(workingDirectory, deviceInfo)
        {
        }

        /// ////////////////////////////////////////////////////////////////////////////
        public PF2i(string workingDirectory, Quabedor.Shared.IDeviceInfo deviceInfo, Quabedor.Shared.IConnectionInfo connectionInfo)
            : base(workingDirectory, deviceInfo, connectionInfo)
        {
        }

        // ////////////////////////////////////////////////////////////////////////////
        protected override OptionSetBase CreateOptionSet()
        {
            return new PF2iOptionSet();
        }

        // ////////////////////////////////////////////////////////////////////////////
        protected override Configset CreateConfigSet(string key)
        {
            // OptionSet
            PF2iOptionSet option = new PF2iOptionSet();
            // DeviceInfo is copied before the Configset is built so that the option set refers to
            // this device. The ParameterCol passed with it starts empty, and ManageParameters is
            // not called here.
            option.DeviceInfo = this.DeviceInfo;

            // Parameters
            ParameterCol parameters = new ParameterCol();

            // OptionSet
            return new Configset(key, option, parameters);
        }
    }
}
