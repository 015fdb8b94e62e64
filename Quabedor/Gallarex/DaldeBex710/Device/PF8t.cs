using System;
using System.Reflection;
using Quabedor.PrireVex.Core.Configuration;
using Quabedor.PrireVex.Core.Configuration.Option;
using Quabedor.PrireVex.Core.Configuration.Parameter;
using Quabedor.PrireVex.Core.Device;
using Quabedor.Shared;
using Quabedor.Gallarex.DaldeBex710.Option;

namespace Quabedor.Gallarex.DaldeBex710.Device
{
	/// <summary>
	/// Summary description for PF8t.
	/// </summary>
	public class PF8t:DALDEBEXDevice
	{
		/// <summary>
		/// Both constructors pass straight to DALDEBEXDevice, which holds the device state.
		/// </summary>
		public PF8t(System.String workingDirectory, IDeviceInfo deviceInfo):base(workingDirectory, deviceInfo)
		{}

		public PF8t(System.String workingDirectory, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo):base(workingDirectory, deviceInfo, connectionInfo)
		{}

		public override string IconName
		{
			get
			{
				return "PF8t";
			} // end of get
		} // end of property IconName

		/// <summary>
		/// Each call builds a new option set; nothing is cached here.
		/// </summary>
		protected override OptionSetBase CreateOptionSet()
		{
			return new PF8tOptionSet();
		}

		protected override Configset CreateConfigSet(string key)
		{
			// This option set is given DeviceInfo so it can read this model's details, unlike the
			// one from CreateOptionSet.
			PF8tOptionSet optionSet = new PF8tOptionSet();
			optionSet.DeviceInfo = this.DeviceInfo;

			// The configuration starts with an empty parameter collection.
			ParameterCol parameterSet = new ParameterCol();
			return new Configset(key, optionSet, parameterSet);
		}

		protected override Assembly GetDeviceAssembly()
		{
            // Resources for this device are looked up in the assembly that holds this class.
            return Assembly.GetExecutingAssembly();
		}
	}
}
