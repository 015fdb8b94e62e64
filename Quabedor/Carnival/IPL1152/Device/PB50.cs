/*
 * Defines the PB50 device as an IPLDevice that leaves all construction to the base class and adds
 * only a PB50 icon set.
 */
using Quabedor.Shared;
using Quabedor.Delta.IPL1060.Device;

namespace Quabedor.Carnival.IPL1152.Device
{
	public class PB50 : IPLDevice
	{
        #region Constructors
		public PB50(string dataPath, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo, PrintHead printHead203, PrintHead printHead300)
            : base(dataPath, deviceInfo, connectionInfo,  printHead203,  printHead300)
        {
            InitIcons();
        }
        
        public PB50(string dataPath, IDeviceInfo deviceInfo, PrintHead printHead203, PrintHead printHead300)
                        : base(dataPath, deviceInfo, printHead203,  printHead300)
        {
            InitIcons();
        }
        #endregion // Constructors

        #region Implementation
        private void InitIcons()
        {
            // Assigned after the base constructor has finished, so code in that constructor cannot
            // see this icon set.
            _icons = new Icons("PB50");
        }
        #endregion // Implementation
    }
}
