using System;
using System.Collections;
using System.Text;
using System.Text.RegularExpressions;
using Quabedor.Shared;
using Quabedor.Shared.Progress;
using Quabedor.Fingerprint.Core.Configuration;
using Quabedor.Fingerprint.Core.Configuration.Option;
using Quabedor.Fingerprint.Core.Configuration.Resource;
using Quabedor.Fingerprint.Core.Exceptions;
using Font = Quabedor.Fingerprint.Core.Configuration.Resource.Font;
using Image = Quabedor.Fingerprint.Core.Configuration.Resource.Image;

namespace Quabedor.Fingerprint.Core.Proxy
{
	/// <summary>
	/// Session object for one Fingerprint printer. It owns the lazily created Command, which wraps
	/// every request in the EncapMessage frame, and reads the current user and standard I/O
	/// channel from the frame trailer. The read and write methods open the port only when it is
	/// closed and close it again afterwards, so a caller's open session stays open.
	/// </summary>
	public class Printer : IDisposable, IProgressProvider
	{
		private const string ADMIN_USER = "admin";
		/// <summary>
		/// The setup listing in the comma form ("SER-COM,UART1,BAUDRATE,9600") and the space form
		/// ("CHANNEL 6") that the ParameterParserCore handlers read.
		/// </summary>
		private const string READ_SETUP_COMMAND = "RUN\"setup sw\"\r";

		private Quabedor.Shared.IConnectionInfo _curConnInfo;
		private Command _cmd;
		private bool _disposed = false;
		private string _sysHealth = "";

		public Printer(Quabedor.Shared.IConnectionInfo connInfo)
		{
			_curConnInfo = connInfo;
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// The Command is released only on an explicit Dispose. The finalizer passes false and does
		/// not touch other managed objects.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				if (disposing)
				{
					if (_cmd != null)
						_cmd.Dispose();
				}
			}
			_disposed = true;
		}

		~Printer()
		{
			Dispose(false);
		}

		/// <summary>
		/// Created on first use from the current connection info. ChangeConnection nulls it so the
		/// next access builds one for the new link.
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

		#region Connection

		/// <summary>
		/// Reopens the port only if the old one was open and the new link is not disconnected.
		/// </summary>
		public void ChangeConnection(Quabedor.Shared.IConnectionInfo connInfo)
		{
			bool wasOpen = false;

			if (_cmd != null)
			{
				wasOpen = _cmd.IsPortOpen();
				_cmd.Dispose();
				_cmd = null;
			}

			_curConnInfo = connInfo;

			if (connInfo.CommType != CommType.Disconnected)
			{
				if (wasOpen)
					Command.PortOpen();
			}
		}

		public Quabedor.Shared.IConnectionInfo ConnectionInfo
		{
			get { return _curConnInfo; }
		}

		public bool CanConnect()
		{
			return CanConnect(0);
		}

		/// <summary>
		/// Asks the printer for its status word (PRSTAT). Any answer means the printer can be
		/// reached; the decoded status is kept for LastSystemHealth. A timeout of 0 keeps the
		/// Command's default timeouts.
		/// </summary>
		public bool CanConnect(int timeout)
		{
			bool ret = true;
			try
			{
				Response res = Command.Execute(new Request("?PRSTAT\r", timeout));
				Match m = Regex.Match(res.Text, @"-?\d+");
				if (m.Success)
					_sysHealth = DecodeStatus(int.Parse(m.Value));
				else
					_sysHealth = res.Text.Trim();
			}
			catch (Exception)
			{
				_sysHealth = "";
				ret = false;
			}
			return ret;
		}

		/// <summary>
		/// Returns the index of the first connection that answers, or -1. The printer stays on the
		/// last connection tried.
		/// </summary>
		public int CanConnect(Quabedor.Shared.IConnectionInfo[] connInfos)
		{
			int i = 0;
			foreach (Quabedor.Shared.IConnectionInfo connInfo in connInfos)
			{
				ChangeConnection(connInfo);
				if (CanConnect())
					return i;
				i++;
			}
			return -1;
		}

		/// <summary>
		/// "Operational" for status 0, otherwise the reported conditions joined with ", ".
		/// </summary>
		private static string DecodeStatus(int status)
		{
			if (status == 0)
				return "Operational";

			string[] texts = { "Printhead lifted", "Label not removed", "Label stop sensor", "Ribbon error", "Printhead voltage too high", "Printer is feeding", "Out of media" };
			ArrayList conditions = new ArrayList();
			for (int bit = 0; bit < texts.Length; bit++)
			{
				if ((status & (1 << bit)) != 0)
					conditions.Add(texts[bit]);
			}
			if (conditions.Count == 0)
				return string.Format("Status {0}", status);
			return string.Join(", ", (string[])conditions.ToArray(typeof(string)));
		}

		public string LastSystemHealth
		{
			get { return _sysHealth; }
		}

		/// <summary>
		/// Model (VERSION$(1)), firmware (VERSION$(0)), CPU serial number (lsdev) and MAC address
		/// (ifstat). A missing model, firmware or serial number throws DeviceException; a missing
		/// MAC address stays empty.
		/// </summary>
		public PhysicalDeviceInfo GetPhysicalDeviceInfo()
		{
			bool wasOpen = false;
			try
			{
				wasOpen = Command.IsPortOpen();
				if (!wasOpen)
					Command.PortOpen();

				string model = Command.Execute("?VERSION$(1)\r").Trim();
				if (model.Length == 0)
					throw new DeviceException("Failed to read printer model.");

				string firmware = Command.Execute("?VERSION$(0)\r").Trim();
				if (firmware.Length == 0)
					throw new DeviceException("Failed to read firmware version.");

				Match m = Regex.Match(Command.Execute(new Request("RUN\"lsdev\"\r", 3000)).Text, @"CPU [\w-]+ (?<sn>[\w-]+)");
				if (!m.Success)
					throw new DeviceException("Failed to read CPU serial number.");
				string sn = m.Groups["sn"].Value;

				string mac = string.Empty;
				try
				{
					Match mm = Regex.Match(Command.Execute(new Request("RUN\"ifstat\"\r", 3000)).Text, @"(?:[0-9A-Fa-f]{2}[:\-]){5}[0-9A-Fa-f]{2}");
					if (mm.Success)
						mac = mm.Value;
				}
				catch (DeviceInterpretatorException)
				{
					// printers without a network interface have no ifstat
				}

				return new PhysicalDeviceInfo(model, firmware, sn, mac);
			}
			finally
			{
				if (!wasOpen)
					Command.PortClose();
			}
		}

		/// <summary>
		/// The standard I/O channel the printer answered on, as reported in the frame trailer.
		/// </summary>
		public int CurStdio()
		{
			Response res = Command.Execute(new Request("\r"));
			return res.Protocol.CurrentStdio;
		}

		#endregion

		#region Login

		/// <summary>
		/// The user the printer reports in the frame trailer (whoami).
		/// </summary>
		public string WhoAmI()
		{
			Response res = Command.Execute(new Request("\r"));
			return res.Protocol.CurrentUserName == null ? "" : res.Protocol.CurrentUserName.Trim();
		}

		public bool IsAdmin()
		{
			return WhoAmI() == ADMIN_USER;
		}

		/// <summary>
		/// Switches the session to the admin user. A wrong password leaves the session as it was.
		/// </summary>
		public void AdminLogin(string password)
		{
			Command.Execute(new Request(string.Format("RUN\"su -p {0} {1}\"\r", password, ADMIN_USER)));
		}

		public void AdminLogout()
		{
			Command.Execute(new Request("RUN\"su user\"\r"));
		}

		/// <summary>
		/// Only checks the password: a session that was not admin before is switched back to user
		/// after a successful try.
		/// </summary>
		public bool AdminCanLogin(string password)
		{
			bool wasAdmin = IsAdmin();
			Response res = Command.Execute(new Request(string.Format("RUN\"su -p {0} {1}\"\r", password, ADMIN_USER)));
			bool ok = res.Protocol.CurrentUserName != null && res.Protocol.CurrentUserName.Trim() == ADMIN_USER;
			if (ok && !wasAdmin)
				AdminLogout();
			return ok;
		}

		#endregion

		#region Read

		/// <summary>
		/// Options are read first, because which parameters are read depends on them.
		/// </summary>
		public void Read(Configset config)
		{
			try
			{
				config.BeginBatchUpdate();
				ReadOptions(config);
				ReadResources(config);
				ReadParameters(config);
			}
			finally
			{
				config.EndBatchUpdate();
				config.ResetChangedStatus();
			}
		}

		/// <summary>
		/// Uninstalls every installed option, sends each distinct option query once, and installs
		/// one instance per unit each option finds in the combined reply.
		/// </summary>
		public void ReadOptions(Configset config)
		{
			try
			{
				config.Options.BeginBatchUpdate();

				foreach (HolderBase holder in config.Options.OptionHolders)
				{
					if (!holder.IsFree)
						holder.UnInstall();
				}

				Hashtable queries = new Hashtable();
				StringBuilder query = new StringBuilder();
				foreach (IOption option in config.Options.GetSupportedOptions())
				{
					string exp = ((IDetectOption)option).QueryExp;
					if (!queries.ContainsKey(exp))
					{
						queries.Add(exp, exp);
						query.Append(exp);
					}
				}

				string reply = Command.Execute(new Request(query.ToString(), 10000)).Text;

				foreach (IOption option in config.Options.GetSupportedOptions())
				{
					int count = ((IDetectOption)option).EvaluateQueryReply(reply);
					for (int i = 0; i < count; i++)
						config.Options.OptionHolders.ForcedInstall(((OptionBase)option).CreateInstance());
				}

				// Every printer has a printhead, so not finding one means detection failed.
				if (config.Options.GetPrinthead() == null)
					throw new ApplicationException("Failed to detect Printhead option.");
			}
			finally
			{
				config.Options.EndBatchUpdate();
				config.Options.ResetChangedStatus();
			}
		}

		public FontListParser.FontItem[] GetFonts()
		{
			return FontListParser.Parse(Command.Execute(new Request("FONTS\r", 3000)).Text);
		}

		public ImageListParser.ImageItem[] GetImages()
		{
			return ImageListParser.Parse(Command.Execute(new Request("IMAGES\r", 3000)).Text);
		}

		/// <summary>
		/// Long listing of the user file system "/c", recursively, one header line per folder.
		/// </summary>
		public FileSystemListParser.FileSystemItem[] GetFileSystem()
		{
			return FileSystemListParser.Parse(Command.Execute(new Request("RUN\"ls -lR /c\"\r", 8000)).Text);
		}

		/// <summary>
		/// Rebuilds the resource list from the printer's fonts, images and files. Entries that the
		/// config had from the host keep their source, so a later write still finds the file.
		/// </summary>
		public void ReadResources(Configset config)
		{
			try
			{
				config.Resources.BeginBatchUpdate();
				config.Resources.RemovePrinterSideInfo();

				foreach (FontListParser.FontItem item in GetFonts())
				{
					Font font = new Font(item);
					if (!config.Resources.ExistsByID(font.GetID()))
						config.Resources.Add(font);
				}

				foreach (ImageListParser.ImageItem item in GetImages())
				{
					Image image = new Image(item);
					if (!config.Resources.ExistsByID(image.GetID()))
						config.Resources.Add(image);
				}

				foreach (FileSystemListParser.FileSystemItem item in GetFileSystem())
				{
					ResourceBase res;
					if (item.ItemType == "d")
						res = new Folder(item);
					else
						res = new Configuration.Resource.File(item);

					if (config.Resources.ExistsByID(res.GetID()))
						config.Resources.RemoveByID(res.GetID());
					config.Resources.Add(res);
				}
			}
			finally
			{
				config.Resources.ResetChangedStatus();
				config.Resources.EndBatchUpdate();
			}
		}

		/// <summary>
		/// The setup listing, read in one request, is handed to ParameterParser.Capture.
		/// </summary>
		public void ReadParameters(Configset config)
		{
			try
			{
				config.Parameters.BeginBatchUpdate();
				string text = ReadSetup();
				ParameterParser.Capture(text, config.Parameters);
			}
			finally
			{
				config.Parameters.EndBatchUpdate();
				config.Parameters.ResetChangedStatus();
			}
		}

		private string ReadSetup()
		{
			return Command.Execute(new Request(READ_SETUP_COMMAND, 8000)).Text;
		}

		#endregion

		#region Write

		/// <summary>
		/// Removes the resources marked for removal, then transfers the files that have a host
		/// source, logged in as admin with the config's admin password.
		/// </summary>
		public void WriteResources(Configset config)
		{
			StringBuilder remove = new StringBuilder();
			foreach (ResourceBase res in config.Resources)
			{
				if (!res.RemoveFromPrinter)
					continue;

				if (res is Configuration.Resource.File || res is Folder)
					remove.AppendFormat("RUN\"rm -r {0}\"\r", res.Name);
				else if (res is Image)
					remove.AppendFormat("REMOVE IMAGE\"{0}\"\r", res.Name);
				else if (res is Font)
					remove.AppendFormat("REMOVE FONT\"{0}\"\r", res.Name);
			}

			if (remove.Length > 0)
				Command.Execute(new Request(remove.ToString(), 5000));

			config.Resources.RemovePrinterFiles();

			Configuration.Resource.File[] files = config.Resources.GetHostFiles();
			if (files.Length == 0)
				return;

			// An image goes to the printer as the data SourceFileData gives (converted to PCX at
			// its target resolution), from a temporary file sent under the image's name.
			ArrayList temporary = new ArrayList();
			for (int i = 0; i < files.Length; i++)
			{
				if (files[i] is ImageFile)
				{
					string tmp = System.IO.Path.GetTempFileName();
					temporary.Add(tmp);
					System.IO.File.WriteAllBytes(tmp, files[i].SourceFileData);
					files[i] = new Configuration.Resource.File(files[i].Name, files[i].Size, files[i].Description, tmp);
				}
			}

			FileTransfer trans = new FileTransfer(_curConnInfo);
			trans.AddTask += new ProgressProviderEventHandler(OnAddTask);
			trans.KillTask += new ProgressProviderEventHandler(OnKillTask);
			_abortHandler = new AbortHandler(trans.Abort);

			// A serial or USB port held open here is needed by the transfer itself, so it is
			// closed for the transfer and reopened afterwards.
			bool reopen = Command.IsPortOpen() && (_curConnInfo.CommType == CommType.Serial || _curConnInfo.CommType == CommType.USB);
			try
			{
				if (reopen)
					Command.PortClose();
				trans.AddFile(files);
				trans.TransferFiles(ADMIN_USER, config.Parameters.AdminPassword.ToString());
			}
			finally
			{
				_abortHandler = null;
				trans.AddTask -= new ProgressProviderEventHandler(OnAddTask);
				trans.KillTask -= new ProgressProviderEventHandler(OnKillTask);
				trans.Dispose();
				foreach (string tmp in temporary)
					System.IO.File.Delete(tmp);
				if (reopen)
					Command.PortOpen();
			}
		}

		/// <summary>
		/// Reads the printer's setup listing, lets the handlers write the config's values that differ
		/// from those last read (read) into it, and sends each line that changed as SETUP"line". When
		/// the printer stops answering after the changes (a new baud rate or address),
		/// ConnectionLostException is thrown.
		/// </summary>
		public void WriteParameters(Configset config, Configset read)
		{
			string current = ReadSetup();
			string wanted = ParameterParser.Inject(current, config.Parameters, read.Parameters);

			string[] oldLines = Regex.Split(current, "\r\n|\n|\r");
			string[] newLines = Regex.Split(wanted, "\r\n|\n|\r");

			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < newLines.Length && i < oldLines.Length; i++)
			{
				if (newLines[i] != oldLines[i] && newLines[i].Trim().Length > 0)
					sb.AppendFormat("SETUP\"{0}\"\r", newLines[i].TrimStart());
			}

			if (sb.Length == 0)
				return;

			try
			{
				Command.Execute(new Request(sb.ToString(), 5000));
			}
			catch (DeviceNotResponsdingException exc)
			{
				throw new ConnectionLostException("Connection was lost.", exc);
			}
			catch (ProtocolException exc)
			{
				throw new ConnectionLostException("Connection was lost.", exc);
			}
		}

		/// <summary>
		/// Renames the printer on the network (LAN or WLAN name).
		/// </summary>
		public void updatePrinterName(Configset config)
		{
			Command.Execute(new Request(string.Format("SETUP\"PS_NAME {0}\"\r", config.Parameters.PrinterName.ToString()), 5000));
		}

		/// <summary>
		/// Renames the printer's Bluetooth device.
		/// </summary>
		public void updateBTDeviceName(Configset config)
		{
			Command.Execute(new Request(string.Format("SETUP\"BT_NAME {0}\"\r", config.Parameters.BTDeviceName.ToString()), 5000));
		}

		/// <summary>
		/// Sends a test mail through the given server. The printer's own mail settings are saved
		/// first and restored afterwards, so only the test uses the given values.
		/// </summary>
		public void TestMail(string smtpSelect, string smtpSrvAddress, string smtpSrvPort, string mailSender, string mailReceiver)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("SETUP GET\"lan1\",\"SMTP_INP\",QQPP1$\r");
			sb.Append("SETUP GET\"lan1\",\"SMTP_ADDR\",QQPP2$\r");
			sb.Append("SETUP GET\"lan1\",\"SMTP_PORT\",QQPP3$\r");
			sb.Append("SETUP GET\"lan1\",\"ALERT_SND\",QQPP4$\r");
			sb.Append("SETUP GET\"lan1\",\"ALERT_REC\",QQPP5$\r");

			sb.AppendFormat("SETUP\"lan1\",\"SMTP_INP\",\"{0}\"\r", smtpSelect);
			sb.AppendFormat("SETUP\"lan1\",\"SMTP_ADDR\",\"{0}\"\r", smtpSrvAddress);
			sb.AppendFormat("SETUP\"lan1\",\"SMTP_PORT\",\"{0}\"\r", smtpSrvPort);
			sb.AppendFormat("SETUP\"lan1\",\"ALERT_SND\",\"{0}\"\r", mailSender);
			sb.AppendFormat("SETUP\"lan1\",\"ALERT_REC\",\"{0}\"\r", mailReceiver);
			sb.Append("SETUP\"lan1\",\"TESTMAIL\",\"yes\"\r");

			sb.Append("SETUP\"lan1\",\"SMTP_INP\",QQPP1$\r");
			sb.Append("SETUP\"lan1\",\"SMTP_ADDR\",QQPP2$\r");
			sb.Append("SETUP\"lan1\",\"SMTP_PORT\",QQPP3$\r");
			sb.Append("SETUP\"lan1\",\"ALERT_SND\",QQPP4$\r");
			sb.Append("SETUP\"lan1\",\"ALERT_REC\",QQPP5$\r");

			Command.Execute(new Request(sb.ToString(), 10000));
		}

		#endregion

		#region IProgressProvider

		private delegate void AbortHandler();
		private AbortHandler _abortHandler;

		public event ProgressProviderEventHandler AddTask;
		public event ProgressProviderEventHandler KillTask;

		/// <summary>
		/// Cancels the running file transfer, if any, and the Command's current wait.
		/// </summary>
		public void Abort()
		{
			AbortHandler handler = _abortHandler;
			if (handler != null)
				handler();
			if (_cmd != null)
				_cmd.Abort();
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
