using System.Reflection;
using Quabedor.Fingerprint.Core.Configuration;
using Quabedor.Fingerprint.Core.Configuration.Option;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Configuration.Resource;
using Quabedor.AlnoVik.FP1200.Configuration.Option;
using Quabedor.Shared;
using Quabedor.Fingerprint.Core.Device;

namespace Quabedor.AlnoVik.FP1200.Device
{
    public class PB32 : FpDevice
    {
        public PB32(string workingDirectory, IDeviceInfo deviceInfo) : 
                base(workingDirectory, deviceInfo)
        {
        }

        public PB32(string workingDirectory, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo) : 
                base(workingDirectory, deviceInfo, connectionInfo)
        {
        }

        #region IDevice Members

        public override string IconName
        {
            get
            {
                // The icon name matches Model and the PB32.png image name.
                return ("PB32");
            }
        }

        #endregion

        protected override OptionSetBase CreateOptionSet()
        {
            return new PB32OptionSet();
        }

        /// <summary>
        /// Each call builds a fresh option set, bound to this device's info, and an empty parameter
        /// collection.
        /// </summary>
        protected override Configset CreateConfigSet(string key)
        {
            PB32OptionSet optionSet = new PB32OptionSet();
            optionSet.DeviceInfo = base.DeviceInfo;
            ParameterCol parameters = new ParameterCol();
            
            Configset configSet = new Configset(key, optionSet, parameters);
            
            // Every config set carries the "/d/" folder resource.
            configSet.Resources.Add(new Folder("/d/", 0, "Folder"));

            return configSet;
        }

        protected override Assembly GetDeviceAssembly()
        {
            // Returns the assembly that contains PB32, whichever assembly makes the call.
            return (Assembly.GetExecutingAssembly());
        }
    }
}
