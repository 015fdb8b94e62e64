// Stand-in for nsoftware IPWorks, written from this project's callers (not from the vendor's
// code or documents). Ipports: the TCP client of Ipport over TLS (SslStream). The server's
// certificate is shown to OnSSLServerAuthentication with Accept already true when the system
// trusts it; a subscriber may accept it anyway (the callers accept the printer's self-issued
// certificate by its issuer). A certificate left unaccepted fails the connect.
using System;
using System.IO;
using System.Net.Security;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using nsoftware.IPWorks;

namespace nsoftware.IPWorksSSL
{
	public class Ipports
	{
		public delegate void OnConnectedHandler(object sender, IpportsConnectedEventArgs e);
		public delegate void OnDisconnectedHandler(object sender, IpportsDisconnectedEventArgs e);
		public delegate void OnDataInHandler(object sender, IpportsDataInEventArgs e);
		public delegate void OnReadyToSendHandler(object sender, IpportsReadyToSendEventArgs e);
		public delegate void OnErrorHandler(object sender, IpportsErrorEventArgs e);
		public delegate void OnConnectionStatusHandler(object sender, IpportsConnectionStatusEventArgs e);
		public delegate void OnSSLServerAuthenticationHandler(object sender, IpportsSSLServerAuthenticationEventArgs e);
		public delegate void OnSSLStatusHandler(object sender, IpportsSSLStatusEventArgs e);

		public event OnConnectedHandler OnConnected;
		public event OnDisconnectedHandler OnDisconnected;
		public event OnDataInHandler OnDataIn;
		public event OnReadyToSendHandler OnReadyToSend;
		public event OnErrorHandler OnError;
		public event OnConnectionStatusHandler OnConnectionStatus;
		public event OnSSLServerAuthenticationHandler OnSSLServerAuthentication;
		public event OnSSLStatusHandler OnSSLStatus;

		readonly TcpEngine _tcp = new TcpEngine();

		public Ipports()
		{
			_tcp.MakeException = (code, message) => new IPWorksSSLIpportsException(code, message);
			_tcp.WrapStream = StartTls;
			_tcp.Connected = (code, text) => OnConnected?.Invoke(this, new IpportsConnectedEventArgs(code, text));
			_tcp.Disconnected = (code, text) => OnDisconnected?.Invoke(this, new IpportsDisconnectedEventArgs(code, text));
			_tcp.DataIn = data => OnDataIn?.Invoke(this, new IpportsDataInEventArgs(data));
			_tcp.Error = (code, text) => OnError?.Invoke(this, new IpportsErrorEventArgs(code, text));
			_tcp.ReadyToSend = () => OnReadyToSend?.Invoke(this, new IpportsReadyToSendEventArgs());
			_tcp.ConnectionStatus = (ev, code, text) => OnConnectionStatus?.Invoke(this, new IpportsConnectionStatusEventArgs(ev, code, text));
		}

		public string RemoteHost { get { return _tcp.RemoteHost; } set { _tcp.RemoteHost = value; } }
		public int RemotePort { get { return _tcp.RemotePort; } set { _tcp.RemotePort = value; } }
		public string LocalHost { get { return _tcp.ActualLocalHost; } set { _tcp.LocalHost = value; } }
		public int LocalPort { get { return _tcp.ActualLocalPort; } set { _tcp.LocalPort = value; } }

		/// <summary>Seconds that connecting (with the TLS handshake) and sending may take; 0 waits without limit.</summary>
		public int Timeout { get { return _tcp.Timeout; } set { _tcp.Timeout = value; } }
		public bool Linger { get { return _tcp.Linger; } set { _tcp.Linger = value; } }

		/// <summary>Setting true connects and does the TLS handshake, false disconnects.</summary>
		public bool Connected
		{
			get { return _tcp.IsConnected; }
			set { if (value) _tcp.Connect(); else _tcp.Disconnect(); }
		}

		public int BytesSent { get { return _tcp.BytesSent; } }

		/// <summary>Only a direct connection is made; the settings are kept.</summary>
		public Firewall Firewall { get; } = new Firewall();

		/// <summary>"Name=Value" sets a setting, "Name" reads it back. Honoured: UseIPv6, and
		/// SSLEnabledProtocols (bit flags: 0xC0 TLS 1.0, 0x300 TLS 1.1, 0xC00 TLS 1.2).</summary>
		public string Config(string setting)
		{
			return _tcp.Settings.Apply(setting);
		}

		public void Send(byte[] data)
		{
			_tcp.Send(data);
		}

		Stream StartTls(Stream inner)
		{
			RaiseStatus("TLS handshake with " + RemoteHost + ":" + RemotePort);
			var ssl = new SslStream(inner, false, CheckServerCertificate);
			ssl.AuthenticateAsClient(RemoteHost, null, EnabledProtocols(), false);
			RaiseStatus("TLS handshake done: " + ssl.SslProtocol + ", " + ssl.CipherAlgorithm + " " + ssl.CipherStrength);
			return ssl;
		}

		SslProtocols EnabledProtocols()
		{
			int flags = _tcp.Settings.GetInt("SSLEnabledProtocols", 0);
			SslProtocols p = SslProtocols.None;
			if ((flags & 0xC0) != 0) p |= SslProtocols.Tls;
			if ((flags & 0x300) != 0) p |= SslProtocols.Tls11;
			if ((flags & 0xC00) != 0) p |= SslProtocols.Tls12;
			return p != SslProtocols.None ? p : SslProtocols.Tls | SslProtocols.Tls11 | SslProtocols.Tls12;
		}

		bool CheckServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors)
		{
			var e = new IpportsSSLServerAuthenticationEventArgs(
				certificate != null ? certificate.Subject : null,
				certificate != null ? certificate.Issuer : null,
				errors == SslPolicyErrors.None);
			OnSSLServerAuthentication?.Invoke(this, e);
			RaiseStatus("Server certificate " + (e.Accept ? "accepted" : "refused") + ": " + e.CertSubject
				+ (errors == SslPolicyErrors.None ? "" : " (" + errors + ")"));
			return e.Accept;
		}

		void RaiseStatus(string message)
		{
			try { OnSSLStatus?.Invoke(this, new IpportsSSLStatusEventArgs(message)); }
			catch (Exception ex) { System.Diagnostics.Trace.WriteLine("IPWorks stand-in: event handler threw: " + ex); }
		}
	}

	public enum FirewallTypes
	{
		fwNone = 0,
	}

	/// <summary>Proxy settings; the stand-in always connects directly.</summary>
	public class Firewall
	{
		public FirewallTypes FirewallType { get; set; } = FirewallTypes.fwNone;
		public int Port { get; set; }
	}

	/// <summary>The error Ipports throws.</summary>
	public class IPWorksSSLIpportsException : Exception
	{
		public IPWorksSSLIpportsException(int code, string message) : base(message)
		{
			Code = code;
		}
		public int Code { get; }
	}

	public class IpportsConnectedEventArgs : EventArgs
	{
		public IpportsConnectedEventArgs(int statusCode, string description)
		{
			StatusCode = statusCode;
			Description = description;
		}
		/// <summary>0 when connected; otherwise the error code of the failed connect.</summary>
		public int StatusCode { get; }
		public string Description { get; }
	}

	public class IpportsDisconnectedEventArgs : EventArgs
	{
		public IpportsDisconnectedEventArgs(int statusCode, string description)
		{
			StatusCode = statusCode;
			Description = description;
		}
		public int StatusCode { get; }
		public string Description { get; }
	}

	public class IpportsDataInEventArgs : EventArgs
	{
		public IpportsDataInEventArgs(byte[] data)
		{
			TextB = data;
		}
		public byte[] TextB { get; }
		/// <summary>The received bytes as text, one character per byte (ISO-8859-1).</summary>
		public string Text { get { return IpportDataInEventArgs.Latin1.GetString(TextB); } }
	}

	public class IpportsReadyToSendEventArgs : EventArgs
	{
	}

	public class IpportsErrorEventArgs : EventArgs
	{
		public IpportsErrorEventArgs(int errorCode, string description)
		{
			ErrorCode = errorCode;
			Description = description;
		}
		public int ErrorCode { get; }
		public string Description { get; }
	}

	public class IpportsConnectionStatusEventArgs : EventArgs
	{
		public IpportsConnectionStatusEventArgs(string connectionEvent, int statusCode, string description)
		{
			ConnectionEvent = connectionEvent;
			StatusCode = statusCode;
			Description = description;
		}
		public string ConnectionEvent { get; }
		public int StatusCode { get; }
		public string Description { get; }
	}

	public class IpportsSSLServerAuthenticationEventArgs : EventArgs
	{
		public IpportsSSLServerAuthenticationEventArgs(string certSubject, string certIssuer, bool accept)
		{
			CertSubject = certSubject;
			CertIssuer = certIssuer;
			Accept = accept;
		}
		public string CertSubject { get; }
		/// <summary>The issuer's distinguished name, e.g. "CN=Printer CA, O=...".</summary>
		public string CertIssuer { get; }
		/// <summary>True when the system trusts the certificate; set true to accept it anyway.</summary>
		public bool Accept { get; set; }
	}

	public class IpportsSSLStatusEventArgs : EventArgs
	{
		public IpportsSSLStatusEventArgs(string message)
		{
			Message = message;
		}
		public string Message { get; }
	}
}
