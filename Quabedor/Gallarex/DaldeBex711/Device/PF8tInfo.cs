using Quabedor.Discovery;
using Quabedor.Shared;

namespace Quabedor.Gallarex.DaldeBex711.Device
{
	/// -------------------------------------------------------------------------
	/// <summary>
    /// PF8tInfo inherits the PF8tInfo class from DaldeBex710 and overrides the
    /// GetFirmware and CreateDevice methods.
    /// </summary>
	/// -------------------------------------------------------------------------
	public class PF8tInfo : Quabedor.Gallarex.DaldeBex710.Device.PF8tInfo
	{
		/// <summary>
		/// This field is never read in the code shown.
		/// </summary>
		private DiscoveryConditionCol _conditions = new DiscoveryConditionCol();
		
		/// ---------------------------------------------------------------------
		/// <summary>
        /// Create an instance
        /// </summary>
		/// ---------------------------------------------------------------------
		public PF8tInfo() {}

		/// ---------------------------------------------------------------------
		/// <summary>
        /// Override the base class and provide the DaldeBex version number.
        /// </summary>
		/// ---------------------------------------------------------------------
		public override string GetFirmware()
		{
			// This is a regular expression: "\s+" allows any run of whitespace between "DaldeBex" and
			// the version, and the unescaped dot matches any character.
			return "DaldeBex\\s+7.11";
		}
		
		/// ---------------------------------------------------------------------
		/// <summary>
        /// Override the base class and provide an instance of the PF8t device.
        /// </summary>
		/// ---------------------------------------------------------------------
		public override IDevice CreateDevice(string dataPath, 
											 IDeviceInfo deviceInfo)
	    {
			// This object, not the deviceInfo argument, is passed on, so the device always carries
			// PF8tInfo and builds the DaldeBex711 option set.
			return new PF8t(dataPath, this);
	    }
		
		/// ---------------------------------------------------------------------
		/// <summary>
        /// Override the base class and provide an instance of the PF8t device.
        /// </summary>
		/// ---------------------------------------------------------------------
		public override IDevice CreateDevice(string dataPath, 
											 IDeviceInfo deviceInfo,
		                                     IConnectionInfo connectionInfo)
	    {
			// As above, the deviceInfo argument is ignored in favour of this object; only the
			// connection info is passed through.
			return new PF8t(dataPath, this, connectionInfo);
	    }
    }
}
