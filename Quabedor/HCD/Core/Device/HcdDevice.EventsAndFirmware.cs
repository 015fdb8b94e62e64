/*
 * Part of the device class that raises progress, dialog and result events, runs firmware updates
 * on a background thread, and reads firmware, language, print-quality, certificate and wireless
 * settings. Each public event stores its handlers in a private delegate field, and a matching On
 * method invokes that field when it has subscribers. UpdateFirmware starts DoFirmwareUpdate on the
 * single thread held in _workerThread. That thread flashes the file through a FirmwareInstaller,
 * waits for the printer to restart, polls until it connects, and raises AsyncResultEvent.
 * fwInstaller_AsyncResultEvent receives that result, clears _workerThread and forwards it
 * asynchronously to UpdateFirmwareAsyncResultEvent subscribers. Reboot and firmware updates share
 * _workerThread, so a second start throws MultipleThreadDeviceException until the first clears the
 * field.
 */
using System;
using System.Windows.Forms;
using System.Threading;

using Quabedor.Shared;
using Quabedor.Shared.Progress;
using Quabedor.Shared.Utilities;
using Quabedor.Shared.Async;
using Quabedor.HCD.Core.Configuration;
using Quabedor.HCD.Core.Exceptions;
using Quabedor.HCD.Core.Configuration.Parameter;
using Parameter = Quabedor.HCD.Core.Configuration.Parameter;

namespace Quabedor.HCD.Core.Device
{
    public abstract partial class HcdDevice : DeviceBase, IDisposable, IDialog, IProgressProvider, INotification, ILanguageWizard, IFWWizard,INetworkWizard,IPQWizard,IDataExchange,IFactoryDefaultWizard
    {
        #region Worker Thread Events
        public event ProgressProviderEventHandler AddTask
        {
            add { _addTask += value; }
            remove { _addTask -= value; }
        }
        public event ProgressProviderEventHandler KillTask
        {
            add { _killTask += value; }
            remove { _killTask -= value; }
        }
        /// <summary>
        /// Passed as the handler for the installer's AddTask and KillTask, so installer tasks reach
        /// this device's subscribers with the installer as sender.
        /// </summary>
        protected internal void OnAddTask(object sender, ProgressProviderEventArgs e)
        {
            if(_addTask!=null)
                _addTask(sender,e);
        }
        protected internal void OnKillTask(object sender, ProgressProviderEventArgs e)
        {
            if(_killTask!=null)
                _killTask(sender,e);
        }
        #endregion

        #region IDialog
        public event MessageHandler Message
        {
            add { _message += value; }
            remove { _message -= value; }
        }
        public void OnMessage(object sender, MessageEventArgs e)
        {
            if (_message != null)
                _message(sender, e);
        }

        public event LogMessageHandler LogMessage
        {
            add { _logMessage += value; }
            remove { _logMessage -= value; }
        }
        protected void OnLogMessage(object sender, LogMessageEventArgs e)
        {
            if (_logMessage != null)
                _logMessage(sender, e);
        }

        public event ShowFormHandler ShowForm
        {
            add { _showForm += value; }
            remove { _showForm -= value; }
        }
        public void OnShowForm(object sender, ShowFormEventArgs e)
        {
            if (_showForm != null)
                _showForm(sender, e);
        }
        #endregion IDialog

        /// <summary>
        /// Returns as soon as the worker thread starts; the outcome arrives later through
        /// UpdateFirmwareAsyncResultEvent.
        /// </summary>
        public void UpdateFirmware()
        {
            UpdateFirmwareAsync();
        }
        /// <summary>
        /// Returns the text after the last backslash or slash. Example: "C:\fw\a.bin" and
        /// "/home/u/fw/a.bin" give "a.bin". A path with neither is returned whole, because
        /// LastIndexOfAny returns -1.
        /// </summary>
        private string GetFileName(string szPath)
        {
            int iIndex = szPath.LastIndexOfAny(new char[] { '\\', '/' });
            return szPath.Substring(iIndex + 1);
        }
        /// <summary>
        /// Copies FirmwareFile to the printer under /tmp/ with the same file name, for example
        /// "C:\fw\a.bin" goes to "/tmp/a.bin". Nothing is uploaded when CanConnect is false.
        /// </summary>
        public void UploadResourceFileToPrinter()
        {
            try
            {
                string szInstDirectory = "";
                szInstDirectory = "/tmp/" + GetFileName(FirmwareFile);
                if (this.GetPrinterObj().CanConnect())
                {
                    this.GetPrinterObj().UploadFWFile(this.FirmwareFile, szInstDirectory);
                    return;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Runs on every path, including the early return and when CanConnect was false, so
                // the connection is always ended.
                this.GetPrinterObj().EndConnection();
            }
        }
        /// <summary>
        /// Starts the firmware update on a worker thread.
        /// </summary>
        internal void UpdateFirmwareAsync()
        {
            // _workerThread is the guard that lets only one update or reboot run at a time; it is
            // set back to null when the thread finishes or is aborted.
            if (_workerThread == null)
            {
                _workerThread = new Thread(DoFirmwareUpdate);
                _workerThread.Name = "HCD Updatefirmware Thread";
                _workerThread.Start();                
            }
            else
            {
                throw new MultipleThreadDeviceException();
            }
        }

        /// <summary>
        /// Clearing _workerThread lets a new update start at once; the 500 ms pause comes before
        /// the installer is told to stop its transfer.
        /// </summary>
        public void AbortFirmwareUpdate()
        {
            if (_workerThread != null)
            {
                _workerThread.Abort();
                _workerThread = null;
            }
            Thread.Sleep(500);
            CancelFileTransfer();
        }

        public void CancelFileTransfer()
        {
            // Uses the installer created by the most recent DoFirmwareUpdate run.
            fwInstaller.CancelFileTransfer();
        }

        internal void RebootDeviceAsync()
        {
            if (_workerThread == null)
            {
                _workerThread = new Thread(DoDeviceReboot);
                _workerThread.Name = "HCD RebootDevice Thread";
                _workerThread.Start();
            }
            else
            {
                throw new MultipleThreadDeviceException();
            }
        }
        /// <summary>
        /// Runs on the worker thread. Every path ends in the outer finally, which raises
        /// AsyncResultEvent once and releases _workerThread.
        /// </summary>
        private void DoFirmwareUpdate()
        {
            // Kept in a field so CancelFileTransfer can reach the installer of the running update.
            fwInstaller = new FirmwareInstaller(this.ConnectionInfo);
            fwInstaller.AddTask += new ProgressProviderEventHandler(this.OnAddTask);
            fwInstaller.KillTask += new ProgressProviderEventHandler(this.OnKillTask);

           // Removing before adding keeps exactly one subscription across repeated updates,
           // because removing a handler that is not attached does nothing.
           this.AsyncResultEvent -= new AsyncResultEventHandler(fwInstaller_AsyncResultEvent);
           this.AsyncResultEvent += new AsyncResultEventHandler(fwInstaller_AsyncResultEvent);
           

            String szDestPath = null;
            bool success = true;
            Exception ex = null;
            bool isOpen = false;
            bool canConnect = true;
            try
            {
                // The installer works with the printer object, so it receives the platform and
                // packet size from system info before flashing starts.
                GetPrinterObj().HardwarePlatform = HardwarePlatform;
                GetPrinterObj().DataPacketSize = DataPacketSize;
                fwInstaller.Flash(this.FirmwareFile, szDestPath,this.FUWizardSelectTask );
                // Registered with progress listeners and started, so the user sees the restart
                // phase while this thread waits.
                TimerDrivenTask kt = new TimerDrivenTask("Printer is rebooting", 210, new Task.AbortDelegate(this.Abort));
                 
                OnAddTask(this, new ProgressProviderEventArgs(kt));
                kt.Started = true;
               
               
                // Fixed 60 second wait before any connection attempt.
                Thread.Sleep(60 * 1000);

                try
                {
                    // For any platform code other than "3", the total wait becomes 60 s plus 145 s
                    // (30 000 + 115 000 ms), that is 205 s before polling.
                    if (this.HardwarePlatform != "3") 
                    {
                        // Bad or incompatible firmware downloads put the printer into boot mode, where recovering takes a long time.
                        Thread.Sleep(30 * 1000 + 115000);
                    }
                    // The port is opened only if it is closed; the inner finally closes it again
                    // either way.
                    isOpen = GetPrinterObj().Command.IsPortOpen();
                    if (!isOpen) GetPrinterObj().Command.PortOpen();
                    bool BootReallySucceeded = false;
                    // Up to six attempts. A DeviceNotResponsdingException costs a 10 s pause,
                    // while a false result retries at once. At most this adds 6 × 10 s = 60 s.
                    for (int i = 0; i < 6; i++)
                    {
                        try
                        {

                            // On the first successful connection the progress task is marked
                            // complete and the loop stops.
                            if (GetPrinterObj().CanConnect2(0))
                            {
                                kt.Completed = true;
                                BootReallySucceeded = true;
                                // Verify that the installed firmware boots.
                                // We only need to verify the installed firmware.
                                if (this.FUWizardSelectTask != "Bootloader")
                                {
                                    // Issue the refresh command.
                                    this.Refresh();
                                }

                                break;
                            }
                        } catch (DeviceNotResponsdingException ) { Thread.Sleep (10000); }
                    }

                    // All six attempts failed, so the outer finally will report the result as a
                    // lost connection.
                    if (BootReallySucceeded == false)
                    {
                        canConnect = false;
                    }

                }
                catch (Exception)
                {
                    // Treated as a boot failure, which triggers the error message.
                    canConnect = false;
                }
                finally
                {
                    // Runs after success, failure or exception; the 2 s pause comes before the
                    // port is closed.
                    isOpen = GetPrinterObj().Command.IsPortOpen();
                    if (isOpen)
                    {
                        System.Threading.Thread.Sleep(2000);
                        GetPrinterObj().Command.PortClose();
                    }
                }

                    // Waits in 100 ms steps until the progress task reports 100 percent, then
                    // removes it from listeners.
                    while (kt.PercentageCompleted < 100) { Thread.Sleep(100); }

                    OnKillTask(this, new ProgressProviderEventArgs(kt));
            }
            catch (DeviceNotResponsdingException)
            {
                success = false;
                // Replaces the device exception with a plain message for result subscribers.
                ex = new Exception("Device is not responding.");
            }
            catch (Exception ex3)
            {
                success = false;
                ex = ex3;
            }
            finally
            {
                // A failed boot check overrides any earlier result, so subscribers get "Connection
                // was lost." even if another exception was caught first.
                if (!canConnect)
                {
                    success = false;
                    ex = new Exception("Connection was lost.");
                }
                // fwInstaller_AsyncResultEvent is one of these subscribers, so this call also
                // forwards the result to UpdateFirmwareAsyncResultEvent.
                if (AsyncResultEvent != null)
                    AsyncResultEvent(this, new AsyncResultEventArgs(success, ex));
                if (_workerThread != null)
                {
                    _workerThread = null;
                }
            }
        }

        private void DoDeviceReboot()
        {
            FirmwareInstaller fwinstaller = new FirmwareInstaller(this.ConnectionInfo);
            fwinstaller.AddTask += new ProgressProviderEventHandler(this.OnAddTask);
            fwinstaller.KillTask += new ProgressProviderEventHandler(this.OnKillTask);
        }

        /// <summary>
        /// Local path of the firmware image; it is passed to Flash and also names the upload target
        /// in UploadResourceFileToPrinter.
        /// </summary>
        public String FirmwareFile
        {
            get
            {
                return _firmwareFilename;
            }
            set
            {
                _firmwareFilename = value;
            }
        }
        /// <summary>
        /// Passed to Flash; the value "Bootloader" also skips the Refresh after a successful
        /// restart.
        /// </summary>
        public String FUWizardSelectTask
        {
            get
            {
                return _fuWizardSelectTask;
            }
            set
            {
                _fuWizardSelectTask = value;
            }
        }
        /// <summary>
        /// Keeps the last two characters, trimmed. For example "ABC 3" gives " 3", then "3", which
        /// is the code DoFirmwareUpdate compares against. Shorter values are returned whole, and
        /// the result is "" when no system info is loaded.
        /// </summary>
        public string HardwarePlatform
        {
            get 
            {
                if (_repositorty.SysInfo != null)
                {
                    string  sValue = _repositorty.SysInfo[SystemInfoType.HardwarePlatform];
                    if (sValue.Length >= 2)
                    {
                        sValue = sValue.Substring(sValue.Length - 2, 2).Trim(); //Get the last two chars
                    }
                    return sValue;
                }
                else return "";
            }
        }

        /// <summary>
        /// Returns "" when system info is not loaded yet, and likewise for the two Supports
        /// properties below.
        /// </summary>
        public string DataPacketSize
        {
            get
            {
                if (_repositorty.SysInfo != null)
                {
                    return _repositorty.SysInfo[SystemInfoType.DataPacketSize];
                }
                else return "";
            }
        }

        public string SupportsBootloaderUpgrade
        {
            get
            {
                if (_repositorty.SysInfo != null)
                {
                    return _repositorty.SysInfo[SystemInfoType.SupportsBootloaderUpgrade];
                }
                else return "";
            }
        }

        public string SupportsFirmwareUpgrade
        {
            get
            {
                if (_repositorty.SysInfo != null)
                {
                    return _repositorty.SysInfo[SystemInfoType.SupportsFirmwareUpgrade];
                }
                else return "";
            }
        }

        /// <summary>
        /// Returns the file's FullName only when the platform in the firmware file matches the
        /// device's platform name. For example, a DELTA image on a device reporting "Delta" gives
        /// its name, while the same image on any other platform gives "". Any exception while
        /// reading the file also gives "".
        /// </summary>
        public string GetFirmwareVersion(String FirmwareFile)
        {
            string FirmwareVersion = "";
            try
            {
                FirmwareInfo fi = new FirmwareInfo(FirmwareFile);

                if (base.DeviceInfo.GetPlatform() == "Fensanor")
                {
                    if (fi.PlatformID == FirmwareInfo.enumPlatformID.FENSANOR)
                       FirmwareVersion = fi.FullName; 
                    else
                        FirmwareVersion = "";
                }
                else if (base.DeviceInfo.GetPlatform() == "Delta")
                {
                    if (fi.PlatformID == FirmwareInfo.enumPlatformID.DELTA)
                        FirmwareVersion = fi.FullName;
                    else
                        FirmwareVersion = "";
                }
                else if (base.DeviceInfo.GetPlatform() == "Carnival")
                {
                    if (fi.PlatformID == FirmwareInfo.enumPlatformID.CARNIVAL)
                        FirmwareVersion = fi.FullName;
                    else
                        FirmwareVersion = "";
                }
                else if (base.DeviceInfo.GetPlatform() == "LidoRhodes")
                {
                    if (fi.PlatformID == FirmwareInfo.enumPlatformID.LIDOANDRHODES)
                        FirmwareVersion = fi.FullName;
                    else
                        FirmwareVersion = "";
                }
            }
            catch
            {
                FirmwareVersion = "";
            }
            return FirmwareVersion;
        }

        /// <summary>
        /// Uses the same four platform names as GetFirmwareVersion; any other name maps to UNKNOWN.
        /// </summary>
        public FirmwareInfo.enumPlatformID PlatformID
        {
            get
            {
                if (base.DeviceInfo.GetPlatform() == "Fensanor")
                    return FirmwareInfo.enumPlatformID.FENSANOR;
                else if (base.DeviceInfo.GetPlatform() == "Delta")
                    return FirmwareInfo.enumPlatformID.DELTA;
                else if (base.DeviceInfo.GetPlatform() == "Carnival")
                    return FirmwareInfo.enumPlatformID.CARNIVAL;
                else if (base.DeviceInfo.GetPlatform() == "LidoRhodes")
                    return FirmwareInfo.enumPlatformID.LIDOANDRHODES;
                else return FirmwareInfo.enumPlatformID.UNKNOWN;
            }
        }

        public event AsyncResultEventHandler UpdateFirmwareAsyncResultEvent
        {
            add { _updateFirmwareAsyncResultEvent += value; }
            remove { _updateFirmwareAsyncResultEvent -= value; }
        }
        /// <summary>
        /// BeginInvoke works only on a single-target delegate, so each subscriber is invoked
        /// separately on the thread pool. The raising thread does not wait, and a slow handler does
        /// not delay the others.
        /// </summary>
        private void OnUpdateFirmwareAsyncResultEvent(object sender, AsyncResultEventArgs e)
        {
            if (_updateFirmwareAsyncResultEvent != null)
            {
                foreach (AsyncResultEventHandler h in _updateFirmwareAsyncResultEvent.GetInvocationList())
                    h.BeginInvoke(sender, e, new AsyncCallback(ScanResultReceived), null);
            }
        }

        /// <summary>
        /// Clears the worker guard before notifying, so a subscriber can start a new operation from
        /// its handler.
        /// </summary>
        private void fwInstaller_AsyncResultEvent(object sender, AsyncResultEventArgs e)
        {
            _workerThread = null;
            this.OnUpdateFirmwareAsyncResultEvent(sender, e);
        }
        public string NodeID
        {
            get 
            {
                // FileInfo.Name is the last segment of the working directory path, for example
                // "C:\nodes\node7" gives "node7".
                System.IO.FileInfo fi = new System.IO.FileInfo(_workingDirectory);
                return fi.Name;
            }
        }
        public string CurrentLanguage
        {
            get { return "FP"; }
        }
        public string NewLanguage
        {
            get { return this._newLanguage; }
            set { _newLanguage = value; }
        }
        /// <summary>
        /// A new array is built on each call, so callers can change the result without affecting
        /// the device.
        /// </summary>
        public string[] PrintSetSupportedLanguages
        {
            get { return new string[] { "ESCP", "FP", printerLanguageIPL, printerLanguageDaldeBex }; }
        }
        public string[] PrinterSupportedLanguages
        {
            get { return new string[] { "" }; }
        }
        public event AsyncResultEventHandler UpdateLanguageAsyncResultEvent
        {
            add { _updateLanguageAsyncResultEvent += value; }
            remove { _updateLanguageAsyncResultEvent -= value; }
        }
        /// <summary>
        /// Same per-handler asynchronous dispatch as OnUpdateFirmwareAsyncResultEvent.
        /// </summary>
        private void OnUpdateLanguageAsyncResultEvent(object sender, AsyncResultEventArgs e)
        {
            if (_updateLanguageAsyncResultEvent != null)
            {
                foreach (AsyncResultEventHandler h in _updateLanguageAsyncResultEvent.GetInvocationList())
                    h.BeginInvoke(sender, e, new AsyncCallback(ScanResultReceived), null);
            }
        }
        private void languageInstaller_AsyncResultEvent(object sender, AsyncResultEventArgs e)
        {
            _workerThread = null;
            this.OnUpdateLanguageAsyncResultEvent(sender, e);
        }
        #region PQWizard
        /// <summary>
        /// Created on first use and reused afterwards; the explicit IPQWizard members below
        /// delegate to it.
        /// </summary>
        private PQWizardSupport PQWizardSupportObj
        {
            get
            {
                if (_pqWizSupport == null)
                {
                    _pqWizSupport = new PQWizardSupport(this);
                }
                return _pqWizSupport;
            }
        }

        private void _pqWizSupport_ResultEvent(object sender, AsyncResultEventArgs e)
        {

        }

        public event AsyncResultEventHandler ResultEvent
        {
            add { _resultEvent += value; }
            remove { _resultEvent -= value; }
        }
        string[] IPQWizard.CurrentMediaSettings
        {
            get { return PQWizardSupportObj.CurrentMediaSettings; }
        }

        void IPQWizard.Abort()
        {
            PQWizardSupportObj.Abort();
        }
        #endregion PQWizard
        public string PQWizardUserSelectedLabelOption 
        {
            get { return _PQWizardUserSelectedOption; }
            set { _PQWizardUserSelectedOption = value; }
        }
        public string PQWizardPrinterOptions 
        {
            get { return _PQWizardPrinterOptions; }
            set { _PQWizardPrinterOptions = value;}
        }
        public int PQWizardCommandOption 
        {
            get { return _PQWizardCommandOption; }
            set { _PQWizardCommandOption = value; }
        }

        /// <summary>
        /// The getter treats a parameter missing from UserConfig as an empty name.
        /// </summary>
        public string ServerCommonName1
        {
            get 
            {
                if (this.UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Parameter.ParamType.ServerCommonName1)] == null)
                    return "";
                else return ((StringParameterBase)(UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Parameter.ParamType.ServerCommonName1)])).Value; 
            }
            set
            {
                ((StringParameterBase)(this.UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Parameter.ParamType.ServerCommonName1)])).Value = value;
            }
        }

        public string ServerCommonName2
        {
            get 
            {
                if (this.UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Parameter.ParamType.ServerCommonName2)] == null)
                    return "";
                else return ((StringParameterBase)(this.UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Parameter.ParamType.ServerCommonName2)])).Value; 
            }
            set 
            {
                ((StringParameterBase)(this.UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Parameter.ParamType.ServerCommonName2)])).Value = value; 
            }
        }

        /// <summary>
        /// Both accessors skip a missing parameter: the getter returns "" and the setter does
        /// nothing.
        /// </summary>
        public string WirelessFastRoaming
        {
            get
            {
                if (this.UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Parameter.ParamType.FastRoaming)] != null)
                    return ((EnumeratedParameterBase)(this.UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Parameter.ParamType.FastRoaming)])).Value;
                else return "";
            }
            set
            {
                if (this.UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Parameter.ParamType.FastRoaming)] != null)
                    ((EnumeratedParameterBase)(this.UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Parameter.ParamType.FastRoaming)])).Value = value;
            }
        }

        public string WirelessMixedMode
        {
            get
            {
                if (this.UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Parameter.ParamType.MixedMode)] != null)
                    return ((EnumeratedParameterBase)(this.UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Parameter.ParamType.MixedMode)])).Value;
                else return "";
            }
            set 
            {
                if (this.UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Parameter.ParamType.MixedMode)] != null)
                    ((EnumeratedParameterBase)(this.UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Parameter.ParamType.MixedMode)])).Value = value;
            }
        }

        
        /// <summary>
        /// Value holds an entry of Positions, and EnumeratedFieldValues holds the label at the same
        /// index. For example, with Positions {"0","1"} and labels {"No","Yes"}, Value "1" finds
        /// index 1, whose label is "Yes", so the result is true.
        /// </summary>
        public bool ValidateCertificate
        {
            get
            {
                string sValue = ((EnumeratedParameterBase)(this.UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Parameter.ParamType.ValidateCertificate)])).Value;
                int itmp = Array.IndexOf(((EnumeratedParameterBase)(this.UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Parameter.ParamType.ValidateCertificate)])).Positions,sValue);
                if (((EnumeratedParameterBase)(this.UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Parameter.ParamType.ValidateCertificate)])).EnumeratedFieldValues[itmp] == "Yes")
                    return true;
                else
                    return false;
            }
            // Looks up the positions whose labels are "Yes" and "No" and stores one of them. In
            // the example above, assigning false stores "0".
            set 
            {
                int iTemp = Array.IndexOf(((EnumeratedParameterBase)(this.UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Parameter.ParamType.ValidateCertificate)])).EnumeratedFieldValues, "Yes");
                string trueValue = ((EnumeratedParameterBase)(this.UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Parameter.ParamType.ValidateCertificate)])).Positions[iTemp];
                int iTemp1 = Array.IndexOf(((EnumeratedParameterBase)(this.UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Parameter.ParamType.ValidateCertificate)])).EnumeratedFieldValues, "No");
                string falseValue = ((EnumeratedParameterBase)(this.UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Parameter.ParamType.ValidateCertificate)])).Positions[iTemp1];
                    
                if (value == true)
                    ((EnumeratedParameterBase)(this.UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Parameter.ParamType.ValidateCertificate)])).Value = trueValue;
                else ((EnumeratedParameterBase)(this.UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Parameter.ParamType.ValidateCertificate)])).Value = falseValue;
            }
        }
    }
}
