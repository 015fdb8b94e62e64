/*
 * Device class for the PX4i that keeps the FP8710 behaviour and overrides only the icon name and
 * option-set creation. CreateOptionSet returns a bare PX4iOptionSet from this namespace.
 * CreateConfigSet builds one with this device's DeviceInfo and pairs it with an empty ParameterCol
 * under the given key.
 */
using Quabedor.Fensanor.FP8720.Configuration.Option;
using Quabedor.Fensanor.Res;
using Quabedor.Fingerprint.Core.Configuration;
using Quabedor.Fingerprint.Core.Configuration.Option;
using Quabedor.Fingerprint.Core.Configuration.Parameter;

using Quabedor.Shared;

namespace Quabedor.Fensanor.FP8720.Device
{
	public class PX4i : FP8710.Device.PX4i
	{
		/// ////////////////////////////////////////////////////////////////////////////
		public PX4i(string workingDirectory, Quabedor.Shared.IDeviceInfo deviceInfo)
			: base(workingDirectory, deviceInfo)
		{
		}

		/// ////////////////////////////////////////////////////////////////////////////
        public PX4i(string workingDirectory, Quabedor.Shared.IDeviceInfo deviceInfo, Quabedor.Shared.IConnectionInfo connectionInfo)
			: base(workingDirectory, deviceInfo, connectionInfo)
		{
		}

        /// <summary>
        /// Returns the fixed model name, replacing whatever the FP8710 class returns.
        /// </summary>
        public override string IconName { get { return "PX4i"; } }

		// ////////////////////////////////////////////////////////////////////////////
		protected override OptionSetBase CreateOptionSet()
		{
            return new PX4iOptionSet();
		}

		// ////////////////////////////////////////////////////////////////////////////
		protected override Configset CreateConfigSet(string key)
		{
			// OptionSet
			PX4iOptionSet option = new PX4iOptionSet();
			// DeviceInfo is copied before the Configset is created. The new parameters collection
			// is empty, and ManageParameters is not called here.
			option.DeviceInfo = this.DeviceInfo;

			// Parameters
			ParameterCol parameters = new ParameterCol();

			// OptionSet
			return new Configset(key, option, parameters);
		}
	}
}
