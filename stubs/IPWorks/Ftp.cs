// Stand-in for nsoftware IPWorks, written from this project's callers (not from the vendor's
// code or documents). Ftp: an FTP client handed on to the FluentFTP package. Logon connects
// and logs in; Upload and Download move LocalFile to or from RemoteFile and return when the
// file is done, raising OnStartTransfer, OnTransfer (running byte count) and OnEndTransfer on
// the way. Interrupt and Abort (from another thread) stop the transfer under way. Failures
// are thrown as IPWorksException.
using System;
using System.IO;
using FluentFTP;

namespace nsoftware.IPWorks
{
	public enum FtpTransferModes
	{
		tmDefault = 0,
		tmASCII = 1,
		tmBinary = 2,
	}

	public class Ftp : IDisposable
	{
		public delegate void OnStartTransferHandler(object sender, FtpStartTransferEventArgs e);
		public delegate void OnTransferHandler(object sender, FtpTransferEventArgs e);
		public delegate void OnEndTransferHandler(object sender, FtpEndTransferEventArgs e);

		public event OnStartTransferHandler OnStartTransfer;
		public event OnTransferHandler OnTransfer;
		public event OnEndTransferHandler OnEndTransfer;

		readonly ConfigSettings _settings = new ConfigSettings();
		FtpClient _client;
		volatile bool _interrupted;

		public string RemoteHost { get; set; }
		public int RemotePort { get; set; } = 21;
		public string User { get; set; }
		public string Password { get; set; }
		public FtpTransferModes TransferMode { get; set; } = FtpTransferModes.tmDefault;
		public string LocalFile { get; set; }
		public string RemoteFile { get; set; }

		/// <summary>Whether Upload may replace an existing RemoteFile: true sends a plain STOR;
		/// false first asks the server and fails when the file is there. Download always
		/// replaces LocalFile.</summary>
		public bool Overwrite { get; set; }

		public bool Connected
		{
			get { var c = _client; return c != null && c.IsConnected; }
		}

		/// <summary>"Name=Value" sets a setting (UseIPv6 is honoured), "Name" reads it back.</summary>
		public string Config(string setting)
		{
			return _settings.Apply(setting);
		}

		/// <summary>Connects to RemoteHost:RemotePort and logs in as User (anonymous when unset).</summary>
		public void Logon()
		{
			if (string.IsNullOrEmpty(RemoteHost))
				throw new IPWorksException(ErrorCodes.NoRemoteHost, "No remote host is set.");
			Logoff();
			_interrupted = false;
			var client = new FtpClient(RemoteHost, string.IsNullOrEmpty(User) ? "anonymous" : User, Password ?? "", RemotePort);
			client.Config.InternetProtocolVersions = _settings.GetBool("UseIPv6") ? FtpIpVersion.IPv6 : FtpIpVersion.ANY;
			try
			{
				TcpEngine.Resolve(RemoteHost, _settings.GetBool("UseIPv6"));
				client.Connect();
			}
			catch (Exception ex)
			{
				client.Dispose();
				throw Wrap("Logon to " + RemoteHost + ":" + RemotePort + " failed", ex);
			}
			_client = client;
		}

		/// <summary>Logs out and disconnects; does nothing when not connected.</summary>
		public void Logoff()
		{
			var client = _client;
			_client = null;
			if (client == null)
				return;
			try
			{
				if (client.IsConnected)
					client.Disconnect();
			}
			catch (Exception)
			{
				// The connection is dropped either way.
			}
			finally
			{
				client.Dispose();
			}
		}

		/// <summary>Sends LocalFile to RemoteFile.</summary>
		public void Upload()
		{
			var client = ReadyClient();
			if (!File.Exists(LocalFile))
				throw new IPWorksException(ErrorCodes.FtpFailed, "Local file not found: " + LocalFile);
			client.Config.UploadDataType = DataType();
			long length = new FileInfo(LocalFile).Length;
			Transfer(0, () =>
			{
				FtpStatus status = client.UploadFile(LocalFile, RemoteFile, Overwrite ? FtpRemoteExists.NoCheck : FtpRemoteExists.Skip, false, FtpVerify.None, Progress(0));
				if (status == FtpStatus.Skipped)
					throw new IPWorksException(ErrorCodes.RemoteFileExists, "Remote file already exists: " + RemoteFile);
				if (status != FtpStatus.Success)
					throw new IPWorksException(ErrorCodes.FtpFailed, "Upload of " + LocalFile + " to " + RemoteFile + " failed (" + status + ").");
				return length;
			});
		}

		/// <summary>Fetches RemoteFile into LocalFile.</summary>
		public void Download()
		{
			var client = ReadyClient();
			client.Config.DownloadDataType = DataType();
			Transfer(1, () =>
			{
				FtpStatus status = client.DownloadFile(LocalFile, RemoteFile, FtpLocalExists.Overwrite, FtpVerify.None, Progress(1));
				if (status != FtpStatus.Success)
					throw new IPWorksException(ErrorCodes.FtpFailed, "Download of " + RemoteFile + " to " + LocalFile + " failed (" + status + ").");
				return new FileInfo(LocalFile).Length;
			});
		}

		/// <summary>Stops the transfer under way (it then fails with IPWorksException).</summary>
		public void Interrupt()
		{
			_interrupted = true;
		}

		/// <summary>Stops the transfer under way, as Interrupt does.</summary>
		public void Abort()
		{
			_interrupted = true;
		}

		public void Dispose()
		{
			Logoff();
		}

		FtpClient ReadyClient()
		{
			var client = _client;
			if (client == null || !client.IsConnected)
				throw new IPWorksException(ErrorCodes.NotConnected, "Not logged on.");
			if (_interrupted)
				throw new IPWorksException(ErrorCodes.Interrupted, "The transfer was interrupted.");
			if (string.IsNullOrEmpty(LocalFile) || string.IsNullOrEmpty(RemoteFile))
				throw new IPWorksException(ErrorCodes.FtpFailed, "LocalFile and RemoteFile must both be set.");
			return client;
		}

		FtpDataType DataType()
		{
			return TransferMode == FtpTransferModes.tmASCII ? FtpDataType.ASCII : FtpDataType.Binary;
		}

		/// <summary>Reports progress and stops the transfer (by throwing out of FluentFTP's loop)
		/// once Interrupt or Abort is called.</summary>
		Action<FtpProgress> Progress(int direction)
		{
			return p =>
			{
				if (_interrupted)
					throw new OperationCanceledException("The transfer was interrupted.");
				OnTransfer?.Invoke(this, new FtpTransferEventArgs(direction, p.TransferredBytes, (int)Math.Max(0, Math.Min(100, p.Progress))));
			};
		}

		void Transfer(int direction, Func<long> run)
		{
			OnStartTransfer?.Invoke(this, new FtpStartTransferEventArgs(direction));
			long bytes;
			try
			{
				bytes = run();
			}
			catch (IPWorksException)
			{
				throw;
			}
			catch (Exception ex)
			{
				if (_interrupted)
					throw new IPWorksException(ErrorCodes.Interrupted, "The transfer was interrupted.", ex);
				throw Wrap(direction == 0 ? "Upload failed" : "Download failed", ex);
			}
			OnTransfer?.Invoke(this, new FtpTransferEventArgs(direction, bytes, 100));
			OnEndTransfer?.Invoke(this, new FtpEndTransferEventArgs(direction, bytes));
		}

		static IPWorksException Wrap(string what, Exception ex)
		{
			var inner = ex;
			while (inner.InnerException != null && (inner is AggregateException || inner.GetType().Namespace == "FluentFTP.Exceptions"))
				inner = inner.InnerException;
			return new IPWorksException(ErrorCodes.FtpFailed, what + ": " + (inner == ex ? ex.Message : ex.Message + " " + inner.Message), ex);
		}
	}

	/// <summary>Direction: 0 upload (client to server), 1 download.</summary>
	public class FtpStartTransferEventArgs : EventArgs
	{
		public FtpStartTransferEventArgs(int direction)
		{
			Direction = direction;
		}
		public int Direction { get; }
	}

	public class FtpTransferEventArgs : EventArgs
	{
		public FtpTransferEventArgs(int direction, long bytesTransferred, int percentDone)
		{
			Direction = direction;
			BytesTransferred = bytesTransferred;
			PercentDone = percentDone;
		}
		public int Direction { get; }
		/// <summary>Bytes of the current file moved so far.</summary>
		public long BytesTransferred { get; }
		public int PercentDone { get; }
	}

	public class FtpEndTransferEventArgs : EventArgs
	{
		public FtpEndTransferEventArgs(int direction, long bytesTransferred)
		{
			Direction = direction;
			BytesTransferred = bytesTransferred;
		}
		public int Direction { get; }
		public long BytesTransferred { get; }
	}
}
