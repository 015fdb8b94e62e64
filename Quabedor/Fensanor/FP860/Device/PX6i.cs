/*
 * Wraps an FpDevice for the PX6i model, supplying its icon name, a PX6i option set, and the
 * assembly that holds this class as the device assembly.
 */
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Configuration;
using Quabedor.Fingerprint.Core.Device;
using System.Reflection;
using Quabedor.Shared;


namespace Quabedor.Fensanor.FP860.Device
{
	public class PX6i : FpDevice
	{
		public PX6i(string workingDirectory, IDeviceInfo deviceInfo)
			: base(workingDirectory, deviceInfo)
		{
		}

		public PX6i(string workingDirectory, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo) :base(workingDirectory, deviceInfo, connectionInfo)
		{
		}

		public override string IconName
		{
			get
			{
				return "PX6i";
			}
		}

		protected override Quabedor.Fingerprint.Core.Configuration.Option.OptionSetBase CreateOptionSet()
		{
			return new Quabedor.Fensanor.FP860.Configuration.Option.PX6iOptionSet();
		}

		/// <summary>
		/// Builds a PX6i option set bound to this device's info, plus an empty parameter
		/// collection, under the caller's key. Each call returns a new, independent set.
		/// </summary>
		protected override Quabedor.Fingerprint.Core.Configuration.Configset CreateConfigSet(string key)
		{
			Quabedor.Fensanor.FP860.Configuration.Option.PX6iOptionSet Opts = new Quabedor.Fensanor.FP860.Configuration.Option.PX6iOptionSet();
			Opts.DeviceInfo = this.DeviceInfo;

			ParameterCol Vars = new ParameterCol();

			return new Configset(key, Opts, Vars);
		}

		protected override Assembly GetDeviceAssembly()
		{
			return Assembly.GetExecutingAssembly();
		}
	}
}
