using Quabedor.Gallarex.DaldeBex711.Option;
using Quabedor.Shared;
using Quabedor.PrireVex.Core.Configuration;
using Quabedor.PrireVex.Core.Configuration.Option;
using Quabedor.PrireVex.Core.Configuration.Parameter;

namespace Quabedor.Gallarex.DaldeBex711.Device
{
	/// -------------------------------------------------------------------------
	/// <summary>
    /// PF8d inherits the PF8d device from DaldeBex710 and overrides the 
    /// CreateOptionSet method to create an instance of the PF8dOptionSet class.
    /// </summary>
	/// -------------------------------------------------------------------------
	public class PF8d : Quabedor.Gallarex.DaldeBex710.Device.PF8d
	{        
		/// ---------------------------------------------------------------------
		/// <summary>
        /// Create an instance
        /// </summary>
		/// ---------------------------------------------------------------------
		public PF8d(string workingDirectory, IDeviceInfo deviceInfo) : 
		    base(workingDirectory, deviceInfo) {}

		/// ---------------------------------------------------------------------
		/// <summary>
        /// Create an instance
        /// </summary>
		/// ---------------------------------------------------------------------
		public PF8d(string workingDirectory, 
					IDeviceInfo deviceInfo, 
		            IConnectionInfo connectionInfo) : 
		    base(workingDirectory, deviceInfo, connectionInfo) {}

		/// ---------------------------------------------------------------------
		/// <summary>
        /// CreateOptionSet overrides the Device base class method.
        /// </summary>
		/// ---------------------------------------------------------------------
		protected override OptionSetBase CreateOptionSet()
		{
			// Returning the DaldeBex711 set here means this device reports USB and wired network
			// options in place of the other DaldeBex710 options.
			return new PF8dOptionSet();
		}    
    
		/// ---------------------------------------------------------------------
		/// <summary>
        /// CreateConfigst overrides the Device base class method.
        /// </summary>
		/// ---------------------------------------------------------------------
		protected override Configset CreateConfigSet(string key)
		{
			// Each configset gets its own new option set rather than sharing the device's.
			PF8dOptionSet newOptionSet = new PF8dOptionSet();
			// The new option set is given this device's DeviceInfo before it is placed in the
			// configset.
			newOptionSet.DeviceInfo = DeviceInfo;
			// The configset starts with an empty parameter collection.
			ParameterCol parameters = new ParameterCol();
			
			return new Configset(key, newOptionSet, parameters);
		}
    }
}
