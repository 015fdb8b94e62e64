using System;
using System.Collections;
using System.Text;
using System.Text.RegularExpressions;
using Quabedor.Shared;
using Quabedor.Shared.Progress;
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Exceptions;
using Quabedor.Fingerprint.Core.Configuration.Option;
using Quabedor.DALDEBEX.Core.Configuration;

namespace Quabedor.DALDEBEX.Core.Proxy
{
	/// <summary>
	/// The DaldeBex printer as the device sees it: identification, the options it carries and its
	/// setup, read and written through Command (Fingerprint-style statements between the
	/// run"echo '\x01CMDnn\x02'" and run"echo '\x03CMDnn\x04'" markers).
	/// </summary>
	public class Printer : IDisposable, IProgressProvider
	{
		/// <summary>
		/// The setup listing ("SERIAL-COM,BAUDRATE,9600", "MEDIA  ,DENSITY,10" ...) that the
		/// ParameterParserCore handlers read and write.
		/// </summary>
		private const string READ_SETUP_COMMAND = "run\"setup sw\"\r";

		private IConnectionInfo _curConnInfo;
		private Command _cmd;
		private bool _disposed = false;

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
		/// Created on first use from the current connection info.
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
		/// The next command goes over the new link; the port is reopened only if it was open.
		/// </summary>
		public void ChangeConnection(IConnectionInfo connInfo)
		{
			bool wasOpen = false;

			if (_cmd != null)
			{
				wasOpen = _cmd.IsPortOpen();
				_cmd.Dispose();
				_cmd = null;
			}

			_curConnInfo = connInfo;

			if (connInfo.CommType != CommType.Disconnected && wasOpen)
				Command.PortOpen();
		}

		public IConnectionInfo ConnectionInfo
		{
			get { return _curConnInfo; }
		}

		/// <summary>
		/// Any framed answer to the firmware question means the printer can be reached.
		/// </summary>
		public bool CanConnect()
		{
			try
			{
				Command.Execute(new Request("PRINT VERSION$(0)\r"));
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// Model (VERSION$(1)), firmware (VERSION$(0), "DaldeBex x.y"), CPU serial number (lsdev).
		/// A missing answer throws DeviceException.
		/// </summary>
		public PhysicalDeviceInfo GetPhysicalDeviceInfo()
		{
			bool wasOpen = Command.IsPortOpen();
			try
			{
				if (!wasOpen)
					Command.PortOpen();

				string model = Command.Execute("PRINT VERSION$(1)\r").Trim();
				if (model.Length == 0)
					throw new DeviceException("Failed to read printer model.");

				string firmware = Command.Execute("PRINT VERSION$(0)\r").Trim();
				Match f = Regex.Match(firmware, @"DaldeBex\s*(\d+\.\d+(?:\.\d+){0,2})");
				if (!f.Success)
					throw new DeviceException("Failed to read firmware version.");
				firmware = "DaldeBex " + f.Groups[1].Value;

				Match m = Regex.Match(Command.Execute(new Request("run\"lsdev\"\r", 3000)).Text, @"CPU [\d-]+ (?<sn>[\w-]+)");
				if (!m.Success)
					throw new DeviceException("Failed to read CPU serial number.");

				return new PhysicalDeviceInfo(model, firmware, m.Groups["sn"].Value, string.Empty);
			}
			finally
			{
				if (!wasOpen)
					Command.PortClose();
			}
		}

		#endregion

		#region Read

		/// <summary>
		/// Options first, because which parameters are read depends on them.
		/// </summary>
		public void Read(Configset config)
		{
			try
			{
				config.BeginBatchUpdate();
				ReadOptions(config);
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

		/// <summary>
		/// The setup listing, read in one request, is handed to ParameterParser.Capture.
		/// </summary>
		public void ReadParameters(Configset config)
		{
			try
			{
				config.Parameters.BeginBatchUpdate();
				ParameterParser.Capture(ReadSetup(), config.Parameters);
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
		/// Reads the setup listing, lets the handlers write the config's values into it, and sends
		/// each line that changed as SETUP"line". An error reply of the printer ("Error n: text")
		/// comes back as DeviceInterpretatorException; when the printer stops answering after the
		/// changes (a new baud rate or address), ConnectionLostException is thrown.
		/// </summary>
		public void WriteParameters(Configset config)
		{
			string current = ReadSetup();
			string wanted = ParameterParser.Inject(current, config.Parameters);

			string[] oldLines = Regex.Split(current, "\r\n|\n|\r");
			string[] newLines = Regex.Split(wanted, "\r\n|\n|\r");

			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < newLines.Length && i < oldLines.Length; i++)
			{
				if (newLines[i] != oldLines[i] && newLines[i].Trim().Length > 0)
					sb.AppendFormat("SETUP\"{0}\"\r", newLines[i].Trim());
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

		#endregion

		#region IProgressProvider

		public event ProgressProviderEventHandler AddTask;
		public event ProgressProviderEventHandler KillTask;

		/// <summary>
		/// Cancels the Command's current wait.
		/// </summary>
		public void Abort()
		{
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
