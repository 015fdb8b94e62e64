// Stand-in for nsoftware IPWorks, written from this project's callers (not from the vendor's
// code or documents). The TCP client shared by Ipport and Ipports: a synchronous connect bounded
// by Timeout, an optional stream wrapper (TLS for Ipports), synchronous sends, and a background
// reader that hands each received block to DataIn. It connects to loopback addresses only
// (Resolve), as does Snmpmgr and Ftp.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace nsoftware.IPWorks
{
	internal sealed class TcpEngine
	{
		// Settings, as the owning component's properties set them.
		public string RemoteHost;
		public int RemotePort;
		public string LocalHost;
		public int LocalPort;
		public int Timeout = 60;        // seconds; 0 waits without limit
		public bool Linger = true;
		public readonly ConfigSettings Settings = new ConfigSettings();

		// Hooks the owning component fills in.
		public Func<Stream, Stream> WrapStream;                 // e.g. a TLS handshake; throws on failure
		public Func<int, string, Exception> MakeException;
		public Action<int, string> Connected;                   // status code (0 = ok), description
		public Action<int, string> Disconnected;
		public Action<byte[]> DataIn;
		public Action<int, string> Error;
		public Action ReadyToSend;
		public Action<string, int, string> ConnectionStatus;    // event, status code, description

		readonly object _sync = new object();
		readonly object _writeSync = new object();
		TcpClient _client;
		Stream _stream;
		int _generation;
		volatile bool _connected;
		volatile int _bytesSent;

		public bool IsConnected { get { return _connected; } }

		/// <summary>Bytes of the last Send written so far.</summary>
		public int BytesSent { get { return _bytesSent; } }

		public string ActualLocalHost
		{
			get
			{
				var ep = LocalEndPoint();
				return ep != null ? ep.Address.ToString() : LocalHost;
			}
		}

		public int ActualLocalPort
		{
			get
			{
				var ep = LocalEndPoint();
				return ep != null ? ep.Port : LocalPort;
			}
		}

		IPEndPoint LocalEndPoint()
		{
			try
			{
				var c = _client;
				return _connected && c != null ? c.Client.LocalEndPoint as IPEndPoint : null;
			}
			catch (ObjectDisposedException) { return null; }
		}

		public void Connect()
		{
			if (_connected)
				return;
			if (string.IsNullOrEmpty(RemoteHost))
				throw MakeException(ErrorCodes.NoRemoteHost, "No remote host is set.");

			IPAddress address;
			try
			{
				address = Resolve(RemoteHost, Settings.GetBool("UseIPv6"));
			}
			catch (SocketException se)
			{
				throw Fail(null, (int)se.SocketErrorCode, "Cannot resolve " + RemoteHost + ": " + se.Message);
			}

			var client = new TcpClient(address.AddressFamily);
			string target = RemoteHost + ":" + RemotePort;
			try
			{
				if (!string.IsNullOrEmpty(LocalHost) || LocalPort != 0)
				{
					IPAddress local = string.IsNullOrEmpty(LocalHost)
						? (address.AddressFamily == AddressFamily.InterNetworkV6 ? IPAddress.IPv6Any : IPAddress.Any)
						: IPAddress.Parse(LocalHost);
					client.Client.Bind(new IPEndPoint(local, LocalPort));
				}
			}
			catch (Exception ex)
			{
				throw Fail(client, ex is SocketException ? (int)((SocketException)ex).SocketErrorCode : ErrorCodes.BadSetting,
					"Cannot bind to " + LocalHost + ":" + LocalPort + ": " + ex.Message);
			}

			RaiseStatus("Connecting", 0, "Connecting to " + target);
			IAsyncResult ar = client.BeginConnect(address, RemotePort, null, null);
			bool done = Timeout > 0 ? ar.AsyncWaitHandle.WaitOne(Timeout * 1000) : ar.AsyncWaitHandle.WaitOne();
			if (!done)
				throw Fail(client, ErrorCodes.TimedOut, "Timeout: no connection to " + target + " within " + Timeout + " s.");
			try
			{
				client.EndConnect(ar);
			}
			catch (SocketException se)
			{
				throw Fail(client, (int)se.SocketErrorCode, "Cannot connect to " + target + ": " + se.Message);
			}
			catch (Exception ex)
			{
				throw Fail(client, ErrorCodes.NotConnected, "Cannot connect to " + target + ": " + ex.Message);
			}

			int ms = Timeout > 0 ? Timeout * 1000 : System.Threading.Timeout.Infinite;
			client.SendTimeout = Timeout > 0 ? ms : 0;
			client.LingerState = Linger ? new LingerOption(true, Math.Max(Timeout, 1)) : new LingerOption(false, 0);
			NetworkStream net = client.GetStream();
			Stream stream = net;
			if (WrapStream != null)
			{
				net.ReadTimeout = ms;
				var started = DateTime.UtcNow;
				try
				{
					stream = WrapStream(net);
				}
				catch (Exception ex)
				{
					// A read that ran out of time shows as TimedOut (or WouldBlock on Mono).
					var se = (ex.InnerException ?? ex) as SocketException;
					bool timedOut = se != null && (se.SocketErrorCode == SocketError.TimedOut || se.SocketErrorCode == SocketError.WouldBlock);
					if (timedOut || (Timeout > 0 && DateTime.UtcNow - started >= TimeSpan.FromSeconds(Timeout)))
						throw Fail(client, ErrorCodes.TimedOut, "Timeout: no TLS handshake with " + target + " within " + Timeout + " s.");
					throw Fail(client, ErrorCodes.TlsFailed, "TLS handshake with " + target + " failed: " + ex.Message);
				}
				net.ReadTimeout = System.Threading.Timeout.Infinite;
			}

			int generation;
			lock (_sync)
			{
				_client = client;
				_stream = stream;
				generation = ++_generation;
				_connected = true;
			}
			var reader = new Thread(() => ReadLoop(stream, generation)) { IsBackground = true, Name = "IPWorks stand-in reader " + target };
			reader.Start();

			RaiseStatus("Connected", 0, "Connected to " + target);
			Safe(() => Connected?.Invoke(0, "OK"));
			Safe(() => ReadyToSend?.Invoke());
		}

		/// <summary>Closes the socket, reports the failed connect through Connected(code, description)
		/// and returns the exception to throw.</summary>
		Exception Fail(TcpClient client, int code, string description)
		{
			if (client != null)
			{
				try { client.Close(); } catch { }
			}
			Safe(() => Connected?.Invoke(code, description));
			return MakeException(code, description);
		}

		public void Disconnect()
		{
			TcpClient client;
			Stream stream;
			lock (_sync)
			{
				if (!_connected)
					return;
				_connected = false;
				_generation++;
				client = _client;
				stream = _stream;
				_client = null;
				_stream = null;
			}
			Close(client, stream, true);
			RaiseStatus("Disconnected", 0, "Connection closed by this side");
			Safe(() => Disconnected?.Invoke(0, "OK"));
		}

		public void Send(byte[] data)
		{
			if (data == null)
				data = new byte[0];
			Stream stream = _stream;
			if (!_connected || stream == null)
				throw MakeException(ErrorCodes.NotConnected, "Not connected.");
			_bytesSent = 0;
			try
			{
				lock (_writeSync)
				{
					stream.Write(data, 0, data.Length);
					stream.Flush();
				}
				_bytesSent = data.Length;
			}
			catch (Exception ex)
			{
				var se = (ex.InnerException ?? ex) as SocketException;
				if (se != null && (se.SocketErrorCode == SocketError.TimedOut || se.SocketErrorCode == SocketError.WouldBlock))
					throw MakeException(ErrorCodes.TimedOut, "Timeout: the data could not be sent within " + Timeout + " s.");
				throw MakeException(se != null ? (int)se.SocketErrorCode : ErrorCodes.NotConnected, "Send failed: " + ex.Message);
			}
		}

		void ReadLoop(Stream stream, int generation)
		{
			var buffer = new byte[8192];
			while (true)
			{
				int n;
				try
				{
					n = stream.Read(buffer, 0, buffer.Length);
				}
				catch (Exception ex)
				{
					if (IsCurrent(generation))
					{
						var se = (ex.InnerException ?? ex) as SocketException;
						int code = se != null ? (int)se.SocketErrorCode : ErrorCodes.NotConnected;
						Safe(() => Error?.Invoke(code, ex.Message));
						Lost(generation, code, ex.Message);
					}
					return;
				}
				if (n <= 0)
				{
					Lost(generation, 0, "Remote host disconnected");
					return;
				}
				var data = new byte[n];
				Buffer.BlockCopy(buffer, 0, data, 0, n);
				if (IsCurrent(generation))
					Safe(() => DataIn?.Invoke(data));
			}
		}

		bool IsCurrent(int generation)
		{
			lock (_sync)
				return _connected && _generation == generation;
		}

		/// <summary>The connection ended on its own (the peer closed it, or it broke).</summary>
		void Lost(int generation, int code, string description)
		{
			TcpClient client;
			Stream stream;
			lock (_sync)
			{
				if (!_connected || _generation != generation)
					return;
				_connected = false;
				_generation++;
				client = _client;
				stream = _stream;
				_client = null;
				_stream = null;
			}
			Close(client, stream, false);
			RaiseStatus("Remote host disconnected", code, description);
			Safe(() => Disconnected?.Invoke(code, description));
		}

		static void Close(TcpClient client, Stream stream, bool graceful)
		{
			try
			{
				if (graceful && client != null)
					client.Client.Shutdown(SocketShutdown.Send);
			}
			catch { }
			try { stream?.Close(); } catch { }
			try { client?.Close(); } catch { }
		}

		void RaiseStatus(string connectionEvent, int code, string description)
		{
			Safe(() => ConnectionStatus?.Invoke(connectionEvent, code, description));
		}

		/// <summary>A subscriber's exception must not end the reader thread or the process.</summary>
		static void Safe(Action raise)
		{
			try { raise(); }
			catch (Exception ex) { System.Diagnostics.Trace.WriteLine("IPWorks stand-in: event handler threw: " + ex); }
		}

		/// <summary>
		/// The address to send to. Only loopback addresses are given out: this stand-in works with
		/// stand-in printers on 127.0.0.x and sends nothing to any other address (a broadcast
		/// included); those fail as unreachable.
		/// </summary>
		internal static IPAddress Resolve(string host, bool preferIPv6)
		{
			IPAddress match;
			if (!IPAddress.TryParse(host, out match))
			{
				IPAddress[] all = Dns.GetHostAddresses(host);
				var family = preferIPv6 ? AddressFamily.InterNetworkV6 : AddressFamily.InterNetwork;
				match = all.FirstOrDefault(a => a.AddressFamily == family) ?? all.FirstOrDefault();
				if (match == null)
					throw new SocketException((int)SocketError.HostNotFound);
			}
			if (!IPAddress.IsLoopback(match))
				throw new SocketException((int)SocketError.NetworkUnreachable);
			return match;
		}
	}
}
