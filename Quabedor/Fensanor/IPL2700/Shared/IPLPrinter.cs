// Joined from 033_QuabedorDeltaIPL1060/src/Shared/IPLPrinter.cs (Quabedor.Delta.IPL1060) for the callers of this family.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Diagnostics;
using System.Threading;
using System.Runtime.CompilerServices;
using Microsoft.Win32;

using System.Text;
using Quabedor.Fensanor.IPL2700.PrinterCore;
using Quabedor.Fensanor.IPL2700.File;
using Quabedor.Shared.Utilities;

using Quabedor.Shared;
using Quabedor.Shared.Progress;
using Quabedor.Fensanor.IPL2770.PrinterCore;

using Quabedor.Communication;
using Quabedor.Communication.Connection2;
using Quabedor.Communication.FileTransfers;


namespace Quabedor.Fensanor.IPL2700.Shared
{
	/// <summary>
	/// Delta IPL1060 printer that support IPL50 protocol.
	/// </summary>
	public class IPLPrinter:IProgressProvider
	{		
		
		// private execution variables
		private Communication.Connection2.IConnection _commPort = null;
		private ProtocolHandler _pHandler = null;
		private bool _portOpenStatus = false;

		private string _printerError = "";

		// private progress tasks and delegates
		private TimerDrivenTask _verifyTask = null;
		private Task _PQTask = null;
		private Task _diagnosticsTask = null;
		private TimerDrivenTask _readTask = null;
		private Task _writeTask = null; 
		private Task _transferTask = null; 
		private TimerDrivenTask _rebootTask = null; 
		private TimerDrivenTask _waitForRebootTask = null;
		private TimerDrivenTask _waitProcessingFirmwareTask = null;

		private bool _keepConnectionRelatedSettings = false;

		private FirmwareInfo.enumPrinterLanguage _printerLanguage;

		#region Constructor and destructor
		
		/// <summary>
		/// Information about the delta printer
		/// </summary>
		public IPLPrinter():this(null)
		{
		}

		public IPLPrinter(Communication.Connection2.IConnection commPort)
		{
			this._commPort = commPort;
		}

		/// <summary>
		/// Destructor
		/// </summary>
		public void Dispose()
		{
			// Close serial port
			if(_pHandler != null)
			{
				_pHandler.AddTask -= new ProgressProviderEventHandler(_pHandler_AddTask);
				_pHandler.KillTask -= new ProgressProviderEventHandler(_pHandler_KillTask);
				_pHandler.Dispose();
				_pHandler = null;
			}		

			_commPort = null;
		}

		#endregion

		#region ProtocolHandler routines

		/// <summary>
		/// Connection settings
		/// </summary>
		public Communication.Connection2.IConnection Connection 
		{ 
			get { return _commPort; }
			set 
			{ 
				_commPort = value; 
				if (_commPort != null) 
				{
					_pHandler = new ProtocolHandler(_commPort);  
					_pHandler.AddTask += new ProgressProviderEventHandler(_pHandler_AddTask);
					_pHandler.KillTask += new ProgressProviderEventHandler(_pHandler_KillTask);
				} 
				else
				{
					if(_pHandler != null)
					{
						_pHandler.AddTask -= new ProgressProviderEventHandler(_pHandler_AddTask);
						_pHandler.KillTask -= new ProgressProviderEventHandler(_pHandler_KillTask);
						_pHandler.Dispose();
						_pHandler = null;
					}
				} 
			} 
		}

		private void _pHandler_AddTask(object sender, ProgressProviderEventArgs e)
		{
			OnAddTask(sender, e);
		}
		private void _pHandler_KillTask(object sender, ProgressProviderEventArgs e)
		{
			OnKillTask(sender, e);
		}

		public string Execute(string expression)
		{
			try
			{
				PortOpen();
				return (string)_pHandler.Execute(expression);
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				PortClose();
			}
		}


		public void ExecuteAndForgetNoVerify(string expression)
		{
			try
			{
				PortOpen();

				_pHandler.ExecuteAndForget(expression);
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				PortClose();
			}
		}


		public void ExecuteAndForget(string expression, Config config)
		{
			try
			{
				AddVerifyTask();

				PortOpen();

				RunVerify(config);

				_pHandler.ExecuteAndForget(expression);
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				PortClose();
				TaskKill(_verifyTask);
			}
		}

		#endregion


		#region Public execute routines

	
		/// <summary>
		/// Printpq
		/// </summary>
		public void PQPrint(Config config, string[] batchvalue, int batchNumber)
		{
			try
			{
				AddVerifyTask();

				AddPQTask(batchNumber);

				PortOpen();

				RunPQPrint(config, batchvalue, batchNumber);
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				PortClose();

				TaskKill(_verifyTask);
				TaskKill(_PQTask);
			}
		}


		/// <summary>
		/// Verify the properties of the printer with the arguments.
		/// </summary>
		public void Verify(Config config)
		{	
			try
			{
				PortOpen();

				RunVerify(config);
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				PortClose();
			}
		}

		public void updatePrinterName(Config config) {
			try {
				StringBuilder commandString = new StringBuilder();

				commandString.Append("\x02\x1b.y,= .MPCU=2&.MPMU=1&.MPSU=1&.PHRU=2 >> /tmp/mibconf\x03");
				commandString.Append("\x02\x1b.y,= &.READ_COM=" + ConvertToMibconf(config.Parameters.SNMPReadCommunity.ToString())+ " >> /tmp/mibconf\x03");
				commandString.Append("\x02\x1b.y,= &.TMDU=1&.TCT_LIMIT1=32000000&.TCT_UNIT1=forms >> /tmp/mibconf\x03");
				commandString.Append("\x02\x1b.y,= &.WRT_COM=" + ConvertToMibconf(config.Parameters.SNMPReadWriteCommunity.ToString())+ " >> /tmp/mibconf\x03");
				commandString.Append("\x02\x1b.y,= &ALERT_REC=" + ConvertToMibconf(config.Parameters.MailToAddress.ToString()) + " >> /tmp/mibconf\x03");
				commandString.Append("\x02\x1b.y,= &ALERT_SND=" + ConvertToMibconf(config.Parameters.MailFromAddress.ToString()) + " >> /tmp/mibconf\x03");
				commandString.Append("\x02\x1b.y,= &ALERT_SRV=" + ConvertToMibconf(config.Parameters.NotifyWithAlert.ToString()) + " >> /tmp/mibconf\x03");
				commandString.Append("\x02\x1b.y,= &AVA_INP=" + ConvertToMibconf(config.Parameters.AvalancheEnablerMode.ToString()) + " >> /tmp/mibconf\x03");
				commandString.Append("\x02\x1b.y,= &AVA_AGENT_ADDR=" + ConvertToMibconf(config.Parameters.AvalancheAgentAddress.ToString()) + " >> /tmp/mibconf\x03");
				commandString.Append("\x02\x1b.y,= &AVA_AGENT_PORT=" + ConvertToMibconf(config.Parameters.AvalanchePort.ToString()) + " >> /tmp/mibconf\x03");
				commandString.Append("\x02\x1b.y,= &AVA_AGENT_USER=" + ConvertToMibconf(config.Parameters.AvalancheUser.ToString()) + " >> /tmp/mibconf\x03");
				commandString.Append("\x02\x1b.y,= &AVA_AGENT_PW=" + ConvertToMibconf(config.Parameters.AvalanchePassword.ToString()) + " >> /tmp/mibconf\x03");
				commandString.Append("\x02\x1b.y,= &FAMILY=fensanor >> /tmp/mibconf\x03");
				commandString.Append("\x02\x1b.y,= &HPJETADMIN=" + ConvertToMibconf(config.Parameters.HpJetAdmin.ToString()) + " >> /tmp/mibconf\x03");
				commandString.Append("\x02\x1b.y,= &IONC_ENABLE=default&%2BNET1_QUEUE=on >> /tmp/mibconf\x03");
				commandString.Append("\x02\x1b.y,= &PS_NAME=" + ConvertToMibconf(config.Parameters.PrinterName.ToString()) + " >> /tmp/mibconf\x03");
				commandString.Append("\x02\x1b.y,= &RTEL_PR1=" + ConvertToMibconf(config.Parameters.PortNumber.ToString()) + " >> /tmp/mibconf\x03");
				commandString.Append("\x02\x1b.y,= &SETUPKEY=" + ConvertToMibconf(config.Parameters.SetupKey.ToString()) + " >> /tmp/mibconf\x03");
				commandString.Append("\x02\x1b.y,= &SMTP_ADDR=" + ConvertToMibconf(config.Parameters.MailServer.ToString()) + " >> /tmp/mibconf\x03");
				commandString.Append("\x02\x1b.y,= &SMTP_INP=" + ConvertToMibconf(config.Parameters.MailSettingsinput.ToString()) + " >> /tmp/mibconf\x03");
				commandString.Append("\x02\x1b.y,= &SMTP_PORT=" + ConvertToMibconf(config.Parameters.MailPort.ToString()) + " >> /tmp/mibconf\x03");
				commandString.Append("\x02\x1b.y,= &SNMP_AUT=" + ConvertToMibconf(config.Parameters.SNMPAuthenticationFailureTrap.ToString()) + " >> /tmp/mibconf\x03");
				commandString.Append("\x02\x1b.y,= &SYS_CONT=" + ConvertToMibconf(config.Parameters.SystemContact.ToString()) + " >> /tmp/mibconf\x03");
				commandString.Append("\x02\x1b.y,= &SYS_LOC=" + ConvertToMibconf(config.Parameters.SystemLocation.ToString()) + " >> /tmp/mibconf\x03");
				commandString.Append("\x02\x1b.y,= &SYS_NAME=" + ConvertToMibconf(config.Parameters.SNMPSystemName.ToString()) + " >> /tmp/mibconf\x03");
				commandString.Append("\x02\x1b.y,= &TRAPADDR=" + ConvertToMibconf(config.Parameters.TrapAddress.ToString()) + " >> /tmp/mibconf\x03");
				commandString.Append("\x02\x1b.y,= &TRAPPORT=" + ConvertToMibconf(config.Parameters.TrapPort.ToString()) + " >> /tmp/mibconf\x03");
				commandString.Append("\x02\x1b.y,= &TRAP_COM=" + ConvertToMibconf(config.Parameters.TrapCommunity.ToString()) + " >> /tmp/mibconf\x03");
				commandString.Append("\x02\x1b.y,= &TRAP_ENABLE=" + ConvertToMibconf(config.Parameters.TrapEnableStatus.ToString()) + " >> /tmp/mibconf\x03");
				commandString.Append("\x02\x1b.y,= &TRAP_TNAME=" + ConvertToMibconf(config.Parameters.TrapFriendlyName.ToString()) + " >> /tmp/mibconf\x03");
				commandString.Append("\x02\x1b.y,= &WINS_ADDR1=" + ConvertToMibconf(config.Parameters.PrimaryWINSServer.ToString()) + " >> /tmp/mibconf\x03");
				commandString.Append("\x02\x1b.y,= &WINS_ADDR2=" + ConvertToMibconf(config.Parameters.SecondaryWINSServer.ToString()) + " >> /tmp/mibconf\x03");
				commandString.Append("\x02\x1b.y,cp /tmp/mibconf /c/ADMIN/.mibconf\x03");
				commandString.Append("\x02\x1b.y,rm /tmp/mibconf\x03");
				_pHandler.Execute(commandString.ToString());

			}
			catch(Exception ) 
			{
			}

		}

		public string GetPrinterName(Config config) {
			string printerName = "";
			string prefixString = "";
			string macEnd = "";

			// Set default name if no name is found
			if (Application.Instance.Settings.PrinterNamePrefix == "") {
				Application.Instance.Settings.PrinterNamePrefix = "Text-INTERMEC";
			}
			if (Application.Instance.Settings.PrinterNameSuffix == "") {
				Application.Instance.Settings.PrinterNameSuffix = "MACBDA";
			}

			if (Application.Instance.Settings.PrinterNamePrefix.StartsWith("Text")) 
			{
				prefixString = Application.Instance.Settings.PrinterNamePrefix.Substring(5);
				if (config.MACAddress.Trim() != "" && config.MACAddress.Trim().Length >= 12) {
					macEnd = config.MACAddress.Trim().Replace(":","").Substring(6, 6);
				}
				if (prefixString.Length + macEnd.Length > 15) {
					printerName = prefixString.Substring(0, 15 - macEnd.Length) + macEnd;
				} else {
					printerName = prefixString + macEnd;
				}
			} 
			else 
			{
				prefixString = config.Model.Replace("EasyCoder ", "");
				if (config.MACAddress.Trim() != "" && config.MACAddress.Trim().Length >= 12) {
					macEnd = config.MACAddress.Trim().Replace(":","").Substring(6, 6);
				}
				if (prefixString.Length + macEnd.Length > 15) {
					printerName = prefixString.Substring(0, 15 - macEnd.Length) + macEnd;
				} else {
					printerName = prefixString + macEnd;
				}
			}

			if (config.Options.Wired.ToString() == "True" || config.Options.Wiredless.ToString() == "True") {
				if (printerName != "") {
					// Set the printer name to printer setup.
					config.Parameters.PrinterName.FromString(printerName);
					// Update the printer name in printer
					updatePrinterName(config);
				}
			} 

			return printerName;
		}

		/// <summary>
		/// Read properties from printer
		/// </summary>
		public string Read(Config config, bool updatePrinter)
		{
		
			String printerName = "";

			try
			{
				AddVerifyTask();

				AddReadTask();

				PortOpen();

				RunVerify(config);

				printerName = RunRead(config, updatePrinter);
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				PortClose();

				TaskKill(_verifyTask);
				TaskKill(_readTask);
			}
			return printerName;
		}

		/// <summary>
		/// Write configuration to printer
		/// </summary>
		public void WriteFactoryDefault(Config config, bool KeepConnectionRelatedSettings)
		{
			_keepConnectionRelatedSettings = KeepConnectionRelatedSettings;

			bool waitforreboot = false;

			try
			{
				if (_commPort.Type() == Communication.Connection2.ConnectionTypes.Network && !_keepConnectionRelatedSettings) 
				{
					waitforreboot = true;
				}
				AddVerifyTask();
				AddWriteTask();
				if (!waitforreboot) 
				{
					AddRebootTask();
					AddWaitForRebootTask();
					AddReadTask();
				}

				PortOpen();

				RunVerify(config);

				RunWrite(config, true);
				if (!waitforreboot) {
					RunRead(config, false);
				} else {
					_commPort = null;
				}
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				PortClose();
		
				TaskKill(_verifyTask);
				TaskKill(_writeTask);
				TaskKill(_rebootTask);
				TaskKill(_waitForRebootTask);
				TaskKill(_readTask);
			}		

		}

		public void Write(Config config)
		{
			_keepConnectionRelatedSettings = false;
			try
			{
				AddVerifyTask();
				AddWriteTask();
				if (this.CheckIfmibconfChanged(config.Parameters)
				    || (config.Parameters.CPUBoardRev.Value == 2 && config.Options.Wiredless.ToString().ToUpper().Equals("TRUE") && config.Parameters.NetworkType.ToString() != config.Parameters.LastNetworkType.ToString()))
				{
					AddRebootTask();
					AddWaitForRebootTask();
				}

				PortOpen();

				RunVerify(config);
				
				RunWrite(config, false);

			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				PortClose();
				TaskKill(_verifyTask);
				TaskKill(_writeTask);
				TaskKill(_rebootTask);
				TaskKill(_waitForRebootTask);
			}		
		}

		public void Flakef()
		{
			try
			{
				string Command = "\x02\x1b.y,flakef /tmp/kernel.bin\x03";

				_pHandler.Execute(Command);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		public void FirmwareDownload(Config config)
		{
			try
			{
				AddVerifyTask();
				AddTransferTask();
				AddWaitProcessingFirmwareTask();
				AddRebootTask();
				AddWaitForRebootTask();

				PortOpen();

				RunVerify(config);

				if(_commPort.Type() == Communication.Connection2.ConnectionTypes.Network) 
				{
					Thread.Sleep(3000);
				}

				RunFirmwareDownload(config);

				RunWaitProcessingFirmware();

				RunWaitProcessingReboot();

				RunWaitForReboot(config);
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				PortClose();

				TaskKill(_verifyTask);
				TaskKill(_transferTask);
				TaskKill(_waitProcessingFirmwareTask);
				TaskKill(_rebootTask);
				TaskKill(_waitForRebootTask);
			}		
		}

		public FirmwareInfo.enumPrinterLanguage PrinterLanguage
		{
			set { _printerLanguage = value; }
		}

		public void LanguageApply(Config config, string command)
		{
			try
			{
				AddVerifyTask();
				AddRebootTask();
				AddWaitForRebootTask();

				PortOpen();

				RunVerify(config);

				RunLanguageApply(command);

				RunWaitProcessingReboot();

				RunWaitForReboot(config);
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				PortClose();

				TaskKill(_verifyTask);
				TaskKill(_rebootTask);
				TaskKill(_waitForRebootTask);
			}		
		}

		public void DeviceReboot(Config config)
		{
			try
			{
				Thread.Sleep(300);

				AddRebootTask();
				AddWaitForRebootTask();

				RunWaitForReboot(config);
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				TaskKill(_rebootTask);
				TaskKill(_waitForRebootTask);
			}		
		}

		public void Diagnostics(Config config)
		{

			try
			{
				AddVerifyTask();
				AddDiagnosticsTask();

				PortOpen();

				RunVerify(config);

				RunDiagnostics(config);
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				PortClose();

				TaskKill(_verifyTask);
				TaskKill(_diagnosticsTask);
			}		

		}

		#endregion

		#region Private routines
		/// <summary>
		/// Waits for the reboot, pause then kill reboot and wait processes.
		/// </summary>
		private void RunWaitForReboot(Config config)
		{
			try
			{
				TaskStart(_waitForRebootTask);

				// Wait a little than poll for the printer to reboot
				WaitForReboot(config);
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				TaskComplete(_waitForRebootTask);
			}
		}


		private void RunReboot(Config config, bool waitforreboot, bool changeparam)
		{
			try
			{
				Reboot(config, waitforreboot, changeparam);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
		
		private void RunWaitProcessingFirmware()
		{
			TaskStart(_waitProcessingFirmwareTask);

			// Hardcode 30 seconds wait while we wait for the print to start
			for (int i=0; i<30; i++)
				System.Threading.Thread.Sleep(1000);

			TaskComplete(_waitProcessingFirmwareTask);
		}

		private void RunWaitProcessingReboot()
		{
			TaskStart(_rebootTask);

			// Hardcode 45 seconds wait while we wait for the print to start
			for (int i=0; i<15; i++)
				System.Threading.Thread.Sleep(3000);

			TaskComplete(_rebootTask);
		}



		private void RunVerify(Config config)
		{
			try
			{
				TaskStart(_verifyTask);

				CheckVerify(config, _pHandler.Execute(CreateVerify(config)));
			}
			catch (Exception ex)
			{
				// checking error in printerhandler
				try
				{
					if(_pHandler.ResponseText.Length > 0)
						CheckIfErrorInPrinterAnswear(_pHandler.ResponseText, ex.Message);
				}
				catch(Exception exc)
				{
					throw exc;
				}

				// checking exception
				throw ex;
			}
			finally
			{
				TaskComplete(_verifyTask);
			}
		}

		private string RunRead(Config config, bool updatePrinter)
		{
			string printerName = "";
			try
			{
				TaskStart(_readTask);
			
				string command = CreateReadText(config);

				Quabedor.Fensanor.IPL2770.PrinterCore.Message response = _pHandler.Execute(command);
			
				HandleReadResponseText(config, response.ResponseText);

				if (updatePrinter) {
					printerName = GetPrinterName(config);
				}

			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				TaskComplete(_readTask);
			}
			return printerName;
		}

		private void RunWrite(Config config, bool factorydefault)
		{
			try
			{
				string commandString = CreateWriteText(config, factorydefault);

				TaskSetMax(_writeTask, commandString.Length);

				// Set up the write task
				_pHandler.OnTransfer +=new WriteEventHandler(_pHandler_OnTransfer);

				// if connection settings have change name or ip address then printerhandler return None
				// so send none ack and reset properties and do not throw exception
				if(CheckIfConnectionChanged(config.Parameters) || factorydefault == true )
				{
					_pHandler.ExecuteAndForget(commandString);
					
					ChangeParamterSer(config);
					if (!_keepConnectionRelatedSettings) {
						ChangeParamterLan(config);
					}
				}
				else
				{
					string response = (string)_pHandler.Execute(commandString);

					if(Regex.Match(response, "Error").Success)
					{
						// Error in printer
						string message = "Error configuring printer:" + response;
						Quabedor.Shared.Logger.WriteToEventLog(message, EventLogEntryType.Error);
						throw new Exception(message);
					}
				}

				if(CheckIfmibconfChanged(config.Parameters) || factorydefault == true)
				{
					if (!(_commPort.Type() == Communication.Connection2.ConnectionTypes.Network && !_keepConnectionRelatedSettings && factorydefault == true)) {
						RunReboot(config, true, true);
					}
				}
				else if(config.Parameters.CPUBoardRev.Value == 2 && config.Options.Wiredless.ToString().ToUpper().Equals("TRUE") && config.Parameters.NetworkType.ToString() != config.Parameters.LastNetworkType.ToString())
				{
					RunReboot(config, true, false);
				}
				
				if(_commPort.Type() == Communication.Connection2.ConnectionTypes.Serial) 
				{
					Communication.Connection2.SerialConnection conn = (Communication.Connection2.SerialConnection)_commPort;
					config.ConnectInfo = "Serial:" + conn.GetSettings().ToString().Replace("\n", ":").Replace(" ", "");
				}

				config.Files.Fonts.RemoveDeletedFonts();
				config.Files.Images.RemoveDeletedImages();
				config.Files.Formats.RemoveDeletedFormats();
				
				config.ResetChangedStatus();
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				_pHandler.OnTransfer -= new WriteEventHandler(_pHandler_OnTransfer);

				TaskComplete(_writeTask);
			}		
		}

		private void RunFirmwareDownload(Config config)
		{
			try
			{
				Files files = config.Files;

				// Transfer the firmware with the file transfer
				FirmwareFileDownload(files.Firmware.ToString(), config);

				// Flagg that the firmware has been transferd to the printer
				files.Firmware.ResetChangedStatus();

				HelpMethod help = new HelpMethod();
				string fwVersion = help.FirmwareVersion(files.Firmware.ToString());
				if (fwVersion.IndexOf("IPL") > 0) {
					this.ChangeParamterSerToDefault();
				}
				help = null;
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		private void RunLanguageApply(string command)
		{
			try
			{
				RunCheckErrorInPrinter();
				_pHandler.ExecuteAndForgetNoProtocool(command);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		private void RunPQPrint(Config config, string[] batchvalue, int batchNumber)
		{
			int index = 0;
			string number = "";

			try
			{
				TaskSetMax(_PQTask, batchvalue.GetUpperBound(0)+1);

				for(int i = 0; i <= batchvalue.GetUpperBound(0); i++)
				{
					index = i+1;
					number = batchNumber.ToString() + ":" + index.ToString();

					if(i < batchvalue.GetUpperBound(0))
					{
						RunCheckErrorInPrinter();

						_pHandler.ExecuteAndForgetNoProtocool(CreatePQ(config, number, batchvalue[i], true));
					}
					else
						_pHandler.Execute(CreatePQ(config, number, batchvalue[i], false));

					Thread.Sleep(1000);
					TaskAddValue(_PQTask, 1);
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				 TaskComplete(_PQTask);
			}		

		}

		private void RunCheckErrorInPrinter()
		{
			string response = "";
			try
			{
				Quabedor.Fensanor.IPL2770.PrinterCore.Message res = _pHandler.Execute("\x0b");
				response = res.LeadingGarbage + res.ResponseText;
			}
			catch
			{
				response = _pHandler.ResponseText;
			}

			try
			{
				CheckIfErrorInPrinterAnswear(response, "");
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		private void CheckIfErrorInPrinterAnswear(string _responseText, string errorMessage)
		{
			try
			{
				if (Regex.IsMatch(_responseText, "\x0012"))
				{
					this._printerError = "";
				}
				else
				{
					if (Regex.IsMatch(_responseText, "\x0010"))
					{
						this._printerError = "Ribbon fault.";
						throw (new System.InvalidOperationException(_printerError));
					}
					else if (Regex.IsMatch(_responseText, "\x001F\x0019"))
					{
						if (this._printerError.Length == 0)
						{
							this._printerError = "PrinterHead up.";
						}
						throw (new System.InvalidOperationException(_printerError));
					}
					else if (Regex.IsMatch(_responseText, "\x001F"))
					{
						this._printerError = "Ribbon fault.";
						throw (new System.InvalidOperationException(_printerError));
					}
					else if (Regex.IsMatch(_responseText, "\x0019"))
					{
						if (this._printerError.Length == 0)
						{
							this._printerError = "Paper fault.";
						}
						throw (new System.InvalidOperationException(_printerError));
					}
					else if (Regex.IsMatch(_responseText, "\x0013"))
					{
						throw (new System.InvalidOperationException("Printer busy or buffer full."));
					}
					else if (Regex.IsMatch(_responseText, "\x0014"))
					{
						throw (new System.InvalidOperationException("Printer busy or buffer full."));
					}
					else if (errorMessage.Equals("Login failed"))
					{
						throw (new Exception("Login failed"));
					}
					else {
						throw (new System.InvalidOperationException("Printer not responding. Make sure your printer is connected to your PC and try again."));
					}
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		private void RunDiagnostics(Config config)
		{
			Boolean ChangeStatus = config.Parameters.GetChangeStatus();

			try
			{
				config.Parameters.MemInfo.FromString(Meminfo());
				config.Parameters.MemInfo.ResetChangedStatus();
				TaskAddValue(_diagnosticsTask,1);

				config.Parameters.EnvironmentInfo.FromString(Environment());
				config.Parameters.EnvironmentInfo.ResetChangedStatus();
				TaskAddValue(_diagnosticsTask,1);

				config.Parameters.SystemInfo.FromString(Systeminfo());
				config.Parameters.SystemInfo.ResetChangedStatus();
				TaskAddValue(_diagnosticsTask,1);

				config.Parameters.KernelLog.FromString(KernelLog());
				config.Parameters.KernelLog.ResetChangedStatus();
				TaskAddValue(_diagnosticsTask,1);

				config.Parameters.NetworkStatistics.FromString(NetworkStatistics());
				config.Parameters.NetworkStatistics.ResetChangedStatus();
				TaskAddValue(_diagnosticsTask,1);
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				TaskComplete(_diagnosticsTask);
				// Reset the parameter change status if it was not already set.
				if (!ChangeStatus) config.Parameters.ResetChangedStatus();
			}
		}

		private int getTaskTime(double defaulttime)
		{
			double time = defaulttime;
			int returntime = 1;

			// if serial port then we need to adjust the time
			if(_commPort.Type() == Communication.Connection2.ConnectionTypes.Serial) 
			{
				Communication.Connection2.SerialConnection conn = (Communication.Connection2.SerialConnection)_commPort;
				SerialInfo sInfo = (SerialInfo)conn.GetSettings();

				switch(sInfo.BaudRate)
				{			
					case 115200:
						time = defaulttime;
						break;
					case 57600:
						time = defaulttime * 1.1;
						break;
					case 38400:
						time = defaulttime * 1.3;
						break;
					case 19200:
						time = defaulttime * 1.5;
						break;
					case 9600:
						time = defaulttime * 2.5;
						break;
					case 4800:
						time = defaulttime * 4;
						break;
					case 2400:
						time = defaulttime * 7;
						break;
					case 1200:
						time = defaulttime * 15;
						break;
					default:
						time = defaulttime;
						break;
				}
			}
			returntime = System.Convert.ToInt32(time);
			if(returntime < 1)
				returntime = 1;

			return returntime;
		}

		private int getReadTaskTime(double defaulttime)
		{
			double time = defaulttime;
			int returntime = 1;

			// if serial port then we need to adjust the time
			if(_commPort.Type() == Communication.Connection2.ConnectionTypes.Serial) 
			{
				Communication.Connection2.SerialConnection conn = (Communication.Connection2.SerialConnection)_commPort;
				SerialInfo sInfo = (SerialInfo)conn.GetSettings();

				switch(sInfo.BaudRate)
				{			
					case 115200:
						time = defaulttime;
						break;
					case 57600:
						time = defaulttime * 1.5;
						break;
					case 38400:
						time = defaulttime * 2;
						break;
					case 19200:
						time = defaulttime * 3;
						break;
					case 9600:
						time = defaulttime * 5;
						break;
					case 4800:
						time = defaulttime * 8;
						break;
					case 2400:
						time = defaulttime * 18;
						break;
					case 1200:
						time = defaulttime * 34;
						break;
					default:
						time = defaulttime;
						break;
				}
			}
			returntime = System.Convert.ToInt32(time);
			if(returntime < 1)
				returntime = 1;

			return returntime;
		}

		private void AddVerifyTask()
		{
			_verifyTask = TaskAddTime("Verify Device setting...", getTaskTime(0.5));
		}

		private void AddWaitProcessingFirmwareTask()
		{
			_waitProcessingFirmwareTask = TaskAddTime("Processing Firmware...", 70);
		}

		private void AddReadTask()
		{
			_readTask = TaskAddTime("Read Device setting...", getReadTaskTime(2));
		}

		private void AddWriteTask()
		{
			_writeTask = this.TaskAdd("Write Device setting...", 0, 100);
		}

		private void AddPQTask(int lnummer)
		{
			_PQTask = this.TaskAdd("Printing set " + lnummer.ToString() +"...", 0, 6);
		}

		/// <summary>
		/// Get a transfer task from the Provider class, and initialize it properly
		/// </summary>
		private void AddTransferTask()
		{
			_transferTask = this.TaskAdd("Transfer file...", 0, 100);
		}

		private void AddDiagnosticsTask()
		{
			_diagnosticsTask = this.TaskAdd("Diagnostics...", 0, 5);
		}

		private void AddRebootTask()
		{
			_rebootTask = this.TaskAddTime("Rebooting...", 25);
		}

		/// <summary>
		/// Get a transfer standard task from our Provider class, and initialize it properly
		/// </summary>
		private void AddWaitForRebootTask()
		{
			_waitForRebootTask = this.TaskAddTime("Waiting for reboot...", 60);
		}



		private TimerDrivenTask TaskAddTime(string text, int time)
		{
			TimerDrivenTask task = new TimerDrivenTask(text, time, new Task.AbortDelegate(Abort));
			OnAddTask(this, new ProgressProviderEventArgs(task));
			
			return task;
		}

		private Task TaskAdd(string text, int minValue, int maxValue)
		{
			Task task = new Task(text, minValue, maxValue, new Task.AbortDelegate(Abort));
			OnAddTask(this, new ProgressProviderEventArgs(task));
			
			return task;
		}

		private void TaskSetMax(Task task, long maxValue)
		{
			if (task != null)
				task.MaxValue = maxValue;
		}

		private void TaskStart(TimerDrivenTask task)
		{
			if (task != null)
				task.Started = true;
		}

		private void TaskSetValue(Task task, long Value)
		{
			if (task != null)
				task.Value = Value;
		}
	
		private void TaskAddValue(Task task, long Value)
		{
			if (task != null)
				task.Value += Value;
		}

		private void TaskComplete(Task task)
		{
			try
			{
				if(task != null)
					task.Completed = true;
			}
			catch
			{
			}
		}

		private void TaskKill(Task task)
		{
			if(task != null) 
			{
				task.Completed = true;

				// Send a kill task signal
				OnKillTask(this, new ProgressProviderEventArgs(task));
				task = null;
			}
		}

		private void CheckConnection()
		{
			try
			{
				if (_pHandler == null)
					throw new InvalidOperationException("No connection");
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		private void PortOpen()
		{
			try
			{
				CheckConnection();
				
				_portOpenStatus=Connection.IsOpen();
				
				if(!Connection.IsOpen())
				{
					Connection.Open();
					do	
					{
						Thread.Sleep(10);
					} while(Connection.PortState == Communication.Connection2.PortStates.Opening );

					if (!Connection.IsOpen())
						throw new InvalidOperationException("Can't open connection to Printer.");

				}
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		private void PortClose()
		{
			try
			{
				CheckConnection();
		
				if(!_portOpenStatus && Connection != null)
				{
					Connection.Close();
					do	
					{
						Thread.Sleep(10);
					} while(Connection.PortState == Communication.Connection2.PortStates.Closing );
				}
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		private string CreatePQ(Config config, string number, string sensetivity, bool print)
		{
			int pqtype = 0;
			bool paperTypeTTR = config.Parameters.PaperType.ToString().Equals("TTR");

			if(paperTypeTTR)
				pqtype = 1;

			StringBuilder sb = new StringBuilder();

			sb.Append("\x02\x0fg" + pqtype + "," + sensetivity + "\x03");
			sb.Append("");

			if(print)
			{
				if(config.Options.PrintHead203dpiHw.GetInstalled())
				{
					sb.Append("\x02\x1bP\x03");					
					sb.Append("\u0002E*;F*;\x03");	
					sb.Append("\x02L1;\x03");	
					sb.Append("\u0002D0;\x03");	
					sb.Append("\x02W0;o10,150;h66;l300;w33;\x03");	
					sb.Append("\u0002D1;\x03");	
					sb.Append("\x02W1;o310,150;h66;l66;w32;\x03");	
					sb.Append("\x02L2;o342,48;f3;l100;w1;\x03");	
					sb.Append("\x02L3;o342,217;f3;l100;w1;\x03");	
					sb.Append("\x02L4;o384,183;f1;l1;w24;\x03");	
					sb.Append("\x02H5;o90,258;f3;c25;h26;w28;d3," + number + ";\x03");	
					sb.Append("\x02R\x03");	
					sb.Append("");
					sb.Append("");
				}
				else
				{
					sb.Append("\x02\x1bP\x03");					
					sb.Append("\u0002E*;F*;\x03");	
					sb.Append("\x02L1;\x03");	
					sb.Append("\u0002D0;\x03");	
					sb.Append("\x02W0;o15,200;h100;l450;w50;\x03");	
					sb.Append("\u0002D1;\x03");	
					sb.Append("\x02W1;o465,200;h100;l101;w49;\x03");	
					sb.Append("\x02L2;o515,56;f3;l140;w2;\x03");	
					sb.Append("\x02L3;o515,304;f3;l140;w2;\x03");	
					sb.Append("\x02L4;o570,250;f1;l2;w36;\x03");	
					sb.Append("\x02H5;o139,381;f3;c25;h39;w44;d3," + number + ";\x03");	
					sb.Append("\x02R\x03");	
					sb.Append("");
					sb.Append("");
				}
			}

			return sb.ToString();
		}

		private string CreateVerify(Config config)
		{
			string username = config.Parameters.LoginUser.ToString();
			string password = config.Parameters.LoginPassword.ToString();

			StringBuilder sb = new StringBuilder();

			sb.Append("\x0b"); // Abort current execution and clear buffers
			sb.Append("\x02\x1bM\x03"); // Set max task count to 1
			sb.Append("\x02\x1b.y,echo '=Version'\x03"); // Read version of FW
			sb.Append("\x02\x0fxu," + username + "," + password + "\x03"); // Login as admin user

			// Retrive IF, pages, users, and printhead ID
			sb.Append("\x02\x1b.y,lsdev\x03"); // Read out network field - Ethernet, Wireless, Both
			sb.Append("\x02\x1b.y,echo $SETENV_OS{IFNAME}\x03");
			sb.Append("\x02\x1b.y,echo 'whoami='\x03");
			sb.Append("\x02\x1b.y,whoami\x03"); // Retrieve user information  2.9 devices can not retrieve the printhead type when other users than admin are selected
			sb.Append("\x02\x1b.y,echo 'Memory='\x03");
			sb.Append("\x02\x1bm1\x03"); // Read the memory size in the device flash and ram
			sb.Append("\x02\x1b.y,echo 'Model='\x03");
			sb.Append("\x02\x1b.y,uname -p\x03"); // Read the printer model type
			sb.Append("\x02\x1b.y,echo 'Printhead='\x03");
			sb.Append("\x02\x1bH\x03"); // Read the printer head identity and speed
			sb.Append("\x02\x1b.y,echo 'MACAddress='\x03");
			sb.Append("\x02\x1b.y,echo $SETENV_OS{MAC}\x03"); // To get MAC addresse

			return sb.ToString();
		}

		private void CheckVerify(Config config, Quabedor.Fensanor.IPL2770.PrinterCore.Message _message)	
		{	
			string Version = "";
			string serialNumber = "";
			string availableFlashMem = "";
			string availableRAM = "";
			string wired = "False";
			string wiredless = "False";
			string RFID = "False";
			string Parallell = "False";


			bool Printhead203dpiHw = false;
			bool Printhead300dpiHw = false;

			string addressingMode="";
			string mainProcessor="";
			string loginUser="";

			string expectedUser = config.Parameters.LoginUser.ToString();

			if(System.Text.RegularExpressions.Regex.IsMatch(_message.ResponseText, "CPU 1\\-971171"))
			{
				if(System.Text.RegularExpressions.Regex.IsMatch(_message.ResponseText, "0x57"))
				{
					wired = "True";
					wiredless = "True";
				} 
				else 
				{
					wired = "True";
				}

			} 
			else if(System.Text.RegularExpressions.Regex.IsMatch(_message.ResponseText, "wi0"))
			{
				wired = "True";
				wiredless = "True";
			} 
			else if(System.Text.RegularExpressions.Regex.IsMatch(_message.ResponseText, "eth0"))
			{
				wired = "True";
			}


			if(System.Text.RegularExpressions.Regex.IsMatch(_message.ResponseText, "IEEE1284"))
			{
				Parallell = "True";
			}

			if(System.Text.RegularExpressions.Regex.IsMatch(_message.ResponseText, "RFID"))
			{
				RFID = "True";
			}

			Match m = System.Text.RegularExpressions.Regex.Match(_message.ResponseText, "CPU [\\d-]+ (?<sn>[\\w-]+)");

			if(m.Success)
				serialNumber = m.Groups["sn"].Value;

			string responseText = _message.ResponseText.Replace("\n", "").Replace("\r", "");

			m = System.Text.RegularExpressions.Regex.Match(responseText, "whoami=(?<user>[\\w]+)Memory=(?<dram>[\\d]+),(?<ram>[\\d]+),(?<flash>[\\d]+)Model=(?<model>[\\w]+)Printhead=(?<phwidth>[\\d]+),(?<ph>[\\d.]+)");

			if(m.Success)
			{
				loginUser = m.Groups["user"].Value;
				mainProcessor = m.Groups["model"].Value;
				availableRAM = m.Groups["ram"].Value;
				availableFlashMem = m.Groups["flash"].Value;
				string phWidth = m.Groups["phwidth"].Value;
				string ph = m.Groups["ph"].Value;

				if(ph.Equals("3.3") || ph.Equals("3"))
				{
					Printhead300dpiHw = true;
				}
				if( ph.Equals("5.0") || ph.Equals("5"))
				{
					Printhead203dpiHw = true;
				}
			}

			m = System.Text.RegularExpressions.Regex.Match(responseText, "MACAddress=(?<mac>[\\w+\\:\\w+]*)");

			if(m.Success)
				addressingMode = m.Groups["mac"].Value.ToUpper();

			string responseText2 = _pHandler.ResponseText.Replace("\n", "").Replace("\r", "");

			m = System.Text.RegularExpressions.Regex.Match(responseText2, ",(?<version>\\d+(\\.\\d+)+.*)=Version");

			if(!m.Success)
				throw new Exception("Firmware version not found");

			Version = "IPL " + m.Groups["version"].Value.Trim();
			
			int ID = new DeviceID(mainProcessor, Version, serialNumber).GetHashCode();

			config.Options.Parallell.FromString(Parallell);
			config.MemoryFlash = availableFlashMem;
			config.MemoryRAM = availableRAM;
			config.MACAddress = addressingMode;
			

			if (config.Model.ToLower().IndexOf(mainProcessor.ToLower())==-1)
			{
				if (mainProcessor.StartsWith("\x1b"))
					throw new Exception("Printer Returning ESC");
				else
					throw new Exception("Wrong Printer model");
				
			} 
			if (config.ID == 0) 
			{
				string firmwareVersionNeeded = System.Text.RegularExpressions.Regex.Match(config.Firmware, "\\d+(\\.\\d+)+").Value;
				string firmwareVersion = System.Text.RegularExpressions.Regex.Match(Version, "\\d+(\\.\\d+)+").Value;

				if (!firmwareVersionNeeded.Equals(firmwareVersion))
				{
					throw new Exception("Wrong Printer firmware");
				}
				config.ID = ID;
				config.SerialNo = serialNumber;
				config.Options.RFID.FromString(RFID);
				config.Options.Wiredless.FromString(wiredless);
				config.Options.Wired.FromString(wired);
			} 
			config.Options.RFID.FromString(RFID);
			config.Options.Wiredless.FromString(wiredless);
			config.Options.Wired.FromString(wired);
			
			config.Options.PrintHead203dpiHw.SetInstalled(Printhead203dpiHw);
			config.Options.PrintHead300dpiHw.SetInstalled(Printhead300dpiHw);
			
			if (!loginUser.Equals(expectedUser)) 
			{
				throw new Exception("Login failed");
			}

		}

		private void HandleReadResponseText(Config config, string responseText)
		{
			try
			{
				responseText = responseText.Replace("&&", "\n").Replace("&", "\n").Replace("\x0011", "");

				// Convert MIBCONF values
				responseText = ConvertMibconf(responseText);

				// First remove iplfonts
				responseText = RemoveAndParseiplfonts(responseText, config);
				// First remove iplimages
				responseText = RemoveAndParseiplimages(responseText, config);
				// First remove iplformats
				responseText = RemoveAndParseiplformats(responseText, config);

				// First remove and parse the image contens for the files to be stored as files
				responseText = RemoveAndParseFontsUpload(responseText, config);
				// First remove and parse the image contens for the files to be stored as files
				responseText = RemoveAndParseImagesUpload(responseText, config);
				// First remove and parse the image contens for the files to be stored as files
				responseText = RemoveAndParseFormatsUpload(responseText, config);

				ParameterParser pp = new ParameterParser(config.Parameters);
				pp.Parse(responseText);
				pp.Dispose();
				pp = null;

			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		private string CreateReadText(Config config)
		{
			string commandString = null;

			commandString = CreateSetupReadingSetupExp();
			commandString += "\x02\x1b.y,lsdev\x03";
			commandString += "\x02\x1b.y,echo 'LANGUAGES='\x03";
			commandString += "\x02\x1b.y,getlanguage -s\x03";
			commandString += CreateSetupReadingAlertsExp();
			if (config.Options.Wiredless.ToString().ToUpper().Equals("TRUE")) {
				commandString += CreateSetupReadingWirelessExp();
				commandString += CreateSetupReading8021xExp();
			}
			commandString += "\x02\x1b.y,echo '&&mibconf'\x03";
			commandString += CreateSetupReadingmibconfExp();
			commandString += "\x02\x1b.y,echo '&&mibconf'\x03";
			commandString += "\x02\x1b.y,echo '&&Settings'\x03";
			commandString += "\x02\x1bp\x03";
			commandString += "\x02\x1b.y,echo '&&Settings'\x03";
			commandString += CreateSetupReadingUser();
			commandString += "\x02\x1b.y,echo '&&iplfonts'\x03";
			commandString += "\x02\x1bv\x03";
			commandString += "\x02\x1b.y,echo '&&iplfonts'\x03";
			commandString += "\x02\x1b.y,echo '&&iplimages'\x03";
			commandString += "\x02\x1bu\x03";
			commandString += "\x02\x1b.y,echo '&&iplimages'\x03";
			commandString += "\x02\x1b.y,echo '&&iplformats'\x03";
			commandString += "\x02\x1bx\x03";
			commandString += "\x02\x1b.y,echo '&&iplformats'\x03";

			// Read all fonts to files and prepare all names
			commandString += CreateSetupReadingFontsUpload(config);
			// Read all images to files and prepare all names
			commandString += CreateSetupReadingImagesUpload(config);
			// Read all formats to files and prepare all names
			commandString += CreateSetupReadingFormatsUpload(config);

			return commandString;
		}

		private string CreateSetupReadingSetupExp()
		{
			StringBuilder commandString = new StringBuilder();

			commandString.Append("\x02\x1b.y,setup sw\x03");
			commandString.Append("\x02\x1b.y,ifstat\x03");

			return commandString.ToString();
		}

		private string CreateSetupReadingAlertsExp()
		{
			StringBuilder commandString = new StringBuilder();

			commandString.Append("\x02\x1b.y,snmptrap -mw\x03");

			return commandString.ToString();
		}

		private string CreateSetupReadingmibconfExp()
		{
			StringBuilder commandString = new StringBuilder();

			commandString.Append("\x02\x1b.y,cat /c/ADMIN/.mibconf\x03");

			return commandString.ToString();
		}


		private string CreateSetupReadingWirelessExp()
		{
			StringBuilder commandString = new StringBuilder();

			string tempCommand="\x02\x1b.y,= 'REGION='\x03";
			tempCommand += "\x02\x0fwt,.REGION\x03";

			tempCommand += "\x02\x1b.y,= '&&SSID='\x03";
			tempCommand += "";
			tempCommand += "\x02\x1b.y,= '&&SIGNAL='\x03";
			tempCommand += "";
			tempCommand += "\x02\x1b.y,= '&&MODE='\x03";
			tempCommand += "";
			tempCommand += "\x02\x1b.y,= '&&CHANNEL='\x03";
			tempCommand += "\x02\x0fwt,CHANNEL\x03";
			tempCommand += "\x02\x1b.y,= '&&WEP -K='\x03";
			tempCommand += "\x02\x0fwt,.WEP_KEY\x03";
			tempCommand += "\x02\x1b.y,= '&&SPEED='\x03";
			tempCommand += "";
			tempCommand += "\x02\x1b.y,= '&&APMAC='\x03";
			tempCommand += "";

			tempCommand += "\x02\x1b.y,= '&&ROAMING='\x03";
			tempCommand += "";
			tempCommand += "\x02\x1b.y,= '&&AUTH='\x03";
			tempCommand += "";
			tempCommand += "\x02\x1b.y,= '&&'\x03";

			commandString.Append(tempCommand);

			return commandString.ToString();
		}

		private string CreateSetupReading8021xExp()
		{
			StringBuilder commandString = new StringBuilder();

			string tempCommand="\x02\x1b.y,= '&&EAPType='\x03";
			tempCommand += "\x02\x0fwt,EAP_TYPE\x03";

			tempCommand += "\x02\x1b.y,= '&&InnerAuthentication='\x03";
			tempCommand += "\x02\x0fwt,INNER_AUTH\x03";

			tempCommand += "\x02\x1b.y,= '&&OuterName='\x03";
			tempCommand += "\x02\x0fwt,TTLS_USER\x03";

			tempCommand += "\x02\x1b.y,= '&&RootCertificate='\x03";
			tempCommand += "\x02\x0fwt,CA_CERT\x03";

			tempCommand += "\x02\x1b.y,= '&&RootPAC='\x03";
			tempCommand += "";

			tempCommand += "\x02\x1b.y,= '&&ServerCertificateValidation='\x03";
			tempCommand += "\x02\x0fwt,VALIDATE\x03";

			tempCommand += "\x02\x1b.y,= '&&ServerPACValidation='\x03";
			tempCommand += "\x02\x0fwt,ACQUIRE_PAC\x03";

			tempCommand += "\x02\x1b.y,= '&&ServerCommonName1='\x03";
			tempCommand += "\x02\x0fwt,.SERVER_CN1\x03";

			tempCommand += "\x02\x1b.y,= '&&ServerCommonName2='\x03";
			tempCommand += "\x02\x0fwt,.SERVER_CN2\x03";

			tempCommand += "\x02\x1b.y,= '&&EAPPassword='\x03";
			tempCommand += "\x02\x0fwt,EAP_PASS \x03";

			tempCommand += "\x02\x1b.y,= '&&EAPUser='\x03";
			tempCommand += "\x02\x0fwt,.EAP_USER\x03";

			tempCommand += "\x02\x1b.y,= '&&WPA='\x03";
			tempCommand += "";

			tempCommand += "\x02\x1b.y,= '&&WPA2='\x03";
			tempCommand += "";

			tempCommand += "\x02\x1b.y,= '&&WPA_PSK='\x03";
			tempCommand += "\x02\x0fwt,WPA_PSK\x03";

			tempCommand += "\x02\x1b.y,= '&&STATE='\x03";
			tempCommand += "";

			tempCommand += "\x02\x1b.y,= '&&'\x03";

			commandString.Append(tempCommand);

			return commandString.ToString();
		}

		private string CreateSetupReadingUser()
		{
			StringBuilder commandString = new StringBuilder();

			string tempCommand="\x02\x1b.y,= '&&UserAllowedUpgrade='\x03";
			tempCommand += "\x02\x1b.y,restr -a upgrade\x03";
			tempCommand += "\x02\x1b.y,= '&&'\x03";

			commandString.Append(tempCommand);

			return commandString.ToString();
		}

		private string CreateSetupReadingFontsUpload(Config config)
		{
			StringBuilder commandString = new StringBuilder();

			for(int i=0; i<config.Files.Fonts.Count; i++)
			{
				if((config.Files.Fonts[i]).FontToFile.ToString().Equals("true"))
				{
					string fontNumber = (config.Files.Fonts[i]).FontNumber.ToString();
					if(fontNumber.Length == 1) fontNumber = "0" + fontNumber;

					string tempCommand = "\x02\x1b.y,= '&&FontsUpload=" + fontNumber + "'\x03";
					tempCommand += "\x02\x1bv" + (config.Files.Fonts[i]).FontNumber.ToString() + "\x03";
					tempCommand += "\x02\x1b.y,= '&&FontsUpload=" + fontNumber + "'\x03";

					commandString.Append(tempCommand);
				}
			}

			return commandString.ToString();
		}

		private string CreateSetupReadingImagesUpload(Config config)
		{
			StringBuilder commandString = new StringBuilder();

			for(int i=0; i<config.Files.Images.Count; i++)
			{
				if((config.Files.Images[i]).ImageToFile.ToString().Equals("true"))
				{
					string imageNumber = (config.Files.Images[i]).ImageNumber.ToString();
					if(imageNumber.Length == 1) imageNumber = "0" + imageNumber;

					string tempCommand = "\x02\x1b.y,= '&&ImagesUpload=" + imageNumber + "'\x03";
					tempCommand += "\x02\x1bu" + (config.Files.Images[i]).ImageNumber.ToString() + "\x03";
					tempCommand += "\x02\x1b.y,= '&&ImagesUpload=" + imageNumber + "'\x03";

					commandString.Append(tempCommand);
				}
			}

			return commandString.ToString();
		}

		private string CreateSetupReadingFormatsUpload(Config config)
		{
			StringBuilder commandString = new StringBuilder();

			for(int i=0; i<config.Files.Formats.Count; i++)
			{
				if((config.Files.Formats[i]).FormatToFile.ToString().Equals("true"))
				{
					string formatNumber = (config.Files.Formats[i]).FormatNumber.ToString();
					if(formatNumber.Length == 1) formatNumber = "0" + formatNumber;

					string tempCommand = "\x02\x1b.y,= '&&FormatsUpload=" + formatNumber + "'\x03";
					tempCommand += "\x02\x1bx" + (config.Files.Formats[i]).FormatNumber.ToString() + "\x03";	
					tempCommand += "\x02\x1b.y,= '&&FormatsUpload=" + formatNumber + "'\x03";

					commandString.Append(tempCommand);
				}
			}

			return commandString.ToString();
		}


		private void WriteToFile(string text, string filename)
		{
			try
			{
				using (StreamWriter sw = new StreamWriter(filename))
				{
					sw.Write(text);
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}


		private string RemoveAndParseFormatsUpload(string text, Config config)
		{
			try
			{
				string tempString ="";
				tempString = text.Replace("\nFormatsUpload=", "\x06");
				string[] textSplits = tempString.Split('\x06');

				// The piece after an item's closing marker holds no file.
				for(int i=1; i<=textSplits.GetUpperBound(0); i+=2)
				{
					string fn = textSplits[i].Substring(0,2);
					textSplits[i]= textSplits[i].Remove(0,2);
					textSplits[i+1]= textSplits[i+1].Remove(0,2);
					string filename = "Format" + fn +".FMT";
					WriteToFile(textSplits[i], config.WorkingDirectory + "\\"  + filename);
					Format format = config.Files.Formats.Locate(int.Parse(fn));
					format.FormatPath.FromString(filename);
					format.FormatToFile.FromString("false");

				}

				text =  textSplits[0] + textSplits[textSplits.GetUpperBound(0)];

			}
			catch
			{

			}

			return text;
		}

		private string RemoveAndParseImagesUpload(string text, Config config)
		{
			try
			{
				string tempString ="";
				tempString = text.Replace("\nImagesUpload=", "\x05");
				string[] textSplits = tempString.Split('\x05');

				// The piece after an item's closing marker holds no file.
				for(int i=1; i<=textSplits.GetUpperBound(0); i+=2)
				{
					string cn = textSplits[i].Substring(0,2);
					textSplits[i]= textSplits[i].Remove(0,2);
					textSplits[i+1]= textSplits[i+1].Remove(0,2);
					string filename = "Image"+ cn +".IBI";
					WriteToFile(textSplits[i], filename);

					File.Image image = config.Files.Images.Locate(int.Parse(cn));
					image.DownloadFileName = filename;
					image.ImageToFile.FromString("false");
				}

				text =  textSplits[0] + textSplits[textSplits.GetUpperBound(0)];

			}
			catch
			{
			}


			return text;
		}

		private string RemoveAndParseFontsUpload(string text, Config config)
		{
			try
			{
				string tempString ="";
				tempString = text.Replace("\nFontsUpload=", "\x04");
				string[] textSplits = tempString.Split('\x04');

				// The piece after an item's closing marker holds no file.
				for(int i=1; i<=textSplits.GetUpperBound(0); i+=2)
				{
					string cn = textSplits[i].Substring(0,2);
					textSplits[i]= textSplits[i].Remove(0,2);
					textSplits[i+1]= textSplits[i+1].Remove(0,2);
					string filename = "Font"+ cn +".IBF";
					WriteToFile(textSplits[i], filename);

					Font font = config.Files.Fonts.Locate(int.Parse(cn));
					font.DownloadFileName = filename;
					font.FontToFile.FromString("false");
				}

				text =  textSplits[0] + textSplits[textSplits.GetUpperBound(0)];
			}
			catch
			{

			}


			return text;
		}

		private string RemoveAndParseiplfonts(string text, Config config)
		{
			try
			{
				config.Files.Fonts.Clear();
				config.Files.Fonts.Default();
				string tempString ="";
				tempString = text.Replace("\niplfonts", "\x01");
				string[] textSplits = tempString.Split('\x01');
				string[] strings = textSplits[1].Replace("\r\n", "\n").Replace("\r", "\n").Split('\n');

				for(int i=0; i<=strings.GetUpperBound(0); i++)
				{
					if(strings[i].Length>0)
					{
						if(strings[i].Split(',').GetUpperBound(0) > 2) 
						{
							if(config.Files.Fonts.Locate(int.Parse(strings[i].Split(',')[0])) == null) 
							{
								config.Files.Fonts.Add(new Font(int.Parse(strings[i].Split(',')[0]),strings[i].Split(',')[1],strings[i].Split(',')[2],int.Parse(strings[i].Split(',')[3])));
							}
						}
					}
				}
				text = textSplits[0] + textSplits[textSplits.GetUpperBound(0)];
			}
			catch
			{
			}
			return text;
		}


		private string RemoveAndParseiplformats(string text, Config config)
		{
			try
			{
				config.Files.Formats.Clear();
				string tempString ="";
				tempString = text.Replace("\niplformats", "\x07");
				string[] textSplits = tempString.Split('\x07');
				string[] strings = textSplits[1].Replace("\r\n", "\n").Replace("\r", "\n").Split('\n');

				for(int i=0; i<=strings.GetUpperBound(0); i++)
				{
					if(strings[i].Length>0)
					{
						if(strings[i].Split(',').GetUpperBound(0) > 2) 
						{
							if(config.Files.Formats.Locate(int.Parse(strings[i].Split(',')[0])) == null) 
							{
								config.Files.Formats.Add(new Format(int.Parse(strings[i].Split(',')[0]),strings[i].Split(',')[1],strings[i].Split(',')[2],int.Parse(strings[i].Split(',')[3])));
							}
						}
					}
				}
				text = textSplits[0] + textSplits[textSplits.GetUpperBound(0)];
			}
			catch
			{
			}
			return text;
		}

		private string RemoveAndParseiplimages(string text, Config config)
		{
			try
			{
				config.Files.Images.Clear();
				string tempString ="";
				tempString = text.Replace("\niplimages", "\x08");
				string[] textSplits = tempString.Split('\x08');
				string[] strings = textSplits[1].Replace("\r\n", "\n").Replace("\r", "\n").Split('\n');

				for(int i=0; i<=strings.GetUpperBound(0); i++)
				{
					if(strings[i].Length>0)
					{
						if(strings[i].Split(',').GetUpperBound(0) > 2) 
						{
							if(config.Files.Images.Locate(int.Parse(strings[i].Split(',')[0])) == null) 
							{
								config.Files.Images.Add(new File.Image(int.Parse(strings[i].Split(',')[0]),strings[i].Split(',')[1], strings[i].Split(',')[2],int.Parse(strings[i].Split(',')[3])));
							}
						}
					}
				}
				text = textSplits[0] + textSplits[textSplits.GetUpperBound(0)];
			}
			catch
			{
			}
			return text;
		}

		private string ConvertMibconf(string text)
		{
			try
			{
				string tempString ="";
				tempString = text.Replace("\nmibconf", "\x01");
				string[] textSplits = tempString.Split('\x01');
				for (int i = 0x21; i < 48; i++) {
					textSplits[1] = textSplits[1].Replace("%" + i.ToString("x").ToUpper(), System.Convert.ToChar(i).ToString());
				}
				for (int i = 0x3A; i < 65; i++) {
					textSplits[1] = textSplits[1].Replace("%" + i.ToString("x").ToUpper(), System.Convert.ToChar(i).ToString());
				}
				for (int i = 0x5B; i < 98; i++) {
					textSplits[1] = textSplits[1].Replace("%" + i.ToString("x").ToUpper(), System.Convert.ToChar(i).ToString());
				}
				for (int i = 0x7A; i < 256; i++) {
					textSplits[1] = textSplits[1].Replace("%" + i.ToString("x").ToUpper(), System.Convert.ToChar(i).ToString());
				}
				textSplits[1] = textSplits[1].Replace("+", " ");
				text = String.Join("\n", textSplits);
			}
			catch
			{
			}
			return text;
		}

		private string ConvertToMibconf(string text)
		{
			text = text.Replace("%", "%25");
			for (int i = 0x21; i < 46; i++) {
				if (i == 0x25) continue;
				text = text.Replace(System.Convert.ToChar(i).ToString(), "%" + i.ToString("x").ToUpper());
			}
			int j = 0x2f;
			text = text.Replace(System.Convert.ToChar(j).ToString(), "%" + j.ToString("x").ToUpper());
			for (int i = 0x3a; i < 65; i++) {
				text = text.Replace(System.Convert.ToChar(i).ToString(), "%" + i.ToString("x").ToUpper());
			}
			for (int i = 0x5B; i < 97; i++) {
				text = text.Replace(System.Convert.ToChar(i).ToString(), "%" + i.ToString("x").ToUpper());
			}
			for (int i = 0x7B; i < 256; i++) {
				text = text.Replace(System.Convert.ToChar(i).ToString(), "%" + i.ToString("x").ToUpper());
			}
			text = text.Replace(" ", "+");
			return text;
		}

		public string CreateWriteText(Config config, bool factorydefault)
		{
			StringBuilder commandString = new StringBuilder();

			commandString.Append(CreateSetupWriteChangePassword(config));
			commandString.Append(CreateSetupWriteSetupCommExp(config));
			commandString.Append(CreateSetupWriteSetupMediaExp(config));
			commandString.Append(CreateSetupWriteSetupConfigExp(config));
			commandString.Append(CreateSetupWriteSetupRFIDExp(config));
			if (!_keepConnectionRelatedSettings) {
				commandString.Append(CreateSetupWriteSetupTCPExp(config));
			}
			commandString.Append(CreateSetupWriteAlertExp(config));
			commandString.Append(CreateSetupWriteMibconf(config));
			commandString.Append(CreateSetupWriteMibconfExp(config));
			commandString.Append(CreateSettings(config));
			if (!_keepConnectionRelatedSettings) {
				commandString.Append(CreateSetupWriteWirelessExp(config));
				commandString.Append(CreateSetupWrite8021xExp(config));
			}
			if(factorydefault)
			{
				commandString.Append(CreateSetupDeleteFonts());
				commandString.Append(CreateSetupDeleteImages());
				commandString.Append(CreateSetupDeleteFormats());
			}
			else
			{
				commandString.Append(CreateSetupWriteFonts(config));
				commandString.Append(CreateSetupWriteImages(config));
				commandString.Append(CreateSetupWriteFormats(config));
			}
			commandString.Append(CreateSetupWriteWirelessActivate(config));
			commandString.Append(CreateSetupWriteSetupExp(config));

			return commandString.ToString();
		}


		private string CreateSetupWriteChangePassword(Config config)
		{
			StringBuilder commandString = new StringBuilder();

			if (config.Parameters.ChangePassword.Changed) 
			{
				commandString.Append("\x02\x1b.y,passwd" + "\x03" + config.Parameters.LoginPassword.ToString() + "\r\n" + config.Parameters.ChangePassword.ToString() + "\r\n" + config.Parameters.ChangePassword.ToString() + "\r\n");
				config.Parameters.LoginPassword.FromString(config.Parameters.ChangePassword.ToString());
				config.Parameters.ChangePassword.FromString("");
			}
			return commandString.ToString();
		}

		private string CreateSetupWriteAlertExp(Config config)
		{
			StringBuilder commandString = new StringBuilder();

			string send="\x02\x1b.y,snmptrap -ms '";
			string end="'\x03";

			commandString.Append(send + "cutter(" + config.Parameters.CutterAlert.ToString()   + ")" + end);
			commandString.Append(send + "headlifted(" + config.Parameters.HeadLiftedAlert.ToString() + ")" + end);
			commandString.Append(send + "odometer1(" + config.Parameters.OdometerAlert.ToString()   + ")" + end);
			commandString.Append(send + "paperend(" + config.Parameters.PaperEndAlert.ToString() + ")" + end);
			commandString.Append(send + "pause(" + config.Parameters.PauseAlert.ToString()   + ")" + end);
			commandString.Append(send + "ribbonend(" + config.Parameters.RibbonEndAlert.ToString()      + ")" + end);
			commandString.Append(send + "setup(" + config.Parameters.SetupAlert.ToString()   + ")" + end);
				
			commandString.Append("\x0d\x0a");

			return commandString.ToString();
		}

		private string CreateSetupWriteSetupCommExp(Config config)
		{
			StringBuilder commandString = new StringBuilder();

			commandString.Append("\x02\x1b.y,echo SER-COM,BAUDRATE," + config.Parameters.Baudrate.ToString() + " > tmp:SETUP.TMP\x03");
			commandString.Append("\x02\x1b.y,echo SER-COM,PARITY," + config.Parameters.Parity.ToString() + " >> tmp:SETUP.TMP\x03");
			commandString.Append("\x02\x1b.y,echo SER-COM,DATA BITS," + config.Parameters.Databits.ToString() + " >> tmp:SETUP.TMP\x03");
			commandString.Append("\x02\x1b.y,echo SER-COM,STOP BITS," + config.Parameters.Stopbits.ToString() + " >> tmp:SETUP.TMP\x03");
			commandString.Append("\x02\x1b.y,echo SER-COM,PROTOCOL," + config.Parameters.Protocol.ToString() + " >> tmp:SETUP.TMP\x03");
			
			return commandString.ToString();
		}

		private string CreateSetupWriteSetupTCPExp(Config config)
		{
			StringBuilder commandString = new StringBuilder();

			if (config.Options.Wired.ToString().Equals("True")) 
			{
				commandString.Append("\x02\x1b.y,echo NETWORK,IP SELECTION," + config.Parameters.IPSelection.ToString() + " >> tmp:SETUP.TMP\x03");
				commandString.Append("\x02\x1b.y,echo NETWORK,IP ADDRESS," + config.Parameters.IPAddress.ToString() + " >> tmp:SETUP.TMP\x03");
				commandString.Append("\x02\x1b.y,echo NETWORK,NETMASK," + config.Parameters.Netmask.ToString() + " >> tmp:SETUP.TMP\x03");
				commandString.Append("\x02\x1b.y,echo NETWORK,DEFAULT ROUTER," + config.Parameters.DefaultRouter.ToString() + " >> tmp:SETUP.TMP\x03");
				commandString.Append("\x02\x1b.y,echo NETWORK,NAMESERVER," + config.Parameters.NameServer.ToString() + " >> tmp:SETUP.TMP\x03");
				commandString.Append("\x02\x1b.y,echo NETWORK,IPV6 SELECTION," + config.Parameters.IPv6Selection.ToString() + " >> tmp:SETUP.TMP\x03");
				commandString.Append("\x02\x1b.y,echo NETWORK,IPV6 ADDRESS," + config.Parameters.IPv6Address.ToString() + " >> tmp:SETUP.TMP\x03");
				commandString.Append("\x02\x1b.y,echo NETWORK,NAMESERVER6," + config.Parameters.IPv6NameServer.ToString() + " >> tmp:SETUP.TMP\x03");

			}
			if (config.Parameters.CPUBoardRev.Value == 2 && config.Options.Wiredless.ToString().ToUpper().Equals("TRUE") && config.Parameters.NetworkType.ToString() != config.Parameters.LastNetworkType.ToString()) 
			{
				commandString.Append("\x02\x1b.y,echo NETWORK,NETWORK TYPE," + config.Parameters.NetworkType.ToString() + " >> tmp:SETUP.TMP\x03");
			}
			return commandString.ToString();
		}

		private string CreateSetupWriteSetupRFIDExp(Config config)
		{
			StringBuilder commandString = new StringBuilder();

			if(config.Options.RFID.ToString().Equals("True"))
			{
				commandString.Append("\x02\x1b.y,echo RFID,MODE," + config.Parameters.RFIDEnable.ToString() + " >> tmp:SETUP.TMP\x03");
				commandString.Append("\x02\x1b.y,echo RFID,TAGADJUST," + config.Parameters.RFIDTagAdjust.ToString() + " >> tmp:SETUP.TMP\x03");
				commandString.Append("\x02\x1b.y,echo RFID,RETRIES," + config.Parameters.RFIDRetries.ToString() + " >> tmp:SETUP.TMP\x03");
				commandString.Append("\x02\x1b.y,echo RFID,VOIDTEXT," + config.Parameters.RFIDVoidText.ToString() + " >> tmp:SETUP.TMP\x03");
			}

			return commandString.ToString();
		}

		private string CreateSetupWriteSetupMediaExp(Config config)
		{
			StringBuilder commandString = new StringBuilder();

			commandString.Append("\x02\x1b.y,echo MEDIA ,DARKNESS," + config.Parameters.Darkness.ToString() + " >> tmp:SETUP.TMP\x03");
			commandString.Append("\x02\x1b.y,echo MEDIA ,FORM ADJ DOTS X," + config.Parameters.FormAdjDotsX.ToString() + " >> tmp:SETUP.TMP\x03");
			commandString.Append("\x02\x1b.y,echo MEDIA ,FORM ADJ DOTS Y," + config.Parameters.FormAdjDotsY.ToString() + " >> tmp:SETUP.TMP\x03");
			commandString.Append("\x02\x1b.y,echo MEDIA ,LBL LENGTH DOTS," + config.Parameters.LblLengthDots.ToString() + " >> tmp:SETUP.TMP\x03");
			commandString.Append("\x02\x1b.y,echo MEDIA ,LBL REST POINT," + config.Parameters.LblRestPoint.ToString() + " >> tmp:SETUP.TMP\x03");
			commandString.Append("\x02\x1b.y,echo MEDIA ,MEDIA TYPE," + config.Parameters.MediaType.ToString() + " >> tmp:SETUP.TMP\x03");
			commandString.Append("\x02\x1b.y,echo MEDIA ,PAPER TYPE," + config.Parameters.PaperType.ToString() + " >> tmp:SETUP.TMP\x03");
			commandString.Append("\x02\x1b.y,echo MEDIA ,SENSITIVITY," + config.Parameters.Sensitivity.ToString() + " >> tmp:SETUP.TMP\x03");
			commandString.Append("\x02\x1b.y,echo MEDIA ,TESTFEED MODE," + config.Parameters.TestFeedMode.ToString() + " >> tmp:SETUP.TMP\x03");
			return commandString.ToString();
		}

		private string CreateSetupWriteSetupConfigExp(Config config)
		{
			StringBuilder commandString = new StringBuilder();

			commandString.Append("\x02\x1b.y,echo CONFIGURATION,PRINT SPEED," + config.Parameters.PrintSpeed.ToString() + " IN/SEC >> tmp:SETUP.TMP\x03");
			commandString.Append("\x02\x1b.y,echo CONFIGURATION,PWRUP EMULATION,EMULATION MODE," + config.Parameters.PwrupEmulation.ToString() + " >> tmp:SETUP.TMP\x03");
			commandString.Append("\x02\x1b.y,echo CONFIGURATION,CUTTER," + config.Parameters.Cutter.ToString() + " >> tmp:SETUP.TMP\x03");
			commandString.Append("\x02\x1b.y,echo COM,INTERFACE," + config.Parameters.ComInterface.ToString() + " >> tmp:SETUP.TMP\x03");
			commandString.Append("\x02\x1b.y,echo COM,USB KEYBOARD," + config.Parameters.UsbKeyboard.ToString() + " >> tmp:SETUP.TMP\x03");
			return commandString.ToString();
		}


		private string CreateSetupWriteSetupExp(Config config)
		{
			StringBuilder commandString = new StringBuilder();

			commandString.Append("\x02\x1b.y,setup rh tmp:SETUP.TMP\x03");
			if (config.Parameters.CPUBoardRev.Value == 2 && config.Options.Wiredless.ToString().ToUpper().Equals("TRUE") && config.Parameters.NetworkType.ToString() != config.Parameters.LastNetworkType.ToString()) 
			{
				commandString.Append("\x02\x1b.y,setup w\x03");
			}
			commandString.Append("\x02\x1b.y,rm tmp:SETUP.TMP\x03" + "\r\n");
			return commandString.ToString();
		}

		private string CreateSetupWriteMibconf(Config config)
		{
			StringBuilder commandString = new StringBuilder();

			commandString.Append("\x02\x1b.y,= .MPCU=2&.MPMU=1&.MPSU=1&.PHRU=2 >> /tmp/mibconf\x03");
			commandString.Append("\x02\x1b.y,= &.READ_COM=" + ConvertToMibconf(config.Parameters.SNMPReadCommunity.ToString())+ " >> /tmp/mibconf\x03");
			commandString.Append("\x02\x1b.y,= &.TMDU=1&.TCT_LIMIT1=32000000&.TCT_UNIT1=forms >> /tmp/mibconf\x03");
			commandString.Append("\x02\x1b.y,= &.WRT_COM=" + ConvertToMibconf(config.Parameters.SNMPReadWriteCommunity.ToString())+ " >> /tmp/mibconf\x03");
			commandString.Append("\x02\x1b.y,= &ALERT_REC=" + ConvertToMibconf(config.Parameters.MailToAddress.ToString()) + " >> /tmp/mibconf\x03");
			commandString.Append("\x02\x1b.y,= &ALERT_SND=" + ConvertToMibconf(config.Parameters.MailFromAddress.ToString()) + " >> /tmp/mibconf\x03");
			commandString.Append("\x02\x1b.y,= &ALERT_SRV=" + ConvertToMibconf(config.Parameters.NotifyWithAlert.ToString()) + " >> /tmp/mibconf\x03");
			commandString.Append("\x02\x1b.y,= &AVA_INP=" + ConvertToMibconf(config.Parameters.AvalancheEnablerMode.ToString()) + " >> /tmp/mibconf\x03");
			commandString.Append("\x02\x1b.y,= &AVA_AGENT_ADDR=" + ConvertToMibconf(config.Parameters.AvalancheAgentAddress.ToString()) + " >> /tmp/mibconf\x03");
			commandString.Append("\x02\x1b.y,= &AVA_AGENT_PORT=" + ConvertToMibconf(config.Parameters.AvalanchePort.ToString()) + " >> /tmp/mibconf\x03");
			commandString.Append("\x02\x1b.y,= &AVA_AGENT_USER=" + ConvertToMibconf(config.Parameters.AvalancheUser.ToString()) + " >> /tmp/mibconf\x03");
			commandString.Append("\x02\x1b.y,= &AVA_AGENT_PW=" + ConvertToMibconf(config.Parameters.AvalanchePassword.ToString()) + " >> /tmp/mibconf\x03");
			commandString.Append("\x02\x1b.y,= &FAMILY=fensanor >> /tmp/mibconf\x03");
			commandString.Append("\x02\x1b.y,= &HPJETADMIN=" + ConvertToMibconf(config.Parameters.HpJetAdmin.ToString()) + " >> /tmp/mibconf\x03");
			commandString.Append("\x02\x1b.y,= &IONC_ENABLE=default&%2BNET1_QUEUE=on >> /tmp/mibconf\x03");
			commandString.Append("\x02\x1b.y,= &PS_NAME=" + ConvertToMibconf(config.Parameters.PrinterName.ToString()) + " >> /tmp/mibconf\x03");
			commandString.Append("\x02\x1b.y,= &RTEL_PR1=" + ConvertToMibconf(config.Parameters.PortNumber.ToString()) + " >> /tmp/mibconf\x03");
			commandString.Append("\x02\x1b.y,= &SETUPKEY=" + ConvertToMibconf(config.Parameters.SetupKey.ToString()) + " >> /tmp/mibconf\x03");
			commandString.Append("\x02\x1b.y,= &SMTP_ADDR=" + ConvertToMibconf(config.Parameters.MailServer.ToString()) + " >> /tmp/mibconf\x03");
			commandString.Append("\x02\x1b.y,= &SMTP_INP=" + ConvertToMibconf(config.Parameters.MailSettingsinput.ToString()) + " >> /tmp/mibconf\x03");
			commandString.Append("\x02\x1b.y,= &SMTP_PORT=" + ConvertToMibconf(config.Parameters.MailPort.ToString()) + " >> /tmp/mibconf\x03");
			commandString.Append("\x02\x1b.y,= &SNMP_AUT=" + ConvertToMibconf(config.Parameters.SNMPAuthenticationFailureTrap.ToString()) + " >> /tmp/mibconf\x03");
			commandString.Append("\x02\x1b.y,= &SYS_CONT=" + ConvertToMibconf(config.Parameters.SystemContact.ToString()) + " >> /tmp/mibconf\x03");
			commandString.Append("\x02\x1b.y,= &SYS_LOC=" + ConvertToMibconf(config.Parameters.SystemLocation.ToString()) + " >> /tmp/mibconf\x03");
			commandString.Append("\x02\x1b.y,= &SYS_NAME=" + ConvertToMibconf(config.Parameters.SNMPSystemName.ToString()) + " >> /tmp/mibconf\x03");
			commandString.Append("\x02\x1b.y,= &TRAPADDR=" + ConvertToMibconf(config.Parameters.TrapAddress.ToString()) + " >> /tmp/mibconf\x03");
			commandString.Append("\x02\x1b.y,= &TRAPPORT=" + ConvertToMibconf(config.Parameters.TrapPort.ToString()) + " >> /tmp/mibconf\x03");
			commandString.Append("\x02\x1b.y,= &TRAP_COM=" + ConvertToMibconf(config.Parameters.TrapCommunity.ToString()) + " >> /tmp/mibconf\x03");
			commandString.Append("\x02\x1b.y,= &TRAP_ENABLE=" + ConvertToMibconf(config.Parameters.TrapEnableStatus.ToString()) + " >> /tmp/mibconf\x03");
			commandString.Append("\x02\x1b.y,= &TRAP_TNAME=" + ConvertToMibconf(config.Parameters.TrapFriendlyName.ToString()) + " >> /tmp/mibconf\x03");
			commandString.Append("\x02\x1b.y,= &WINS_ADDR1=" + ConvertToMibconf(config.Parameters.PrimaryWINSServer.ToString()) + " >> /tmp/mibconf\x03");
			commandString.Append("\x02\x1b.y,= &WINS_ADDR2=" + ConvertToMibconf(config.Parameters.SecondaryWINSServer.ToString()) + " >> /tmp/mibconf\x03");
			return commandString.ToString();

		}

		private string CreateSetupWriteMibconfExp(Config config)
		{
			StringBuilder commandString = new StringBuilder();

			commandString.Append("\x02\x1b.y,cp /tmp/mibconf /c/ADMIN/.mibconf\x03");
			commandString.Append("\x02\x1b.y,rm /tmp/mibconf\x03");

			return commandString.ToString();
		}

		private string CreateSettings(Config config)
		{
			StringBuilder commandString = new StringBuilder();

			commandString.Append("\x02R\x03");
			commandString.Append("\x02\x0ft" + config.Parameters.Selfstrip.ToString() + "\x03");
			commandString.Append("\x02\u000FF" + config.Parameters.TopofForm.ToString() + "\x03");
			commandString.Append("\x02\u000Fe" + config.Parameters.MediaFaultRecovery.ToString() + "\x03");
			commandString.Append("\x02\x0fR" + config.Parameters.LabelRetract.ToString() + "\x03");
			commandString.Append("\x02\u000Ff" + config.Parameters.LabelRestPoint.ToString() + "\x03");
			commandString.Append("\x02\u000FD" + config.Parameters.Endofprintskipdistance.ToString() + "\x03");
			if (config.Parameters.SetupKey.ToString() == "ON") 
			{
				commandString.Append("");
			} 
			else 
			{
				commandString.Append("");
			}

			return commandString.ToString();
		}
		
		private string CreateSetupWriteWirelessExp(Config config)
		{
			StringBuilder commandString = new StringBuilder();
			
			if(config.Options.Wiredless.ToString().Equals("True"))
			{
				//m210 changed the setup.
				if ( config.Parameters.CPUBoardRev.Value != 2 ) {
					commandString.Append("\x02\x1b.y,wlan set .REGION " + config.Parameters.Region.ToString().Replace(" ", "") + " " + config.Parameters.CountryUnLockCode.ToString() + "\x03");
				}
				commandString.Append("\x02\x0fws,SSID," + config.Parameters.SSID.ToString() + "\x03");
				if(config.Parameters.CPUBoardRev.Value == 2)
				{
					commandString.Append("\x02\x0fws,WEP," + config.Parameters.WepOnOff.ToString() + "\x03");
				}
				if(!(config.Parameters.WepOnOff.ToString() == "ON" && config.Parameters.ActiveWepKey.ToString() != "0" && config.Parameters.WepKey1.ToString().Trim() == "" && config.Parameters.WepKey2.ToString().Trim() == "" && config.Parameters.WepKey3.ToString().Trim() == "" && config.Parameters.WepKey4.ToString().Trim() == "")) 
				{
					commandString.Append("\x02\x0fws,WEP1," + config.Parameters.WepKey1.ToString() + "\x03");
					commandString.Append("\x02\x0fws,WEP2," + config.Parameters.WepKey2.ToString() + "\x03");
					commandString.Append("\x02\x0fws,WEP3," + config.Parameters.WepKey3.ToString() + "\x03");
					commandString.Append("\x02\x0fws,WEP4," + config.Parameters.WepKey4.ToString() + "\x03");
					commandString.Append("\x02\x0fws,.WEP_KEY," + config.Parameters.ActiveWepKey.ToString() + "\x03");
				}
				commandString.Append("\x02\x0fws,ROAM," + config.Parameters.Roaming.ToString() + "\x03");
				commandString.Append("\x02\x0fws,AUTH," + config.Parameters.Auth.ToString() + "\x03");
				if(config.Parameters.CPUBoardRev.Value == 2)
				{
					commandString.Append("\x02\x0fws,MODE," + config.Parameters.AdHoc.ToString() + "\x03");
					if (config.Parameters.AdHoc.Value != 1)
					{
						commandString.Append("\x02\x0fws,CHANNEL," + config.Parameters.Channel.ToString() + "\x03");
					}
				}
			}
			return commandString.ToString();
		}

		private string CreateSetupWrite8021xExp(Config config)
		{

			StringBuilder commandString = new StringBuilder();


			if(config.Options.Wiredless.ToString().Equals("True"))
			{
				commandString.Append("\x02\x0fws,EAP_TYPE," + config.Parameters.EAPType.ToString() + "\x03");
				if(config.Parameters.EAPType.Value == 1)
				{
					commandString.Append("\x02\x0fws,TTLS_USER," + config.Parameters.OuterName.ToString() + "\x03");
				}
				if(config.Parameters.EAPType.Value == 4)
				{
					if ( config.Parameters.WPA.Value == 1 || config.Parameters.WPA2.Value == 1 )
					{
						if(config.Parameters.PSK.ToString().Trim() != "")
						{
							commandString.Append("\x02\x0fws,WPA_PSK," + config.Parameters.PSK.ToString() + "\x03");
						}
					}
				}
				if(config.Parameters.EAPType.Value == 1 || config.Parameters.EAPType.Value == 2 ) 
				{
					commandString.Append("\x02\x0fws,INNER_AUTH," + config.Parameters.InnerAuthentication.ToString() + "\x03");
					commandString.Append("\x02\x0fws,VALIDATE," + config.Parameters.ServerCertificateValidation.ToString() + "\x03");
					commandString.Append("\x02\x0fws,.SERVER_CN1," + config.Parameters.ServerCommonName1.ToString() + "\x03");
					commandString.Append("\x02\x0fws,.SERVER_CN2," + config.Parameters.ServerCommonName2.ToString() + "\x03");
				}
				if(config.Parameters.CPUBoardRev.Value == 2 && config.Parameters.EAPType.Value == 0) 
				{
					commandString.Append("\x02\x0fws,ACQUIRE_PAC," + config.Parameters.ServerPACValidation.ToString() + "\x03");
				}
				if(config.Parameters.EAPPassword.ToString().Trim() != "" && config.Parameters.EAPUser.ToString().Trim() != "")
				{
					commandString.Append("\x02\x0fws,EAP_PASS," + config.Parameters.EAPPassword.ToString() + "\x03");
					commandString.Append("\x02\x0fws,.EAP_USER," + config.Parameters.EAPUser.ToString() + "\x03");
				}
				commandString.Append("\x02\x0fws,WPA," + config.Parameters.WPA.ToString() + "\x03");

				if(config.Parameters.CPUBoardRev.Value == 2)
				{
					commandString.Append("\x02\x0fws,WPA2," + config.Parameters.WPA2.ToString() + "\x03");

				}
				if(config.Parameters.EAPType.Value == 1 || config.Parameters.EAPType.Value == 2 ) 
				{
					if(config.Parameters.ServerCertificateValidation.Value == 1 && !config.Parameters.RootCertificateAction.ToString().StartsWith("Current"))
					{
						if(config.Parameters.RootCertificateAction.ToString().StartsWith("Factory")) 
						{
							commandString.Append("\x02\x0fws,CA_CERT /rom/intermec.cer\x03");
						} 
						else if(config.Parameters.RootCertificateAction.ToString().StartsWith("Install") && (config.Files.RootCertificate.ToString().Length>0)) 
						{
							string cerFile = config.Files.RootCertificate.ToString();
							if (config.Files.RootCertificate.ToString().IndexOf("\\") > 0) {
								cerFile = config.Files.RootCertificate.ToString().Substring(config.Files.RootCertificate.ToString().LastIndexOf("\\")+1);
							}
							cerFile = "/c/ADMIN/" + cerFile;
							this.PortClose();
							this.SendFileToPrinter(config.Files.RootCertificate.ToString(), cerFile, config);
							this.PortOpen();
							if(config.Parameters.RootCertificatePassword.ToString().Length>0) 
							{
								commandString.Append("\x02\x0fws,CA_CERT," + cerFile + "@" + config.Parameters.RootCertificatePassword.ToString()  + "\x03");
							} 
							else 
							{
								commandString.Append("\x02\x0fws,CA_CERT," + cerFile + "\x03");
							}
						}
					}
				}
				if(config.Parameters.CPUBoardRev.Value == 2 && config.Parameters.EAPType.Value == 0 && !config.Parameters.PACAction.ToString().StartsWith("Current") && config.Parameters.PACAction.ToString().StartsWith("Install") && (config.Files.RootPAC.ToString().Length>0)) 
				{
					string pacFile = config.Files.RootPAC.ToString();
					if (config.Files.RootPAC.ToString().IndexOf("\\") > 0) {
						pacFile = config.Files.RootPAC.ToString().Substring(config.Files.RootPAC.ToString().LastIndexOf("\\")+1);
					}
					pacFile = "/c/ADMIN/" + pacFile;
					this.PortClose();
					this.SendFileToPrinter(config.Files.RootPAC.ToString(), pacFile, config);
					this.PortOpen();
					if(config.Parameters.PACPassword.ToString().Length>0) 
					{
						commandString.Append("\x02\x0fws,PAC," + pacFile + "@" + config.Parameters.PACPassword.ToString() + "\x03");
					} 
					else 
					{
						commandString.Append("\x02\x0fws,PAC," + pacFile + "\x03");
					}
				}

			}

			return commandString.ToString();
		}

		private string CreateSetupWriteWirelessActivate(Config config)
		{
			StringBuilder commandString = new StringBuilder();
			
			if(config.Options.Wiredless.ToString().Equals("True"))
			{
				commandString.Append("\x02\x0fws,ACTIVE,1\x03");
			}

			return commandString.ToString();
		}

		private string CreateSetupWriteFonts(Config config)
		{
			StringBuilder commandString = new StringBuilder();

			for(int i = 0; i< config.Files.Fonts.Count; i++)
			{
				if(!config.Files.Fonts[i].DefaultFont)
				{
					if((config.Files.Fonts[i]).FontDelete.ToString().Equals("True"))
					{
						commandString.Append("\x02\x1bP\x03");
						commandString.Append("\x02T" + (config.Files.Fonts[i]).FontNumber.ToString() + "\x03");
						commandString.Append("\x02R\x03");
					} 
					else 
					{
						string content = (config.Files.Fonts[i]).DownloadFileName.ToString();
						try
						{
							content = ReadFile(content);
						}
						catch
						{
							content = "";
						}
						if(content.Length>0)
						{
							commandString.Append("\x02\x1bP\x03");
							commandString.Append("\x02T" + (config.Files.Fonts[i]).FontNumber.ToString() + "\x03");
							commandString.Append("\x02R\x03");
							content = content.Replace("<STX>", "\x02").Replace("<ESC>", "\x1b").Replace("<ETX>", "\x03");

							commandString.Append(content);
						}
					}
				}
			}

			return commandString.ToString();
		}

		private string CreateSetupDeleteFonts()
		{


			StringBuilder commandString = new StringBuilder();

			commandString.Append("\x02\x1bP\x03");
			commandString.Append("\x02T3");					
			for(int i = 4; i < 7; i++)
			{
				commandString.Append(";T" + i.ToString());	
			}
			for(int i = 8; i < 20; i++)
			{
				commandString.Append(";T" + i.ToString());	
			}

			commandString.Append("\x03");
			commandString.Append("\x02R\x03");
			return commandString.ToString();
		}

		private string CreateSetupDeleteFormats()
		{
			StringBuilder commandString = new StringBuilder();

			commandString.Append("\x02\x1bP\x03");

			for(int i = 0; i < 10; i++)
			{
				commandString.Append("\u0002E" + (i*10).ToString());	

				for(int j = 1; j< System.Convert.ToInt32(10); j++)
				{
					commandString.Append(";E" + (i*10 + j).ToString());	
				}
				commandString.Append("\x03");	
			}

			commandString.Append("\x02R\x03");
			return commandString.ToString();
		}

		private string CreateSetupDeleteImages()
		{
			StringBuilder commandString = new StringBuilder();

			commandString.Append("\x02\x1bP\x03");

			for(int i = 0; i < 10; i++)
			{
				commandString.Append("\x02G" + (i*10).ToString());	

				for(int j = 1; j< System.Convert.ToInt32(10); j++)
				{
					commandString.Append(";G" + (i*10 + j).ToString());	
				}
				commandString.Append("\x03");	
			}

			commandString.Append("\x02R\x03");
			return commandString.ToString();
		}

		private string CreateSetupWriteFormats(Config config)
		{
			StringBuilder commandString = new StringBuilder();

			for(int i = 0; i< config.Files.Formats.Count; i++)
			{
				if((config.Files.Formats[i]).FormatDelete.ToString().Equals("True"))
				{
					commandString.Append("\x02\x1bP\x03");
					commandString.Append("\u0002E" + (config.Files.Formats[i]).FormatNumber.ToString() + "\x03");
					commandString.Append("\x02R\x03");
				} 
				else 
				{
					string content = (config.Files.Formats[i]).FormatPath.ToString();
					try
					{
						content = ReadFile(content);
					}
					catch
					{
						content = "";
					}
					if(content.Length>0)
					{
						commandString.Append("\x02\x1bP\x03");
						commandString.Append("\u0002E" + (config.Files.Formats[i]).FormatNumber.ToString() + "\x03");
						commandString.Append("\x02R\x03");
						content = content.Replace("<STX>", "\x02").Replace("<ESC>", "\x1b").Replace("<ETX>", "\x03");

						commandString.Append(content);
					}
				}
			}

			return commandString.ToString();
		}

		private string CreateSetupWriteImages(Config config)
		{
			StringBuilder commandString = new StringBuilder();

			for(int i=0; i< config.Files.Images.Count; i++)
			{
				if((config.Files.Images[i]).ImageDelete.ToString().Equals("True"))
				{
					commandString.Append("\x02\x1bP\x03");		
					commandString.Append("\x02G" + (config.Files.Images[i]).ImageNumber.ToString() + "\x03");
					commandString.Append("\x02R\x03");
				} 
				else 
				{
					string content = (config.Files.Images[i]).DownloadFileName.ToString();
					try
					{
						content = ReadFile(content);
					}
					catch
					{
						content = "";
					}
					if(content.Length>0)
					{
						commandString.Append("\x02\x1bP\x03");		
						commandString.Append("\x02G" + (config.Files.Images[i]).ImageNumber.ToString() + "\x03");
						commandString.Append("\x02R\x03");
						content = content.Replace("<STX>", "\x02").Replace("<ESC>", "\x1b").Replace("<ETX>", "\x03");

						commandString.Append(content);
					}
				}
			}

			return commandString.ToString();
		}


		private string ReadFile(string file)
		{
			string content="";

			try
			{

				using (StreamReader sr = new StreamReader(file))
				{
					content = sr.ReadToEnd();
				}

			}
			catch (Exception ex)
			{
				throw ex;
			}

			return content;
		}


		private bool CheckIfConnectionChanged(Parameters properties)
		{

			if(_commPort.Type() == Communication.Connection2.ConnectionTypes.Serial) 
			{
				if(properties.Baudrate.Changed)
					return true;

				if(properties.Databits.Changed)
					return true;

				if(properties.Parity.Changed)
					return true;

				if(properties.Protocol.Changed)
					return true;

				if(properties.Stopbits.Changed)
					return true;

				Communication.Connection2.SerialConnection conn = (Communication.Connection2.SerialConnection)_commPort;
				SerialInfo sInfo = (SerialInfo)conn.GetSettings();

				if(!properties.Baudrate.ToString().Equals(sInfo.BaudRate.ToString()))
					return true;

				if(System.Int32.Parse(properties.Databits.ToString()) != (int)sInfo.DataBits)
					return true; 

				if(!properties.Parity.ToString().ToUpper().Equals(sInfo.Parity.ToString().ToUpper()))
					return true;

				if(System.Int32.Parse(properties.Stopbits.ToString()) != (int)sInfo.StopBits)
					return true;
			}

			else 
			{
				if (properties.IPSelection.Changed)
					return true;

				if (properties.IPAddress.Changed)
					return true;

				if (properties.NetworkType.Changed)
					return true;

				if (properties.Netmask.Changed)
					return true;

				if (properties.DefaultRouter.Changed)
					return true;

				if (properties.NameServer.Changed)
					return true;

				if (properties.IPv6Selection.Changed)
					return true;

				if (properties.IPv6Address.Changed)
					return true;

				if (properties.IPv6NameServer.Changed)
					return true;
			}

			return false;
		}


		private bool CheckIfmibconfChanged(Parameters properties)
		{
			if (properties.SNMPReadCommunity.Changed)
				return true;

			if (properties.SNMPReadWriteCommunity.Changed)
				return true;

			if (properties.SNMPSystemName.Changed)
				return true;

			if (properties.SNMPAuthenticationFailureTrap.Changed)
				return true;



			if (properties.TrapAddress.Changed)
				return true;

			if (properties.TrapPort.Changed)
				return true;

			if (properties.TrapCommunity.Changed)
				return true;

			if (properties.TrapFriendlyName.Changed)
				return true;

			if (properties.TrapEnableStatus.Changed)
				return true;



			if (properties.NotifyWithAlert.Changed)
				return true;

			if (properties.MailFromAddress.Changed)
				return true;

			if (properties.MailToAddress.Changed)
				return true;

			if (properties.MailServer.Changed)
				return true;

			if (properties.MailPort.Changed)
				return true;

			if (properties.MailSettingsinput.Changed)
				return true;

			if (properties.AvalancheAgentAddress.Changed)
				return true;

			if (properties.AvalancheEnablerMode.Changed)
				return true;

			if (properties.AvalanchePassword.Changed)
				return true;

			if (properties.AvalanchePort.Changed)
				return true;

			if (properties.AvalancheUser.Changed)
				return true;



			if (properties.PrinterName.Changed)
				return true;

			if (properties.SystemContact.Changed)
				return true;

			if (properties.SystemLocation.Changed)
				return true;

			if (properties.PortNumber.Changed)
				return true;



			if (properties.PrimaryWINSServer.Changed)
				return true;

			if (properties.SecondaryWINSServer.Changed)
				return true;

			return false;
		}

		private void ChangeParamterSerToDefault()
		{
			if(_commPort.Type() == Communication.Connection2.ConnectionTypes.Serial) 
			{

				Communication.Connection2.SerialConnection conn = (Communication.Connection2.SerialConnection)_commPort;
				SerialInfo sInfo = (SerialInfo)conn.GetSettings();
				int comport = sInfo.CommPort;
				Communication.Connection2.IConnection intconn = null;

				SerialInfo serinfo = new SerialInfo("1", 9600, Quabedor.Shared.DataBits.Eight, Quabedor.Shared.StopBits.One, Quabedor.Shared.Parity.None, FlowControl.None);

				bool OpenStatus = _commPort.IsOpen();
				PortClose();
				_commPort = null;
				
				serinfo.CommPort = comport;

				intconn = new Communication.Connection2.SerialConnection(serinfo.CommPort, serinfo.BaudRate, serinfo.DataBits, serinfo.StopBits, serinfo.Parity, serinfo.FlowControl);

				_commPort = intconn;

				if (OpenStatus) {
					PortOpen();
				}
				_pHandler = new ProtocolHandler(_commPort);
			}
		}


		private void ChangeParamterSer(Config config)
		{
			if(_commPort.Type() == Communication.Connection2.ConnectionTypes.Serial) 
			{

				Communication.Connection2.SerialConnection conn = (Communication.Connection2.SerialConnection)_commPort;
				SerialInfo sInfo = (SerialInfo)conn.GetSettings();
				int comport = sInfo.CommPort;
				Communication.Connection2.IConnection intconn = null;

				if(sInfo.BaudRate.ToString() != config.Parameters.Baudrate.ToString()
					    || sInfo.DataBits.ToString().Replace("Eight", "8").Replace("Seven", "7") != config.Parameters.Databits.ToString()
					    || sInfo.Parity.ToString().ToUpper() != config.Parameters.Parity.ToString()
					    || sInfo.StopBits.ToString().Replace("One", "1").Replace("Two", "2") != config.Parameters.Stopbits.ToString()
					    || sInfo.FlowControl.ToString().Replace("Both", "XON_XOFF").Replace("None", "STANDARD") != config.Parameters.Protocol.ToString()) 
				{
					SerialInfo serinfo = new SerialInfo("1", 9600, Quabedor.Shared.DataBits.Eight, Quabedor.Shared.StopBits.Two, Quabedor.Shared.Parity.None, FlowControl.None);

					bool OpenStatus = _commPort.IsOpen();
					PortClose();
					_commPort = null;

					serinfo.CommPort = comport;
					serinfo.BaudRate = int.Parse(config.Parameters.Baudrate.ToString());
					if(config.Parameters.Parity.ToString() == "EVEN")
						serinfo.Parity = Parity.Even;
					else if(config.Parameters.Parity.ToString() == "SPACE")
						serinfo.Parity = Parity.Space;
					else if(config.Parameters.Parity.ToString() == "NONE")
						serinfo.Parity = Parity.None;
					else 
						serinfo.Parity = Parity.Odd;
					
					if(config.Parameters.Databits.ToString() == "7")
						serinfo.DataBits = Quabedor.Shared.DataBits.Seven;
					else 
						serinfo.DataBits = Quabedor.Shared.DataBits.Eight;

					if(config.Parameters.Stopbits.ToString() == "2")
						serinfo.StopBits = Quabedor.Shared.StopBits.Two;
					else 
						serinfo.StopBits = Quabedor.Shared.StopBits.One;

					if(config.Parameters.Protocol.ToString() == "STANDARD")
						serinfo.FlowControl = FlowControl.None;
					else 
						serinfo.FlowControl = FlowControl.Software;
						
					intconn = new Communication.Connection2.SerialConnection(serinfo.CommPort, serinfo.BaudRate, serinfo.DataBits, serinfo.StopBits, serinfo.Parity, serinfo.FlowControl);

					_commPort = intconn;

					if (OpenStatus) {
						PortOpen();
					}
					_pHandler = new ProtocolHandler(_commPort);
				}
			}
		}

		private void ChangeParamterLan(Config config)
		{
			if(_commPort.Type() == Communication.Connection2.ConnectionTypes.Network) 
			{
				Communication.Connection2.NetworkConnection conn = (Communication.Connection2.NetworkConnection)_commPort;

				if(conn.RemoteHost.ToString() != config.Parameters.IPAddress.ToString()
					    || conn.RemotePort.ToString() != config.Parameters.PortNumber.ToString()) 
				{
					bool OpenStatus = _commPort.IsOpen();
					PortClose();
					_commPort = null;
					Communication.Connection2.IConnection intconn = null;

					intconn = new Communication.Connection2.NetworkConnection(config.Parameters.IPAddress.ToString(), System.Int32.Parse(config.Parameters.PortNumber.ToString()));

					_commPort = intconn;

					if (OpenStatus) {
						PortOpen();
					}
					_pHandler = new ProtocolHandler(_commPort);

				}
			}
		}

		private void _pHandler_OnTransfer(object sender, WriteEventArgs e)
		{
			TaskSetValue(_writeTask, e.BytesTransferred - 1);
		}
		
		private void Reboot(Config config, bool waitforreboot, bool changeparam)
		{
			try
			{
				System.Threading.Thread.Sleep(1000);
				_pHandler.Reboot = true;
				ExecuteAndForgetNoVerify("");
			}
			catch (Exception ex)
			{
				throw ex;
			}
			if (waitforreboot) {
				if (changeparam) {
					ChangeParamterLan(config);
				}
				RunWaitProcessingReboot();

				WaitForReboot(config);
			}
		}

		private void WaitForReboot(Config config)
		{
			bool OpenStatus = _commPort.IsOpen();
			bool rebootComplete = false;
			bool flipComm = false;
			this._portOpenStatus = false;

			while(!rebootComplete)
			{
				System.Threading.Thread.Sleep(1000);

				PortClose();

				if(_commPort.Type() == Communication.Connection2.ConnectionTypes.Network) 
				{
					Communication.Connection2.NetworkConnection conn = (Communication.Connection2.NetworkConnection)_commPort;
					string remoteAddr = conn.RemoteHost.ToString();
					int remPort = conn.RemotePort;
					_commPort = null;
					Communication.Connection2.IConnection intconn = null;

					intconn = new Communication.Connection2.NetworkConnection(remoteAddr, remPort);

					_commPort = intconn;

					_pHandler = new ProtocolHandler(_commPort);
				}
				else if(_commPort.Type() == Communication.Connection2.ConnectionTypes.Serial) 
				{
					if (flipComm) {
						ChangeParamterSer(config);
						flipComm = false;
					} else {
						ChangeParamterSerToDefault();
						flipComm = true;
					}
				}

				try
				{
					_pHandler.Reboot = true;

					string IDString = Execute("\x11\nIMMEDIATEON:?\"\x02\x1b.y,echo 'Hello'\x03");

					if(IDString.Replace("\n", "").Replace("\r", "").IndexOf("Hello") > -1)
					{
						rebootComplete = true;
					}
				}
				catch(UserBreakException)
				{
					rebootComplete = true;
				}
				catch(Exception)
				{
				}
			}
			_pHandler.Reboot = false;
			PortClose();

			if (OpenStatus) {
				PortOpen();
			}

			// Give the printer a little time to reboot
			Thread.Sleep(3000);
			_waitForRebootTask.Value = _waitForRebootTask.MaxValue;
		}


		private void PrintRebootLabel()
		{
			try
			{
				StringBuilder commandString = new StringBuilder();

				commandString.Append("");					
				commandString.Append("\x02\x1bP\x03");					
				commandString.Append("\u0002E*;F*;\x03");	
				commandString.Append("\x02L1;\x03");	
				commandString.Append("\u0002D0;\x03");	
				commandString.Append("\x02W0;o10,150;h66;l300;w33;\x03");	
				commandString.Append("\u0002D1;\x03");	
				commandString.Append("\x02W1;o310,150;h66;l66;w32;\x03");	
				commandString.Append("\x02L2;o342,48;f3;l100;w1;\x03");	
				commandString.Append("\x02L3;o342,217;f3;l100;w1;\x03");	
				commandString.Append("\x02L4;o384,183;f1;l1;w24;\x03");	
				commandString.Append("\x02H5;o90,258;f3;c25;h26;w28;d3,Rebooted;\x03");	
				commandString.Append("\x02R\x03");	
				commandString.Append("");
				commandString.Append("");

				_pHandler.ExecuteAndForgetNoProtocool(commandString.ToString());
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		private void DisplayText(string text)
		{
			int lenght = text.Length + 1;

			_commPort.Send("\x02\x1B.y,cat -" + lenght.ToString() +" > System.Diagnostics.Debug:\r" + text + "\r\x03");
		}

		private string KernelLog()
		{
			string Kernellogstring="No KernelLog";


			if(_pHandler != null) 
			{			
				TimerDrivenTask _kernellogTask = new TimerDrivenTask("KernelLog...", 2, new Task.AbortDelegate(Abort));
				OnAddTask(this, new ProgressProviderEventArgs(_kernellogTask));
				_kernellogTask.Started = true;

				try
				{				
					Quabedor.Fensanor.IPL2770.PrinterCore.Message _message =  _pHandler.Execute("\x02\x1b.y,dmesg\x03");

					Kernellogstring = _message.ResponseText;
					Kernellogstring = Kernellogstring.Replace("\r\n", "\n").Replace("\r", "\n").Replace("\n", "\r\n").Replace("<", "(").Replace(">", ")");
				}
				catch (Exception ex)
				{
					throw ex;
				}
				finally
				{
					_kernellogTask.Completed = true;
					OnKillTask(this, new ProgressProviderEventArgs(_kernellogTask));
				}
			}
			return Kernellogstring;
		}

		private string Environment()
		{
			string Environmentstring="No Environment";


			if(_pHandler != null) 
			{			
				TimerDrivenTask _environmentTask = new TimerDrivenTask("Environment...", 2, new Task.AbortDelegate(Abort));
				OnAddTask(this, new ProgressProviderEventArgs(_environmentTask));
				_environmentTask.Started = true;

				string command = "\x02\x1b.y,getenv\x03";

				try
				{				
					Quabedor.Fensanor.IPL2770.PrinterCore.Message _message =  _pHandler.Execute(command);

					Environmentstring = _message.ResponseText;

				}
				catch (Exception ex)
				{
					throw ex;
				}
				finally
				{
					_environmentTask.Completed = true;
					OnKillTask(this, new ProgressProviderEventArgs(_environmentTask));
				}
			}
			Environmentstring = Environmentstring.Replace("\r\n", "\n").Replace("\r", "\n").Replace("\n", "\r\n").Replace("<", "(").Replace(">", ")");
			return Environmentstring;
		}

		private string NetworkStatistics()
		{
			string NetworkStatisticsstring="No NetworkStatistics";

			if(_pHandler != null) 
			{			
				TimerDrivenTask _networkTask = new TimerDrivenTask("NetworkStatistics...", 2, new Task.AbortDelegate(Abort));
				OnAddTask(this, new ProgressProviderEventArgs(_networkTask));
				_networkTask.Started = true;

				string command = "\x02\x1b.y,ifstat\x03";

				try
				{				
					Quabedor.Fensanor.IPL2770.PrinterCore.Message _message =  _pHandler.Execute(command);

					NetworkStatisticsstring = _message.ResponseText;
				}
				catch (Exception ex)
				{
					throw ex;
				}
				finally
				{
					_networkTask.Completed = true;
					OnKillTask(this, new ProgressProviderEventArgs(_networkTask));
				}
			}
			NetworkStatisticsstring = NetworkStatisticsstring.Replace("\r\n", "\n").Replace("\r", "\n").Replace("\n", "\r\n").Replace("<", "(").Replace(">", ")");
			return NetworkStatisticsstring;
		}

		private string Systeminfo()
		{
			string returnstring="No Systeminfo";
			string send="";

			if(_pHandler != null) 
			{			
				TimerDrivenTask _infoTask = new TimerDrivenTask("Systeminfo...", 2, new Task.AbortDelegate(Abort));
				OnAddTask(this, new ProgressProviderEventArgs(_infoTask));
				_infoTask.Started = true;

				send ="\x02\x1bp;\x03";

				try
				{				
					Quabedor.Fensanor.IPL2770.PrinterCore.Message _message =  _pHandler.Execute(send);

					returnstring = _message.ResponseText;
				}
				catch (Exception ex)
				{
					throw ex;
				}
				finally
				{
					_infoTask.Completed = true;
					OnKillTask(this, new ProgressProviderEventArgs(_infoTask));
				}
			}
			returnstring = returnstring.Replace("\x02", "\r\n").Replace("\x1B", "\r\n").Replace("\x16", "\r\n").Replace("\x0F", "\r\n").Replace("\x01", "\r\n").Replace("\x04", "\r\n").Replace("\x03", "\r\n").Replace("<", "(").Replace(">", ")");
			while(returnstring.IndexOf("\r\n\r\n") > -1)
			{
				returnstring = returnstring.Replace("\r\n\r\n", "\r\n");
			}
			return returnstring;
		}


		private string Meminfo()
		{
			string returnstring="No Meminfo";
			string send="";

			if(_pHandler != null) 
			{			
				TimerDrivenTask _memTask = new TimerDrivenTask("Meminfo...", 2, new Task.AbortDelegate(Abort));
				OnAddTask(this, new ProgressProviderEventArgs(_memTask));
				_memTask.Started = true;

				send = "\x02\x1b.y,meminfo -a\x03";
				send += "\x02\x1b.y,partinfo\x03";

				try
				{				
					Quabedor.Fensanor.IPL2770.PrinterCore.Message _message =  _pHandler.Execute(send);

					returnstring = _message.ResponseText;
				}
				catch (Exception ex)
				{
					throw ex;
				}
				finally
				{
					_memTask.Completed = true;
					OnKillTask(this, new ProgressProviderEventArgs(_memTask));
				}
			}
			returnstring = returnstring.Replace("\r\n", "\n").Replace("\r", "\n").Replace("\n", "\r\n").Replace("<", "(").Replace(">", ")");
			return returnstring;
		}

		private void GetFileFromPrinter(string Source, string Destination, Config config)
		{
			if(_commPort.Type() == Communication.Connection2.ConnectionTypes.Network) 
				GetFileFromPrinterNet(Source, Destination, config);
			else if(_commPort.Type() == Communication.Connection2.ConnectionTypes.Serial) 
				GetFileFromPrinterSer(Source, Destination);
		}

		private void GetFileFromPrinterSer(string Source, string Destination)
		{
			// Get settings
			Communication.Connection2.SerialConnection serConnection = (Communication.Connection2.SerialConnection)_commPort;
			SerialInfo settings = (SerialInfo)serConnection.GetSettings();

			// Do the filetransfer
			string doCommand = "\x02\x1b.y,sz " + Source + "\x03";
			SaxZModemFileTransfer sFileTransfer = new SaxZModemFileTransfer(settings);
			sFileTransfer.Tasks.Add(new ZModemTransferTask(Destination, FileTransferDirections.Down, doCommand));

			sFileTransfer.Transfer();
		}

		private void GetFileFromPrinterNet(string Source, string Destination, Config config)
		{
			// Get settings
			Communication.Connection2.NetworkConnection netConnection = (Communication.Connection2.NetworkConnection)_commPort;

			// Set up the file transfer client
			FTPFileTransfer fileTransfer = new FTPFileTransfer();
			fileTransfer.RemoteAddress = netConnection.RemoteHost;
			fileTransfer.User = config.Parameters.LoginUser.ToString();
			fileTransfer.Password = config.Parameters.LoginPassword.ToString();

			// Add the transfer task
			fileTransfer.Tasks.Add(new FTPTransferTask(Source, Destination, FileTransferDirections.Down));

			// Traansfer the file
			fileTransfer.Transfer();
		}

		private void SendFileToPrinter(string Source, string Destination, Config config)
		{
			if(_commPort.Type() == Communication.Connection2.ConnectionTypes.Network) 
				SendFileToPrinterNet(Source, Destination, config);
			else if(_commPort.Type() == Communication.Connection2.ConnectionTypes.Serial) 
				SendFileToPrinterSer(Source, Destination);
		}

		private void SendFileToPrinterSer(string Source, string Destination)
		{
			// Get settings
			Communication.Connection2.SerialConnection serConnection = (Communication.Connection2.SerialConnection)_commPort;
			SerialInfo serSettings = (SerialInfo)serConnection.GetSettings();

			// Do the filetransfer
			string doCommand = "\x02\x1b.y,rm "+ Destination + "\x03" + "\x02\x1b.y,rz " + Destination + "\x03";

			SaxZModemFileTransfer sFileTransfer = new SaxZModemFileTransfer(serSettings);
			sFileTransfer.Tasks.Add(new ZModemTransferTask(Source, FileTransferDirections.Up, doCommand));

			sFileTransfer.Transfer();
		}

		private void SendFileToPrinterNet(string Source, string Destination, Config config)
		{
			// Get settings
			Communication.Connection2.NetworkConnection netConnection = (Communication.Connection2.NetworkConnection)_commPort;
			NetworkInfo netSettings = (NetworkInfo)netConnection.GetSettings();

			// Set up the file transfer client
			FTPFileTransfer fileTransfer = new FTPFileTransfer();
			fileTransfer.RemoteAddress = netConnection.RemoteHost;
			fileTransfer.User = config.Parameters.LoginUser.ToString();
			fileTransfer.Password = config.Parameters.LoginPassword.ToString();

			// Add the transfer task
			fileTransfer.Tasks.Add(new FTPTransferTask(Source, Destination, FileTransferDirections.Up));

			// Traansfer the file
			fileTransfer.Transfer();
		}

		private bool FirmwareFileDownload(string fileName, Config config)
		{
			bool Firmwaredownloadstatus = false;

			try
			{
				if(_commPort.Type() == Communication.Connection2.ConnectionTypes.Serial) 
				{
					string command = "\x02\x1bT;F;\x03";

					// Get settings
					Communication.Connection2.SerialConnection serConnection = (Communication.Connection2.SerialConnection)_commPort;
					SerialInfo serSettings = (SerialInfo)serConnection.GetSettings();

					SaxZModemFileTransfer sFileTransfer = new SaxZModemFileTransfer(serSettings);
					sFileTransfer.Tasks.Add(new ZModemTransferTask(fileName, FileTransferDirections.Up, command));
					transfer(sFileTransfer, fileName);
							
				}
				else 
				{
					// Get setting
					Communication.Connection2.NetworkConnection netConnection = (Communication.Connection2.NetworkConnection)_commPort;
					NetworkInfo netSettings = (NetworkInfo)netConnection.GetSettings();

					// Do the ftp transfer
					FTPFileTransfer fileTransfer = new FTPFileTransfer();
					fileTransfer.RemoteAddress = netConnection.RemoteHost;
					fileTransfer.User = config.Parameters.LoginUser.ToString();
					fileTransfer.Password = config.Parameters.LoginPassword.ToString();

					fileTransfer.Tasks.Add(new FTPTransferTask(fileName, "FLASH", FileTransferDirections.Up));
					transfer(fileTransfer, fileName);
				}

				Firmwaredownloadstatus = true;
			}
			catch 
			{
				Firmwaredownloadstatus=true;
				throw;
			}

			return Firmwaredownloadstatus;
		}

		private void transfer(IFileTransfer fileTransfer, string file)
		{

			bool OpenStatus = _commPort.IsOpen();

			try
			{					
				PortClose();

				TaskSetMax(_transferTask, new FileInfo(file).Length);
				
				fileTransfer.OnTransfer +=new TransferEventHandler(fileTransfer_OnTransfer);							

				fileTransfer.Transfer();

			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				fileTransfer.OnTransfer -= new TransferEventHandler(fileTransfer_OnTransfer);
				TaskComplete(_transferTask);
				if (OpenStatus) {
					PortOpen();
				}
			}
		}
		private void fileTransfer_OnTransfer(object sender, TransferEventArgs e)
		{
			TaskSetValue(_transferTask, e.BytesTransferred - 1);
		}

		/// <summary>
		/// Asynchronously aborts the running processess. This is for instance used to abort a running print.
		/// </summary>
		public void Abort()
		{
			_pHandler.Cancel();
		}
		#endregion

		#region IProgressProvider Members
		/// <summary>
		/// The event to attach to if interested in information that a new task is added.
		/// </summary>
		public event ProgressProviderEventHandler AddTask;
		/// <summary>
		/// The event to attach to if interested in information that a task is killed.
		/// </summary>		
		public event ProgressProviderEventHandler KillTask;
		#endregion

		/// <summary>
		/// The function raising the event when a task is added
		/// </summary>
		/// <param name="sender">The sender of the event</param>
		/// <param name="e">The event arguments.</param>
		protected void OnAddTask(object sender, ProgressProviderEventArgs e)
		{
			if (AddTask != null)
			{
				AddTask(sender, e); // Invokes the delegate on the main thread!
			}
		}
		/// <summary>
		/// The function raising the event when a task is killed
		/// </summary>
		/// <param name="sender">The sender of the event</param>
		/// <param name="e">The event arguments.</param>
		protected void OnKillTask(object sender, ProgressProviderEventArgs e)
		{
			if (KillTask != null)
			{
				KillTask(sender, e); // Invokes the delegate on the main thread!
			}
		}


	}
}
