using Quabedor.Shared;
using Quabedor.Delta.IPL1060.Shared;

namespace Quabedor.Delta.IPL1060.Device
{
    /// <summary>
    /// Device for the PD42 model. Only the icon set differs from the shared base. Unlike TALRETOR, it
    /// keeps the base system subpage.
    /// </summary>
    public class PD42 : IPLDevice
    {
        #region Constructor

        public PD42(string dataPath,
                        IDeviceInfo deviceInfo,
                        IConnectionInfo connectionInfo,
                        PrintHead printHead203,
                        PrintHead printHead300)
            : base(dataPath, deviceInfo, connectionInfo, printHead203, printHead300)
        {
            // Both constructors load the icons, so the device has them however it was built.
            InitIcons();
        }

        public PD42(string dataPath,
                        IDeviceInfo deviceInfo,
                        PrintHead printHead203,
                        PrintHead printHead300)
            : base(dataPath, deviceInfo, printHead203, printHead300)
        {
            InitIcons();
        }

        private void InitIcons()
        {
            this._icons = new Icons("PD42");
        }

        #endregion
    }
}
