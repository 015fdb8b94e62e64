/*
 * Applies the user's pending printer configuration to the connected device on a worker thread,
 * reports progress through timed tasks, and then reads the device back so that the user, stored
 * and device configurations match again. Update opens the port and checks the serial number. It
 * then removes files, writes resources and parameters, recovers the link if it drops, and reboots
 * the printer when the command language changed. Its finally block saves the repository, clears
 * _workerThread and delivers the outcome either to _currentAsyncResultHandler or as a message.
 * RefreshAsync refuses to start while _workerThread is set, so Update's final cleanup is what
 * allows the next run. Discard restores the user configuration from the stored copy.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Threading;
using Quabedor.HCD.Core.Configuration;
using Quabedor.HCD.Core.Configuration.Parameter;
using Quabedor.HCD.Core.Exceptions;
using Quabedor.HCD.Core.Proxy;
using Quabedor.Shared;
using Quabedor.Shared.Async;
using Quabedor.Shared.Progress;
using Quabedor.Shared.AppCfg;
using Quabedor.Communication.Discovery;

namespace Quabedor.HCD.Core.Device
{
    public abstract partial class HcdDevice : DeviceBase, IDisposable, IDialog, IProgressProvider, INotification, ILanguageWizard, IPQWizard, INetworkWizard, IFWWizard, IDataExchange, IFactoryDefaultWizard
    {
        /// <summary>
        /// Keeps success and ex as the outcome handed over at the end. Every task it adds to
        /// arrayList is killed in the outer finally, whichever path is taken. Exceptions are turned
        /// into messages or into a failed result, not rethrown to the caller. Waits are fixed
        /// Thread.Sleep calls on the calling thread, so the method blocks for minutes when the link
        /// drops or the printer reboots.
        /// </summary>
        private void Update()
        {
            bool success = true;
            Exception ex = null;
            ArrayList arrayList = new ArrayList();
            // With no printer object the method returns at once: no task is added, no event is
            // raised, the result handler is not called, and _workerThread is not cleared here.
            if (this.GetPrinterObj() != null)
            {
                // Three placeholder tasks are added up front so the progress view shows its steps
                // before any timed task starts.
                ITask task = null;
                task = new TaskPlaceholder();
                arrayList.Add(task);
                this.OnAddTask(this, new ProgressProviderEventArgs(task));
                task = new TaskPlaceholder();
                arrayList.Add(task);
                this.OnAddTask(this, new ProgressProviderEventArgs(task));
                task = new TaskPlaceholder();
                arrayList.Add(task);
                this.OnAddTask(this, new ProgressProviderEventArgs(task));
                // languageChanged means the language differs and a reboot is needed. toDaldeBexZSim
                // means the new language is the combined DaldeBex/ZSim value. toUsbComposite means
                // the USB system mode changes to composite. usbLanguageSwitch means a USB language
                // switch that drops the link. When toDaldeBexZSim, toUsbComposite or
                // usbLanguageSwitch is set, the printer is not read back afterwards.
                bool isPortOpen = false;
                bool languageChanged = false;
                bool toDaldeBexZSim = false;
                bool toUsbComposite = false;
                bool usbLanguageSwitch = false;
                try
                {
                    // A 5-second timed task covers the connect and serial check. Completed is set
                    // only when that check passes. On an exception it stays started until the
                    // final finally kills every listed task.
                    Task task2 = new TimerDrivenTask("apply", 5, new Task.AbortDelegate(this.Abort));
                    arrayList.Add(task2);
                    this.OnAddTask(this, new ProgressProviderEventArgs(task2));
                    ((TimerDrivenTask)task2).Started = true;
                    isPortOpen = this.GetPrinterObj().Command.IsPortOpen();
                    if (!isPortOpen)
                    {
                        this.GetPrinterObj().Command.PortOpen();
                    }
                    // A failed connect here throws ConnectionException. The outer catch turns that
                    // into a message, and success stays true.
                    if (!this.GetPrinterObj().CanConnect())
                    {
                        throw new ConnectionException();
                    }
                    // The device info is accepted when its serial matches the stored one or when
                    // the stored serial is empty. Any other serial throws
                    // SnMismatchDeviceException, which reaches the generic catch and leaves
                    // success false.
                    PhysicalDeviceInfo physicalDeviceInfo = this.GetPrinterObj().GetPhysicalDeviceInfo(this._deviceConfig, this._repositorty.Pdi.SerialNo);
                    if (physicalDeviceInfo.SerialNo.Equals(this._repositorty.Pdi.SerialNo) || this._repositorty.Pdi.SerialNo == "")
                    {
                        this._repositorty.Pdi = physicalDeviceInfo;
                    }
                    else
                    {
                        throw new SnMismatchDeviceException(Globals.GetString("HCDDevice_Update_DeviceSerialNumberMismatchException_Part1") + Globals.GetString("HCDDevice_Update_DeviceSerialNumberMismatchException_Part2"));
                    }
                    task2.Completed = true;
                    // Enumerated parameters store a position value. Its index in Positions picks
                    // the display name from EnumeratedFieldValues. For example, a Value equal to
                    // Positions[2] maps to EnumeratedFieldValues[2], and the printerLanguage
                    // constants are compared against that name.
                    string value = ((EnumeratedParameterBase)this.UserConfig.Parameters[this.UserConfig.Parameters.keyValueOf(ParamType.PrinterCommandLanguage)]).Value;
                    string[] positions = ((EnumeratedParameterBase)this.UserConfig.Parameters[this.UserConfig.Parameters.keyValueOf(ParamType.PrinterCommandLanguage)]).Positions;
                    int num = Array.IndexOf<string>(positions, value);
                    string value2 = ((EnumeratedParameterBase)this.DeviceConfig.Parameters[this.DeviceConfig.Parameters.keyValueOf(ParamType.PrinterCommandLanguage)]).Value;
                    string[] positions2 = ((EnumeratedParameterBase)this.DeviceConfig.Parameters[this.DeviceConfig.Parameters.keyValueOf(ParamType.PrinterCommandLanguage)]).Positions;
                    int num2 = Array.IndexOf<string>(positions2, value2);
                    string deviceLanguage = ((EnumeratedParameterBase)this.DeviceConfig.Parameters[this.DeviceConfig.Parameters.keyValueOf(ParamType.PrinterCommandLanguage)]).EnumeratedFieldValues[num2];
                    string userLanguage = ((EnumeratedParameterBase)this.UserConfig.Parameters[this.UserConfig.Parameters.keyValueOf(ParamType.PrinterCommandLanguage)]).EnumeratedFieldValues[num];
                    // On USB, these language pairs make the printer drop off the bus, so no
                    // read-back follows. OnShowWarningMessage2 is raised first, before the write starts.
                    if (this.ConnectionInfo.CommType == CommType.USB
                        && ((deviceLanguage == printerLanguageFP
                            || deviceLanguage == printerLanguageDP
                            || deviceLanguage == printerLanguageZSim
                            || deviceLanguage == printerLanguageDSim
                            || deviceLanguage == printerLanguageAutosense)
                        && (userLanguage == printerLanguageIPL
                            || userLanguage == printerLanguageDaldeBex
                            || userLanguage == printerLanguageSmartPrinting)
                        || ((deviceLanguage == printerLanguageIPL)
                            && (userLanguage != printerLanguageIPL
                                && userLanguage != printerLanguageDaldeBexZSim))
                        || ((deviceLanguage == printerLanguageDaldeBex)
                            && (userLanguage != printerLanguageDaldeBex
                                && userLanguage != printerLanguageDaldeBexZSim))))
                    {
                        // This flag later stops the reconnect polling after a reboot, the
                        // read-back and the final EndConnection. Its last effect is raising
                        // OnRemoveDevice when no result handler is set and no error occurred.
                        usbLanguageSwitch = true;
                        OnShowWarningMessage2(this, EventArgs.Empty);
                    }

                    // 20 s stays the base for comm types other than Serial, USB and Network. The
                    // base sizes the "apply setting" task (doubled) and the "Refreshing settings"
                    // task (as is).
                    int baseSeconds = 20;
                    if (this.ConnectionInfo.CommType == CommType.Serial)
                    {
                        SerialInfo serialInfo = (SerialInfo)this.ConnectionInfo;
                        int i = 0;
                        // When the serial settings built from the user config for this port differ
                        // from those in use, 50 s is added to every baud-rate base below.
                        if (!serialInfo.IsEqual(ExtractSerialInfo(this.UserConfig, 1, serialInfo.CommPort.ToString())))
                        {
                            i = 50;
                        }
                        // Slower baud rates get longer bases. Example: 9600 baud with changed
                        // serial settings gives 50 + 50 = 100 s, so "apply setting" runs for 200 s
                        // and "Refreshing settings" for 100 s. An unlisted rate falls to 130 + i.
                        switch (serialInfo.BaudRate)
                        {
                            case 230400:
                                baseSeconds = 15 + i;
                                break;
                            case 115200:
                                baseSeconds = 20 + i;
                                break;
                            case 57600:
                                baseSeconds = 25 + i;
                                break;
                            case 38400:
                                baseSeconds = 30 + i;
                                break;
                            case 19200:
                                baseSeconds = 35 + i;
                                break;
                            case 9600:
                                baseSeconds = 50 + i;
                                break;
                            case 4800:
                                baseSeconds = 70 + i;
                                break;
                            case 2400:
                                baseSeconds = 90 + i;
                                break;
                            default:
                                baseSeconds = 130 + i;
                                break;
                        }
                    }
                    else
                    {
                        // USB uses 60 s and Network 65 s, giving 120 s and 130 s for the write
                        // task.
                        if (this.ConnectionInfo.CommType == CommType.USB)
                        {
                            baseSeconds = 60;
                        }
                        else
                        {
                            if (this.ConnectionInfo.CommType == CommType.Network)
                            {
                                baseSeconds = 65;
                            }
                        }
                    }
                    Task task3 = new TimerDrivenTask("apply setting", baseSeconds * 2, new Task.AbortDelegate(this.Abort));
                    arrayList.Add(task3);
                    this.OnAddTask(this, new ProgressProviderEventArgs(task3));
                    ((TimerDrivenTask)task3).Started = true;
                    try
                    {
                        // A differing language value marks a reboot as needed. Only the combined
                        // DaldeBex/ZSim target also sets toDaldeBexZSim.
                        if (((IParameter)this.UserConfig.Parameters[this.UserConfig.Parameters.keyValueOf(ParamType.PrinterCommandLanguage)]).Value != ((IParameter)this.DeviceConfig.Parameters[this.DeviceConfig.Parameters.keyValueOf(ParamType.PrinterCommandLanguage)]).Value)
                        {
                            languageChanged = true;
                            string value3 = ((EnumeratedParameterBase)this.UserConfig.Parameters[this.UserConfig.Parameters.keyValueOf(ParamType.PrinterCommandLanguage)]).Value;
                            string[] positions3 = ((EnumeratedParameterBase)this.UserConfig.Parameters[this.UserConfig.Parameters.keyValueOf(ParamType.PrinterCommandLanguage)]).Positions;
                            int num4 = Array.IndexOf<string>(positions3, value3);
                            if (((EnumeratedParameterBase)this.UserConfig.Parameters[this.UserConfig.Parameters.keyValueOf(ParamType.PrinterCommandLanguage)]).EnumeratedFieldValues[num4] == printerLanguageDaldeBexZSim)
                            {
                                toDaldeBexZSim = true;
                            }
                        }
                        // The system-mode check runs only on USB and only when the user config
                        // yields a non-null SystemMode entry. The flag is set only for the "USB
                        // Composite Device" choice.
                        if (this.ConnectionInfo.CommType == CommType.USB && (EnumeratedParameterBase)this.UserConfig.Parameters[this.UserConfig.Parameters.keyValueOf(ParamType.SystemMode)] != null && ((IParameter)this.UserConfig.Parameters[this.UserConfig.Parameters.keyValueOf(ParamType.SystemMode)]).Value != ((IParameter)this.DeviceConfig.Parameters[this.DeviceConfig.Parameters.keyValueOf(ParamType.SystemMode)]).Value)
                        {
                            string value4 = ((EnumeratedParameterBase)this.UserConfig.Parameters[this.UserConfig.Parameters.keyValueOf(ParamType.SystemMode)]).Value;
                            string[] positions4 = ((EnumeratedParameterBase)this.UserConfig.Parameters[this.UserConfig.Parameters.keyValueOf(ParamType.SystemMode)]).Positions;
                            int num5 = Array.IndexOf<string>(positions4, value4);
                            if (((EnumeratedParameterBase)this.UserConfig.Parameters[this.UserConfig.Parameters.keyValueOf(ParamType.SystemMode)]).EnumeratedFieldValues[num5] == "USB Composite Device")
                            {
                                toUsbComposite = true;
                            }
                        }
                        // The session is ended and the port closed, with a 2-second pause, before
                        // files are removed and resources written. The port is then reopened and
                        // CanConnect checked before the parameter write.
                        this.GetPrinterObj().EndConnection();
                        isPortOpen = this.GetPrinterObj().Command.IsPortOpen();
                        if (isPortOpen)
                        {
                            this.GetPrinterObj().Command.PortClose();
                        }
                        Thread.Sleep(2000);
                        this.GetPrinterObj().RemoveFilesFromPrinter(this.UserConfig);
                        // WriteResources is passed the device's current language name, taken from
                        // DeviceConfig, not the user's new choice.
                        string value5 = ((EnumeratedParameterBase)this.DeviceConfig.Parameters[this.DeviceConfig.Parameters.keyValueOf(ParamType.PrinterCommandLanguage)]).Value;
                        int num6 = Array.IndexOf<string>(((EnumeratedParameterBase)this.DeviceConfig.Parameters[this.DeviceConfig.Parameters.keyValueOf(ParamType.PrinterCommandLanguage)]).Positions, value5);
                        string item = ((EnumeratedParameterBase)this.DeviceConfig.Parameters[this.DeviceConfig.Parameters.keyValueOf(ParamType.PrinterCommandLanguage)]).EnumeratedFieldValues[num6];
                        this.GetPrinterObj().WriteResources(this.UserConfig, this.HardwarePlatform, this.IPLAliasFileName, this.DaldeBexAliasFileName, this.ESCPAliasFileName, this.XSIMAliasFileName, this.CSimAliasFileName, this.ESCPImageAliasFileName, this.XSimImageAliasFileName, item);
                        isPortOpen = this.GetPrinterObj().Command.IsPortOpen();
                        if (!isPortOpen)
                        {
                            this.GetPrinterObj().Command.PortOpen();
                        }
                        if (!this.GetPrinterObj().CanConnect())
                        {
                            // Thrown inside this try, so the ConnectionLostException handler below
                            // runs its reconnect attempt before anything reaches the outer catch.
                            throw new ConnectionLostException();
                        }
                        // After the parameter write the session is closed again. The user config's
                        // changed flags are reset only once both writes have returned without an
                        // exception.
                        this.GetPrinterObj().WriteParameters(this.UserConfig, this.DeviceConfig);
                        this.GetPrinterObj().EndConnection();
                        isPortOpen = this.GetPrinterObj().Command.IsPortOpen();
                        if (isPortOpen)
                        {
                            this.GetPrinterObj().Command.PortClose();
                        }
                        this.UserConfig.ResetChangedStatus();
                        Thread.Sleep(3000);
                    }
                    catch (UserAbortException ex2)
                    {
                        // A user abort passes straight to the outer catch, which sets success to
                        // false. The finally below still marks the write task complete.
                        throw ex2;
                    }
                    catch (DeviceNotResponsdingException)
                    {
                        // Recovery for a printer that stops answering. The target connection is
                        // built from the user config, so for serial or network it reflects the
                        // settings just written. With neither Ethernet nor wireless, or an unknown
                        // comm type, it stays null.
                        IConnectionInfo anotherConnectionInfo = null;
                        if (this.ConnectionInfo.CommType == CommType.Serial)
                        {
                            SerialInfo serialInfo2 = ExtractSerialInfo(this.UserConfig, 1, ((SerialInfo)this.ConnectionInfo).CommPort.ToString());
                            anotherConnectionInfo = serialInfo2;
                        }
                        else
                        {
                            if (this.ConnectionInfo.CommType == CommType.Network)
                            {
                                NetworkInfo networkInfo = null;
                                if (this.HasEthernet)
                                {
                                    networkInfo = ExtractIPv4NetworkInfo(this.UserConfig);
                                }
                                else
                                {
                                    if (this.HasWireless)
                                    {
                                        networkInfo = ExtractIPv4WirelessInfo(this.UserConfig);
                                    }
                                }
                                anotherConnectionInfo = networkInfo;
                            }
                            else
                            {
                                if (this.ConnectionInfo.CommType == CommType.USB)
                                {
                                    USBInfo uSBInfo = ExtractUSBInfo(this.UserConfig);
                                    anotherConnectionInfo = uSBInfo;
                                }
                            }
                        }
                        // A 50-second wait before reopening the port. A "Port failed to open"
                        // error, matched on the literal text or on the localized string, becomes
                        // ConnectionLostException. Any other error is rethrown.
                        Thread.Sleep(50000);
                        try
                        {
                            isPortOpen = this.GetPrinterObj().Command.IsPortOpen();
                            if (!isPortOpen)
                            {
                                this.GetPrinterObj().Command.PortOpen();
                            }
                        }
                        catch (Exception ex3)
                        {
                            if (ex3.Message == "Port failed to open" || ex3.Message == Globals.GetString("Port_Failed_To_Open_Exception"))
                            {
                                throw new ConnectionLostException();
                            }
                            throw ex3;
                        }
                        // ChangeConnection is tried at most three times in a row with no pause.
                        // The first success replaces ConnectionInfo. A null target or three
                        // failures throw ConnectionLostException, which skips the sibling catch
                        // below and goes to the outer handler.
                        bool reconnected = false;
                        if (anotherConnectionInfo != null)
                        {
                            int j = 0;
                            while (j < 3)
                            {
                                if (this.ChangeConnection(anotherConnectionInfo))
                                {
                                    this.ConnectionInfo = anotherConnectionInfo;
                                    reconnected = true;
                                    break;
                                }
                                else
                                {
                                    j++;
                                }
                            }
                        }
                        if (!reconnected)
                        {
                            throw new ConnectionLostException();
                        }
                    }
                    catch (ConnectionLostException)
                    {
                        // The same recovery runs for a connection lost during the write. Here the
                        // port-open error is matched only by the literal text contained in its
                        // message.
                        IConnectionInfo anotherConnectionInfo2 = null;
                        if (this.ConnectionInfo.CommType == CommType.Serial)
                        {
                            SerialInfo serialInfo3 = ExtractSerialInfo(this.UserConfig, 1, ((SerialInfo)this.ConnectionInfo).CommPort.ToString());
                            anotherConnectionInfo2 = serialInfo3;
                        }
                        else
                        {
                            if (this.ConnectionInfo.CommType == CommType.Network)
                            {
                                NetworkInfo networkInfo2 = null;
                                if (this.HasEthernet)
                                {
                                    networkInfo2 = ExtractIPv4NetworkInfo(this.UserConfig);
                                }
                                else
                                {
                                    if (this.HasWireless)
                                    {
                                        networkInfo2 = ExtractIPv4WirelessInfo(this.UserConfig);
                                    }
                                }
                                anotherConnectionInfo2 = networkInfo2;
                            }
                            else
                            {
                                if (this.ConnectionInfo.CommType == CommType.USB)
                                {
                                    USBInfo uSBInfo2 = ExtractUSBInfo(this.UserConfig);
                                    anotherConnectionInfo2 = uSBInfo2;
                                }
                            }
                        }
                        Thread.Sleep(50000);
                        try
                        {
                            isPortOpen = this.GetPrinterObj().Command.IsPortOpen();
                            if (!isPortOpen)
                            {
                                this.GetPrinterObj().Command.PortOpen();
                            }
                        }
                        catch (Exception ex4)
                        {
                            if (ex4.Message.Contains("Port failed to open"))
                            {
                                throw new ConnectionLostException();
                            }
                            throw ex4;
                        }
                        bool reconnected = false;
                        if (anotherConnectionInfo2 != null)
                        {
                            int j = 0;
                            while (j < 3)
                            {
                                if (this.ChangeConnection(anotherConnectionInfo2))
                                {
                                    this.ConnectionInfo = anotherConnectionInfo2;
                                    reconnected = true;
                                    break;
                                }
                                else
                                {
                                    j++;
                                }
                            }
                        }
                        if (!reconnected)
                        {
                            throw new ConnectionLostException();
                        }
                    }
                    catch (Exception ex5)
                    {
                        throw ex5;
                    }
                    finally
                    {
                        // Runs on success, on a successful reconnect and on any rethrow, so the
                        // write task never stays running.
                        task3.Completed = true;
                    }
                    if (this.ConnectionInfo.CommType == CommType.Serial)
                    {
                        new SerialInfo(((SerialInfo)this.ConnectionInfo).CommPort, ((SerialInfo)this.ConnectionInfo).BaudRate, ((SerialInfo)this.ConnectionInfo).DataBits, ((SerialInfo)this.ConnectionInfo).StopBits, ((SerialInfo)this.ConnectionInfo).Parity, ((SerialInfo)this.ConnectionInfo).FlowControl);
                    }
                    // A language change needs a reboot tracked by a 200-second task. The printer
                    // must answer CanConnect first, or DeviceNotResponsdingException goes to the
                    // generic catch with success false.
                    if (languageChanged)
                    {
                        int num7 = 0;
                        Task task4 = new TimerDrivenTask("Printer is rebooting", 200, new Task.AbortDelegate(this.Abort));
                        arrayList.Add(task4);
                        this.OnAddTask(this, new ProgressProviderEventArgs(task4));
                        ((TimerDrivenTask)task4).Started = true;
                        isPortOpen = this.GetPrinterObj().Command.IsPortOpen();
                        if (!isPortOpen)
                        {
                            this.GetPrinterObj().Command.PortOpen();
                        }
                        if (!this.GetPrinterObj().CanConnect())
                        {
                            throw new DeviceNotResponsdingException();
                        }
                        this.GetPrinterObj().RebootPrinter();
                        // When the combined DaldeBex/ZSim language is chosen, the code does not wait
                        // for the reboot. OnShowWarningMessage1 is raised instead, and the read-back is
                        // skipped.
                        if (!toDaldeBexZSim)
                        {
                            // Platform "3" waits 60 s without touching the port. Other platforms
                            // wait 150 s on Network and reopen a closed port, or 120 s otherwise.
                            // After the 120 s, a serial port is closed and reopened with 3 s and 1
                            // s pauses so the link is fresh after the reboot.
                            if (this.HardwarePlatform != "3")
                            {
                                if (this.ConnectionInfo.CommType == CommType.Network)
                                {
                                    Thread.Sleep(150000);
                                    isPortOpen = this.GetPrinterObj().Command.IsPortOpen();
                                    if (!isPortOpen)
                                    {
                                        this.GetPrinterObj().Command.PortOpen();
                                        Thread.Sleep(1000);
                                    }
                                }
                                else
                                {
                                    Thread.Sleep(120000);
                                    if (this.ConnectionInfo.CommType == CommType.Serial)
                                    {
                                        isPortOpen = this.GetPrinterObj().Command.IsPortOpen();
                                        if (isPortOpen)
                                        {
                                            this.GetPrinterObj().Command.PortClose();
                                            Thread.Sleep(3000);
                                            this.GetPrinterObj().Command.PortOpen();
                                            Thread.Sleep(1000);
                                        }
                                        else
                                        {
                                            this.GetPrinterObj().Command.PortOpen();
                                            Thread.Sleep(1000);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                Thread.Sleep(60000);
                            }
                            // Polls CanConnect2(0) up to 8 times. A true result ends the loop. A
                            // DeviceNotResponsdingException costs a 2-second pause, while a false
                            // result retries at once. After the eighth try the code goes on
                            // whether or not the printer answered.
                            if (!toUsbComposite && !usbLanguageSwitch)
                            {
                                for (num7 = 0; num7 < 8; num7++)
                                {
                                    try
                                    {
                                        if (this.GetPrinterObj().CanConnect2(0))
                                        {
                                            break;
                                        }
                                    }
                                    catch (DeviceNotResponsdingException)
                                    {
                                        Thread.Sleep(2000);
                                    }
                                }
                            }
                        }
                        else
                        {
                            OnShowWarningMessage1(this, EventArgs.Empty);
                        }
                        task4.Completed = true;
                        // A further 5 s lets the rebooted printer settle before the read-back.
                        if (!toDaldeBexZSim && !toUsbComposite && !usbLanguageSwitch)
                        {
                            Thread.Sleep(5000);
                        }
                    }
                    // One more placeholder task marks the read-back step after a reboot.
                    if (languageChanged && !toDaldeBexZSim && !toUsbComposite && !usbLanguageSwitch)
                    {
                        task = new TaskPlaceholder();
                        arrayList.Add(task);
                        this.OnAddTask(this, new ProgressProviderEventArgs(task));
                    }
                    // Read-back happens only when none of the three no-readback flags is set.
                    // After it, the user config mirrors the device.
                    if (!toDaldeBexZSim && !toUsbComposite && !usbLanguageSwitch)
                    {
                        if (this.ConnectionInfo.CommType == CommType.Network)
                        {
                            // On Network it waits in 100 ms steps, with no time limit, until
                            // SecureCommunicationInfo reports no pending change.
                            while (SecureCommunicationInfo.Instance.HasChanged)
                            {
                                Thread.Sleep(100);
                            }
                        }
                        Task task5 = new TimerDrivenTask("Refreshing settings", baseSeconds, new Task.AbortDelegate(this.Abort));
                        arrayList.Add(task5);
                        this.OnAddTask(this, new ProgressProviderEventArgs(task5));
                        ((TimerDrivenTask)task5).Started = true;
                        try
                        {
                            isPortOpen = this.GetPrinterObj().Command.IsPortOpen();
                            if (!isPortOpen)
                            {
                                this.GetPrinterObj().Command.PortOpen();
                            }
                            if (!this.GetPrinterObj().CanConnect())
                            {
                                throw new ConnectionException();
                            }
                            // The device is read again under the stored serial number. The user
                            // config's resources, parameters, schema and test label are then
                            // overwritten from the device config, so the two compare equal
                            // afterwards.
                            this._repositorty.Pdi = this._printer.Read(this.DeviceConfig, this._repositorty.Pdi.SerialNo, this.IPLAliasFileName, this.DaldeBexAliasFileName, this.ESCPDefaultAliasFileName, this.ESCPAliasFileName, this.XSIMAliasFileName, this.CSimAliasFileName, this.ESCPImageAliasFileName, this.XSimImageAliasFileName);
                            this._repositorty.SysInfo = this._deviceConfig.SI;
                            this.UserConfig.Resources.CopyData(this.DeviceConfig.Resources);
                            this.UserConfig.Parameters.CopyData(this.DeviceConfig.Parameters, true);
                            this.UserConfig.XmlSchema = this.DeviceConfig.XmlSchema;
                            this.UserConfig.TestLabelString = this.DeviceConfig.TestLabelString;
                        }
                        catch (UserAbortException ex6)
                        {
                            throw ex6;
                        }
                        catch (Exception ex7)
                        {
                            throw ex7;
                        }
                        finally
                        {
                            task5.Completed = true;
                        }
                    }
                    else if (toUsbComposite)
                    {
                        // Switching to USB composite mode is reported as a failed result carrying
                        // an explanatory exception. PendingChanges therefore ends up true, and the
                        // text goes to the result handler or to a Stop message.
                        success = false;
                        ex = new Exception("You changed System Mode to USB Composite Device,PrintSet will not be able to connect to printer via USB connection when printer is in USB Composite Device mode. PrintSet will be disconnected with printer.");
                    }
                }
                catch (UserAbortException ex8)
                {
                    // Only abort and generic exceptions count as failure. Connection problems are
                    // shown as messages and leave ex null.
                    success = false;
                    ex = ex8;
                }
                catch (ConnectionLostException)
                {
                    // A lost connection is only shown as a message. success stays true and the
                    // exception is not passed to the result handler.
                    string message = string.Concat(new string[]
                    {
                        Globals.GetString("HCDDevice_Update_ConnectionWasLost"),
                        "\r",
                        Globals.GetString("HCDDevice_Update_MakeSurePrinterIsConnected"),
                        "\r",
                        Globals.GetString("HCDDevice_Update_UseAPWizardToReconnect")
                    });
                    this.OnMessage(this, new MessageEventArgs(message, Globals.GetString("HCDDevice_Update_Message")));
                }
                catch (ConnectionException)
                {
                    // A connect failure before or after the write is shown as a localized message
                    // only. success stays true.
                    this.OnMessage(this, new MessageEventArgs(Globals.GetString("CommandException_ConnectionException"), Globals.GetString("HCDDevice_Update_Message")));
                }
                catch (Exception ex9)
                {
                    success = false;
                    ex = ex9;
                }
                finally
                {
                    try
                    {
                        try
                        {
                            // The session is ended only when the device was read back. Any error
                            // from EndConnection is swallowed so the cleanup below always runs.
                            if (!toDaldeBexZSim && !toUsbComposite && !usbLanguageSwitch)
                            {
                                this.GetPrinterObj().EndConnection();
                            }
                        }
                        catch
                        {
                        }
                    }
                    finally
                    {
                        // Serial ports are closed unconditionally. Other connections are closed
                        // only if still open.
                        if (this.ConnectionInfo.CommType == CommType.Serial)
                        {
                            this.GetPrinterObj().Command.PortClose();
                        }
                        else
                        {
                            isPortOpen = this.GetPrinterObj().Command.IsPortOpen();
                            if (isPortOpen)
                            {
                                this.GetPrinterObj().Command.PortClose();
                            }
                        }
                        // PendingChanges follows the result, and the stored config takes the user
                        // config. After a read-back the user config already equals the device
                        // config.
                        this.PendingChanges = !success;
                        this.StoredConfig.CopyData(this.UserConfig);
                        // Without a read-back, the device config is assumed to equal what was
                        // written. It is overwritten from the user config, which then becomes the
                        // repository's printer setting.
                        if (!toDaldeBexZSim && !toUsbComposite && !usbLanguageSwitch)
                        {
                            this._repositorty.DevicePrinterSetting = this.DeviceConfig.Parameters;
                        }
                        else
                        {
                            this.DeviceConfig.Resources.CopyData(this.UserConfig.Resources);
                            this.DeviceConfig.Parameters.CopyData(this.UserConfig.Parameters, true);
                            this._repositorty.DevicePrinterSetting = this.UserConfig.Parameters;
                        }
                        // The repository is saved to the data file, and listeners are notified
                        // before the progress tasks are removed.
                        this._repositorty.WriteXMLfile(this.DataFilename, this.SchemaFileName, this.IPLAliasFileName, this.DaldeBexAliasFileName);
                        this.onChange();
                        Thread.Sleep(800);
                        // Clearing the worker thread reference is what lets RefreshAsync start
                        // another run.
                        this._workerThread = null;
                        foreach (ITask task8 in arrayList)
                        {
                            this.OnKillTask(this, new ProgressProviderEventArgs(task8));
                        }
                        // When a result handler is set, it gets the outcome asynchronously with
                        // ScanResultReceived as callback and is cleared so it fires only once.
                        // Otherwise errors are shown as Stop messages.
                        if (this._currentAsyncResultHandler != null)
                        {
                            this._currentAsyncResultHandler.BeginInvoke(this, new AsyncResultEventArgs(success, ex), new AsyncCallback(this.ScanResultReceived), null);
                            this._currentAsyncResultHandler = null;
                        }
                        else
                        {
                            if (ex != null)
                            {
                                // Errors whose message contains "Command aborted", "Send aborted"
                                // or "Thread was being aborted" are not shown.
                                if (!ex.Message.Contains("Command aborted") && !ex.Message.Contains("Send aborted"))
                                {
                                    if (!ex.Message.Contains("Thread was being aborted"))
                                    {
                                        this.OnMessage(this, new MessageEventArgs(ex.Message, Globals.GetString("HCDDevice_Update_Message"), MessageEventArgs.Buttons.OK, MessageEventArgs.DefaultButtons.Button1, MessageEventArgs.Icons.Stop));
                                    }
                                }
                            }
                            else
                            {
                                // After a successful USB language switch, OnRemoveDevice is
                                // raised.
                                if (usbLanguageSwitch)
                                {
                                    Thread.Sleep(30);
                                    OnRemoveDevice(this, EventArgs.Empty);
                                }
                            }
                        }
                        // Raised at the end of every path that had a printer object, including
                        // failures.
                        OnSetCursorDefault(this, EventArgs.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// Blocks the caller until every handler of OnRemoveDevice has run, while keeping the Windows Forms
        /// message loop pumping. If OnRemoveDevice has more than one handler, BeginInvoke throws.
        /// </summary>
        public static void RemoveDevice(EventArgs e)
        {
            // With no subscriber this returns at once.
            if (HcdDevice.OnRemoveDevice != null)
            {
                IAsyncResult asyncResult = HcdDevice.OnRemoveDevice.BeginInvoke(null, e, new AsyncCallback(HcdDevice.UpdateDevice), null);
                // Polls every 100 ms and pumps messages with DoEvents, so a UI-thread caller keeps
                // the window responsive while the handler runs on a pool thread.
                while (!asyncResult.IsCompleted)
                {
                    Thread.Sleep(100);
                    System.Windows.Forms.Application.DoEvents();
                }
            }
        }

        /// <summary>
        /// An empty completion callback. Completion is detected only by RemoveDevice polling
        /// IsCompleted.
        /// </summary>
        private static void UpdateDevice(IAsyncResult ar)
        {
        }

        #region IDataExchange Members
        /// <summary>
        /// Replaces the user config with the stored copy, then sets PendingChanges by whether that
        /// copy still differs from the device config.
        /// </summary>
        public void Discard()
        {
            try
            {
                UserConfig.CopyData(StoredConfig);

                if (UserConfig.CompareEquals(DeviceConfig))
                {
                    PendingChanges = false;
                }
                else
                {
                    PendingChanges = true;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <param name="sender"></param>
        public void Refresh(object sender)
        {
            try
            {
                // Clears updateSystemName before the background refresh starts.
                updateSystemName = false;

                // Runs with no result handler. If a worker thread is already running, the
                // MultipleThreadDeviceException is swallowed, so the call does nothing.
                RefreshAsync(null);
            }
            catch (MultipleThreadDeviceException)
            {
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Only one worker may exist per device. _workerThread set means a run is in progress, and
        /// a second call throws MultipleThreadDeviceException.
        /// </summary>
        public void RefreshAsync(AsyncResultEventHandler resultHandler)
        {
            if (_workerThread == null)
            {
                // The handler is stored before the thread starts, so the worker can read it when
                // it finishes.
                _currentAsyncResultHandler = resultHandler;
                _workerThread = new Thread(new ThreadStart(Refresh));
                _workerThread.Name = "HCD Refreah Thread.";
                _workerThread.Start();
            }
            else
            {
                throw new MultipleThreadDeviceException();
            }
        }

        /// <summary>
        /// Runs the parameterless Refresh synchronously on the caller's thread with the given
        /// handler. It neither checks nor sets _workerThread.
        /// </summary>
        internal void Refresh(AsyncResultEventHandler resultHandler)
        {
            _currentAsyncResultHandler = resultHandler;
            Refresh();
        }
        #endregion
    }
}
