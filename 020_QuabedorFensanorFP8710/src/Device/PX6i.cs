/*
 * Specializes the inherited PX6i device with a fixed icon name, this library's PX6iOptionSet and
 * this assembly as the device assembly. CreateConfigSet wraps a new option set, given the device's
 * DeviceInfo, and an empty ParameterCol under the caller's key.
 */
namespace Quabedor.Fensanor.FP8710.Device
{
    using Quabedor.Fingerprint.Core.Configuration.Option;
    using Quabedor.Fingerprint.Core.Configuration.Parameter;
    using Quabedor.Fingerprint.Core.Configuration;
    using Quabedor.Shared;
    using System.Reflection;

    public class PX6i : Quabedor.Fensanor.FP8701.Device.PX6i
    {
        #region Constructor

        public PX6i(string workingDirectory, IDeviceInfo deviceInfo)
            : base(workingDirectory, deviceInfo)
        {
        }

        public PX6i(string workingDirectory, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo)
            : base(workingDirectory, deviceInfo, connectionInfo)
        {
        }

        #endregion

        #region Properties

        public override string IconName
        {
            // Fixed text, so every instance reports the same name whatever unit it is connected
            // to.
            get { return "PX6i"; }
        }

        #endregion

        #region Configuration

        protected override OptionSetBase CreateOptionSet()
        {
            return new Quabedor.Fensanor.FP8710.Configuration.Option.PX6iOptionSet();
        }

        protected override Configset CreateConfigSet(string key)
        {
            // Create option set
            Quabedor.Fensanor.FP8710.Configuration.Option.PX6iOptionSet optionSet = new Quabedor.Fensanor.FP8710.Configuration.Option.PX6iOptionSet();
            // Setting DeviceInfo happens only here. The option set from CreateOptionSet is
            // returned without it.
            optionSet.DeviceInfo = this.DeviceInfo;

            // Create parameter collection
            ParameterCol parameterCol = new ParameterCol();

            // Return config set
            return new Configset(key, optionSet, parameterCol);
        }

        protected override Assembly GetDeviceAssembly()
        {
            // GetExecutingAssembly gives the assembly that holds this method, so the override
            // names this library regardless of the reference used to call it.
            return Assembly.GetExecutingAssembly();
        }

        #endregion
    }
}
