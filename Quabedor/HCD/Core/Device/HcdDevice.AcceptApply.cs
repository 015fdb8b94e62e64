/*
 * Reads network endpoints from a configuration set, builds a readable connection status, and
 * commits or pushes the user's edited configuration. Accept merges the user configuration into the
 * stored one, flags pending changes and saves the repository when it is dirty. Apply hands the
 * device update to a background thread through UpdateAsync. The worker thread field and the
 * current result handler are state shared by UpdateAsync, Update and that thread, and a second
 * UpdateAsync call while the thread field is set throws instead of starting another worker.
 */
using System;
using System.Text;

using Quabedor.Shared;
using Quabedor.Shared.Async;
using Quabedor.Shared.Progress;
using Quabedor.Shared.AppCfg;


using Quabedor.HCD.Core.Configuration;
using Quabedor.HCD.Core.Configuration.Parameter;

using System.Threading;
using Quabedor.HCD.Core.Exceptions;




namespace Quabedor.HCD.Core.Device
{
    public abstract partial class HcdDevice:DeviceBase, IDisposable, IDialog, IProgressProvider, INotification, 
        ILanguageWizard, IPQWizard, INetworkWizard, IFWWizard,IDataExchange, 
        IFactoryDefaultWizard
    {

        # region Public Members

        /// <summary>
        /// Looks up the Ethernet IPv4 address and the port parameter by type and casts them to
        /// string and integer parameter bases. int.Parse turns the port text into a number, so a
        /// value of "9100" gives NetworkInfo(address, 9100), and non-numeric text throws
        /// FormatException.
        /// </summary>
        public NetworkInfo ExtractNetworkInfo(Configset config)
        {

                        
            string ipAddress = ((StringParameterBase)config.Parameters[config.Parameters.keyValueOf(Configuration.Parameter.ParamType.IPAddressEthernetIPv4)]).Value;
            int portNumber = int.Parse(((IntegerParameterBase)config.Parameters[config.Parameters.keyValueOf(Configuration.Parameter.ParamType.PortNumber)]).Value);

            return new NetworkInfo(ipAddress, portNumber);
        }
        /// <summary>
        /// Reads the same two parameters as ExtractNetworkInfo and returns an identical result.
        /// </summary>
        public NetworkInfo ExtractIPv4NetworkInfo(Configset config)
        {


            string ipAddress = ((StringParameterBase)config.Parameters[config.Parameters.keyValueOf(Configuration.Parameter.ParamType.IPAddressEthernetIPv4)]).Value;
            int portNumber = int.Parse(((IntegerParameterBase)config.Parameters[config.Parameters.keyValueOf(Configuration.Parameter.ParamType.PortNumber)]).Value);

            return new NetworkInfo(ipAddress, portNumber);
        }
        /// <summary>
        /// Pairs the wireless IPv4 address with the same port parameter used for Ethernet.
        /// </summary>
        public NetworkInfo ExtractIPv4WirelessInfo(Configset config)
        {
            string ipAddress = ((StringParameterBase)config.Parameters[config.Parameters.keyValueOf(Configuration.Parameter.ParamType.IPAddressWirelessIPv4)]).Value;
            int portNumber = int.Parse(((IntegerParameterBase)config.Parameters[config.Parameters.keyValueOf(Configuration.Parameter.ParamType.PortNumber)]).Value);

            return new NetworkInfo(ipAddress, portNumber);
        }
        
        
        /// <summary>
        /// Pairs the Ethernet IPv6 address with the shared port parameter.
        /// </summary>
        public NetworkInfo ExtractIPv6NetworkInfo(Configset config)
        {

            string ipAddress = ((StringParameterBase)config.Parameters[config.Parameters.keyValueOf(Configuration.Parameter.ParamType.IPAddressEthernetIPv6)]).Value;
            int portNumber = int.Parse(((IntegerParameterBase)config.Parameters[config.Parameters.keyValueOf(Configuration.Parameter.ParamType.PortNumber)]).Value);

            return new NetworkInfo(ipAddress, portNumber);
        
        }
        /// <summary>
        /// Pairs the wireless IPv6 address with the shared port parameter.
        /// </summary>
        public NetworkInfo ExtractIPv6WirelessInfo(Configset config)
        {

            string ipAddress = ((StringParameterBase)config.Parameters[config.Parameters.keyValueOf(Configuration.Parameter.ParamType.IPAddressWirelessIPv6)]).Value;
            int portNumber = int.Parse(((IntegerParameterBase)config.Parameters[config.Parameters.keyValueOf(Configuration.Parameter.ParamType.PortNumber)]).Value);

            return new NetworkInfo(ipAddress, portNumber);
        
        }
        public NetworkInfo ExtractNetworkIPv6Info(Configset config) {

            return null;
        }



        #endregion public members

        /// <summary>
        /// Raises OnChange with empty arguments when any listener is attached.
        /// </summary>
        protected virtual void onChange()
        {
            if (_onChange != null)
                _onChange(this, new EventArgs());

        }



        /// <summary>
        /// Builds a label from the repository's current connection info, casting it to the info
        /// type that matches its CommType.
        /// </summary>
        private string ConnectionStatusText
        {
            get
            {
                string connectionText = null;

                if (_repositorty.ConnectionInfo.CommType == CommType.Serial)
                {
                    SerialInfo serialInfo = (SerialInfo)_repositorty.ConnectionInfo;
                    // The localized prefix becomes part of the format string, with BaudRate as {0}
                    // and CommPort as {1}. For example, port 3 at 9600 baud ends in " (com3:
                    // 9600)".
                    connectionText = string.Format(Globals.GetString("HCDDevice_ConnectionStatusText_SerialConnection") + " (com{1}: {0})", serialInfo.BaudRate, serialInfo.CommPort);
                }
                else if (_repositorty.ConnectionInfo.CommType == CommType.Network)
                {
                    NetworkInfo networkInfo = (NetworkInfo)_repositorty.ConnectionInfo;
                    connectionText = string.Format(Globals.GetString("HCDDevice_ConnectionStatusText_NetworkConnection") + " ({0})", networkInfo.IPAddress);
                }
                else if (_repositorty.ConnectionInfo.CommType == CommType.USB)
                {
                    USBInfo usbInfo = (USBInfo)_repositorty.ConnectionInfo;
                    connectionText = string.Format(Globals.GetString("HCDDevice_ConnectionStatusText_USBConnection") + " ({0})", usbInfo.WindowsPrinterName);
                }
                else if (_repositorty.ConnectionInfo.CommType == CommType.Disconnected)
                {
                    connectionText = Globals.GetString("General_String_Disconnected");
                }
                // Stays null for any CommType not handled above.
                return connectionText;
            }
        }

        private void _userConfig_Change(object sender, Configuration.ChangeEventArgs e)
        {

        }


        #region IDialog members
        public Configset UserConfig
        {
            get
            {
                return this._userConfig;
            }
        }
        public Configset StoredConfig
        {
            get
            {
                return this._storedConfig;
            }
        }
        public Configset DeviceConfig
        {
            get
            {
                return this._deviceConfig;
            }
        }
        /// <summary>
        /// Commits the user's edits: it marks pending changes, adopts the printer's connection info
        /// when its comm type differs, copies the user config into the stored config and clears the
        /// user change flags. It then writes the repository files and raises OnChange only when the
        /// repository is dirty.
        /// </summary>
        public void Accept()
        {
            try
            {
                //if something has change then set the PendingChanges flag true.
                if (!_storedConfig.CompareEquals(_userConfig))
                    PendingChanges = true;


                //Check if Connection info is different
                if (ConnectionInfo.CommType != CommType.Disconnected && !GetPrinterObj().ConnectionInfo.CommType.Equals(ConnectionInfo.CommType ))
                    _repositorty.ConnectionInfo = GetPrinterObj().ConnectionInfo;            

                // The CompareEquals check above must run before this copy, because afterwards both
                // sets hold the same data and a difference could no longer be detected.
                StoredConfig.CopyData(UserConfig, false);

                // Clears the change flags so that later edits are tracked from this committed
                // state.
                this.UserConfig.ResetChangedStatus();

                //check if the file have been modified.
                if (_repositorty.Dirty)
                {
                    // The XML data, schema and both alias files are written together, and
                    // listeners are notified only after the write succeeds.
                    _repositorty.WriteXMLfile(DataFilename, SchemaFileName, IPLAliasFileName, DaldeBexAliasFileName);
                    onChange();
                }

            }
            catch (Exception)
            {
                throw;
            }

         
        }
        #endregion IDialog members


        #region IDataExchange members
        /// <summary>
        /// Starts the update on a worker thread without a result handler. A call made while a
        /// worker is already running is ignored rather than reported.
        /// </summary>
        public void Apply(object sender)
        {
            try
            {
                UpdateAsync(null);
            }
            catch (MultipleThreadDeviceException)
            {
                //this exception goes silently. no need to do something else
            }
            catch
            {
                throw;
            }
        }
        public void Apply()
        {
            Apply(null);
        }
        /// <summary>
        /// Stores the handler in a shared field before the thread starts, so Update can read it on
        /// the worker thread.
        /// </summary>
        internal void UpdateAsync(AsyncResultEventHandler resultHandler)
        {
            // A non-null worker field counts as a running update, so the else branch rejects
            // overlapping requests.
            if (_workerThread == null)
            {
                _currentAsyncResultHandler = resultHandler;
                _workerThread = new System.Threading.Thread(new ThreadStart(Update));
                _workerThread.Name = "HCD Apply Thread";
                _workerThread.Start();
            }
            else
            {
                throw new MultipleThreadDeviceException();
            }
        }
        /// <summary>
        /// Runs the update on the caller's thread after setting the shared result handler. Unlike
        /// UpdateAsync, it does not check the worker thread field.
        /// </summary>
        internal void Update(AsyncResultEventHandler resultHandler)
        {
            _currentAsyncResultHandler = resultHandler;

            Update();
        }
        #endregion IDataExchange members


        #region Callback Functions

        private void ScanResultReceived(IAsyncResult ar)
        {
        }
        
        #endregion Callback Functions
    }
}
