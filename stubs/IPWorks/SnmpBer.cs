// Stand-in for nsoftware IPWorks, written from this project's callers (not from the vendor's
// code or documents). A small BER encoder and decoder for SNMP v1/v2c messages:
//   Message  ::= SEQUENCE { version INTEGER, community OCTET STRING, pdu }
//   pdu      ::= [tag] SEQUENCE { request-id INTEGER, error-status INTEGER, error-index INTEGER,
//                                 varbinds SEQUENCE OF SEQUENCE { name OID, value ANY } }
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace nsoftware.IPWorksSSNMP
{
	internal static class SnmpBer
	{
		public const byte Integer = 0x02, OctetString = 0x04, Null = 0x05, ObjectId = 0x06, Sequence = 0x30;
		public const byte IpAddress = 0x40, Counter32 = 0x41, Gauge32 = 0x42, TimeTicks = 0x43, Opaque = 0x44, Counter64 = 0x46;
		public const byte NoSuchObject = 0x80, NoSuchInstance = 0x81, EndOfMibView = 0x82;
		public const byte GetRequestPdu = 0xA0, GetNextRequestPdu = 0xA1, ResponsePdu = 0xA2;

		internal sealed class VarBind
		{
			public string Oid;
			public byte Type;
			public byte[] Raw;      // the value's content octets
		}

		internal sealed class Message
		{
			public int Version;
			public string Community;
			public byte PduType;
			public int RequestId;
			public int ErrorStatus;
			public int ErrorIndex;
			public List<VarBind> VarBinds = new List<VarBind>();
		}

		// ---- encoding ----

		public static byte[] EncodeGetRequest(int version, string community, int requestId, IEnumerable<string> oids)
		{
			var binds = new MemoryStream();
			foreach (string oid in oids)
				Tlv(binds, Sequence, Concat(Tlv(ObjectId, EncodeOid(oid)), Tlv(Null, new byte[0])));
			byte[] pdu = Concat(
				Tlv(Integer, EncodeInteger(requestId)),
				Tlv(Integer, EncodeInteger(0)),
				Tlv(Integer, EncodeInteger(0)),
				Tlv(Sequence, binds.ToArray()));
			return Tlv(Sequence, Concat(
				Tlv(Integer, EncodeInteger(version)),
				Tlv(OctetString, Encoding.UTF8.GetBytes(community ?? "")),
				Tlv(GetRequestPdu, pdu)));
		}

		public static byte[] EncodeInteger(long value)
		{
			// Minimal two's complement, big-endian.
			var bytes = new List<byte>();
			while (true)
			{
				bytes.Insert(0, (byte)(value & 0xFF));
				bool done = (value >= -128 && value <= 127);
				value >>= 8;
				if (done)
					break;
			}
			return bytes.ToArray();
		}

		public static byte[] EncodeOid(string oid)
		{
			string[] parts = (oid ?? "").Trim().TrimStart('.').Split('.');
			if (parts.Length < 2)
				throw new FormatException("Not an object identifier: " + oid);
			var arcs = new uint[parts.Length];
			for (int i = 0; i < parts.Length; i++)
				arcs[i] = uint.Parse(parts[i]);
			var ms = new MemoryStream();
			Base128(ms, (ulong)arcs[0] * 40 + arcs[1]);
			for (int i = 2; i < arcs.Length; i++)
				Base128(ms, arcs[i]);
			return ms.ToArray();
		}

		static void Base128(Stream s, ulong value)
		{
			var groups = new Stack<byte>();
			groups.Push((byte)(value & 0x7F));
			value >>= 7;
			while (value > 0)
			{
				groups.Push((byte)(0x80 | (value & 0x7F)));
				value >>= 7;
			}
			foreach (byte b in groups)
				s.WriteByte(b);
		}

		static byte[] Tlv(byte tag, byte[] content)
		{
			var ms = new MemoryStream();
			Tlv(ms, tag, content);
			return ms.ToArray();
		}

		static void Tlv(Stream s, byte tag, byte[] content)
		{
			s.WriteByte(tag);
			int n = content.Length;
			if (n < 0x80)
				s.WriteByte((byte)n);
			else
			{
				var len = new List<byte>();
				for (int v = n; v > 0; v >>= 8)
					len.Insert(0, (byte)(v & 0xFF));
				s.WriteByte((byte)(0x80 | len.Count));
				foreach (byte b in len)
					s.WriteByte(b);
			}
			s.Write(content, 0, content.Length);
		}

		static byte[] Concat(params byte[][] parts)
		{
			var ms = new MemoryStream();
			foreach (var p in parts)
				ms.Write(p, 0, p.Length);
			return ms.ToArray();
		}

		// ---- decoding ----

		/// <summary>Decodes a whole SNMP v1/v2c message; throws FormatException when it is not one.</summary>
		public static Message Decode(byte[] packet, int length)
		{
			int pos = 0;
			var msg = new Message();
			int end = Expect(packet, ref pos, length, Sequence);
			msg.Version = (int)ReadInteger(packet, ref pos, end);
			int cLen;
			byte tag = ReadHeader(packet, ref pos, end, out cLen);
			if (tag != OctetString)
				throw new FormatException("Community is not an OCTET STRING.");
			msg.Community = Encoding.UTF8.GetString(packet, pos, cLen);
			pos += cLen;

			int pduLen;
			msg.PduType = ReadHeader(packet, ref pos, end, out pduLen);
			if ((msg.PduType & 0xE0) != 0xA0)
				throw new FormatException("Not an SNMP PDU: tag 0x" + msg.PduType.ToString("X2") + ".");
			int pduEnd = pos + pduLen;
			msg.RequestId = (int)ReadInteger(packet, ref pos, pduEnd);
			msg.ErrorStatus = (int)ReadInteger(packet, ref pos, pduEnd);
			msg.ErrorIndex = (int)ReadInteger(packet, ref pos, pduEnd);
			int listEnd = Expect(packet, ref pos, pduEnd, Sequence);
			while (pos < listEnd)
			{
				int bindEnd = Expect(packet, ref pos, listEnd, Sequence);
				int oidLen;
				if (ReadHeader(packet, ref pos, bindEnd, out oidLen) != ObjectId)
					throw new FormatException("Variable binding without an OBJECT IDENTIFIER.");
				var vb = new VarBind { Oid = DecodeOid(packet, pos, oidLen) };
				pos += oidLen;
				int valueLen;
				vb.Type = ReadHeader(packet, ref pos, bindEnd, out valueLen);
				vb.Raw = new byte[valueLen];
				Buffer.BlockCopy(packet, pos, vb.Raw, 0, valueLen);
				pos += valueLen;
				msg.VarBinds.Add(vb);
				pos = bindEnd;
			}
			return msg;
		}

		/// <summary>Reads the request id only, for reporting a packet that fails to decode; null if even that fails.</summary>
		public static int? TryReadRequestId(byte[] packet, int length)
		{
			try
			{
				int pos = 0;
				int end = Expect(packet, ref pos, length, Sequence);
				ReadInteger(packet, ref pos, end);
				int n;
				ReadHeader(packet, ref pos, end, out n);
				pos += n;
				ReadHeader(packet, ref pos, end, out n);
				return (int)ReadInteger(packet, ref pos, end);
			}
			catch (Exception)
			{
				return null;
			}
		}

		static int Expect(byte[] p, ref int pos, int limit, byte tag)
		{
			int len;
			byte t = ReadHeader(p, ref pos, limit, out len);
			if (t != tag)
				throw new FormatException("Expected tag 0x" + tag.ToString("X2") + ", found 0x" + t.ToString("X2") + ".");
			return pos + len;
		}

		static byte ReadHeader(byte[] p, ref int pos, int limit, out int length)
		{
			if (pos + 2 > limit)
				throw new FormatException("Packet ends early.");
			byte tag = p[pos++];
			if ((tag & 0x1F) == 0x1F)
				throw new FormatException("Multi-byte tags are not used by SNMP.");
			int first = p[pos++];
			if (first < 0x80)
				length = first;
			else
			{
				int count = first & 0x7F;
				if (count == 0 || count > 4 || pos + count > limit)
					throw new FormatException("Bad length.");
				length = 0;
				for (int i = 0; i < count; i++)
					length = (length << 8) | p[pos++];
			}
			if (length < 0 || pos + length > limit)
				throw new FormatException("Length runs past the end of the packet.");
			return tag;
		}

		static long ReadInteger(byte[] p, ref int pos, int limit)
		{
			int len;
			if (ReadHeader(p, ref pos, limit, out len) != Integer)
				throw new FormatException("Expected an INTEGER.");
			long v = SignedValue(p, pos, len);
			pos += len;
			return v;
		}

		static long SignedValue(byte[] p, int start, int len)
		{
			if (len < 1 || len > 8)
				throw new FormatException("Bad INTEGER length.");
			long v = (p[start] & 0x80) != 0 ? -1 : 0;
			for (int i = 0; i < len; i++)
				v = (v << 8) | p[start + i];
			return v;
		}

		static ulong UnsignedValue(byte[] raw)
		{
			if (raw.Length > 9)
				throw new FormatException("Bad unsigned length.");
			ulong v = 0;
			foreach (byte b in raw)
				v = (v << 8) | b;
			return v;
		}

		static string DecodeOid(byte[] p, int start, int len)
		{
			if (len < 1)
				throw new FormatException("Empty OBJECT IDENTIFIER.");
			var sb = new StringBuilder();
			ulong value = 0;
			bool first = true;
			for (int i = start; i < start + len; i++)
			{
				value = (value << 7) | (uint)(p[i] & 0x7F);
				if ((p[i] & 0x80) != 0)
					continue;
				if (first)
				{
					ulong a = value < 80 ? value / 40 : 2;
					sb.Append(a).Append('.').Append(value - a * 40);
					first = false;
				}
				else
					sb.Append('.').Append(value);
				value = 0;
			}
			return sb.ToString();
		}

		static readonly Encoding StrictUtf8 = new UTF8Encoding(false, true);
		static readonly Encoding Latin1 = Encoding.GetEncoding(28591);

		/// <summary>The value as text: numbers in decimal, an OID or IpAddress dotted, an OCTET
		/// STRING as UTF-8 (or one character per byte when it is not valid UTF-8), NULL and the
		/// v2c exceptions as "".</summary>
		public static string ValueText(VarBind vb)
		{
			byte[] raw = vb.Raw;
			switch (vb.Type)
			{
				case Integer:
					return SignedValue(raw, 0, raw.Length).ToString();
				case OctetString:
				case Opaque:
					try { return StrictUtf8.GetString(raw); }
					catch (DecoderFallbackException) { return Latin1.GetString(raw); }
				case ObjectId:
					return DecodeOid(raw, 0, raw.Length);
				case IpAddress:
					return raw.Length == 4 ? new System.Net.IPAddress(raw).ToString() : BitConverter.ToString(raw);
				case Counter32:
				case Gauge32:
				case TimeTicks:
				case Counter64:
					return UnsignedValue(raw).ToString();
				default:
					return "";
			}
		}
	}
}
