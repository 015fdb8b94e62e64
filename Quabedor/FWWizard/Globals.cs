/*
 * Static state shared by the wizard entry point and its pages. Show fills gobjDevice and gnodeId,
 * and the FirmwareFile page fills gobjNewDeviceInfo, FirmwareFile, FirmwareVersion and LastPage.
 */
using System;
using Quabedor.Shared.Utilities;
using Quabedor.Shared;
using Quabedor.DeviceInfoCollector;

namespace Quabedor.FWWizard
{
    public class Globals
    {
        public const string FIRMWARE = "Firmware";
        public const string BOOTLOADER = "Bootloader";

        /// <summary>
        /// Name of the page last left with Next; FirmwareFile_Enter compares it to choose the Back
        /// target.
        /// </summary>
        public static string LastPage;
        public static Int32 gintConnectionType = 0;

        public static Int32 gintWizardAlt = 0;
       
        public static IFWWizard gobjDevice = null;

        public static IDeviceInfo gobjNewDeviceInfo = null;

        public static string Username = null;
        public static string Password = null;
        public static string FirmwareFile = null;
        public static string FirmwareVersion = null;

        public static SupportedDeviceCollection SupportedDevices = null;

        public static string gnodeId = null;

        public static string selectedTask = null;
        
        
        public Globals()
        { }

    }
}
