/*
 * Device class for the PF8d model on top of DALDEBEXDevice, supplying the icon name, the option
 * sets and the assembly the base class asks for. Both constructors pass their arguments straight
 * to the base. CreateConfigSet pairs a fresh option set, tied to this device's DeviceInfo, with an
 * empty parameter collection under the given key.
 */
using System.Timers;
using System.Reflection;
using Quabedor.PrireVex.Core.Configuration;
using Quabedor.PrireVex.Core.Configuration.Option;
using Quabedor.PrireVex.Core.Configuration.Parameter;
using Quabedor.PrireVex.Core.Device;
using Quabedor.Gallarex.DaldeBex710.Option;
using Quabedor.Shared;

namespace Quabedor.Gallarex.DaldeBex710.Device
{
	public class PF8d : DALDEBEXDevice
	{
		public PF8d( string workingDirectory, IDeviceInfo deviceInfo ) : base( workingDirectory, deviceInfo)
		{
		}
		
		public PF8d(string workingDirectory, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo) : base(workingDirectory, deviceInfo, connectionInfo)
		{
		}

		public override string IconName
		{
			get{ return "PF8d"; }
		}

		protected override OptionSetBase CreateOptionSet()
		{
			return new PF8dOptionSet();
		}

		/// <summary>
		/// Unlike CreateOptionSet, this sets DeviceInfo on the new option set before wrapping it.
		/// </summary>
		protected override Configset CreateConfigSet(string key)
		{
			PF8dOptionSet optionSet = new PF8dOptionSet();
			optionSet.DeviceInfo = this.DeviceInfo;
			ParameterCol parameters = new	ParameterCol();
			return new Configset(key, optionSet, parameters);
		}

		protected override Assembly GetDeviceAssembly()
		{
			// Returns the assembly this class is compiled into.
			return Assembly.GetExecutingAssembly();
		}
	}
}
