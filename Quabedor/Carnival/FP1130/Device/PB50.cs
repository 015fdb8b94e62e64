/*
 * Represents the FP1130 PB50 device, which keeps the FP1120 device's behaviour but supplies the
 * FP1130 option set. CreateOptionSet returns a bare option set. CreateConfigSet builds a keyed
 * configuration set whose option set carries this device's info and which starts with an empty
 * parameter collection and one folder resource.
 */
using Quabedor.Fingerprint.Core.Configuration;
using Quabedor.Fingerprint.Core.Configuration.Option;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Configuration.Resource;

namespace Quabedor.Carnival.FP1130.Device
{
	#region Header
	/// <summary>
	/// PB50
	/// </summary>
	#endregion

	public class PB50 : Quabedor.Carnival.FP1120.Device.PB50
	{	
		#region Constructor

		public PB50(
			string workingDirectory ,
			Shared.IDeviceInfo deviceInfo
			) : 
			base(workingDirectory , deviceInfo)
		{
			
		}

		public PB50(
			string workingDirectory ,
			Shared.IDeviceInfo deviceInfo ,
			Shared.IConnectionInfo connectionInfo
			) : 
			base(workingDirectory , deviceInfo , connectionInfo)
		{
			
		}

		#endregion

		#region Method

		protected override OptionSetBase CreateOptionSet(){
			return new Quabedor.Carnival.FP1130.Configuration.Option.PB50OptionSet();
		}

		protected override Configset CreateConfigSet(string key){
			Carnival.FP1130.Configuration.Option.PB50OptionSet optionSet = new Quabedor.Carnival.FP1130.Configuration.Option.PB50OptionSet();
			// The device info is attached before the option set is placed into the config set.
			optionSet.DeviceInfo = this.DeviceInfo;

			ParameterCol parameters = new ParameterCol();
			Configset configset = new Configset(key , optionSet , parameters);

			#region Resource
			// Folder
			configset.Resources.Add(new Folder("/d/" , 0 , "Folder"));
			#endregion

			// The returned set holds a single resource, the "/d/" folder.
			return configset;
		}
		#endregion
	}
}
