using Quabedor.ESCP.Core.Configuration;
using Quabedor.ESCP.Core.Configuration.Option;
using Quabedor.ESCP.Core.Configuration.Parameter;
using Quabedor.ESCP.Core.Device;
using Quabedor.Shared;
using Quabedor.CarnivalX.ESCP1121.Configuration.Option;
using System.Reflection;

namespace Quabedor.CarnivalX.ESCP1121.Device
{
    /// <summary>
    /// The PW50 device on ESC/P 11.2.1. Its options come from PW50OptionSet; the ESCP1130 and
    /// ESCP1132 layers override both option set factories.
    /// </summary>
    public class PW50 : ESCPDevice
    {

        public PW50(string workingDirectory, IDeviceInfo deviceInfo)
            : base(workingDirectory, deviceInfo)
        {
        }

        public PW50(string workingDirectory, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo)
            : base(workingDirectory, deviceInfo, connectionInfo)
        {
        }

        public override string IconName
        {
            get { return "PW50"; }
        }

        protected override Quabedor.ESCP.Core.Configuration.Option.OptionSetBase CreateOptionSet()
        {
            // Each call returns a new option set that is not shared with any config set.
            return new Configuration.Option.PW50OptionSet();
        }

        protected override Quabedor.ESCP.Core.Configuration.Configset CreateConfigSet(string key)
        {
            // Config sets get their own option set with DeviceInfo attached, and start with no
            // parameters.
            OptionSetBase optionSet = new Configuration.Option.PW50OptionSet();
            optionSet.DeviceInfo = DeviceInfo;
            ParameterCol parameterSet = new ParameterCol();
            return new Configset(key, optionSet, parameterSet);
        }

        protected override Assembly GetDeviceAssembly()
        {
            // Returns the assembly that contains this class, not the one that contains ESCPDevice.
            return Assembly.GetExecutingAssembly();
        }
    }
}
