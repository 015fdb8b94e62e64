using System;
using Quabedor.Shared;
using Quabedor.Delta.IPL1060.Shared;


namespace Quabedor.Delta.IPL1060.Device
{
    /// <summary>
    /// Device for the TALRETOR model. It differs from the shared base only in its icon set and its
    /// system subpage.
    /// </summary>
    public class TALRETOR : IPLDevice
    {
        #region Constructor

        public TALRETOR(string dataPath,
                        IDeviceInfo deviceInfo,
                        IConnectionInfo connectionInfo,
                        PrintHead printHead203,
                        PrintHead printHead300)
            : base(dataPath, deviceInfo, connectionInfo, printHead203, printHead300)
        {
            // Both constructors load the icons, so the device has them however it was built.
            InitIcons();
        }

        public TALRETOR(string dataPath,
                        IDeviceInfo deviceInfo,
                        PrintHead printHead203,
                        PrintHead printHead300)
            : base(dataPath, deviceInfo, printHead203, printHead300)
        {
            InitIcons();
        }

        private void InitIcons()
        {
            this._icons = new Icons("TALRETOR");
        }

        #endregion

        /// <summary>
        /// Get the User Interface elements
        /// we overide this to replace the system subpage
        /// This is platform specific
        /// </summary>
        public override IUiElement[] GetUiElements()
        {
            // Replaces the base system subpage with the TALRETOR one. Elements are matched by Name, so
            // the two must keep the same name.
            subPD41System _system = new subPD41System(this);
            IUiElement[] _elements = base.GetUiElements();
            int _index = -1;
            foreach (IUiElement _element in _elements)
            {
                _index++;
                if (_element.Name.Equals(_system.Name))
                {
                    // The replacement happens in place in the array, which keeps the page order.
                    // If no element has that name, the base array is returned unchanged.
                    _elements.SetValue(_system, _index);
                    break;
                }
            }
            return _elements;
        }
    }
}
