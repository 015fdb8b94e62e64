// Stand-in for nsoftware IPWorks, written from this project's callers (not from the vendor's
// code or documents). Snmpmgr: an SNMP v1/v2c manager over UDP that sends GET requests for the
// OIDs in Objects to RemoteHost:RemotePort. A background receiver decodes the replies, fills in
// Objects and raises OnResponse once per replying host and request id (undecodable packets raise
// OnBadPacket). With Timeout 0 SendGetRequest returns at once; otherwise it waits up to Timeout
// seconds for the reply and throws IPWorksException on expiry. SNMPv3 is not spoken. It sends to
// loopback addresses only: another address or a broadcast throws IPWorksException.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using nsoftware.IPWorks;

namespace nsoftware.IPWorksSSNMP
{
	public enum SnmpmgrSNMPVersions
	{
		snmpverV1 = 1,
		snmpverV2c = 2,
		snmpverV3 = 3,
	}

	/// <summary>SNMPv3 authentication choice (kept by the add-printer wizard; not used on the wire).</summary>
	public enum SnmpmgrAuthenticationProtocols
	{
		authMD5 = 1,
		authSHA = 2,
	}

	/// <summary>SNMPv3 privacy choice (kept by the add-printer wizard; not used on the wire).</summary>
	public enum SnmpmgrEncryptionAlgorithms
	{
		encDES = 1,
		encAES = 2,
	}

	/// <summary>The type of a value; the numbers are the BER tags.</summary>
	public enum SNMPObjectTypes
	{
		otInteger = 0x02,
		otOctetString = 0x04,
		otNull = 0x05,
		otObjectID = 0x06,
		otIPAddress = 0x40,
		otCounter32 = 0x41,
		otGauge32 = 0x42,
		otTimeTicks = 0x43,
		otOpaque = 0x44,
		otCounter64 = 0x46,
		otNoSuchObject = 0x80,
		otNoSuchInstance = 0x81,
		otEndOfMibView = 0x82,
	}

	/// <summary>One variable: the OID asked for and, after a reply, its value as text and its type.</summary>
	public class SNMPObject
	{
		public SNMPObject(string oid)
		{
			Oid = oid;
			Value = "";
			ObjectType = SNMPObjectTypes.otNull;
		}

		public string Oid { get; set; }
		public string Value { get; set; }
		public SNMPObjectTypes ObjectType { get; set; }
	}

	public class SNMPObjectList : Collection<SNMPObject>
	{
	}

	public class Snmpmgr : IDisposable
	{
		public delegate void OnResponseHandler(object sender, SnmpmgrResponseEventArgs e);
		public delegate void OnErrorHandler(object sender, SnmpmgrErrorEventArgs e);
		public delegate void OnBadPacketHandler(object sender, SnmpmgrBadPacketEventArgs e);
		public delegate void OnPacketTraceHandler(object sender, SnmpmgrPacketTraceEventArgs e);

		public event OnResponseHandler OnResponse;
		public event OnErrorHandler OnError;
		public event OnBadPacketHandler OnBadPacket;
		/// <summary>Every packet sent (Direction 2) and received (Direction 1).</summary>
		public event OnPacketTraceHandler OnPacketTrace;

		readonly object _sync = new object();
		readonly ConfigSettings _settings = new ConfigSettings();
		readonly HashSet<string> _answered = new HashSet<string>();
		readonly ManualResetEvent _replied = new ManualResetEvent(false);
		Socket _socket;
		string _boundHost;
		int _boundPort;
		bool _disposed;
		int _waitingFor;

		public Snmpmgr()
		{
			Objects = new SNMPObjectList();
			Community = "public";
			RemotePort = 161;
			SNMPVersion = SnmpmgrSNMPVersions.snmpverV1;
		}

		public SnmpmgrSNMPVersions SNMPVersion { get; set; }
		public string Community { get; set; }
		public string RemoteHost { get; set; }
		public int RemotePort { get; set; }
		/// <summary>The local address to send from ("" or null: any).</summary>
		public string LocalHost { get; set; }
		/// <summary>The local UDP port (0: any).</summary>
		public int LocalPort { get; set; }
		/// <summary>Seconds SendGetRequest waits for the reply; 0 returns at once.</summary>
		public int Timeout { get; set; }
		/// <summary>The request id the next request carries.</summary>
		public int RequestId { get; set; }
		/// <summary>The OIDs to ask for; a reply fills in their Value and ObjectType.</summary>
		public SNMPObjectList Objects { get; private set; }

		/// <summary>"Name=Value" sets a setting (UseIPv6 is honoured), "Name" reads it back.</summary>
		public string Config(string setting)
		{
			return _settings.Apply(setting);
		}

		/// <summary>Clears Objects and what is known of earlier replies; the other settings stay.</summary>
		public void Reset()
		{
			lock (_sync)
			{
				Objects = new SNMPObjectList();
				_answered.Clear();
			}
		}

		/// <summary>Sends one GetRequest for all of Objects to RemoteHost:RemotePort.</summary>
		public void SendGetRequest()
		{
			if (_disposed)
				throw new ObjectDisposedException(GetType().Name);
			if (SNMPVersion == SnmpmgrSNMPVersions.snmpverV3)
				throw new IPWorksException(ErrorCodes.SnmpUnsupported, "SNMPv3 is not supported by this stand-in.");
			if (string.IsNullOrEmpty(RemoteHost))
				throw new IPWorksException(ErrorCodes.NoRemoteHost, "No remote host is set.");

			var oids = new List<string>();
			foreach (SNMPObject o in Objects)
				oids.Add(o.Oid);
			int requestId = RequestId;
			byte[] packet;
			try
			{
				packet = SnmpBer.EncodeGetRequest(SNMPVersion == SnmpmgrSNMPVersions.snmpverV1 ? 0 : 1, Community, requestId, oids);
			}
			catch (Exception ex)
			{
				throw new IPWorksException(ErrorCodes.SnmpSendFailed, "Cannot encode the request: " + ex.Message, ex);
			}

			IPEndPoint target;
			Socket socket;
			try
			{
				target = new IPEndPoint(TcpEngine.Resolve(RemoteHost, _settings.GetBool("UseIPv6")), RemotePort);
				socket = EnsureSocket(target.AddressFamily);
			}
			catch (Exception ex)
			{
				throw new IPWorksException(ex is SocketException ? (int)((SocketException)ex).SocketErrorCode : ErrorCodes.SnmpSendFailed,
					"Cannot send to " + RemoteHost + ":" + RemotePort + ": " + ex.Message, ex);
			}

			lock (_sync)
			{
				_answered.Clear();
				_waitingFor = requestId;
				_replied.Reset();
			}
			Raise(() => OnPacketTrace?.Invoke(this, new SnmpmgrPacketTraceEventArgs(2, packet)));
			try
			{
				socket.SendTo(packet, target);
			}
			catch (SocketException ex)
			{
				throw new IPWorksException((int)ex.SocketErrorCode, "Cannot send to " + target + ": " + ex.Message, ex);
			}

			if (Timeout > 0 && !_replied.WaitOne(Timeout * 1000))
				throw new IPWorksException(ErrorCodes.TimedOut, "Timeout: no reply from " + target + " within " + Timeout + " s.");
		}

		Socket EnsureSocket(AddressFamily family)
		{
			lock (_sync)
			{
				if (_socket != null && _socket.AddressFamily == family && _boundHost == (LocalHost ?? "") && _boundPort == LocalPort)
					return _socket;
				CloseSocket();
				IPAddress local = string.IsNullOrEmpty(LocalHost)
					? (family == AddressFamily.InterNetworkV6 ? IPAddress.IPv6Any : IPAddress.Any)
					: IPAddress.Parse(LocalHost);
				var socket = new Socket(family, SocketType.Dgram, ProtocolType.Udp);
				try
				{
					socket.Bind(new IPEndPoint(local, LocalPort));
				}
				catch
				{
					socket.Close();
					throw;
				}
				_socket = socket;
				_boundHost = LocalHost ?? "";
				_boundPort = LocalPort;
				var receiver = new Thread(() => ReceiveLoop(socket)) { IsBackground = true, Name = "IPWorks stand-in SNMP receiver" };
				receiver.Start();
				return socket;
			}
		}

		void ReceiveLoop(Socket socket)
		{
			var buffer = new byte[65535];
			while (true)
			{
				EndPoint from = new IPEndPoint(socket.AddressFamily == AddressFamily.InterNetworkV6 ? IPAddress.IPv6Any : IPAddress.Any, 0);
				int n;
				try
				{
					n = socket.ReceiveFrom(buffer, ref from);
				}
				catch (ObjectDisposedException)
				{
					return;
				}
				catch (SocketException ex)
				{
					if (socket != _socket)
						return;
					// e.g. an ICMP "port unreachable" reported on the socket: say so and go on.
					Raise(() => OnError?.Invoke(this, new SnmpmgrErrorEventArgs((int)ex.SocketErrorCode, ex.Message)));
					continue;
				}
				var source = (IPEndPoint)from;
				var packet = new byte[n];
				Buffer.BlockCopy(buffer, 0, packet, 0, n);
				Handle(packet, source);
			}
		}

		void Handle(byte[] packet, IPEndPoint source)
		{
			string address = source.Address.IsIPv4MappedToIPv6 ? source.Address.MapToIPv4().ToString() : source.Address.ToString();
			Raise(() => OnPacketTrace?.Invoke(this, new SnmpmgrPacketTraceEventArgs(1, packet)));

			SnmpBer.Message msg;
			try
			{
				msg = SnmpBer.Decode(packet, packet.Length);
				if (msg.PduType != SnmpBer.ResponsePdu)
					throw new FormatException("Not a Response PDU (tag 0x" + msg.PduType.ToString("X2") + ").");
			}
			catch (Exception ex)
			{
				int id = SnmpBer.TryReadRequestId(packet, packet.Length) ?? 0;
				Raise(() => OnBadPacket?.Invoke(this, new SnmpmgrBadPacketEventArgs(id, address, ex.Message)));
				return;
			}

			lock (_sync)
			{
				if (!_answered.Add(msg.RequestId + "|" + address))
					return;     // this host already answered this request
				// The values go into Objects (by position, or appended when the reply has more).
				var objects = Objects;
				for (int i = 0; i < msg.VarBinds.Count; i++)
				{
					var vb = msg.VarBinds[i];
					if (i >= objects.Count)
						objects.Add(new SNMPObject(vb.Oid));
					SNMPObject o = objects[i];
					o.Oid = vb.Oid;
					o.ObjectType = (SNMPObjectTypes)vb.Type;
					try { o.Value = SnmpBer.ValueText(vb); }
					catch (FormatException) { o.Value = ""; }
				}
			}

			var e = new SnmpmgrResponseEventArgs(msg.RequestId, address, msg.ErrorStatus, msg.ErrorIndex,
				msg.VarBinds.Count > 0 ? msg.VarBinds[0].Oid : "");
			Raise(() => OnResponse?.Invoke(this, e));
			if (msg.RequestId == _waitingFor)
				_replied.Set();
		}

		static void Raise(Action raise)
		{
			try { raise(); }
			catch (Exception ex) { System.Diagnostics.Trace.WriteLine("IPWorks stand-in: event handler threw: " + ex); }
		}

		void CloseSocket()
		{
			var s = _socket;
			_socket = null;
			if (s != null)
			{
				try { s.Close(); } catch { }
			}
		}

		public void Dispose()
		{
			lock (_sync)
			{
				if (_disposed)
					return;
				_disposed = true;
				CloseSocket();
			}
		}
	}

	public class SnmpmgrResponseEventArgs : EventArgs
	{
		public SnmpmgrResponseEventArgs(int requestId, string sourceAddress, int errorStatus, int errorIndex, string objectId)
		{
			RequestId = requestId;
			SourceAddress = sourceAddress;
			ErrorStatus = errorStatus;
			ErrorIndex = errorIndex;
			ObjectId = objectId;
		}
		public int RequestId { get; }
		/// <summary>The address of the host that replied.</summary>
		public string SourceAddress { get; }
		/// <summary>The agent's error-status: 0 none, 1 tooBig, 2 noSuchName, 3 badValue, 4 readOnly, 5 genErr, ...</summary>
		public int ErrorStatus { get; }
		/// <summary>Which variable (from 1) the error is about; 0 when none.</summary>
		public int ErrorIndex { get; }
		/// <summary>The OID of the first variable in the reply.</summary>
		public string ObjectId { get; }
	}

	public class SnmpmgrErrorEventArgs : EventArgs
	{
		public SnmpmgrErrorEventArgs(int errorCode, string description)
		{
			ErrorCode = errorCode;
			Description = description;
		}
		public int ErrorCode { get; }
		public string Description { get; }
	}

	public class SnmpmgrBadPacketEventArgs : EventArgs
	{
		public SnmpmgrBadPacketEventArgs(int requestId, string sourceAddress, string description)
		{
			RequestId = requestId;
			SourceAddress = sourceAddress;
			Description = description;
		}
		/// <summary>The request id, when the packet has one that can be read; otherwise 0.</summary>
		public int RequestId { get; }
		public string SourceAddress { get; }
		public string Description { get; }
	}

	public class SnmpmgrPacketTraceEventArgs : EventArgs
	{
		public SnmpmgrPacketTraceEventArgs(int direction, byte[] packet)
		{
			Direction = direction;
			Packet = packet;
		}
		/// <summary>1: received, 2: sent.</summary>
		public int Direction { get; }
		public byte[] Packet { get; }
	}
}
