/*
 * Adapts the FP8700 PF4i device to FP8701 by building option sets from the FP8701 PF4iOptionSet
 * and by naming its own assembly as the device assembly. The constructors only forward to the
 * base.
 */
using Quabedor.Fensanor.FP8700.Device;
using System.Reflection;

namespace Quabedor.Fensanor.FP8701.Device
{
	/// <summary>
	/// Summary description for PF4i.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly")]
	public class PF4i : Quabedor.Fensanor.FP8700.Device.PF4i
	{
		public PF4i(string workingDirectory, Quabedor.Shared.IDeviceInfo deviceInfo)
			: base(workingDirectory, deviceInfo) {}

		public PF4i(string workingDirectory, Quabedor.Shared.IDeviceInfo deviceInfo, Quabedor.Shared.IConnectionInfo connectionInfo)
			: base(workingDirectory, deviceInfo, connectionInfo) {}

		protected override Quabedor.Fingerprint.Core.Configuration.Option.OptionSetBase CreateOptionSet()
		{
			return new Quabedor.Fensanor.FP8701.Configuration.Option.PF4iOptionSet();
		}

		/// <summary>
		/// Each call pairs a new option set, given this device's DeviceInfo, with a new empty
		/// ParameterCol under the given key, so separate keys share no state.
		/// </summary>
		protected override Quabedor.Fingerprint.Core.Configuration.Configset CreateConfigSet(string key)
		{
			Quabedor.Fensanor.FP8701.Configuration.Option.PF4iOptionSet optionSet = new Quabedor.Fensanor.FP8701.Configuration.Option.PF4iOptionSet();
			optionSet.DeviceInfo = base.DeviceInfo;
			Quabedor.Fingerprint.Core.Configuration.Parameter.ParameterCol parameters = new Quabedor.Fingerprint.Core.Configuration.Parameter.ParameterCol();
			return new Quabedor.Fingerprint.Core.Configuration.Configset(key, optionSet, parameters);
		}

		/// <summary>
		/// GetExecutingAssembly returns the assembly that contains this override, which is the one
		/// holding the FP8701 classes.
		/// </summary>
		protected override Assembly GetDeviceAssembly()
		{
			return System.Reflection.Assembly.GetExecutingAssembly();
		}
	}
}
