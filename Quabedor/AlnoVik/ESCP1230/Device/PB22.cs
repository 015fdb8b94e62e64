/*
 * Device class for the PB22 on the shared ESC/P base. Both constructors pass straight to
 * ESCPDevice, and the overrides give that base the icon name, PB22 option sets and this assembly.
 */
using Quabedor.ESCP.Core.Configuration.Parameter;

using Quabedor.ESCP.Core.Configuration.Option;

using Quabedor.ESCP.Core.Device;

using Quabedor.AlnoVik.ESCP1230.Configuration.Option;

using Quabedor.ESCP.Core.Configuration;

using Quabedor.Shared;

namespace Quabedor.AlnoVik.ESCP1230.Device
{
	public class PB22 : ESCPDevice
	{
		public PB22(string workingDirectory, IDeviceInfo deviceInfo) : base(workingDirectory, deviceInfo)
		{
		}

		public PB22(string workingDirectory, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo) : base(workingDirectory, deviceInfo, connectionInfo)
		{
		}
		public override string IconName
		{
			get
			{
				return "PB22";
			}
		}
		 protected override OptionSetBase CreateOptionSet()
			{
				return new PB22OptionSet();
			}
		
			protected override Configset CreateConfigSet(string key)
			{
				// Each config set gets a new PB22OptionSet carrying the base device's DeviceInfo,
				// an empty parameter collection and the caller's key.
				PB22OptionSet set = new PB22OptionSet();
				set.DeviceInfo = base.DeviceInfo;
		
		
				ParameterCol parseParameters = new ParameterCol();
		
				return new Configset(key, set, parseParameters);
			}
		
			protected override System.Reflection.Assembly GetDeviceAssembly()
				{
					return System.Reflection.Assembly.GetExecutingAssembly();
				}
	}
}	
