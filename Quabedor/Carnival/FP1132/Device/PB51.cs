/*
 * Defines a device that reports the PB51 icon name and supplies its configuration pieces to the
 * inherited device base. CreateOptionSet gives a plain option set. CreateConfigSet builds a keyed
 * configuration set whose option set carries this device's information, with an empty parameter
 * collection and a folder resource.
 */
using System.Reflection;
using Quabedor.Fingerprint.Core.Configuration;
using Quabedor.Fingerprint.Core.Configuration.Option;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Configuration.Resource;
using Quabedor.Carnival.FP1132.Configuration.Option;
using Quabedor.Shared;
using Quabedor.Fingerprint.Core.Device;

namespace Quabedor.Carnival.FP1132.Device
{
    public class PB51 : FpDevice
    {
        public PB51(string workingDirectory, IDeviceInfo deviceInfo) : 
                base(workingDirectory, deviceInfo)
        {
        }

        public PB51(string workingDirectory, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo) : 
                base(workingDirectory, deviceInfo, connectionInfo)
        {
        }

        #region IDevice Members

        public override string IconName
        {
            get
            {
                return ("PB51");
            }
        }

        #endregion

        protected override OptionSetBase CreateOptionSet()
        {
            return new PB51OptionSet();
        }

        /// <summary>
        /// Unlike the one from CreateOptionSet, the option set here gets DeviceInfo assigned before
        /// it is placed in the new set, and a folder resource at /d/ is added to that set.
        /// </summary>
        protected override Configset CreateConfigSet(string key)
        {
            PB51OptionSet optionSet = new PB51OptionSet();
            optionSet.DeviceInfo = base.DeviceInfo;
            ParameterCol parameters = new ParameterCol();
            
            Configset configSet = new Configset(key, optionSet, parameters);
            
            configSet.Resources.Add(new Folder("/d/", 0, "Folder"));

            return configSet;
        }

        /// <summary>
        /// Returns the assembly containing this class rather than the one holding the base device
        /// type.
        /// </summary>
        protected override Assembly GetDeviceAssembly()
        {
            return (Assembly.GetExecutingAssembly());
        }
    }
}
