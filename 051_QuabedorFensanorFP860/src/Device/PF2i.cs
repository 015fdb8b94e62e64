/*
 * Represents the PF2i printer model on top of the common Fingerprint device class. It supplies the
 * model's icon name, its option set and an empty configuration set, and names this assembly as the
 * device's own. Both constructors pass their arguments straight to the base class.
 */
using System.Reflection;

namespace Quabedor.Fensanor.FP860.Device
{
    using Quabedor.Fingerprint.Core.Device;
    using Quabedor.Fingerprint.Core.Configuration.Option;
    using Quabedor.Fingerprint.Core.Configuration.Parameter;
    using Quabedor.Fensanor.FP860.Configuration.Option;
    using Quabedor.Shared;

    /// <summary>
    /// Summary description for PF2i.
    /// </summary>
    public class PF2i : Quabedor.Fingerprint.Core.Device.FpDevice
    {
        #region Constructors

        public PF2i(string workingDirectory, IDeviceInfo deviceInfo)
            : base(workingDirectory, deviceInfo)
        {
        }

        public PF2i(string workingDirectory, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo)
            : base(workingDirectory, deviceInfo, connectionInfo)
        {
        }

        #endregion // Constructors

        #region FpDevice Implementation

        public override string IconName
        {
            get
            {
                return "PF2i";
            }
        }

        protected override OptionSetBase CreateOptionSet()
        {
            return new Quabedor.Fensanor.FP860.Configuration.Option.PF2iOptionSet();
        }

        /// <summary>
        /// Builds a fresh PF2iOptionSet instead of reusing one, and gives it this device's
        /// DeviceInfo before wrapping it. In the PX6i option set, ManageParameters reads its
        /// version number from the namespace of that DeviceInfo. The parameter collection starts
        /// empty.
        /// </summary>
        protected override Quabedor.Fingerprint.Core.Configuration.Configset CreateConfigSet(string key)
        {
            PF2iOptionSet op_set = new PF2iOptionSet();
            op_set.DeviceInfo = DeviceInfo;
            ParameterCol parameters = new ParameterCol();

            return new Quabedor.Fingerprint.Core.Configuration.Configset(key, op_set, parameters);
        }
        /// <summary>
        /// Returns the assembly that contains this class, meaning the one holding the FP860 option
        /// and device types.
        /// </summary>
        protected override Assembly GetDeviceAssembly()
        {
            return Assembly.GetExecutingAssembly();
        }

        #endregion // FpDevice Implementation
    }
}
