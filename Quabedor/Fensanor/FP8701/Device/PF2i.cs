/*
 * Adapts the FP8700 PF2i device to FP8701 by building its option sets from the FP8701
 * PF2iOptionSet, and both constructors only pass their arguments to the base.
 */
using Quabedor.Fensanor.FP8700.Device;

namespace Quabedor.Fensanor.FP8701.Device
{
	/// <summary>
	/// Summary description for PF2i.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly")]
	public class PF2i : Quabedor.Fensanor.FP8700.Device.PF2i
	{
		public PF2i(string workingDirectory, Quabedor.Shared.IDeviceInfo deviceInfo)
			: base(workingDirectory, deviceInfo) {}

		public PF2i(string workingDirectory, Quabedor.Shared.IDeviceInfo deviceInfo, Quabedor.Shared.IConnectionInfo connectionInfo)
			: base(workingDirectory, deviceInfo, connectionInfo) {}

		protected override Quabedor.Fingerprint.Core.Configuration.Option.OptionSetBase CreateOptionSet()
		{
			return new Quabedor.Fensanor.FP8701.Configuration.Option.PF2iOptionSet();
		}

		/// <summary>
		/// Every call makes its own option set and an empty ParameterCol, so config sets with
		/// different keys share nothing. The option set gets this device's DeviceInfo before the
		/// Configset wraps it.
		/// </summary>
		protected override Quabedor.Fingerprint.Core.Configuration.Configset CreateConfigSet(string key)
		{
			Quabedor.Fensanor.FP8701.Configuration.Option.PF2iOptionSet optionSet = new Quabedor.Fensanor.FP8701.Configuration.Option.PF2iOptionSet();
			optionSet.DeviceInfo = base.DeviceInfo;
			Quabedor.Fingerprint.Core.Configuration.Parameter.ParameterCol parameters = new Quabedor.Fingerprint.Core.Configuration.Parameter.ParameterCol();
			return new Quabedor.Fingerprint.Core.Configuration.Configset(key, optionSet, parameters);
		}
	}
}
