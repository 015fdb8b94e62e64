/*
 * Lists the names of printers that are attached over USB, online and made by one of two
 * manufacturers. GetConnectedUsbDevices first walks the SetupAPI device set for the USBPRINT
 * enumerator. Through three private helpers it reads each device's port name from its device
 * registry key, and its hardware ID and manufacturer from device properties. It keeps port names
 * that start with USB and match a manufacturer name. It then queries WMI Win32_Printer and returns
 * the DeviceID of each printer whose port is in that list and whose WorkOffLine value is False.
 */
using Quabedor.Shared.Utilities;
using System;
using System.Collections;
using System.Linq;
using System.Management;
using System.Reflection.Emit;
using System.Runtime.InteropServices;
using System.Text;

namespace Quabedor.Shared
{
    public partial class UsbRegPrinter
    {

        //return these info in USB device discovery
        public struct DeviceInfo
        {
            /// <summary>
            /// portName holds the registry PortName value, pnpID the first hardware ID and mfg the
            /// manufacturer text read for one device.
            /// </summary>
            public string portName;
            public string decsription;
            public string pnpID;
            public string mfg;
        }

        //internal structure of device info
        private struct SP_DEVINFO_DATA
        {
            /// <summary>
            /// This must be set to the marshalled size of the struct before each
            /// SetupDiEnumDeviceInfo call, which the loop does on every iteration.
            /// </summary>
            public int cbSize;
            public Guid ClassGuid;
            public int DevInst;
            /// <summary>
            /// UIntPtr makes this field pointer-sized, so the marshalled size matches the native
            /// structure in both 32-bit and 64-bit processes.
            /// </summary>
            public UIntPtr Reserved;
        }

        //API declarations
        [DllImport("setupapi.dll")]
        private static extern int SetupDiDestroyDeviceInfoList(IntPtr DeviceInfoSet);

        /// <summary>
        /// Returns false once MemberIndex passes the last device in the set, which ends the
        /// enumeration loop.
        /// </summary>
        [DllImport("setupapi.dll")]
        private static extern bool SetupDiEnumDeviceInfo(IntPtr DeviceInfoSet, int MemberIndex, ref SP_DEVINFO_DATA DeviceInterfaceData);

        /// <summary>
        /// GetDevicePNPID and GetDeviceMFG both use this, passing different property codes.
        /// </summary>
        [DllImport("setupapi.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern bool SetupDiGetDeviceRegistryProperty(
                IntPtr deviceInfoSet,
                ref SP_DEVINFO_DATA deviceInfoData,
                uint property,
                out UInt32 propertyRegDataType,
                StringBuilder propertyBuffer,
                uint propertyBufferSize,
                out UInt32 requiredSize);



        /// <summary>
        /// With IntPtr.Zero as ClassGuid and DIGCF_ALLCLASSES, devices of every setup class are
        /// returned, narrowed only by the Enumerator string.
        /// </summary>
        [DllImport("setupapi.dll", SetLastError = true)]
        private static extern IntPtr SetupDiGetClassDevs(
              IntPtr ClassGuid,
              string Enumerator,
              IntPtr hParent,
              uint nFlags);

        /// <summary>
        /// Opens the device's hardware key (DIREG_DEV) for query access; the caller must release
        /// the returned handle with RegCloseKey.
        /// </summary>
        [DllImport("Setupapi", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern IntPtr SetupDiOpenDevRegKey(
              IntPtr hDeviceInfoSet,
              ref SP_DEVINFO_DATA deviceInfoData,
              uint scope,
              uint hwProfile,
              uint parameterRegistryValueKind,
              uint samDesired);

        /// <summary>
        /// lpcbData is both input and output: the buffer size goes in and the number of bytes
        /// written comes back.
        /// </summary>
        [DllImport("advapi32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int RegQueryValueEx(
             IntPtr hKey,
             string lpValueName,
             int lpReserved,
             out uint lpType,
             StringBuilder lpData,
             ref uint lpcbData);

        [DllImport("advapi32.dll", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
        private static extern int RegCloseKey(
            IntPtr hKey);

        [DllImport("kernel32.dll")]
        private static extern int GetLastError();

        /// <summary>
        /// The DIGCF values are distinct bits, so adding them equals OR-ing them: 2 + 4 gives 6.
        /// </summary>
        const uint DIGCF_PRESENT = 2;
        const uint DIGCF_DEVICEINTERFACE = 16;
        const uint DIGCF_ALLCLASSES = 4;
        const uint SPDRP_DEVICEDESC = 0x00000000;
        const uint SPDRP_HARDWAREID = 0x00000001;
        const uint SPDRP_MFG = 0x0000000B;
        const uint DICS_FLAG_GLOBAL = 0x00000001;
        const uint DIREG_DEV = 0x00000001;
        const uint KEY_QUERY_VALUE = 0x0001;

        /// <summary>
        /// Returns an ArrayList of printer DeviceID strings, empty when no printer passes both
        /// checks; it throws only when SetupDiGetClassDevs returns a zero handle.
        /// </summary>
        public ArrayList GetConnectedUsbDevices()
        {

            ArrayList connectedDevices = new ArrayList();
            // These port names come from the SetupAPI pass; the WMI pass matches against them by
            // exact string comparison.
            var usbPrintPorts = new ArrayList();

            //get the class GUID

            var hDevInfo = SetupDiGetClassDevs(IntPtr.Zero, "USBPRINT", IntPtr.Zero, DIGCF_PRESENT  + DIGCF_ALLCLASSES );

            

            if (hDevInfo == IntPtr.Zero)
            {
                throw new Exception("Failed to get device information");
            }

            try
            {
                // index counts up from 0 as MemberIndex, so each device in the set is visited
                // once, in order.
                int index = 0;
                bool result;
                do
                {
                    //enumerate through all devices in set
                    SP_DEVINFO_DATA did = new SP_DEVINFO_DATA();
                    did.cbSize = Marshal.SizeOf(typeof(SP_DEVINFO_DATA));
                    result = SetupDiEnumDeviceInfo(hDevInfo, index, ref did);

                    // A false result after the last member makes this break the normal exit, so
                    // the while condition is only ever checked with result true.
                    if (!result)
                        break;

                    DeviceInfo info = new DeviceInfo();
                    
                    info.portName = GetDevicePortName(hDevInfo, did);
                    info.pnpID = GetDevicePNPID(hDevInfo, did);
                    info.mfg = GetDeviceMFG(hDevInfo, did);

                    // The port name is upper-cased before the test, so both usb001 and USB001
                    // pass.
                    if (info.portName.ToString().ToUpper().StartsWith("USB"))
                    {

                        // A device is kept when its manufacturer equals either name exactly or
                        // when either name appears in its hardware ID, so a device with an empty
                        // manufacturer can still match through its hardware ID.
                        if (info.mfg == "Intermec" || info.pnpID.Contains("Intermec") ||
                            info.mfg == "Honeywell" || info.pnpID.Contains("Honeywell"))
                        {
                            var UsbPort = info.portName;
                            usbPrintPorts.Add(UsbPort);
                        }
                    }

                    index++;
                } while (result);
            }
            catch (Exception ex)
            {

            }
            finally
            {
                //Destroy the array
                SetupDiDestroyDeviceInfoList(hDevInfo);


            }

            // This pass runs after the device list has been destroyed and depends only on the port
            // strings copied into usbPrintPorts.
            using (System.Management.ManagementObjectSearcher mgtObjSearcher = new System.Management.ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_Printer"))
            using (ManagementObjectCollection printers = mgtObjSearcher.Get())
            foreach (ManagementObject printer in printers)
            {
                // Each printer has its own try, so an exception on one printer, such as a missing
                // property, moves on to the next printer.
                try
                {
                    var deviceID = printer["DeviceID"].ToString();
                    var portName = printer["PortName"].ToString();

                    // For an online printer, ToString on this boolean WMI property gives "False",
                    // which the test below compares against.
                    var workOffline = printer["WorkOffLine"].ToString();

                    if(portName.StartsWith("USB") && workOffline == "False")
                    {
                        if (deviceID.Length > 0)
                        {
                            var isUsbPrintDevice = false;
                            // This is a linear search: with usbPrintPorts holding USB001 and
                            // USB002, a printer on USB002 matches at i = 1.
                            for (int i = 0; i < usbPrintPorts.Count; i++)
                            {
                                if (usbPrintPorts[i].ToString() == portName)
                                {
                                    isUsbPrintDevice = true;
                                    break;
                                }
                            }

                            if (isUsbPrintDevice)
                            {
                                // The printer's DeviceID, which is its name in Win32_Printer, is
                                // returned rather than its port.
                                var printerName = "";
                                printerName = deviceID;
                                connectedDevices.Add(printerName);
                            }
                        }
                    }
                    
                }
                catch (Exception)
                {
                }
                finally
                {
                    // Each ManagementObject is disposed inside the loop, on both the success path
                    // and the exception path.
                    printer.Dispose();
                }
            }
            return connectedDevices;
        }

        //read the portname of the device
        private static string GetDevicePortName(IntPtr pDevInfoSet,
                SP_DEVINFO_DATA deviceInfoData)
        {

            //get the registry key
            IntPtr hDeviceRegistryKey = SetupDiOpenDevRegKey(pDevInfoSet, ref deviceInfoData,
                            DICS_FLAG_GLOBAL, 0,
                            DIREG_DEV, KEY_QUERY_VALUE);
            // This exception is thrown outside the try, so it reaches the outer catch in
            // GetConnectedUsbDevices and ends the device walk for all remaining devices.
            if (hDeviceRegistryKey == IntPtr.Zero)
            {
                throw new Exception("Failed to open a registry key for device-specific configuration information");
            }

            //read the PortName value
            var lpData = new StringBuilder(256);
            try
            {
                uint lpcbData = (uint)lpData.Capacity;
                uint lpRegKeyType;

                int result = RegQueryValueEx(hDeviceRegistryKey, "PortName", 0,
                        out lpRegKeyType, lpData, ref lpcbData);

                // The catch below absorbs this exception, so the method returns whatever the
                // buffer holds, which is an empty string if nothing was written.
                if (result != 0)
                    throw new Exception("Can not read registry value PortName for device " + deviceInfoData.ClassGuid);
            }
            catch
            {

            }
            finally
            {
                // The key is closed on both the success path and the exception path.
                RegCloseKey(hDeviceRegistryKey);
            }

            return lpData.ToString();
        }

        //read the pnpid of the device
        private static string GetDevicePNPID(IntPtr hDeviceInfoSet, SP_DEVINFO_DATA deviceInfoData)
        {
            var prop = new StringBuilder(256);
            UInt32 proptype;
            UInt32 outsize;
            try
            {
                UInt32 capacity = (uint)prop.Capacity;
                bool bSuccess = SetupDiGetDeviceRegistryProperty(hDeviceInfoSet,
                                        ref deviceInfoData,
                                        SPDRP_HARDWAREID,
                                        out proptype,
                                        prop,
                                        capacity,
                                        out outsize);

                // The hardware ID is a multi-string, and the StringBuilder marshaller stops at the
                // first terminator, so only the first ID is returned.
                if (!bSuccess)
                    throw new Exception("Can not read registry value PNPID/HardwareID for device " + deviceInfoData.ClassGuid);

            }
            catch
            {

            }
            return prop.ToString();
        }


        //read the mfg of the device
        private static string GetDeviceMFG(IntPtr hDeviceInfoSet, SP_DEVINFO_DATA deviceInfoData)
        {
            var prop = new StringBuilder(256);
            UInt32 proptype;
            UInt32 outsize;
            try
            {
                UInt32 capacity = (uint)prop.Capacity;
                bool bSuccess = SetupDiGetDeviceRegistryProperty(hDeviceInfoSet,
                                        ref deviceInfoData,
                                        SPDRP_MFG,
                                        out proptype,
                                        prop,
                                        capacity,
                                        out outsize);

                // As in GetDevicePNPID, a failed read returns the current text of the builder
                // instead of raising an exception.
                if (!bSuccess)
                    throw new Exception("Can not read registry value MFG for device " + deviceInfoData.ClassGuid);

            }
            catch
            {

            }
            return prop.ToString();
        }

    }


}
