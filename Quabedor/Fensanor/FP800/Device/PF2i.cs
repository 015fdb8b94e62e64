/*
 * Device class for one printer model, plugging its own icon name, option set and configuration set
 * into FpDevice. The matching info class creates it through one of the two constructors, which
 * only pass their arguments on to the base. CreateOptionSet and CreateConfigSet each build their
 * own new PF2iOptionSet, so a configuration set never shares its option set with the one
 * CreateOptionSet returns.
 */
namespace Quabedor.Fensanor.FP800.Device
{
    using System.Reflection;
    using Quabedor.Fingerprint.Core.Device;
    using Quabedor.Fingerprint.Core.Configuration;
    using Quabedor.Fingerprint.Core.Configuration.Option;
    using Quabedor.Shared;
    using Quabedor.Fingerprint.Core.Configuration.Parameter;


    /// <summary>
    /// The PF2i printer class.
    /// </summary>
    public class PF2i : FpDevice
    {
        /// <summary>
        /// Initialize a new instance of the PF2i class.
        /// </summary>
        /// <param name="workingDirectory">Directory for stored data.</param>
        /// <param name="deviceInfo">The device information.</param>
        public PF2i(string workingDirectory, IDeviceInfo deviceInfo)
            : base(workingDirectory, deviceInfo)
        {
        }

        /// <summary>
        /// Initialize a new instance of the PF2i class.
        /// </summary>
        /// <param name="workingDirectory">Directory for stored data.</param>
        /// <param name="deviceInfo">The device information.</param>
        /// <param name="connectionInfo">The connection information.</param>
        public PF2i(string workingDirectory, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo)
            : base(workingDirectory, deviceInfo, connectionInfo)
        {
        }

        /// <summary>
        /// Gets the name of the icon for the device.
        /// </summary>
        public override string IconName
        {
            get
            {
                // The icon key is the bare model name, the same text used in the info class's
                // image file name.
                return "PF2i";
            }
        }

        /// <summary>
        /// Creates the OptionSet.
        /// </summary>
        protected override OptionSetBase CreateOptionSet()
        {
            return new Quabedor.Fensanor.FP800.Configuration.Option.PF2iOptionSet();
        } 

        /// <summary>
        /// Creates the ConfigSet.
        /// </summary>
        /// <param name="key">Key for the new ConfigSet.</param>
        protected override Configset CreateConfigSet(string key)
        {
            // This is a separate instance from the one CreateOptionSet returns, so changes to one
            // do not show in the other.
            Quabedor.Fensanor.FP800.Configuration.Option.PF2iOptionSet optionSet = new Quabedor.Fensanor.FP800.Configuration.Option.PF2iOptionSet();
            ParameterCol parameters = new ParameterCol();
            // ManageParameters receives the new, empty collection before Configset is built, so
            // whatever it adds is in place when the set is created under the given key.
            optionSet.ManageParameters(parameters);
            return new Configset(key, optionSet, parameters);
        }

        /// <summary>
        /// Gets the Assembly of this device.
        /// </summary>
        protected override Assembly GetDeviceAssembly()
        {
            // GetExecutingAssembly is evaluated inside this override, so it yields the assembly
            // that holds this class rather than the one that defines FpDevice.
            return Assembly.GetExecutingAssembly();
        }
    }
}
