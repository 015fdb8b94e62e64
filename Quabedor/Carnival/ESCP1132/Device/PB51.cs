/*
 * PB51 device built directly on the generic ESCP device rather than on an older model class. It
 * gives the PB51 icon name and returns this assembly as the device assembly. Both the default
 * option set and each per-key config set start from a new PB51 option set, so PB51 uses the PB51
 * option hierarchy defined in this namespace.
 */
using Quabedor.ESCP.Core.Configuration;
using Quabedor.ESCP.Core.Configuration.Option;
using Quabedor.ESCP.Core.Configuration.Parameter;
using Quabedor.ESCP.Core.Device;
using Quabedor.Shared;
using Quabedor.Carnival.ESCP1132.Configuration.Option;
using System.Reflection;

namespace Quabedor.Carnival.ESCP1132.Device
{
    public class PB51 : ESCPDevice
    {

        public PB51(string workingDirectory, IDeviceInfo deviceInfo)
            : base(workingDirectory, deviceInfo)
        {
        }

        public PB51(string workingDirectory, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo)
            : base(workingDirectory, deviceInfo, connectionInfo)
        {
        }

        public override string IconName
        {
            get { return "PB51"; }
        }

        protected override Quabedor.ESCP.Core.Configuration.Option.OptionSetBase CreateOptionSet()
        {
            return new Configuration.Option.PB51OptionSet();
        }

        /// <summary>
        /// Builds a named config set from a new PB51 option set that is bound to this device's
        /// info, plus an empty parameter collection.
        /// </summary>
        protected override Quabedor.ESCP.Core.Configuration.Configset CreateConfigSet(string key)
        {
            OptionSetBase optionSet = new Configuration.Option.PB51OptionSet();
            optionSet.DeviceInfo = DeviceInfo;
            ParameterCol parameterSet = new ParameterCol();
            return new Configset(key, optionSet, parameterSet);
        }

        /// <summary>
        /// GetExecutingAssembly returns the assembly that contains this method, not the core ESCP
        /// library.
        /// </summary>
        protected override Assembly GetDeviceAssembly()
        {
            return Assembly.GetExecutingAssembly();
        }
    }
}
