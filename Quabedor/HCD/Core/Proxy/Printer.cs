using System;
using System.IO;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;
using Quabedor.Shared;
using Quabedor.Shared.Progress;
using Quabedor.HCD.Core.Configuration;
using Quabedor.HCD.Core.Configuration.Parameter;
using Quabedor.HCD.Core.Configuration.Resource;
using Quabedor.HCD.Core.Exceptions;
using Quabedor.HCD.Core.Proxy.FileTransfers;

namespace Quabedor.HCD.Core.Proxy
{
	/// <summary>
	/// One HCD printer as seen over its connection: the HCD session (handshake, RQ_CONN, END_CONN)
	/// and the DevInfo messages of Commands for reading and writing system info, settings and
	/// resources, file upload, factory default, test labels and the print quality wizard.
	/// </summary>
	public class Printer : IDisposable, IProgressProvider
	{
		private const int		DefaultTimeout			= 10000;
		private const int		LongTimeout				= 60000;

		/// <summary>
		/// Kept for every Printer, because a FileTransfer builds its own Printer for the same link
		/// and reads these while uploading; HcdDevice sets them on its own Printer before a flash.
		/// </summary>
		private static string	_hardwarePlatform		= "";
		private static string	_dataPacketSize			= "";

		private IConnectionInfo	_curConnInfo;
		private Command			_cmd;
		private FileTransfer	_fileTransfer;
		private bool			_disposed				= false;

		public Printer(IConnectionInfo connInfo)
		{
			_curConnInfo = connInfo;
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				if (disposing)
				{
					if (_cmd != null)
					{
						_cmd.Dispose();
						_cmd = null;
					}
				}
			}
			_disposed = true;
		}

		~Printer()
		{
			Dispose(false);
		}

		/// <summary>
		/// Created on first use from the current connection info; ChangeConnection drops it so the
		/// next use builds one for the new link.
		/// </summary>
		internal Command Command
		{
			get
			{
				if (_cmd == null)
					_cmd = new Command(_curConnInfo);
				return _cmd;
			}
		}

		public IConnectionInfo ConnectionInfo
		{
			get { return _curConnInfo; }
		}

		public string HardwarePlatform
		{
			get { return _hardwarePlatform; }
			set { _hardwarePlatform = value == null ? "" : value; }
		}

		public string DataPacketSize
		{
			get { return _dataPacketSize; }
			set { _dataPacketSize = value == null ? "" : value; }
		}

		#region Connection

		/// <summary>
		/// The port is reopened on the new link only if it was open on the old one.
		/// </summary>
		public void ChangeConnection(IConnectionInfo connInfo)
		{
			bool isOpen = false;
			if (_cmd != null)
			{
				isOpen = _cmd.IsPortOpen();
				_cmd.Dispose();
				_cmd = null;
			}

			_curConnInfo = connInfo;

			if (isOpen && !(connInfo is DisconnectedInfo))
				Command.PortOpen();
		}

		/// <summary>
		/// Opens an HCD session; a printer that does not answer gives false.
		/// </summary>
		public bool CanConnect()
		{
			try
			{
				return CanConnect2(0);
			}
			catch (DeviceNotResponsdingException)
			{
				return false;
			}
		}

		/// <summary>
		/// Opens an HCD session: the HCD handshake, then RQ_CONN, which the printer must accept
		/// with ACK_CONN Status OK. A printer that does not answer throws
		/// DeviceNotResponsdingException, so callers waiting for a reboot can retry. A timeout of 0
		/// keeps the request's default.
		/// </summary>
		public bool CanConnect2(int timeout)
		{
			Request hcd = timeout > 0
				? new Request(Commands.HCDQuery, Commands.HCDResponse, timeout)
				: new Request(Commands.HCDQuery, Commands.HCDResponse);
			Response res = Command.Execute(hcd);
			if (res.Text == null || res.Text.IndexOf(Commands.HCDGoodResponse) < 0)
				return false;

			Request conn = timeout > 0
				? new Request(Commands.RequestConnectQuery, Commands.RequestConnectResponse, timeout)
				: new Request(Commands.RequestConnectQuery, Commands.RequestConnectResponse);
			res = Command.Execute(conn);
			return res.Text != null && res.Text.IndexOf(Commands.RequestConnectGoodResponse) >= 0;
		}

		/// <summary>
		/// Ends the HCD session. A printer that no longer answers has ended it already.
		/// </summary>
		public void EndConnection()
		{
			try
			{
				Command.Execute(new Request(Commands.EndSessionQuery, Commands.EndSessionResponse));
			}
			catch (DeviceNotResponsdingException)
			{
			}
		}

		/// <summary>
		/// For a USB printer: true when the printer at deviceUri reports serialNo.
		/// </summary>
		public bool SearchSelectedPrinter(string deviceUri, string serialNo)
		{
			bool found = false;
			USBInfo usbInfo = new USBInfo(deviceUri);
			Command cmd = new Command(usbInfo);
			try
			{
				cmd.PortOpen();
				Response res = cmd.Execute(new Request(Commands.HCDQuery, Commands.HCDResponse));
				if (res.Text != null && res.Text.IndexOf(Commands.HCDGoodResponse) >= 0)
				{
					res = cmd.Execute(new Request(Commands.RequestConnectQuery, Commands.RequestConnectResponse));
					if (res.Text != null && res.Text.IndexOf(Commands.RequestConnectGoodResponse) >= 0)
					{
						res = cmd.Execute(new Request(Commands.SystemInfoQuery, Commands.SystemInfoResponse, DefaultTimeout));
						SystemInfo si = new SystemInfo();
						si.Read(res.Text);
						found = si[SystemInfoType.SerialNumber] == serialNo;
						cmd.Execute(new Request(Commands.EndSessionQuery, Commands.EndSessionResponse));
					}
				}
			}
			catch (Exception)
			{
				found = false;
			}
			finally
			{
				cmd.Dispose();
			}
			return found;
		}

		/// <summary>
		/// Logs in on the printer (UserAuthentication); true when it accepts the credentials.
		/// </summary>
		public bool UserAuthentication(string username, string password)
		{
			string query = string.Format(Commands.UserAuthenticationQuery, SecurityElement.Escape(username), SecurityElement.Escape(password));
			Response res = Command.Execute(new Request(query, Commands.UserAuthenticationPatternResponse, DefaultTimeout));
			return res.Text.IndexOf(Commands.UserAuthenticationGoodResponse) >= 0;
		}

		/// <summary>
		/// Switches the printer's user interface language (SetLocalization).
		/// </summary>
		public void SetLocalization(string language)
		{
			Response res = Command.Execute(new Request(string.Format(Commands.SetLocalizationQuery, SecurityElement.Escape(language)), Commands.SetLocalizationResponse, LongTimeout));
			if (res.Text.IndexOf(Commands.SetLocalizationGoodResponse) < 0)
				throw new CommandException(Regex.Match(res.Text, Commands.SetLocalizationResponse).Value);
		}

		#endregion

		#region Reading

		/// <summary>
		/// Reads SYSTEMINFO into config.SI and returns the printer's identity (MAC addresses joined
		/// with commas in Ethernet, Bluetooth, Wi-Fi order, as the repository keeps them).
		/// </summary>
		public PhysicalDeviceInfo GetPhysicalDeviceInfo(Configset config, string serialNo)
		{
			Response res = Command.Execute(new Request(Commands.SystemInfoQuery, Commands.SystemInfoResponse, DefaultTimeout));
			if (!Regex.Match(res.Text, Commands.SystemInfoResponse, RegexOptions.Singleline).Success)
				throw new ProtocolException();

			config.SI.Read(res.Text);

			string platform = config.SI[SystemInfoType.HardwarePlatform];
			if (platform.Length >= 2)
				platform = platform.Substring(platform.Length - 2, 2).Trim();
			HardwarePlatform = platform;
			DataPacketSize = config.SI[SystemInfoType.DataPacketSize];

			string mac = config.SI[SystemInfoType.EthernetMACAddress] + "," + config.SI[SystemInfoType.BluetoothMACAddress] + "," + config.SI[SystemInfoType.WifiMACAddress];
			return new PhysicalDeviceInfo(config.SI[SystemInfoType.ModelName], config.SI[SystemInfoType.FirmwareVersion], config.SI[SystemInfoType.SerialNumber], mac);
		}

		/// <summary>
		/// Reads the whole device into config: system info, the settings schema and values, the
		/// fonts, images and alias files on the printer, and its test label list.
		/// </summary>
		public PhysicalDeviceInfo Read(Configset config, string serialNo, string iplAliasFileName, string daldeBexAliasFileName,
			string escpDefaultAliasFileName, string escpAliasFileName, string xsimAliasFileName, string csimAliasFileName,
			string escpImageAliasFileName, string xsimImageAliasFileName)
		{
			PhysicalDeviceInfo pdi = GetPhysicalDeviceInfo(config, serialNo);

			config.BeginBatchUpdate();
			try
			{
				// The schema must be read before the values, which are looked up against it.
				Response res = Command.Execute(new Request(Commands.GetConfigSchemaQuery, Commands.GetConfigSchemaResponse, LongTimeout));
				string schema = DevInfoText(res.Text);
				config.Parameters.ReadConfigSchema(schema);
				config.XmlSchema = schema;

				res = Command.Execute(new Request(Commands.GetConfigQuery, Commands.GetConfigRepsonse, LongTimeout));
				config.Parameters.ReadConfigFromPrinter(DevInfoText(res.Text), false);

				config.Resources.BeginBatchUpdate();
				try
				{
					config.Resources.Clear();
					config.Resources.ReadFontsFromPrinter(GetFiles("Font"));
					config.Resources.ReadImagesFromPrinter(GetFiles("Image"));
					config.Resources.ReadAliasFromPrinter(GetFiles("Alias"), "");
				}
				finally
				{
					config.Resources.EndBatchUpdate();
				}

				res = Command.Execute(new Request(Commands.TemplateFileQuery, Commands.TemplateFileResponse, DefaultTimeout));
				Match m = Regex.Match(res.Text, "<DevInfo Action=\"TemplateFile\" Status=\"OK\">(?<labels>.+)</DevInfo>", RegexOptions.Singleline);
				if (m.Success)
					config.TestLabelString = m.Groups["labels"].Value;
			}
			finally
			{
				config.EndBatchUpdate();
			}

			return pdi;
		}

		/// <summary>
		/// The GetFiles reply for one file type ("Font", "Image", "Alias"), one File element per
		/// file.
		/// </summary>
		private string GetFiles(string type)
		{
			Response res = Command.Execute(new Request(string.Format(Commands.GetFilesQuery, type), Commands.GetAliasFilesResponse, DefaultTimeout));
			return DevInfoText(res.Text);
		}

		/// <summary>
		/// The DevInfo element of a reply, without anything received before or after it.
		/// </summary>
		private static string DevInfoText(string text)
		{
			int start = text.IndexOf("<DevInfo");
			int end = text.LastIndexOf("</DevInfo>");
			if (start < 0 || end < start)
				throw new ProtocolException();
			return text.Substring(start, end - start + "</DevInfo>".Length);
		}

		#endregion

		#region Writing

		/// <summary>
		/// Sends the settings of config that differ from deviceConfig with SetConfig.
		/// </summary>
		public void WriteParameters(Configset config, Configset deviceConfig)
		{
			string xml = config.Parameters.WriteXMLForPrinter(deviceConfig.Parameters);
			if (xml == null || xml.Length == 0)
				return;
			SetConfig(xml);
		}

		/// <summary>
		/// Sets the printer's system name.
		/// </summary>
		public void WriteSystemNameToPrinter(string systemName)
		{
			PrinterSettings settings = new PrinterSettings();
			string[] path = settings.keyValueOf(ParamType.PrinterName).Split(',');

			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < path.Length - 1; i++)
				sb.Append("<Group Name=\"" + path[i] + "\">");
			sb.Append("<Field Name=\"" + path[path.Length - 1] + "\">" + SecurityElement.Escape(systemName) + "</Field>");
			for (int i = 0; i < path.Length - 1; i++)
				sb.Append("</Group>");

			SetConfig(sb.ToString());
		}

		private void SetConfig(string xml)
		{
			Response res = Command.Execute(new Request(string.Format(Commands.SetConfigQuery, xml), Commands.SetConfigResponse, LongTimeout));
			if (res.Text.IndexOf(Commands.SetConfigGoodResponse) < 0)
				throw new CommandException(Regex.Match(res.Text, Commands.SetConfigResponse).Value);
		}

		/// <summary>
		/// Uploads and installs the fonts and images waiting in config ("Pending"), with the alias
		/// files that go with them, through TransferFiles on its own session.
		/// </summary>
		public void WriteResources(Configset config, string hardwarePlatform, string iplAliasFileName, string daldeBexAliasFileName,
			string escpAliasFileName, string xsimAliasFileName, string csimAliasFileName, string escpImageAliasFileName,
			string xsimImageAliasFileName, string printerLanguage)
		{
			HardwarePlatform = hardwarePlatform;

			TransferFiles transferFiles = new TransferFiles(_curConnInfo);
			transferFiles.AddTask += new ProgressProviderEventHandler(OnAddTask);
			transferFiles.KillTask += new ProgressProviderEventHandler(OnKillTask);
			try
			{
				foreach (ResourceBase res in config.Resources)
				{
					if (res.Location != "Pending")
						continue;

					if (res is Quabedor.HCD.Core.Configuration.Resource.Font)
					{
						string fontId = ((Quabedor.HCD.Core.Configuration.Resource.Font)res).FontID;
						// A further size of a font is named "file##id" (see DlgCreateFont); its file
						// goes under the part before "##".
						string fileName = res.Name.Contains("##") ? res.Name.Substring(0, res.Name.IndexOf("##")) : res.Name;
						if (fontId != null && fontId.Length > 0)
							transferFiles.AddFile(new FontFile(fileName, fontId, res.Path, res.Size, "Font"));
						else
							transferFiles.AddFile(new Quabedor.HCD.Core.Configuration.Resource.File(fileName, res.Path, res.Size, "Font"));
					}
					else if (res is Quabedor.HCD.Core.Configuration.Resource.Image)
					{
						transferFiles.AddFile(new Quabedor.HCD.Core.Configuration.Resource.File(res.Name, res.Path, res.Size, "Image"));
					}
				}

				// The dialogs rewrite the alias files when fonts or images are added or removed, so
				// they are sent along with those changes.
				if (transferFiles.CountFiles > 0 || config.Resources.GetRemovedFiles().Length > 0)
				{
					string[] aliasFiles = new string[] { iplAliasFileName, daldeBexAliasFileName, escpAliasFileName, xsimAliasFileName,
						csimAliasFileName, escpImageAliasFileName, xsimImageAliasFileName };
					foreach (string aliasFile in aliasFiles)
					{
						if (aliasFile != null && System.IO.File.Exists(aliasFile))
						{
							FileInfo fi = new FileInfo(aliasFile);
							transferFiles.AddFile(new Quabedor.HCD.Core.Configuration.Resource.File(fi.Name, aliasFile, (int)fi.Length, "Alias"));
						}
					}
				}

				transferFiles.TransferAllFiles();
			}
			finally
			{
				transferFiles.AddTask -= new ProgressProviderEventHandler(OnAddTask);
				transferFiles.KillTask -= new ProgressProviderEventHandler(OnKillTask);
				transferFiles.Dispose();
			}
		}

		/// <summary>
		/// Deletes from the printer the files config marks RemoveFromPrinter, in one HCD session.
		/// </summary>
		public void RemoveFilesFromPrinter(Configset config)
		{
			ResourceBase[] removed = config.Resources.GetRemovedFiles();
			if (removed.Length == 0)
				return;

			bool wasOpen = Command.IsPortOpen();
			if (!wasOpen)
				Command.PortOpen();
			try
			{
				if (!CanConnect())
					throw new ConnectionException();
				foreach (ResourceBase file in removed)
				{
					if (file.Path != null && file.Path.Length > 0)
						ShellCommand("rm -f " + file.Path);
				}
				EndConnection();
			}
			finally
			{
				if (!wasOpen && Command.IsPortOpen())
					Command.PortClose();
			}
		}

		/// <summary>
		/// Runs one shell command on the printer and returns its reply.
		/// </summary>
		private string ShellCommand(string command)
		{
			Response res = Command.Execute(new Request(string.Format(Commands.ShellCommandQuery, SecurityElement.Escape(command)), Commands.ShellCommandResponse, LongTimeout));
			return res.Text;
		}

		/// <summary>
		/// Asks the printer to reboot; it may go down before it answers.
		/// </summary>
		public void RebootPrinter()
		{
			try
			{
				ShellCommand("reboot");
			}
			catch (DeviceNotResponsdingException)
			{
			}
		}

		/// <summary>
		/// Restores factory defaults; option is what the wizard chose to reset.
		/// </summary>
		public void SetFactoryDefault(string option)
		{
			string content = "<Option>" + SecurityElement.Escape(option) + "</Option>";
			Response res = Command.Execute(new Request(string.Format(Commands.FactoryDefaultQuery, content), Commands.FactoryDefaultPattern, LongTimeout));
			if (!Regex.Match(res.Text, Commands.FactoryDefaultPattern, RegexOptions.Singleline).Success)
				throw new ProtocolException();
		}

		/// <summary>
		/// Prints test labels; labelQuery is the printer's testlabel command, e.g. "testlabel all".
		/// </summary>
		public void PrintSelectedTestLabels(string labelQuery)
		{
			ShellCommand(labelQuery);
		}

		#endregion

		#region Print quality wizard

		/// <summary>
		/// Starts the printer's print quality wizard and returns what it reports (the labels to
		/// choose from); empty when the wizard did not start.
		/// </summary>
		public string PQWizardStart()
		{
			return PQWizard("\"Start\"");
		}

		public string PQWizardChooseLabelAndContinue(string label)
		{
			return PQWizard("\"Continue\" Label=\"" + SecurityElement.Escape(label) + "\"");
		}

		public string PQWizardChooseLabelAndStopWizard(string label)
		{
			return PQWizard("\"Stop\" Label=\"" + SecurityElement.Escape(label) + "\"");
		}

		public string PQWizardCancelWizard()
		{
			return PQWizard("\"Cancel\"");
		}

		private string PQWizard(string option)
		{
			Response res = Command.Execute(new Request(string.Format(Commands.PQWizardRequestQuery, option), Commands.PQWizardResponsePattern, LongTimeout));
			Match m = Regex.Match(res.Text, Commands.PQWizardResponsePattern1, RegexOptions.Singleline);
			return m.Success ? m.Groups["result"].Value.Trim() : "";
		}

		#endregion

		#region File transfer

		/// <summary>
		/// A FileTransfer that uploads through this Printer's session.
		/// </summary>
		private class PrinterFileTransfer : FileTransfer
		{
			private readonly Printer _owner;

			public PrinterFileTransfer(Printer owner) : base(owner.ConnectionInfo)
			{
				_owner = owner;
			}

			protected override Printer PrinterObjFactory(IConnectionInfo connectionInfo)
			{
				return _owner;
			}
		}

		/// <summary>
		/// Uploads a local file to printerFileName (UploadFile and CRC-checked PACKETs).
		/// </summary>
		public void UploadFWFile(string localFileName, string printerFileName)
		{
			_fileTransfer = new PrinterFileTransfer(this);
			try
			{
				if (!_fileTransfer.UploadFile(localFileName, printerFileName))
					throw new Quabedor.HCD.Core.Exceptions.FileTransferException("Upload of " + localFileName + " failed.", 0);
			}
			finally
			{
				_fileTransfer = null;
			}
		}

		/// <summary>
		/// Asks the printer to upgrade resourceName (e.g. "Kernel", "Bootloader") from a file
		/// already uploaded to filePath.
		/// </summary>
		public void UpgradeResourceOnPrinter(string resourceName, string filePath)
		{
			string content = string.Format("<DevInfo Action=\"UpgradeResource\"><ResourceName>{0}</ResourceName><Path>{1}</Path></DevInfo>\n", resourceName, filePath);
			Response res = Command.Execute(new Request(content, "<DevInfo Action=\"UpgradeResource\"(?<result>.+)</DevInfo>", DefaultTimeout));
			Match m = Regex.Match(res.Text, "<DevInfo Action=\"UpgradeResource\" Status=\"(?<result>[^\"]+)\"", RegexOptions.Singleline);
			if (!m.Success || m.Groups["result"].Value != "OK")
				throw new CommandException("UpgradeResource " + resourceName + ": " + (m.Success ? m.Groups["result"].Value : res.Text));
		}

		public bool IsFileTransfer()
		{
			return _fileTransfer != null;
		}

		/// <summary>
		/// Stops the running upload at the next packet and tells the printer to drop the data.
		/// </summary>
		public void CancelFileTransfer()
		{
			FileTransfer fileTransfer = _fileTransfer;
			if (fileTransfer != null)
			{
				fileTransfer.AbortFWUpgrade();
				fileTransfer.CancelFileTransfer();
			}
		}

		#endregion

		#region Progress provider

		public event ProgressProviderEventHandler AddTask;
		public event ProgressProviderEventHandler KillTask;

		/// <summary>
		/// Aborts the running request and any running upload; never opens a connection.
		/// </summary>
		public void Abort()
		{
			if (_cmd != null)
				_cmd.Abort();
			FileTransfer fileTransfer = _fileTransfer;
			if (fileTransfer != null)
				fileTransfer.AbortFWUpgrade();
		}

		protected void OnAddTask(object sender, ProgressProviderEventArgs e)
		{
			if (AddTask != null)
				AddTask(sender, e);
		}

		protected void OnKillTask(object sender, ProgressProviderEventArgs e)
		{
			if (KillTask != null)
				KillTask(sender, e);
		}

		#endregion
	}
}
