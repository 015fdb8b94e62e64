/*
 * Holds static state shared across the wizard: FWWizard.Show sets the device and node id before
 * MainForm opens, and the other fields hold firmware file details and wizard settings, all mutable
 * with no locking.
 */
using Quabedor.DeviceInfoCollector;
using Quabedor.Shared;

namespace Quabedor.FWWizard
{
    public class Globals
    {
        public static string LastPage;
        public static int gintConnectionType;
        public static string PrinterFolderPath = "/tmp/";
        public static int gintWizardAlt;
        public static IFWWizard gobjDevice;
        public static IDeviceInfo gobjNewDeviceInfo;
        public static string FirmwareFile;
        public static string FirmwareVersion;
        public static SupportedDeviceCollection SupportedDevices;
        public static string gnodeId;
        public static string selectedTask;
    }
}
