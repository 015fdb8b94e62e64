/*
 * PB51 device for this firmware, built like the PB50 device. Its factories supply the FP1152 PB51
 * option set, and each config set gets one "/d/" folder resource. It also overrides
 * GetDeviceAssembly, so the assembly reported is the one that holds this code.
 */
namespace Quabedor.Carnival.FP1152.Device
{
    using System.Reflection;
    using Quabedor.Fingerprint.Core.Configuration;
    using Quabedor.Fingerprint.Core.Configuration.Option;
    using Quabedor.Fingerprint.Core.Configuration.Parameter;
    using Quabedor.Fingerprint.Core.Configuration.Resource;
    using Quabedor.Shared;
    public class PB51 : Carnival.FP1150.Device.PB51
    {
        public PB51(string workingDirectory, IDeviceInfo deviceInfo) : base(workingDirectory, deviceInfo)
        {
        }

        public PB51(string workingDirectory, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo) : base(workingDirectory, deviceInfo, connectionInfo)
        {
        }

        protected override OptionSetBase CreateOptionSet()
        {
            // Create the option set. 
            return new Carnival.FP1152.Configuration.Option.PB51OptionSet();
        }

        /// <summary>
        /// Creates the option set and sets its DeviceInfo, then wraps it with the key and an empty
        /// parameter collection before adding the folder.
        /// </summary>
        protected override Configset CreateConfigSet(string key)
        {
            Carnival.FP1152.Configuration.Option.PB51OptionSet option = new Carnival.FP1152.Configuration.Option.PB51OptionSet();
            option.DeviceInfo = base.DeviceInfo;
            ParameterCol col = new ParameterCol();
            Configset configSet = new Configset(key, option, col);

            configSet.Resources.Add(new Folder("/d/", 0, "Folder"));
            return configSet;
        }

        protected override Assembly GetDeviceAssembly()
        {
            // GetExecutingAssembly returns the assembly that contains this method, so subclasses
            // in other assemblies still get this one unless they override it again.
            return System.Reflection.Assembly.GetExecutingAssembly();
        }
    }
}
