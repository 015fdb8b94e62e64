using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Threading;

using Quabedor.Shared;
using Quabedor.Shared.Progress;
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Exceptions;
using Quabedor.DALDEBEX.Core.Configuration;
using Quabedor.DALDEBEX.Core.Configuration.Option;
using Quabedor.DALDEBEX.Core.Proxy;
using Quabedor.DALDEBEX.Core.UserInterface;

namespace Quabedor.DALDEBEX.Core.Device
{
	/// <summary>
	/// Top-level class for DaldeBex (DP) printer devices. Keeps three configurations: the user set
	/// the dialogs edit, the stored set saved in the device's working directory, and the device set
	/// last read from the printer. Refresh and Apply run on a worker thread; their errors reach the
	/// user through the Message event.
	/// </summary>
	public abstract class DALDEBEXDevice : DeviceBase, IDisposable, IDialog, IProgressProvider, INotification
	{
		protected const string deviceDataFilename = "deviceData.xml";

		protected string _workingDirectory;
		protected Configset _userConfig;
		protected Configset _storedConfig;
		protected Configset _deviceConfig;
		protected Icons _icons;
		protected Printer _printer;
		protected PhysicalDeviceInfo _pdi = new PhysicalDeviceInfo("", "", "", "");
		protected IConnectionInfo _currentConnectionInfo;
		internal Thread _workerThread;
		private bool _pendingChanges;

		public abstract string IconName { get; }
		protected abstract OptionSetBase CreateOptionSet();
		protected abstract Configset CreateConfigSet(string key);
		protected abstract Assembly GetDeviceAssembly();

		/// <summary>
		/// Builds the device from the local data file only, without contacting the printer.
		/// </summary>
		public DALDEBEXDevice(string workingDirectory, IDeviceInfo deviceInfo) : base(workingDirectory, deviceInfo)
		{
			_workingDirectory = workingDirectory;
			_currentConnectionInfo = new DisconnectedInfo();
			Init();
		}

		/// <summary>
		/// When the printer answers, a refresh is started in the background; a printer that cannot
		/// be reached still gets a device built from the stored file.
		/// </summary>
		public DALDEBEXDevice(string workingDirectory, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo) : base(workingDirectory, deviceInfo, connectionInfo)
		{
			_workingDirectory = workingDirectory;
			_currentConnectionInfo = connectionInfo;
			Init();

			if (connectionInfo.CommType != CommType.Disconnected)
			{
				try
				{
					if (GetPrinterObj().CanConnect())
						RefreshAsync();
				}
				catch (Exception)
				{
				}
			}
		}

		#region IDisposable

		bool _disposed = false;

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (!_disposed && disposing)
			{
				if (_printer != null)
				{
					_printer.Dispose();
					_printer = null;
				}
			}
			_disposed = true;
		}

		#endregion

		/// <summary>
		/// The stored set is loaded from deviceData.xml, the user set copied from it; without the
		/// file all three sets start from the defaults.
		/// </summary>
		protected virtual void Init()
		{
			_icons = new Icons(IconName);
			_storedConfig = CreateConfigSet("stored");

			bool fileExists = File.Exists(DataFilename);
			if (fileExists)
			{
				_storedConfig.LoadXml(File.ReadAllText(DataFilename));
				_storedConfig.ResetChangedStatus();
				// A device built from the file alone (at the program's start) takes the connection
				// kept there, read as the Fingerprint core's repository reads its own.
				if (_currentConnectionInfo.CommType == CommType.Disconnected)
				{
					Quabedor.Fingerprint.Core.Device.Repository kept = new Quabedor.Fingerprint.Core.Device.Repository();
					kept.LoadXml(File.ReadAllText(DataFilename));
					_currentConnectionInfo = kept.ConnectionInfo;
				}
			}

			_userConfig = CreateConfigSet("user");
			_userConfig.CopyData(_storedConfig, false);
			_userConfig.ResetChangedStatus();
			_deviceConfig = CreateConfigSet("device");

			if (!fileExists)
			{
				_deviceConfig.Parameters.ResetValueToDefault();
				_userConfig.Parameters.ResetValueToDefault();
				_storedConfig.Parameters.ResetValueToDefault();
			}
		}

		public string DataFilename
		{
			get { return Path.Combine(_workingDirectory, deviceDataFilename); }
		}

		private void WriteDataFile()
		{
			if (!Directory.Exists(_workingDirectory))
				Directory.CreateDirectory(_workingDirectory);
			// The connection is kept beside the values, as the Fingerprint core's repository
			// writes it, so that the next start finds the printer again.
			System.Xml.XmlDocument data = new System.Xml.XmlDocument();
			data.LoadXml(_storedConfig.GetXML());
			System.Xml.XmlElement connection = data.CreateElement("ConnectionInfo");
			foreach (PropertyInfo info in _currentConnectionInfo.GetType().GetProperties())
				connection.SetAttribute(info.Name, info.GetValue(_currentConnectionInfo, null).ToString());
			data.DocumentElement.AppendChild(connection);
			data.Save(DataFilename);
		}

		public Configset UserConfig
		{
			get { return _userConfig; }
		}

		public Configset StoredConfig
		{
			get { return _storedConfig; }
		}

		public Configset DeviceConfig
		{
			get { return _deviceConfig; }
		}

		/// <summary>
		/// The link the device talks over (as CurrentConnection).
		/// </summary>
		public IConnectionInfo ConnectionInfo
		{
			get { return _currentConnectionInfo; }
		}

		public bool PendingChanges
		{
			get { return _pendingChanges; }
		}

		/// <summary>
		/// The printer object exists for serial, network and USB links; it is null while the device
		/// is disconnected.
		/// </summary>
		internal Printer GetPrinterObj()
		{
			if (_printer == null && _currentConnectionInfo.CommType != CommType.Disconnected)
				_printer = new Printer(_currentConnectionInfo);
			return _printer;
		}

		#region Configuration

		/// <summary>
		/// Keeps the user's changes locally (offline), without sending them to the printer.
		/// </summary>
		public void Accept()
		{
			if (!_storedConfig.CompareEquals(_userConfig))
				_pendingChanges = true;

			if (_userConfig.Changed)
			{
				_storedConfig.CopyData(_userConfig, false);
				_userConfig.ResetChangedStatus();
			}
			WriteDataFile();
			onChange();
		}

		/// <summary>
		/// Sends the user set to the printer on the worker thread and reads the printer back.
		/// </summary>
		public void Apply()
		{
			Start(new ThreadStart(Update), "DaldeBex Apply Thread");
		}

		/// <summary>
		/// Drops the changes made since the last Accept or Apply.
		/// </summary>
		public void Discard()
		{
			_userConfig.CopyData(_storedConfig);
			_pendingChanges = !_userConfig.CompareEquals(_deviceConfig);
		}

		/// <summary>
		/// Reads the printer on the worker thread.
		/// </summary>
		public void Refresh(object sender)
		{
			RefreshAsync();
		}

		public void RefreshAsync()
		{
			Start(new ThreadStart(Refresh), "DaldeBex Refresh Thread");
		}

		private void Start(ThreadStart work, string name)
		{
			if (_workerThread != null)
				throw new MultipleThreadDeviceException();
			_workerThread = new Thread(work);
			_workerThread.Name = name;
			_workerThread.IsBackground = true;
			_workerThread.Start();
		}

		/// <summary>
		/// Waits until the running Refresh or Apply has finished.
		/// </summary>
		public void WaitForWorker()
		{
			Thread worker = _workerThread;
			if (worker != null)
				worker.Join();
		}

		/// <summary>
		/// Identification, options and setup of the printer into the device set; the user and
		/// stored sets take them over.
		/// </summary>
		private void Refresh()
		{
			Exception err = null;
			try
			{
				Read();
			}
			catch (Exception e)
			{
				err = e;
			}
			Finish(err, false);
		}

		/// <summary>
		/// Writes the changed setup lines of the user set, then reads the printer back, so the
		/// device set shows what the printer took.
		/// </summary>
		private void Update()
		{
			Exception err = null;
			try
			{
				Printer printer = GetPrinterObj();
				if (printer == null)
					throw new ConnectionException();
				printer.WriteParameters(_userConfig);
				Read();
			}
			catch (Exception e)
			{
				err = e;
			}
			Finish(err, err != null);
		}

		private void Read()
		{
			Printer printer = GetPrinterObj();
			if (printer == null)
				throw new ConnectionException();

			bool wasOpen = printer.Command.IsPortOpen();
			if (!wasOpen)
				printer.Command.PortOpen();
			try
			{
				PhysicalDeviceInfo pdi = printer.GetPhysicalDeviceInfo();
				if (_pdi.SerialNo.Length > 0 && !pdi.SerialNo.Equals(_pdi.SerialNo))
					throw new SnMismatchDeviceException("Device serial number mismatch.");
				_pdi = pdi;

				printer.Read(_deviceConfig);
				_userConfig.CopyData(_deviceConfig, true);
				_userConfig.ResetChangedStatus();
			}
			finally
			{
				if (!wasOpen)
					printer.Command.PortClose();
			}
		}

		/// <summary>
		/// Saves the user set as the stored set, frees the worker and reports an error as the
		/// printer or the link gave it.
		/// </summary>
		private void Finish(Exception err, bool pending)
		{
			_pendingChanges = pending;
			_storedConfig.CopyData(_userConfig, false);
			try
			{
				WriteDataFile();
			}
			catch (IOException e)
			{
				if (err == null)
					err = e;
			}
			_workerThread = null;
			onChange();

			if (err is ConnectionLostException)
				OnMessage(this, new MessageEventArgs("Connection was lost.\rMake sure your printer is connected to your PC.\rUse Add Printer Wizard to reconnect the printer.", "Message"));
			else if (err != null)
				OnMessage(this, new MessageEventArgs(err.Message, "Message", MessageEventArgs.Buttons.OK, MessageEventArgs.DefaultButtons.Button1, MessageEventArgs.Icons.Warning));
		}

		#endregion

		#region DeviceBase

		public override event ChangeEventHandler OnChange;

		protected void onChange()
		{
			if (OnChange != null)
				OnChange(this, EventArgs.Empty);
		}

		public override string Id
		{
			get { return _pdi.SerialNo; }
		}

		/// <summary>
		/// The model the printer reported, or the one the device was added as.
		/// </summary>
		public override string Model
		{
			get { return _pdi.Model.Length > 0 ? _pdi.Model : DeviceInfo.Model.ToString(); }
		}

		public override string Firmware
		{
			get { return _pdi.Firmware.Length > 0 ? _pdi.Firmware : DeviceInfo.Firmware.ToString(); }
		}

		// DaldeBex printers report no HCD version.
		public override string HCDVersion
		{
			get { return string.Empty; }
		}

		public override string Status
		{
			get { return _pendingChanges ? "This device has pending changes." : string.Empty; }
		}

		public override void SetConnection(IConnectionInfo connection)
		{
			if (_printer != null)
			{
				if (connection.CommType == CommType.Disconnected)
				{
					_printer.Dispose();
					_printer = null;
				}
				else
					_printer.ChangeConnection(connection);
			}
			_currentConnectionInfo = connection;
			onChange();
		}

		public override IConnectionInfo CurrentConnection
		{
			get { return _currentConnectionInfo; }
		}

		public override Icons Icons
		{
			get { return _icons; }
		}

		public override string Name
		{
			get { return Text; }
		}

		public override string Description
		{
			get { return string.Format("{0}\n{1}", Model, Firmware); }
		}

		/// <summary>
		/// The printer's network name when it has one, else model@address.
		/// </summary>
		public override string Text
		{
			get
			{
				if (_userConfig.Parameters.PrinterName.ToString().Length > 0)
					return _userConfig.Parameters.PrinterName.ToString();
				switch (_currentConnectionInfo.CommType)
				{
					case CommType.Network:
						return string.Format("{0}@{1}", Model, ((NetworkInfo)_currentConnectionInfo).IPAddress);
					case CommType.USB:
						return string.Format("{0}@{1}", Model, ((USBInfo)_currentConnectionInfo).WindowsPrinterName);
					case CommType.Serial:
						return string.Format("{0}@COM{1}", Model, ((SerialInfo)_currentConnectionInfo).CommPort);
					default:
						return string.Format("{0} ({1})", Model, "offline");
				}
			}
		}

		public override UiElementExecute Execute
		{
			get { return null; }
		}

		/// <summary>
		/// The dialogs of the core; alerts and WLAN only where the installed options have a network.
		/// Apply and Refresh are offered for a connected device.
		/// </summary>
		public override IUiElement[] GetUiElements()
		{
			ArrayList list = new ArrayList();
			list.Add(new MediaSubsystem(this));
			list.Add(new SerialcommSubsystem(this));

			if (_userConfig.Options.IsLanActive || _userConfig.Options.IsWlanActive)
				list.Add(new AlertsSubsystem(this));

			if (_userConfig.Options.IsWlanActive)
				list.Add(new WlanSubsystem(this));

			if (_currentConnectionInfo.CommType != CommType.Disconnected)
			{
				list.Add(new Quabedor.Fingerprint.Core.Tool("apply", "Apply", "Apply settings to your printer",
					new UiElementExecute(Apply), new Icons("Apply")));
				list.Add(new Quabedor.Fingerprint.Core.Tool("refresh", "Refresh", "Refresh setting for your printer",
					new UiElementExecute(Refresh), new Icons("Refresh")));
			}

			return (IUiElement[])list.ToArray(typeof(IUiElement));
		}

		private void Apply(object sender)
		{
			Apply();
		}

		public override string GetValue(string header)
		{
			return header == "Description" ? Description : "";
		}

		public override ItemHeaders ItemHeaders
		{
			get { return new ItemHeaders(new string[] { "Description" }); }
		}

		public override bool Enabled
		{
			get { return true; }
		}

		#endregion

		#region IDialog

		public bool CanAccept()
		{
			return true;
		}

		/// <summary>
		/// A command goes out on the link each time this is asked.
		/// </summary>
		public bool CanApply()
		{
			Printer printer = GetPrinterObj();
			return printer != null && printer.CanConnect();
		}

		public void OnDialogOpen() { }
		public void OnDialogClose() { }

		#endregion

		#region IProgressProvider

		public event ProgressProviderEventHandler AddTask;
		public event ProgressProviderEventHandler KillTask;

		public void Abort()
		{
			if (_printer != null)
				_printer.Abort();
		}

		#endregion

		#region INotification

		public event MessageHandler Message;
		public event LogMessageHandler LogMessage;
		public event ShowFormHandler ShowForm;

		public void OnMessage(object sender, MessageEventArgs e)
		{
			if (Message != null)
				Message(sender, e);
		}

		public void OnShowForm(object sender, ShowFormEventArgs e)
		{
			if (ShowForm != null)
				ShowForm(sender, e);
		}

		#endregion
	}
}
