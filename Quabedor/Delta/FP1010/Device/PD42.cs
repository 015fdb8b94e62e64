/*
 * Represents the PD42 as an FpDevice, which PD42Info.CreateDevice builds with itself as the device
 * info. The base class holds the behaviour, and this class only supplies the icon name, the option
 * set, a config set for each key and an assembly.
 */
using System.Reflection;

using Quabedor.Shared;
using Quabedor.Fingerprint.Core.Device;
using Quabedor.Delta.FP1010.Option;
using Quabedor.Fingerprint.Core.Configuration.Option;
using Quabedor.Fingerprint.Core.Configuration;
using Quabedor.Fingerprint.Core.Configuration.Parameter;

namespace Quabedor.Delta.FP1010.Device
{
	public class PD42 : FpDevice
	{

		public PD42(string workingDirectory ,IDeviceInfo deviceInfo) 
			:base(workingDirectory, deviceInfo){}
		public PD42(string workingDirectory, IDeviceInfo deviceInfo,IConnectionInfo connectionInfo)
			:base(workingDirectory, deviceInfo, connectionInfo){}



		public override string IconName
		{
			get{ return "PD42";}
		}

		protected override OptionSetBase CreateOptionSet()
		{
			return new PD42OptionSet();
		}


		/// <summary>
		/// Each call makes a new PD42OptionSet tied to this device's DeviceInfo and pairs it with
		/// an empty ParameterCol, so config sets never share option objects.
		/// </summary>
		protected override Configset CreateConfigSet(string key)
		{
			PD42OptionSet options = new PD42OptionSet();
			options.DeviceInfo = this.DeviceInfo;

			ParameterCol parameters = new ParameterCol();

			return new Configset(key, options, parameters);
		}


		/// <summary>
		/// GetExecutingAssembly returns the assembly this method is compiled into, even when a
		/// subclass in another assembly calls it.
		/// </summary>
		protected override Assembly GetDeviceAssembly()
		{
			return Assembly.GetExecutingAssembly();
		}

	}
}
