/*
 * Carries a SupportedDeviceCollection from an OnGetSupportedDevices subscriber back to
 * LanguageWizard.GetForm, which copies it into Globals; the collection stays null unless a handler
 * sets it.
 */
using System;

using Quabedor.Shared.Utilities;
using Quabedor.DeviceInfoCollector;

namespace Quabedor.LanguageWizard
{
    /// <summary>
    /// Event arguments carrying the supported devices.
    /// </summary>
    public class SupportedDevicesEventArgs:EventArgs
    {
        private SupportedDeviceCollection _devices;

        public SupportedDevicesEventArgs() { }

        public SupportedDeviceCollection SupportedDevices { get { return _devices; } set { _devices = value; } }
    }
}
