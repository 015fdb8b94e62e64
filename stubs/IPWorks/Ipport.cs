// Stand-in for nsoftware IPWorks, written from this project's callers (not from the vendor's
// code or documents). Ipport: a plain TCP client. Setting Connected = true connects at once
// (bounded by Timeout, in seconds); a failed connect raises OnConnected with a non-zero
// StatusCode and then throws IPWorksException. Received data arrives on a background thread
// through OnDataIn.
using System;
using System.Text;

namespace nsoftware.IPWorks
{
	public class Ipport
	{
		public delegate void OnConnectedHandler(object sender, IpportConnectedEventArgs e);
		public delegate void OnDisconnectedHandler(object sender, IpportDisconnectedEventArgs e);
		public delegate void OnDataInHandler(object sender, IpportDataInEventArgs e);
		public delegate void OnReadyToSendHandler(object sender, IpportReadyToSendEventArgs e);
		public delegate void OnErrorHandler(object sender, IpportErrorEventArgs e);
		public delegate void OnConnectionStatusHandler(object sender, IpportConnectionStatusEventArgs e);

		public event OnConnectedHandler OnConnected;
		public event OnDisconnectedHandler OnDisconnected;
		public event OnDataInHandler OnDataIn;
		public event OnReadyToSendHandler OnReadyToSend;
		public event OnErrorHandler OnError;
		public event OnConnectionStatusHandler OnConnectionStatus;

		readonly TcpEngine _tcp = new TcpEngine();

		public Ipport()
		{
			_tcp.MakeException = (code, message) => new IPWorksException(code, message);
			_tcp.Connected = (code, text) => OnConnected?.Invoke(this, new IpportConnectedEventArgs(code, text));
			_tcp.Disconnected = (code, text) => OnDisconnected?.Invoke(this, new IpportDisconnectedEventArgs(code, text));
			_tcp.DataIn = data => OnDataIn?.Invoke(this, new IpportDataInEventArgs(data));
			_tcp.Error = (code, text) => OnError?.Invoke(this, new IpportErrorEventArgs(code, text));
			_tcp.ReadyToSend = () => OnReadyToSend?.Invoke(this, new IpportReadyToSendEventArgs());
			_tcp.ConnectionStatus = (ev, code, text) => OnConnectionStatus?.Invoke(this, new IpportConnectionStatusEventArgs(ev, code, text));
		}

		public string RemoteHost { get { return _tcp.RemoteHost; } set { _tcp.RemoteHost = value; } }
		public int RemotePort { get { return _tcp.RemotePort; } set { _tcp.RemotePort = value; } }

		/// <summary>The local address to bind to; while connected, the address in use.</summary>
		public string LocalHost { get { return _tcp.ActualLocalHost; } set { _tcp.LocalHost = value; } }

		/// <summary>The local port to bind to (0: any); while connected, the port in use.</summary>
		public int LocalPort { get { return _tcp.ActualLocalPort; } set { _tcp.LocalPort = value; } }

		/// <summary>Seconds that connecting and sending may take; 0 waits without limit.</summary>
		public int Timeout { get { return _tcp.Timeout; } set { _tcp.Timeout = value; } }

		/// <summary>True: closing waits (up to Timeout) for unsent data; false: closing returns at once
		/// and the system sends what is left.</summary>
		public bool Linger { get { return _tcp.Linger; } set { _tcp.Linger = value; } }

		/// <summary>Setting true connects to RemoteHost:RemotePort, false disconnects.</summary>
		public bool Connected
		{
			get { return _tcp.IsConnected; }
			set { if (value) _tcp.Connect(); else _tcp.Disconnect(); }
		}

		/// <summary>Bytes of the last Send that have been written.</summary>
		public int BytesSent { get { return _tcp.BytesSent; } }

		/// <summary>"Name=Value" sets a setting (UseIPv6 is honoured), "Name" reads it back.</summary>
		public string Config(string setting)
		{
			return _tcp.Settings.Apply(setting);
		}

		/// <summary>Writes all of the data before returning.</summary>
		public void Send(byte[] data)
		{
			_tcp.Send(data);
		}
	}

	public class IpportConnectedEventArgs : EventArgs
	{
		public IpportConnectedEventArgs(int statusCode, string description)
		{
			StatusCode = statusCode;
			Description = description;
		}
		/// <summary>0 when connected; otherwise the error code of the failed connect.</summary>
		public int StatusCode { get; }
		public string Description { get; }
	}

	public class IpportDisconnectedEventArgs : EventArgs
	{
		public IpportDisconnectedEventArgs(int statusCode, string description)
		{
			StatusCode = statusCode;
			Description = description;
		}
		public int StatusCode { get; }
		public string Description { get; }
	}

	public class IpportDataInEventArgs : EventArgs
	{
		public IpportDataInEventArgs(byte[] data)
		{
			TextB = data;
		}
		/// <summary>The received bytes.</summary>
		public byte[] TextB { get; }
		/// <summary>The received bytes as text, one character per byte (ISO-8859-1).</summary>
		public string Text { get { return Latin1.GetString(TextB); } }

		internal static readonly Encoding Latin1 = Encoding.GetEncoding(28591);
	}

	public class IpportReadyToSendEventArgs : EventArgs
	{
	}

	public class IpportErrorEventArgs : EventArgs
	{
		public IpportErrorEventArgs(int errorCode, string description)
		{
			ErrorCode = errorCode;
			Description = description;
		}
		public int ErrorCode { get; }
		public string Description { get; }
	}

	public class IpportConnectionStatusEventArgs : EventArgs
	{
		public IpportConnectionStatusEventArgs(string connectionEvent, int statusCode, string description)
		{
			ConnectionEvent = connectionEvent;
			StatusCode = statusCode;
			Description = description;
		}
		/// <summary>"Connecting", "Connected", "Disconnected" or "Remote host disconnected".</summary>
		public string ConnectionEvent { get; }
		public int StatusCode { get; }
		public string Description { get; }
	}
}
