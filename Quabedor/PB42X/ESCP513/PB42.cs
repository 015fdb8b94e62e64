/*
 * Represents the PB42 device on top of ESCPDevice: both constructors pass everything to the base,
 * and the overrides supply the icon name, a PB42 option set and the assembly holding this code.
 */
using System.Reflection;
using Quabedor.ESCP.Core.Configuration;
using Quabedor.ESCP.Core.Configuration.Option;
using Quabedor.ESCP.Core.Configuration.Parameter;
using Quabedor.ESCP.Core.Device;
using Quabedor.PB42X.ESCP513.Option;
using Quabedor.Shared;


namespace Quabedor.PB42X.ESCP513
{
	public class PB42 : ESCPDevice
	{

		public PB42(string workingDirectory, IDeviceInfo deviceInfo)
			: base(workingDirectory, deviceInfo)
		{
		}

        public PB42(string workingDirectory, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo)
            : base(workingDirectory, deviceInfo, connectionInfo)
        {            
        }

        public override string IconName
        {
            get { return "PB42"; }
        }

		protected override OptionSetBase CreateOptionSet() 
		{
			return new PB42OptionSet();
		}

		protected override Configset CreateConfigSet(string key) 
		{
			// Each config set gets its own new option set with the default modules installed, tied
			// to this device's DeviceInfo, plus a new ParameterCol.
			OptionSetBase newOptionSet= new PB42OptionSet();
			newOptionSet.DeviceInfo = DeviceInfo;
			ParameterCol parameters = new ParameterCol();
			return new Configset( key, newOptionSet, parameters);
		}

		protected override Assembly GetDeviceAssembly() {
			return Assembly.GetExecutingAssembly();
		}
	}
}
