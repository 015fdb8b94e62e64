/*
 * Defines the PM4i printer device, which takes all its behavior from IPLDevice and adds only its
 * icon set. Both constructors pass their arguments to the base class, one with connection info and
 * one without, and then load the "PM4i" icons.
 */
using Quabedor.Shared;

namespace Quabedor.Fensanor.IPL2700.Device
{
    public class PM4i : IPLDevice
    {
        #region ctors
        public PM4i(string dataPath, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo, PrintHead printHead203, PrintHead printHead300)
            : base(dataPath, deviceInfo, connectionInfo, printHead203, printHead300)
        {
            InitIcons();
        }

        public PM4i(string dataPath, IDeviceInfo deviceInfo, PrintHead printHead203,PrintHead printHead300)
            : base(dataPath, deviceInfo, printHead203, printHead300)
        {
            InitIcons();
        }

        #endregion

        private void InitIcons()
        {
            _icons = new Icons("PM4i");
        }
    }
}
