/*
 * Device class for this model that reuses the inherited behavior and only swaps in its own option
 * set type; the constructors pass straight through, and both factory methods build a fresh option
 * set on each call.
 */
using Quabedor.Shared;

namespace Quabedor.Fensanor.FP8740.Device
{
    public class PF2i : FP8721.Device.PF2i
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
            return new Fensanor.FP8740.Configuration.Option.PF2iOptionSet();
        }


        protected override Fingerprint.Core.Configuration.Configset CreateConfigSet(string key)
        {
            var option = new Fensanor.FP8740.Configuration.Option.PF2iOptionSet();
            // Only this path copies DeviceInfo onto the option set; CreateOptionSet returns one
            // without it.
            option.DeviceInfo = this.DeviceInfo;

            var parm = new FP8720.Configuration.Parameter.ParameterCol();

            return new Fingerprint.Core.Configuration.Configset(key, option, parm);
        }
    }
}
