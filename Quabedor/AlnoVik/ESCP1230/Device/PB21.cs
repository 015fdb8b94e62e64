/*
 * Binds the PB21 device to its option set and to this assembly. CreateOptionSet and
 * CreateConfigSet each construct a new PB21OptionSet, so a config set gets its own instance; that
 * copy also receives the device's DeviceInfo and starts with an empty ParameterCol under the given
 * key.
 */
using System.Reflection;

using Quabedor.Shared;
using Quabedor.ESCP.Core.Device;
using Quabedor.ESCP.Core.Configuration;
using Quabedor.ESCP.Core.Configuration.Parameter;
using Quabedor.ESCP.Core.Configuration.Option;
using Quabedor.AlnoVik.ESCP1230.Configuration.Option;

namespace  Quabedor.AlnoVik.ESCP1230.Device
{
	public class PB21 : ESCPDevice
	{
		#region - Constructor -
		public PB21(string workingDirectory, IDeviceInfo deviceInfo)
			: base(workingDirectory, deviceInfo)
		{
		}

		public PB21(string workingDirectory, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo)
			: base(workingDirectory, deviceInfo, connectionInfo)
		{
		}
		#endregion

		public override string IconName
		{
			get
			{
				return "PB21";
			}
		}

		#region - Abstract Methods -		
		
		protected override OptionSetBase CreateOptionSet()
		{
			return new PB21OptionSet();
		}

		protected override Configset CreateConfigSet(string key)
		{		
			PB21OptionSet opSet = new PB21OptionSet();
			opSet.DeviceInfo = base.DeviceInfo;
			
			ParameterCol parameters = new ParameterCol();
			
			return new Configset(key, opSet, parameters);
		}
		
		protected override Assembly GetDeviceAssembly()
		{
			// GetExecutingAssembly returns the assembly that holds this code, the one containing
			// PB21.
			return Assembly.GetExecutingAssembly();
		}
		#endregion
	}
}
