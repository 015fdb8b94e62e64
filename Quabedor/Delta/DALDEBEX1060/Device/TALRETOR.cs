/*
 * Device class that supplies its icon name, its option sets and its own assembly to the shared
 * DALDEBEX device base. Both option-set factories build a PD41OptionSet. The config-set factory
 * also copies the device's DeviceInfo into that set and pairs it with an empty parameter
 * collection.
 */
using System.Reflection;

using Quabedor.Shared;
using Quabedor.DALDEBEX.Core.Configuration;
using Quabedor.DALDEBEX.Core.Configuration.Option;
using Quabedor.DALDEBEX.Core.Configuration.Parameter;


using Quabedor.DALDEBEX.Core.Device;



namespace Quabedor.Delta.DALDEBEX1060.Device
{
	/// <summary>
	/// Summary description for TALRETOR.
	/// </summary>
    public class TALRETOR : DALDEBEXDevice
    {
        public TALRETOR(string workingDirectory, IDeviceInfo deviceInfo) : base(workingDirectory, deviceInfo) { }
        public TALRETOR(string workingDirectory, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo) : base(workingDirectory, deviceInfo, connectionInfo) { }

        public override string IconName
        {
            get { return "TALRETOR"; }
        }

        protected override OptionSetBase CreateOptionSet()
        {
            return new Quabedor.Delta.DALDEBEX1060.Option.PD41OptionSet();
        }

        /// <summary>
        /// Creates a ConfigSet instance
        /// </summary>
        protected override Configset CreateConfigSet(string key)
        {
            // Each call builds a new option set, so config sets never share option state.
            // DeviceInfo is assigned before the Configset is built, so the set is complete when it
            // is handed over.
            Quabedor.Delta.DALDEBEX1060.Option.PD41OptionSet pd41OptionSet = new Quabedor.Delta.DALDEBEX1060.Option.PD41OptionSet();
            pd41OptionSet.DeviceInfo = DeviceInfo;

            ParameterCol pd41ParameterCol = new ParameterCol();

            return new Configset(key, pd41OptionSet, pd41ParameterCol);
        }

        protected override Assembly GetDeviceAssembly()
        {
            // This returns the assembly that contains this class, even when the base class makes
            // the call.
            return Assembly.GetExecutingAssembly();
        }
    }
}
