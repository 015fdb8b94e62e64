using System;
using System.Text.RegularExpressions;
using System.Threading;

using Quabedor.Shared;
using Quabedor.Shared.Async;
using Quabedor.Shared.Progress;
using Quabedor.HCD.Core.Configuration;
using Quabedor.HCD.Core.Configuration.Parameter;
using Quabedor.HCD.Core.Exceptions;
using AppCfg = Quabedor.Shared.AppCfg;

namespace Quabedor.HCD.Core.Device
{
	/// <summary>
	/// The event backing fields the other pieces use, and the members of the Shared wizard
	/// interfaces (login, language, print quality batches, the network wizard's settings) mapped
	/// onto the HCD settings and messages that the other pieces already handle.
	/// </summary>
	public abstract partial class HcdDevice : DeviceBase, IDisposable, IDialog, IProgressProvider, INotification, ILanguageWizard, IPQWizard, INetworkWizard, IFWWizard, IDataExchange, IFactoryDefaultWizard
	{
		#region Event backing fields
		private Quabedor.Shared.ChangeEventHandler _onChange;
		private ProgressProviderEventHandler _addTask;
		private ProgressProviderEventHandler _killTask;
		private MessageHandler _message;
		private LogMessageHandler _logMessage;
		private ShowFormHandler _showForm;
		private AsyncResultEventHandler _updateFirmwareAsyncResultEvent;
		private AsyncResultEventHandler _updateLanguageAsyncResultEvent;
		private AsyncResultEventHandler _resultEvent;
		private AsyncResultEventHandler _wwAsyncResultEvent;
		#endregion

		#region Login (IFWWizard, ILanguageWizard, INetworkWizard, IFactoryDefaultWizard)
		private string _username = "";
		private string _password = "";

		public string Username
		{
			get { return _username; }
			set { _username = value; }
		}

		public string Password
		{
			get { return _password; }
			set { _password = value; }
		}

		public void CheckFWLogin(string username, string password)
		{
			CheckLogin(username, password, new AsyncResultEventHandler(OnUpdateFirmwareAsyncResultEvent));
		}

		public void CheckLanguageLogin(string username, string password)
		{
			CheckLogin(username, password, new AsyncResultEventHandler(OnUpdateLanguageAsyncResultEvent));
		}

		public void CheckNWLogin(string username, string password)
		{
			CheckLogin(username, password, new AsyncResultEventHandler(onWWAsyncResultEvent));
		}

		public void CheckFactoryDefaultLogin(string username, string password)
		{
			CheckLogin(username, password, new AsyncResultEventHandler(onFactoryDefaultWizardResultEvent));
		}

		/// <summary>
		/// Logs in on the printer on the worker thread; the result goes to resultHandler. Accepted
		/// credentials are kept in Username and Password.
		/// </summary>
		private void CheckLogin(string username, string password, AsyncResultEventHandler resultHandler)
		{
			if (_workerThread != null)
				throw new MultipleThreadDeviceException();

			_workerThread = new Thread(new ThreadStart(delegate
			{
				bool result = true;
				Exception exception = null;
				bool isPortOpen = false;
				try
				{
					isPortOpen = GetPrinterObj().Command.IsPortOpen();
					if (!isPortOpen)
						GetPrinterObj().Command.PortOpen();
					if (!GetPrinterObj().CanConnect())
						throw new ConnectionException();
					if (!GetPrinterObj().UserAuthentication(username, password))
						throw new LoginDeviceException(AppCfg.Globals.GetString("CommandExceptions_LoginFailed"));
					_username = username;
					_password = password;
				}
				catch (Exception ex)
				{
					result = false;
					exception = ex;
				}
				finally
				{
					try
					{
						GetPrinterObj().EndConnection();
					}
					catch
					{
					}
					if (GetPrinterObj().Command.IsPortOpen())
						GetPrinterObj().Command.PortClose();
					_workerThread = null;
					resultHandler(this, new AsyncResultEventArgs(result, exception));
				}
			}));
			_workerThread.Name = "HCD Login Thread";
			_workerThread.Start();
		}
		#endregion

		#region ILanguageWizard
		/// <summary>
		/// Sends NewLanguage to the printer (SetLocalization) on the worker thread; the result goes
		/// to UpdateLanguageAsyncResultEvent.
		/// </summary>
		public void SetLanguage()
		{
			if (_workerThread != null)
				throw new MultipleThreadDeviceException();

			_workerThread = new Thread(new ThreadStart(delegate
			{
				bool result = true;
				Exception exception = null;
				try
				{
					if (!GetPrinterObj().Command.IsPortOpen())
						GetPrinterObj().Command.PortOpen();
					if (!GetPrinterObj().CanConnect())
						throw new ConnectionException();
					GetPrinterObj().SetLocalization(NewLanguage);
				}
				catch (Exception ex)
				{
					result = false;
					exception = ex;
				}
				finally
				{
					try
					{
						GetPrinterObj().EndConnection();
					}
					catch
					{
					}
					if (GetPrinterObj().Command.IsPortOpen())
						GetPrinterObj().Command.PortClose();
					languageInstaller_AsyncResultEvent(this, new AsyncResultEventArgs(result, exception));
				}
			}));
			_workerThread.Name = "HCD SetLanguage Thread";
			_workerThread.Start();
		}

		public void AbortSetLanguage()
		{
			GetPrinterObj().Abort();
		}
		#endregion

		#region IFactoryDefaultWizard
		/// <summary>
		/// Chooses what SetFactoryDefault asks the printer to reset.
		/// </summary>
		public bool KeepConnectionRelatedSettings
		{
			set { FactoryDefaultSelectedOption = value ? "KeepConnectionSettings" : "All"; }
		}
		#endregion

		#region IPQWizard
		/// <summary>
		/// The number of labels the printer's wizard reports (Labels="n" in its reply).
		/// </summary>
		private int PQWizardLabelCount
		{
			get
			{
				Match m = Regex.Match(PQWizardPrinterOptions == null ? "" : PQWizardPrinterOptions, "Labels=\"(?<n>\\d+)\"");
				return m.Success ? int.Parse(m.Groups["n"].Value) : 0;
			}
		}

		int IPQWizard.LabelsInBatch1
		{
			get { return PQWizardLabelCount; }
		}

		int IPQWizard.LabelsInBatch2
		{
			get { return PQWizardLabelCount; }
		}

		/// <summary>
		/// Starts the printer's wizard, which prints the first labels.
		/// </summary>
		void IPQWizard.PrintBatch1()
		{
			StartPQWizardStep((int)Quabedor.HCD.Core.Device.Commands.Command.CMDEnum.PQW_START);
		}

		/// <summary>
		/// Tells the printer which label was best and lets it print the next ones.
		/// </summary>
		void IPQWizard.PrintBatch2(int selection)
		{
			PQWizardUserSelectedLabelOption = selection.ToString();
			StartPQWizardStep((int)Quabedor.HCD.Core.Device.Commands.Command.CMDEnum.CHOOSE_PRINTER_LABEL_CONTINUE);
		}

		/// <summary>
		/// Tells the printer the final choice and ends its wizard. The printer's stop step reports
		/// nothing itself (RunAsync_PrintQualityWizard); the wizard's last page waits for a result,
		/// so it is reported through ResultEvent once the step has been sent.
		/// </summary>
		void IPQWizard.SetValues(int selection)
		{
			PQWizardUserSelectedLabelOption = selection.ToString();
			StartPQWizardStep((int)Quabedor.HCD.Core.Device.Commands.Command.CMDEnum.CHOOSE_PRINTER_LABEL_STOP_WIZARD);
			Thread step = _workerThread;
			new Thread(delegate()
			{
				if (step != null)
					step.Join();
				OnPQWizardResultEvent(this, new AsyncResultEventArgs(true, null));
			}).Start();
		}

		private void OnPQWizardResultEvent(object sender, AsyncResultEventArgs e)
		{
			if (_resultEvent != null)
				foreach (AsyncResultEventHandler handler in _resultEvent.GetInvocationList())
					handler.BeginInvoke(sender, e, new AsyncCallback(this.ScanResultReceived), null);
		}

		/// <summary>
		/// As PrintSelectedTestLabel, reporting through ResultEvent.
		/// </summary>
		private void StartPQWizardStep(int option)
		{
			if (_workerThread != null)
				throw new MultipleThreadDeviceException();

			PQWizardCommandOption = option;
			_currentAsyncResultHandler = new AsyncResultEventHandler(this.OnPQWizardResultEvent);
			_workerThread = new Thread(new ThreadStart(this.RunAsync_PrintQualityWizard));
			_workerThread.Name = "HCD PrintQualityWizard Thread";
			_workerThread.Start();
		}
		#endregion

		#region INetworkWizard
		private string _lastNetworkType;

		/// <summary>
		/// HCD printers have no region setting; like IPNameServer, it reads as empty.
		/// </summary>
		public string Region
		{
			get { return ""; }
		}

		public bool IsWireless
		{
			get { return HasWireless; }
		}

		/// <summary>
		/// The wizard names a choice by its value (MANUAL, OPEN, ADHOC, TTLS ...) where the HCD
		/// settings hold the position of that value in the enumeration; these members give and
		/// take the enumeration's field value (see FieldValue).
		/// </summary>
		string INetworkWizard.IPSelection
		{
			get { return FieldValue(ParamType.IPAssignmentMethodWirelessIPv4); }
			set { SetFieldValue(ParamType.IPAssignmentMethodWirelessIPv4, value); }
		}

		/// <summary>
		/// The wizard (the wireless one) sets the wireless interface's address; the public
		/// IPAddress, IPNetmask and IPDefaultRouter are the wired interface's.
		/// </summary>
		string INetworkWizard.IPAddress
		{
			get { return IPAddressWireless; }
			set { IPAddressWireless = value; }
		}

		string INetworkWizard.IPNetmask
		{
			get { return IPNetmaskWireless; }
			set { IPNetmaskWireless = value; }
		}

		string INetworkWizard.IPDefaultRouter
		{
			get { return IPDefaultRouterWireless; }
			set { IPDefaultRouterWireless = value; }
		}

		/// <summary>
		/// The wizard's authentication (OPEN, SHARED, AUTO) is the HCD association.
		/// </summary>
		public string Auth
		{
			get { return FieldValue(ParamType.Association); }
			set { SetFieldValue(ParamType.Association, value); }
		}

		public string AdHoc
		{
			get { return FieldValue(ParamType.NetworkType); }
			set { SetFieldValue(ParamType.NetworkType, value); }
		}

		public string Mode
		{
			get { return FieldValue(ParamType.NetworkType); }
			set { SetFieldValue(ParamType.NetworkType, value); }
		}

		string INetworkWizard.Channel
		{
			get { return FieldValue(ParamType.Channel); }
			set { SetFieldValue(ParamType.Channel, value); }
		}

		/// <summary>
		/// HCD keeps the EAP method, WEP and WPA choices in one setting, the security type (OFF,
		/// WEP, WPA, WPA2 or an EAP method). The wizard sends the EAP method first (OFF for none
		/// or a pre-shared key), then WEP, WPA and WPA2 on or off; each of these raises the
		/// security type only from a weaker one, so an EAP method stays.
		/// </summary>
		public string EAPType
		{
			get
			{
				string type = FieldValue(ParamType.SecurityType);
				return type == "WEP" || type == "WPA" || type == "WPA2" ? "OFF" : type;
			}
			set { SetFieldValue(ParamType.SecurityType, value); }
		}

		public string WPAEnable
		{
			get { return FieldValue(ParamType.SecurityType) == "WPA" ? "ON" : "OFF"; }
			set { RaiseSecurityType(value, "WPA", "OFF", "WEP"); }
		}

		public string WPA2Enable
		{
			get { return FieldValue(ParamType.SecurityType) == "WPA2" ? "ON" : "OFF"; }
			set { RaiseSecurityType(value, "WPA2", "OFF", "WEP", "WPA"); }
		}

		public string WepOnOff
		{
			get { return FieldValue(ParamType.SecurityType) == "WEP" ? "ON" : "OFF"; }
			set { RaiseSecurityType(value, "WEP", "OFF"); }
		}

		private void RaiseSecurityType(string onOff, string type, params string[] from)
		{
			if (onOff == "ON" && Array.IndexOf(from, FieldValue(ParamType.SecurityType)) >= 0)
				SetFieldValue(ParamType.SecurityType, type);
		}

		public string WPAWPA2MixedEnable
		{
			get { return WirelessMixedMode; }
			set { WirelessMixedMode = value; }
		}

		string INetworkWizard.Band
		{
			get { return FieldValue(ParamType.Band); }
			set { SetFieldValue(ParamType.Band, value); }
		}

		public string WEPKey1
		{
			get { return NetworkKey1; }
			set { NetworkKey1 = value; }
		}

		public string WEPKey2
		{
			get { return NetworkKey2; }
			set { NetworkKey2 = value; }
		}

		public string WEPKey3
		{
			get { return NetworkKey3; }
			set { NetworkKey3 = value; }
		}

		public string WEPKey4
		{
			get { return NetworkKey4; }
			set { NetworkKey4 = value; }
		}

		public string ActiveWEPkey
		{
			get { return FieldValue(ParamType.NetworkKeyIndex); }
			set { SetFieldValue(ParamType.NetworkKeyIndex, value); }
		}

		public string EAP_Username
		{
			get { return WirelessUsername; }
			set { WirelessUsername = value; }
		}

		public string EAP_Password
		{
			get { return WirelessPassword; }
			set { WirelessPassword = value; }
		}

		string INetworkWizard.InnerAuthentication
		{
			get { return FieldValue(ParamType.InnerAuthentication); }
			set { SetFieldValue(ParamType.InnerAuthentication, value); }
		}

		public string OuterName
		{
			get { return AnonymousName; }
			set { AnonymousName = value; }
		}

		/// <summary>
		/// A CACertificateAction of "0" keeps the current certificate, "1" uses the factory one,
		/// "2" installs a new one (as CACertificateDlg sets it).
		/// </summary>
		public bool ValidateServerCertificate
		{
			get { return OnOffParameter(ParamType.ValidateCertificate); }
			set { SetOnOffParameter(ParamType.ValidateCertificate, value); }
		}

		public bool UseCurrentCertificate
		{
			get { return CACertificateAction == "0"; }
			set { if (value) CACertificateAction = "0"; }
		}

		public bool UseDefaultCertificate
		{
			get { return CACertificateAction == "1"; }
			set { CACertificateAction = value ? "1" : "0"; }
		}

		public bool InstallNewCertificate
		{
			get { return CACertificateAction == "2"; }
			set { CACertificateAction = value ? "2" : "0"; }
		}

		public string CertificateInPrinter
		{
			get { return CACertificate; }
		}

		public string CertificatePath
		{
			get { return CACertificatePath; }
			set { CACertificatePath = value; }
		}

		public string CertificateAction
		{
			get { return CACertificateAction; }
			set { CACertificateAction = value; }
		}

		public string CertificatePassword
		{
			get { return CACertificatePassword; }
			set { CACertificatePassword = value; }
		}

		public string ClientCertificateInPrinter
		{
			get { return ClientCertificate; }
		}

		public string ClientKeyInPrinter
		{
			get { return ClientKey; }
		}

		public string PACInPrinter
		{
			get { return PAC; }
		}

		public bool UseCurrentPAC
		{
			get { return PACAction == "0"; }
			set { if (value) PACAction = "0"; }
		}

		public bool InstallNewPAC
		{
			get { return PACAction == "2"; }
			set { PACAction = value ? "2" : "0"; }
		}

		public bool ValidateServerPAC
		{
			get { return AcquirePAC; }
			set { AcquirePAC = value; }
		}

		/// <summary>
		/// The board revision is the printer's hardware platform.
		/// </summary>
		public string CPUBoardRev
		{
			get { return HardwarePlatform; }
			set { _repositorty.SysInfo["HardwarePlatform"] = value; }
		}

		string INetworkWizard.NetworkType
		{
			get { return FieldValue(ParamType.NetworkType); }
			set { SetFieldValue(ParamType.NetworkType, value); }
		}

		/// <summary>
		/// The network type before the wizard's change: the printer's own value unless set, named
		/// as NetworkType names it, so the pages can compare the two.
		/// </summary>
		public string LastNetworkType
		{
			get
			{
				if (_lastNetworkType != null)
					return _lastNetworkType;
				return FieldValue(DeviceConfig, ParamType.NetworkType);
			}
			set { _lastNetworkType = value; }
		}

		/// <summary>
		/// HCD printers have no IPv6 name server setting; like IPNameServer, writes are dropped.
		/// </summary>
		public string IPv6NameServer
		{
			get { return IPNameServer; }
			set { IPNameServer = value; }
		}

		public bool SupportEAPFAST
		{
			get
			{
				return UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.PAC)] != null
					&& UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.AcquirePAC)] != null;
			}
		}

		public bool SupportEAPTLS
		{
			get
			{
				return UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.ClientCertificate)] != null
					&& UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.ClientKey)] != null;
			}
		}

		/// <summary>
		/// The field value of the enumeration's position held (as PrinterSettings reads the
		/// assignment methods), or "" when the device has no such setting.
		/// </summary>
		private string FieldValue(ParamType type)
		{
			return FieldValue(UserConfig, type);
		}

		private static string FieldValue(Configset config, ParamType type)
		{
			EnumeratedParameterBase param = (EnumeratedParameterBase)config.Parameters[config.Parameters.keyValueOf(type)];
			if (param == null)
				return "";
			int i = Array.IndexOf(param.Positions, param.Value);
			return i < 0 ? "" : param.EnumeratedFieldValues[i];
		}

		/// <summary>
		/// Sets the position of the field value given; a value the setting does not offer is
		/// dropped, as IPNameServer drops its writes.
		/// </summary>
		private void SetFieldValue(ParamType type, string value)
		{
			EnumeratedParameterBase param = (EnumeratedParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(type)];
			if (param == null || value == null)
				return;
			int i = Array.FindIndex(param.EnumeratedFieldValues, v => string.Equals(v, value, StringComparison.OrdinalIgnoreCase));
			if (i >= 0)
				param.Value = param.Positions[i];
		}

		/// <summary>
		/// An On/Off setting read as AcquirePAC reads it: the position in Value is mapped to its
		/// label.
		/// </summary>
		private bool OnOffParameter(ParamType type)
		{
			EnumeratedParameterBase param = (EnumeratedParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(type)];
			if (param == null)
				return false;
			int i = Array.IndexOf(param.Positions, param.Value);
			return i >= 0 && param.EnumeratedFieldValues[i] == "On";
		}

		private void SetOnOffParameter(ParamType type, bool value)
		{
			EnumeratedParameterBase param = (EnumeratedParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(type)];
			if (param == null)
				return;
			int i = Array.IndexOf(param.EnumeratedFieldValues, value ? "On" : "Off");
			if (i >= 0)
				param.Value = param.Positions[i];
		}
		#endregion
	}
}
