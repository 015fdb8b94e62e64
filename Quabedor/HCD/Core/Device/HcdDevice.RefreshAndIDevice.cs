/*
 * Keeps a virtual printer in step with the physical one and exposes its settings to the rest of
 * the program. Refresh runs with a progress task and an open port. It reads the printer, checks
 * the serial number, replaces the repository's device info and settings, copies the device
 * configuration into UserConfig and then into StoredConfig, and writes the result to the data
 * file. It reports success or failure once, either through _currentAsyncResultHandler or, when no
 * handler is set, as a message box. The properties read and write parameters looked up by
 * ParamType key in UserConfig, DeviceConfig or the repository Configset. GetUiElements, the
 * IDialog methods and Abort gate what the user can do while Refresh or another worker runs.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Collections;
using System.Globalization;

using Quabedor.Shared;
using Quabedor.Shared.Progress;
using Quabedor.Shared.Async;
using Quabedor.Communication;
using Quabedor.HCD.Core.UserInterface;
using Quabedor.HCD.Core.Configuration;
using Quabedor.HCD.Core.Exceptions;
using Quabedor.HCD.Core.Configuration.Parameter;
using ChangeEventHandler = Quabedor.Shared.ChangeEventHandler;
using Parameter = Quabedor.HCD.Core.Configuration.Parameter;



namespace Quabedor.HCD.Core.Device
{
	public abstract partial class HcdDevice : DeviceBase, IDisposable, IDialog, IProgressProvider, INotification, ILanguageWizard, IPQWizard, INetworkWizard, IFWWizard, IDataExchange, IFactoryDefaultWizard
	{
        /// <summary>
        /// Refresh the virtual device with that on the physical device.
        /// </summary>
        private void Refresh()
        {

            // bResult and exception are handed to the async result handler at the end, so every
            // exit path has to set them before reporting.
            bool bResult = true;
            Exception exception = null;

            System.Threading.Thread.Sleep(200); //This sleep is needed to allow the tree navigation to happen. Otherwise, the tree will refresh together with the grid.

            // The compare-and-warn step only runs once the repository already holds a model and
            // firmware. A virtual printer that was never read, with both empty, goes straight to
            // reading the printer.
            if ((_repositorty.Pdi.Model != "") && (_repositorty.Pdi.Firmware != ""))
            {
                // When the user's edited configuration differs from the last device configuration,
                // a refresh would overwrite those edits, so the user is asked first.
                if (!UserConfig.CompareEquals(DeviceConfig))
                {
                    String response = OnShowWarningMessage(this, EventArgs.Empty);

                    // Any response other than "2" lets the refresh go ahead and discard the
                    // differences.
                    if (response == "2") //No
                    {
                        // Declining is reported as a failure with a null exception. The handler is
                        // cleared after BeginInvoke so the same handler is never called twice for
                        // one refresh.
                        bResult = false;
                        this._workerThread = null;
                        if (_currentAsyncResultHandler != null)
                        {
                            _currentAsyncResultHandler.BeginInvoke(this, new AsyncResultEventArgs(bResult, exception), new AsyncCallback(ScanResultReceived), null);
                            _currentAsyncResultHandler = null;
                        }
                        return;
                    }
                }
            }

            // With no printer object the method ends here, with no progress task, connection or
            // result callback.
            if (GetPrinterObj() != null)
            {
                // The value passed to the progress task depends on the connection. Serial links
                // pick it from the baud rate, USB always uses 60, and any other connection type
                // keeps the 35 set here.
                int sleepTime = 35;
                if (ConnectionInfo.CommType == Quabedor.Shared.CommType.Serial)
                {
                    SerialInfo si = (SerialInfo)ConnectionInfo;
                    // For example, 9600 baud gives 260, while an unlisted rate such as 1200 falls
                    // to the default of 510, the same value as 2400.
                    switch (si.BaudRate)
                    {
                        case 230400:
                            sleepTime = 25;
                            break;
                        case 115200:
                            sleepTime = 35;
                            break;
                        case 57600:
                            sleepTime = 40;
                            break;
                        case 38400:
                            sleepTime = 90;
                            break;
                        case 19200:
                            sleepTime = 135;
                            break;
                        case 9600:
                            sleepTime = 260;
                            break;
                        case 4800:
                            sleepTime = 410;
                            break;
                        case 2400:
                            sleepTime = 510;
                            break;
                        default:
                            sleepTime = 510;
                            break;
                    }
                }
                // This is checked after the serial switch. It only applies when the connection is
                // USB, so it never overrides a serial value.
                if (ConnectionInfo.CommType == CommType.USB)
                {
                    sleepTime = 60;
                }
                // The task's abort delegate is this device's Abort method, so cancelling the task
                // from the progress UI aborts the printer command and any file transfer.
                TimerDrivenTask task = new TimerDrivenTask("refresh", sleepTime, new Task.AbortDelegate(this.Abort));
                // The task is registered before any printer I/O and removed in the finally block
                // through OnKillTask, so the progress display never keeps a stale refresh task.
                OnAddTask(this, new ProgressProviderEventArgs(task));

                System.Threading.Thread.Sleep(800); //This sleep is needed to put the task bar before the grid. Otherwise, it blocks the task bar.

                bool isPortOpen = false; //The port needs to be open to check the printer is connected over serial port, or the printer will fail to read and throw an exeception.


                try
                {
                    task.Started = true;

                    //check the cable before users start reading the printer
                    isPortOpen = GetPrinterObj().Command.IsPortOpen();
                    // The port is opened only if it is closed. The finally block later closes it
                    // whenever it is open, including when it was already open before Refresh
                    // began.
                    if (!isPortOpen)
                    {
                        GetPrinterObj().Command.PortOpen();
                    }

                    // CanConnect is the cable check. If it fails, a ConnectionException is thrown
                    // and ends up in the generic catch.
                    if (GetPrinterObj().CanConnect())
                    {
                        #region Change Printer Name
                        string appSettingFile = AppSettingFilename;
                        string settingName = GetAppSettings(appSettingFile, "ChangePrinterName");
                        // The system name is rewritten only when both the updateSystemName flag is
                        // set and the ChangePrinterName app setting is exactly "Yes".
                        if (updateSystemName && settingName == "Yes")
                        {
                            // The name is built from a fresh physical-device read, not from the
                            // repository copy, so it uses the printer's current serial number,
                            // model and MAC.
                            PhysicalDeviceInfo phyInfo = _printer.GetPhysicalDeviceInfo(DeviceConfig, _repositorty.Pdi.SerialNo);
                            string serialNumber = phyInfo.SerialNo;
                            String macAddress = String.Empty;
                            string modelNumber = phyInfo.Model;
                            String systemName = String.Empty;
                            String printerNamePrefix = GetAppSettings(appSettingFile, "PrinterNamePrefix");
                            String printerNameSuffix = GetAppSettings(appSettingFile, "PrinterNameSuffix");
                            String modelName = GetAppSettings(appSettingFile, "ModelName");

                            // Only the first 17 characters of a non-empty MAC string are kept, and
                            // an empty MAC leaves macAddress empty so the MAC branches below are
                            // skipped.
                            if (phyInfo.Mac.Length > 0)
                            {
                                macAddress = phyInfo.Mac.Substring(0, 17);
                            }

                            // When ModelName is "Yes", the prefix is the model number cut to at
                            // most four characters, so a model of "ABC123" becomes "ABC1".
                            // Otherwise the PrinterNamePrefix app setting is the prefix.
                            if (modelName == "Yes")
                            {
                                if (modelNumber.Length > 4)
                                {
                                    modelNumber = modelNumber.Substring(0, 4);
                                }

                                // Suffix priority: the literal setting "SERIALNUMBER" forces the
                                // serial number. Otherwise a MAC is preferred, then a non-empty
                                // serial number. If none applies, systemName stays empty.
                                if (printerNameSuffix == "SERIALNUMBER")
                                {
                                    systemName = modelNumber + "-" + serialNumber;
                                }
                                else if (macAddress.Length > 0)
                                {
                                    string[] split;
                                    string macSubString = macAddress;
                                    // Splitting on colons and dropping empty entries leaves one
                                    // group per octet. Indexes 3 to 5 are the last three groups,
                                    // which are joined with no separator to form the suffix.
                                    split = macSubString.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
                                    macSubString = String.Format("{0}{1}{2}", split[3], split[4], split[5]);
                                    systemName = modelNumber + "-" + macSubString;
                                }
                                else if (serialNumber.Length > 0)
                                {
                                    systemName = modelNumber + "-" + serialNumber;
                                }
                            }
                            else
                            {
                                // Same suffix rules as above, but prefixed with the
                                // PrinterNamePrefix app setting.
                                if (printerNameSuffix == "SERIALNUMBER")
                                {
                                    systemName = printerNamePrefix + "-" + serialNumber;
                                }
                                else if (macAddress.Length > 0)
                                {
                                    string[] split;
                                    string macSubString = macAddress;
                                    split = macSubString.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
                                    macSubString = String.Format("{0}{1}{2}", split[3], split[4], split[5]);
                                    systemName = printerNamePrefix + "-" + macSubString;
                                }
                                else if (serialNumber.Length > 0)
                                {
                                    systemName = printerNamePrefix + "-" + serialNumber;
                                }
                            }
                            // This runs whenever the rename conditions hold, so an empty
                            // systemName is also written when no suffix source was found.
                            GetPrinterObj().WriteSystemNameToPrinter(systemName);
                        }
                        #endregion
                        // The full read takes the current device config, the known serial number
                        // and every alias file name, and returns a new PhysicalDeviceInfo for the
                        // printer.
                        PhysicalDeviceInfo pdiTemp = GetPrinterObj().Read(DeviceConfig, _repositorty.Pdi.SerialNo,
                            IPLAliasFileName, DaldeBexAliasFileName, ESCPDefaultAliasFileName, ESCPAliasFileName,
                            XSIMAliasFileName, CSimAliasFileName, ESCPImageAliasFileName, XSimImageAliasFileName);
                        // A read is accepted only if it comes from the same printer, or if the
                        // repository has no serial number yet. Any other serial number throws a
                        // mismatch, which the generic catch turns into a failed result with that
                        // exception's message.
                        if (pdiTemp.SerialNo.Equals(_repositorty.Pdi.SerialNo)
                            || _repositorty.Pdi.SerialNo == "")  //for getting printer model and firmware when virtual printer is opened.
                        {
                            //reset repository PDI
                            _repositorty.Pdi = pdiTemp;
                        }
                        else
                        {
                            throw new SnMismatchDeviceException(Shared.AppCfg.Globals.GetString("HCDDevice_Update_DeviceSerialNumberMismatchException_Part1"));
                        }

                        // reset repository system info - will need to preserve items other than hcd version
                        _repositorty.SysInfo = _deviceConfig.SI;

                        //reset device printer setting
                        _repositorty.DevicePrinterSetting = _deviceConfig.Parameters;

                        //reset the parsed resources
                        _repositorty.Configset.XmlSchema = _deviceConfig.XmlSchema;

                        System.Threading.Thread.Sleep(500); //reserve time for finish xml resource read from device

                        //add device setting to user config, don't keep difference when refresh from device
                        UserConfig.Resources.BeginBatchUpdate();
                        // The batch update wraps the removal and the copy, so UserConfig's
                        // resources change as one step.
                        UserConfig.Resources.RemovePrinterSideInfo();
                        // DeviceConfig is copied into UserConfig with the flag true, while
                        // StoredConfig below is filled from UserConfig with false.
                        UserConfig.CopyData(DeviceConfig, true);
                        UserConfig.Resources.EndBatchUpdate();

                        // UserConfig now equals what was read from the printer, so Status stops
                        // reporting pending changes.
                        PendingChanges = false;

                        // StoredConfig is rebuilt from the just-refreshed UserConfig, so all three
                        // configurations agree after a successful refresh.
                        StoredConfig.Resources.RemovePrinterSideInfo();
                        StoredConfig.CopyData(UserConfig, false);
                        _repositorty.DevicePrinterSetting = DeviceConfig.Parameters;         //keep user change if user didn't want to write to device

                        // The repository, now holding the new device info, settings and schema, is
                        // saved to the data file together with the schema and two alias files.
                        _repositorty.WriteXMLfile(DataFilename, SchemaFileName, IPLAliasFileName, DaldeBexAliasFileName);
                    }
                    else
                    {
                        // A failed cable check ends up here, and the generic catch records it.
                        throw new ConnectionException();
                    }
                }
                catch (UserAbortException u)
                {
                    bResult = false;
                    exception = u;
                }
                catch (DeviceNotResponsdingException d)
                {
                    bResult = false;
                    exception = d;
                }
                catch (Exception ex)
                {
                    bResult = false;
                    exception = ex;
                }
                finally
                {
                    // EndConnection failures are swallowed so that the port close, task completion
                    // and result reporting in the inner finally always run.
                    try
                    {
                        GetPrinterObj().EndConnection();
                    }
                    catch
                    {
                    }
                    finally
                    {
                        // The port state is read again here because the try block may have opened
                        // it, or may have thrown before doing so.
                        isPortOpen = GetPrinterObj().Command.IsPortOpen();
                        if (isPortOpen)
                        {
                            GetPrinterObj().Command.PortClose();
                        }

                        // The task is marked completed before the change notification and before
                        // it is removed, and _workerThread is cleared so Abort no longer sees a
                        // running worker.
                        task.Completed = true;
                        Thread.Sleep(300);
                        onChange();
                        this._workerThread = null;

                        OnKillTask(this, new ProgressProviderEventArgs(task));

                        // When a caller is waiting, the outcome goes only to its handler, invoked
                        // asynchronously with ScanResultReceived as the callback. Without a
                        // handler, errors are shown here instead.
                        if (_currentAsyncResultHandler != null)
                        {
                            _currentAsyncResultHandler.BeginInvoke(this, new AsyncResultEventArgs(bResult, exception), new AsyncCallback(ScanResultReceived), null);
                            _currentAsyncResultHandler = null;
                        }
                        else if (exception != null)
                        {
                            //remove the virtual printer when it could not be read
                            if (_repositorty.Pdi.Model == "" && _repositorty.Pdi.Firmware == "")
                            {
                                Thread.Sleep(30);
                                OnRemoveDevice(this, EventArgs.Empty);
                            }
                            // An aborted command or send shows no error box. The method only waits
                            // so the window can refresh.
                            if (exception.Message.Contains("Command aborted") || exception.Message.Contains("Send aborted"))
                            {
                                System.Threading.Thread.Sleep(2000); //wait for the window refresh. Otherwise, the message window won't be able to popup.
                            }
                            else
                            {
                                this.OnMessage(this, new Quabedor.Shared.MessageEventArgs(exception.Message, Shared.AppCfg.Globals.GetString("HCDDevice_Update_Message"),
                                    MessageEventArgs.Buttons.OK, MessageEventArgs.DefaultButtons.Button1, MessageEventArgs.Icons.Error));
                            }
                        }

                        //make the screen turn to normal
                        OnSetCursorDefault(this, System.EventArgs.Empty);
                    }
                }
            }
        }//refresh end

        #region "IDevice Interface Implements"

        /// <summary>
        /// Override event OnChange of type ChangeEventHandler.
        /// </summary>
        public override event ChangeEventHandler OnChange
        {
            // Handlers are combined into the private _onChange delegate. Removing the last handler
            // leaves it null, which is why onChange checks for null before calling it.
            add
            {
                _onChange = (ChangeEventHandler)MulticastDelegate.Combine(_onChange, value);
            }
            remove
            {
                // Removing a handler that was never added leaves _onChange unchanged.
                _onChange = (ChangeEventHandler)MulticastDelegate.Remove(_onChange, value);
            }
        }

        /// <summary>
        /// Fire OnChange event of type ChangeEventHandler.
        /// </summary>
        /// <param name="e"><see cref="EventArgs"/> that contains the event data.</param>
        protected virtual void onChange(System.EventArgs e)
        {
            // Exceptions thrown by any subscriber are swallowed, so a failing listener cannot
            // break the refresh or connection change that raised the event. Handlers after the
            // failing one in the invocation list are not called.
            try
            {
                if (_onChange != null)
                    _onChange(this, e);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// IDevice Property Name.
        /// </summary>
        public override string Id
        {
            get
            {
                // The identity is the serial number from the repository's physical device info. It
                // stays empty for a virtual printer until the first successful read fills it in.
                return _repositorty.Pdi.SerialNo;
            }
        }

        /// <summary>
        /// IDevice Property Name.
        /// </summary>
        public override string Model
        {
            get
            {
                // Model, Firmware and HCDVersion come from UserConfig's system info, not from
                // DeviceConfig.
                return UserConfig.SI[SystemInfoType.ModelName];
            }
        }

        /// <summary>
        /// IDevice Property Name.
        /// </summary>
        public override string Firmware
        {
            get
            {
                return UserConfig.SI[SystemInfoType.FirmwareVersion];
            }
        }

        /// <summary>
        /// IDevice Property Name.
        /// </summary>
        public override string HCDVersion
        {
            get
            {
                return UserConfig.SI[SystemInfoType.HCDVersion];
            }
        }

        /// <summary>
        /// An HCD version that is not numeric or is missing is treated as 0, so it counts as below
        /// 5. Parsing uses the invariant culture.
        /// </summary>
        float GetHCDVersion()
        {
            float objResult;
            // NumberStyles.Float allows a decimal point and exponent but no group separators. So
            // "5.1" parses to 5.1 and passes the version-5 check, while "5,1" fails to parse and
            // becomes 0.
            if (!float.TryParse(this.HCDVersion, NumberStyles.Float, CultureInfo.InvariantCulture, out objResult))
            {
                objResult = 0;
            }
            return objResult;
        }

        public bool IsHCDVersion5_OrAbove()
        {
            return GetHCDVersion() >= 5;
        }

        public bool UseNewCustomerDownloadedFonts()
        {
            // All of the listed command languages need an HCD version of 5 or above. For example,
            // a printer running DPL with HCD version 4.9 returns false.
            return (this.IsRunning("FINGERPRINT") || this.IsRunning("EZ-PRINT") || this.IsRunning("DPL") || this.IsRunning("AUTOSENSE") || this.IsRunning("CSIM")) && this.IsHCDVersion5_OrAbove();
        }

        public bool IsRunning(string printerLanguage)
        {
            String printerLanguageKey = UserConfig.Parameters.keyValueOf(Parameter.ParamType.PrinterCommandLanguage);
            // Whether the language parameter exists is checked in UserConfig, but the current
            // value is read from DeviceConfig, so the answer reflects what was last read from the
            // printer.
            if (UserConfig.Parameters[printerLanguageKey] != null)
            {	// we only need to do this if there is a CommandLanguage setting
                String printerLanguageSetting = ((Parameter.EnumeratedParameterBase)DeviceConfig.Parameters[printerLanguageKey]).Value;
                String[] printerLanguageValues = ((Parameter.EnumeratedParameterBase)DeviceConfig.Parameters[printerLanguageKey]).Positions;
                // The stored value is found among Positions, and the entry at the same index in
                // EnumeratedFieldValues is the language name. For example, Value "2" with
                // Positions {"1","2"} selects EnumeratedFieldValues[1].
                int printerLanguageValuesPosition = Array.IndexOf(printerLanguageValues, printerLanguageSetting);
                String printerLanguageEnumeratedFieldValue = ((Parameter.EnumeratedParameterBase)DeviceConfig.Parameters[printerLanguageKey]).EnumeratedFieldValues[printerLanguageValuesPosition];
                // Only the stored name is upper-cased, so the argument must already be upper case,
                // as in every call in UseNewCustomerDownloadedFonts.
                if (printerLanguageEnumeratedFieldValue.ToUpper() == printerLanguage)
                {	// we are running the correct language
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        public string PrinterHardwarePlatform
        {
            get
            {
                return HardwarePlatform;
            }
        }

        /// <summary>
        /// IDevice Property Name.
        /// </summary>
        public string Contrast
        {
            get
            {
                string result = "";
                // When the printer has no contrast parameter, the getter returns an empty string
                // and the setter does nothing.
                if (UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Parameter.ParamType.Contrast)] != null)
                {
                    result = ((Parameter.EnumeratedParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Parameter.ParamType.Contrast)]).Value;
                }
                return result;
            }
            set
            {
                if (UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Parameter.ParamType.Contrast)] != null)
                {
                    ((Parameter.EnumeratedParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Parameter.ParamType.Contrast)]).Value = value;
                }
            }
        }

        /// <summary>
        /// IDevice Property Name.
        /// </summary>
        public string[] ContrastArray
        {
            get
            {
                // The getter returns EnumeratedFieldValues, while the setter writes
                // EnumeratedValues. Null means the printer has no contrast parameter.
                if (UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Parameter.ParamType.Contrast)] != null)
                {
                    return ((Parameter.EnumeratedParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Parameter.ParamType.Contrast)]).EnumeratedFieldValues;
                }
                return null;
            }
            set
            {
                if (UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Parameter.ParamType.Contrast)] != null)
                {
                    ((Parameter.EnumeratedParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Parameter.ParamType.Contrast)]).EnumeratedValues = value;
                }
            }
        }

        /// <summary>
        /// IDevice Property Name.
        /// </summary>
        public string Darkness
        {
            get
            {
                string result = "";
                if (UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Parameter.ParamType.Darkness)] != null)
                {
                    // Darkness is an integer parameter, but its value is read and written as a
                    // string.
                    result = ((Parameter.IntegerParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Parameter.ParamType.Darkness)]).Value;
                }
                return result;
            }
            set
            {
                if (UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Parameter.ParamType.Darkness)] != null)
                {
                    ((Parameter.IntegerParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Parameter.ParamType.Darkness)]).Value = value;
                }
            }
        }

        /// <summary>
        /// IDevice Property Name.
        /// </summary>
        public string MediaSensitivity
        {
            get
            {
                string result = "";
                if (UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Parameter.ParamType.MediaSensitivity)] != null)
                {
                    // On hardware platform "3", media sensitivity is an integer parameter. On
                    // every other platform it is enumerated, and the cast must match or the access
                    // throws.
                    if (HardwarePlatform == "3")
                    {
                        result = ((Parameter.IntegerParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Parameter.ParamType.MediaSensitivity)]).Value;
                    }
                    else
                    {
                        result = ((Parameter.EnumeratedParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Parameter.ParamType.MediaSensitivity)]).Value;
                    }
                }
                return result;
            }
            set
            {
                if (UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Parameter.ParamType.MediaSensitivity)] != null)
                {
                    if (HardwarePlatform == "3")
                    {
                        ((Parameter.IntegerParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Parameter.ParamType.MediaSensitivity)]).Value = value;
                    }
                    else
                    {
                        ((Parameter.EnumeratedParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Parameter.ParamType.MediaSensitivity)]).Value = value;
                    }
                }
            }
        }

        /// <summary>
        /// IDevice Property Name.
        /// </summary>
        public string[] MediaSensitivityArray
        {
            get
            {
                if (UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Parameter.ParamType.MediaSensitivity)] != null)
                {
                    // Both accessors cast to the enumerated type whatever the hardware platform.
                    return ((Parameter.EnumeratedParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Parameter.ParamType.MediaSensitivity)]).EnumeratedValues;
                }
                return null;
            }
            set
            {
                if (UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Parameter.ParamType.MediaSensitivity)] != null)
                {
                    ((Parameter.EnumeratedParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Parameter.ParamType.MediaSensitivity)]).EnumeratedValues = value;
                }
            }
        }


        /// <summary>
        /// IDevice Property Name.
        /// </summary>
        public string ContrastDisplayName
        {
            get
            {
                // Existence is checked in UserConfig, but the display name is read from and
                // written to the repository Configset under the same key.
                if (UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Parameter.ParamType.Contrast)] != null)
                {
                    return ((Parameter.EnumeratedParameterBase)_repositorty.Configset.Parameters[UserConfig.Parameters.keyValueOf(Parameter.ParamType.Contrast)]).DisplayName;
                }
                return "";
            }
            set
            {
                if (UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Parameter.ParamType.Contrast)] != null)
                {
                    ((Parameter.EnumeratedParameterBase)_repositorty.Configset.Parameters[UserConfig.Parameters.keyValueOf(Parameter.ParamType.Contrast)]).DisplayName = value;
                }
            }
        }

        /// <summary>
        /// IDevice Property Name.
        /// </summary>
        public string DarknessDisplayName
        {
            get
            {
                // The same split applies here: UserConfig decides whether the parameter exists,
                // and the repository Configset holds the display name.
                if (UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Parameter.ParamType.Darkness)] != null)
                {
                    return ((Parameter.IntegerParameterBase)_repositorty.Configset.Parameters[UserConfig.Parameters.keyValueOf(Parameter.ParamType.Darkness)]).DisplayName;
                }
                return "";
            }
            set
            {
                if (UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Parameter.ParamType.Darkness)] != null)
                {
                    ((Parameter.IntegerParameterBase)_repositorty.Configset.Parameters[UserConfig.Parameters.keyValueOf(Parameter.ParamType.Darkness)]).DisplayName = value;
                }
            }
        }

        /// <summary>
        /// IDevice Property Name.
        /// </summary>
        public string MediaSensitivityDisplayName
        {
            get
            {
                if (UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Parameter.ParamType.MediaSensitivity)] != null)
                {
                    string result = "";
                    // The Configset entry is cast to match the platform, the same way as in
                    // MediaSensitivity.
                    if (HardwarePlatform == "3")
                    {
                        result = ((Parameter.IntegerParameterBase)_repositorty.Configset.Parameters[UserConfig.Parameters.keyValueOf(Parameter.ParamType.MediaSensitivity)]).DisplayName;
                    }
                    else
                    {
                        result = ((Parameter.EnumeratedParameterBase)_repositorty.Configset.Parameters[UserConfig.Parameters.keyValueOf(Parameter.ParamType.MediaSensitivity)]).DisplayName;
                    }
                    return result;
                }
                return "";
            }
            set
            {
                if (UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Parameter.ParamType.MediaSensitivity)] != null)
                {
                    if (HardwarePlatform == "3")
                    {
                        ((Parameter.IntegerParameterBase)_repositorty.Configset.Parameters[UserConfig.Parameters.keyValueOf(Parameter.ParamType.MediaSensitivity)]).DisplayName = value;
                    }
                    else
                    {
                        ((Parameter.EnumeratedParameterBase)_repositorty.Configset.Parameters[UserConfig.Parameters.keyValueOf(Parameter.ParamType.MediaSensitivity)]).DisplayName = value;
                    }
                }
            }
        }

        public override string Status
        {
            get
            {
                string result = String.Empty;
                if (GetPrinterObj() != null)
                {
                    // Unsaved user edits take priority over whatever the printer last reported.
                    if (PendingChanges)
                    {
                        result = Shared.AppCfg.Globals.GetString("HCDDevice_Status_ThisDeviceHasPendingChanges");
                    }
                    else
                    {
                        if (_deviceConfig.SI != null)
                        {
                            result = _deviceConfig.SI[SystemInfoType.PrinterStatus];
                        }
                        // A blank printer status stays empty. Otherwise it is quoted after a
                        // localized prefix, so "Ready" becomes the prefix followed by 'Ready'.
                        if (result.Trim().Length != 0)
                        {
                            result = string.Format(Shared.AppCfg.Globals.GetString("HCDDevice_Status_PrinterReports") + " '{0}'", result);
                        }
                    }
                }

                return result;
            }
        }


        public override void SetConnection(IConnectionInfo connection)
        {
            // The connection is stored and listeners are notified only when ChangeConnection
            // accepts it. A rejected connection leaves the current one untouched and raises no
            // event.
            if (ChangeConnection(connection))
            {
                ConnectionInfo = connection;
                this.onChange();
            }
        }

        public override IConnectionInfo CurrentConnection
        {
            get
            {
                return ConnectionInfo;
            }
        }

        public override Icons Icons
        {
            get
            {
                return _icons;
            }
        }

        public override string Name
        {
            get
            {
                return Text;
            }
        }

        public override string Description
        {
            get
            {
                // The description is three lines: model, firmware and connection status text, all
                // taken from the base class's device info.
                return string.Format("{0}\n{1}\n{2}",
                    base.DeviceInfo.Model,
                    base.DeviceInfo.Firmware,
                    ConnectionStatusText);
            }
        }

        public override string Text
        {
            get
            {
                string result = null;
                string printerName = "";

                //To change the printer name
                string appSettingFile = AppSettingFilename;
                // Only when ChangePrinterName is "Yes" does a non-empty PrinterName parameter win.
                // In every other case the name comes from the device's system info, if there is
                // any.
                string settingName = GetAppSettings(appSettingFile, "ChangePrinterName");
                if (settingName == "Yes")
                {
                    if (_deviceConfig.Parameters[_deviceConfig.Parameters.keyValueOf(Parameter.ParamType.PrinterName)] != null)
                    {
                        if (((Parameter.StringParameterBase)_deviceConfig.Parameters[_deviceConfig.Parameters.keyValueOf(Parameter.ParamType.PrinterName)]).Value != "")
                        {
                            printerName = ((Parameter.StringParameterBase)_deviceConfig.Parameters[_deviceConfig.Parameters.keyValueOf(Parameter.ParamType.PrinterName)]).Value;
                        }
                        else if (_deviceConfig.SI != null)
                        {
                            printerName = _deviceConfig.SI[SystemInfoType.PrinterName];
                        }
                    }
                    else if (_deviceConfig.SI != null)
                    {
                        printerName = _deviceConfig.SI[SystemInfoType.PrinterName];
                    }
                }
                else if (_deviceConfig.SI != null)
                {
                    printerName = _deviceConfig.SI[SystemInfoType.PrinterName];
                }

                // With no printer name, the label is built from the model and the connection. The
                // model comes from the device system info when available, and from Model
                // otherwise.
                if (printerName != "")
                {
                    result = printerName;
                }
                else
                {
                    string model = Model;
                    if (_deviceConfig.SI != null)
                    {
                        model = _deviceConfig.SI[SystemInfoType.ModelName];
                    }
                    if (_repositorty.ConnectionInfo.CommType == CommType.Network)
                    {
                        result =
                            string.Format("{0}@{1}",
                                          model,
                                          ((NetworkInfo)_repositorty.ConnectionInfo).IPAddress.ToString());
                    }
                    else if (_repositorty.ConnectionInfo.CommType == CommType.USB)
                    {
                        result =
                            string.Format("{0}@{1}",
                                          model,
                                          ((USBInfo)_repositorty.ConnectionInfo).WindowsPrinterName);
                    }
                    else if (_repositorty.ConnectionInfo.CommType == CommType.Serial)
                    {
                        // A serial connection on port 3 shows as the model followed by "@COM3". A
                        // connection type not handled below leaves the result null.
                        result =
                            string.Format("{0}@COM{1}",
                                          model,
                                          ((SerialInfo)_repositorty.ConnectionInfo).CommPort.ToString());
                    }
                    else if (_repositorty.ConnectionInfo.CommType == CommType.Disconnected)
                    {
                        result =
                            string.Format("{0} ({1})",
                                          model,
                                          "offline");
                    }

                }

                return result;
            }
        }

        public override UiElementExecute Execute
        {
            get
            {
                return null; //No Value / No Events In Framework
            }
        }

        public override IUiElement[] GetUiElements()
        {
            // PrinterInformation and SettingSubsystem are always first. Tools are added only when
            // they can be used.
            ArrayList uiList = new ArrayList();
            uiList.Add(new PrinterInformation(this));
            uiList.Add(new SettingSubsystem(this));

            // Store the device in which we are operating.
            deviceObj = this;
            // Apply, Refresh and the other tools appear only when connected mode is preferred and
            // a connection exists, unless the debug switch forces them on.
            if ((this.PreferConnectedMode && this.ConnectionInfo.CommType != CommType.Disconnected) || DebugSwitches.FPReviewSwitch.Enabled)
            {
                uiList.Add(new Tool(
                        "apply",
                        "Apply",
                        "Apply settings to your printer",
                        new UiElementExecute(this.Apply),
                        new Icons("Apply")
                        ));

                // The Refresh tool calls the Refresh method above, which does nothing beyond its
                // first pause when no printer object exists.
                uiList.Add(new Tool(
                        "refresh",
                        "Refresh",
                        "Refresh setting for your printer",
                        new UiElementExecute(this.Refresh),
                        new Icons("Refresh")
                        ));

                if (this.SupportPQWizard)
                {
                    uiList.Add(new PQWizTool(this));
                }
                if (this.HasWireless)
                {
                    uiList.Add(new WirelessWizTool(this));
                }

                uiList.Add(new FactoryDefaultWizTool(this));
                uiList.Add(new PrintTestLabelTool(this));
            }

            ItemHeaders _itemHeader = new ItemHeaders(new string[] { Shared.AppCfg.Globals.GetString("APWizard_Grid_Description") });


            // font subsystem variables
            FontSubsystem fontsubsystem_all_printers, fontsubsystem_resident, fontsubsystem_customer_downloaded, fontsubsystem_default;
            ImageSubsystem imageSubsystem;

            // From HCD version 5, fonts are shown as three nodes: all fonts, resident fonts and
            // customer-downloaded fonts. Older versions get a single font node.
            if (this.IsHCDVersion5_OrAbove())
            {
                fontsubsystem_all_printers = new FontSubsystem(this);
                uiList.Add(fontsubsystem_all_printers);
                fontsubsystem_resident = new FontSubsystem(this, "residentFonts", Quabedor.Shared.AppCfg.Globals.GetString("MainPage_TreeList_ResidentFonts"), "Resident");
                uiList.Add(fontsubsystem_resident);
                fontsubsystem_customer_downloaded = new FontSubsystem(this, "customerDownloadedFonts", Quabedor.Shared.AppCfg.Globals.GetString("MainPage_TreeList_CustomerDownloadedFonts"), "Customer Downloaded");
                uiList.Add(fontsubsystem_customer_downloaded);
            }
            else
            {
                fontsubsystem_default = new FontSubsystem(this);
                uiList.Add(fontsubsystem_default);
            }
            imageSubsystem = new ImageSubsystem(this);
            uiList.Add(imageSubsystem);



            uiList.Add(new SystemSubsystem(this));

            // The image and system subsystems are added after the fonts for every device, and the
            // list is returned as a typed IUiElement array.
            return (IUiElement[])uiList.ToArray(typeof(IUiElement));
        }


        public override string GetValue(string header)
        {
            // Both the localized description header and the literal "Description" return
            // Description. A null or unknown header returns an empty string, because a null switch
            // value falls to default.
            if (header != null && header == Shared.AppCfg.Globals.GetString("APWizard_Grid_Description"))
                return this.Description;
            switch (header)
            {
                case "Description":
                    return this.Description;
                default:
                    return "";
            }
        }

        public override ItemHeaders ItemHeaders
        {
            get
            {
                // A new header set with the one localized description column is built on every
                // call.
                return new ItemHeaders(new string[] { Shared.AppCfg.Globals.GetString("APWizard_Grid_Description") });
            }
        }

        public override bool Enabled
        {
            get
            {
                return true;
            }
        }

        public bool CanAccept()
        {
            return true;
        }
        // Start of IDialog interface methods

        public bool CanApply()
        {
            bool result = false;
            // Both conditions are checked on every call. CanConnect talks to the printer object,
            // so CanApply and DoApply can be slow or fail without a connection.
            if (_repositorty.PreferConnectedMode && GetPrinterObj().CanConnect())
            {
                result = true;
            }
            return result;
        }

        public bool CanDiscard()
        {
            return true;
        }

        public void DoAccept()
        {
            // CanAccept always returns true, so DoAccept always calls Accept and never reaches the
            // exception.
            if (CanAccept())
            {
                Accept();
            }
            else
            {
                throw new ApplicationException("Accept method can not be called");
            }
        }

        public void DoApply()
        {
            // Apply runs only when CanApply passes. Otherwise callers get an ApplicationException
            // rather than a silent no-op.
            if (CanApply())
            {
                Apply();
            }
            else
            {
                throw new ApplicationException("Apply method can not be called");
            }
        }

        public void DoDiscard()
        {
            // CanDiscard always returns true, so Discard always runs.
            if (CanDiscard())
            {
                Discard();
            }
            else
            {
                throw new ApplicationException("Discard method can not be called");
            }
        }

        public void OnDialogOpen()
        {
            return;
        }

        public void OnDialogClose()
        {
            return;
        }

        // End of IDialog interface methods

        /// <summary>
        /// This function is used to cancel or abort the current operation.
        /// It will call printer side abort first.
        /// </summary>
        public void Abort()
        {
            // The printer-side abort comes first. The wait cursor set here is reset by Refresh's
            // finally block through OnSetCursorDefault.
            GetPrinterObj().Abort();
            OnSetCursorWait(this, System.EventArgs.Empty);

            // The worker thread is stopped and the transfer cancelled only when a file transfer is
            // in progress. Other operations rely on the printer-side abort alone.
            if (GetPrinterObj().IsFileTransfer())
            {
                if (_workerThread != null)
                {
                    // _workerThread is cleared after aborting, as Refresh does when it finishes,
                    // so a later Abort does not abort the same thread again.
                    _workerThread.Abort();
                    _workerThread = null;
                }

                //clean up - canceling the sending file
                System.Threading.Thread.Sleep(500);
                GetPrinterObj().CancelFileTransfer();
            }
        }

        #endregion

    } //end of class

}
