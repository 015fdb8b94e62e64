// Stand-in printer for tests and manual runs (it replaces a real printer): the little BER the
// SNMP agent needs: read and write INTEGER, OCTET STRING, NULL, OBJECT IDENTIFIER and
// constructed types (SEQUENCE, the PDUs).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace Quabedor.StandIn.Printer.Snmp
{
    public static class Ber
    {
        public const byte Integer = 0x02;
        public const byte OctetString = 0x04;
        public const byte Null = 0x05;
        public const byte ObjectId = 0x06;
        public const byte Sequence = 0x30;
        public const byte IpAddress = 0x40;
        public const byte Counter32 = 0x41;
        public const byte Gauge32 = 0x42;
        public const byte TimeTicks = 0x43;
        public const byte GetRequest = 0xA0;
        public const byte GetNextRequest = 0xA1;
        public const byte GetResponse = 0xA2;
        public const byte SetRequest = 0xA3;
        public const byte NoSuchObject = 0x80;

        /// <summary>One element: its tag and where its contents lie in the buffer.</summary>
        public struct Tlv
        {
            public byte Tag;
            public int Start;
            public int Length;
            public int End { get { return Start + Length; } }
        }

        /// <summary>Reads the element at pos and moves pos past it.</summary>
        public static Tlv Read(byte[] buf, ref int pos, int limit)
        {
            if (pos + 2 > limit)
                throw new FormatException("Truncated element.");
            var tlv = new Tlv { Tag = buf[pos++] };
            int len = buf[pos++];
            if ((len & 0x80) != 0)
            {
                int n = len & 0x7F;
                if (n == 0 || n > 4 || pos + n > limit)
                    throw new FormatException("Bad length.");
                len = 0;
                for (int i = 0; i < n; i++)
                    len = (len << 8) | buf[pos++];
            }
            if (len < 0 || pos + len > limit)
                throw new FormatException("Length past the end.");
            tlv.Start = pos;
            tlv.Length = len;
            pos += len;
            return tlv;
        }

        public static Tlv Expect(byte[] buf, ref int pos, int limit, byte tag)
        {
            Tlv t = Read(buf, ref pos, limit);
            if (t.Tag != tag)
                throw new FormatException(string.Format("Tag 0x{0:X2} where 0x{1:X2} was expected.", t.Tag, tag));
            return t;
        }

        public static long ReadInteger(byte[] buf, Tlv t)
        {
            if (t.Length == 0 || t.Length > 8)
                throw new FormatException("Bad integer.");
            long v = (sbyte)buf[t.Start];
            for (int i = 1; i < t.Length; i++)
                v = (v << 8) | buf[t.Start + i];
            return v;
        }

        public static string ReadOid(byte[] buf, Tlv t)
        {
            if (t.Length == 0)
                throw new FormatException("Empty OID.");
            var parts = new List<string>();
            int first = buf[t.Start];
            parts.Add((first / 40).ToString(CultureInfo.InvariantCulture));
            parts.Add((first % 40).ToString(CultureInfo.InvariantCulture));
            long sub = 0;
            for (int i = t.Start + 1; i < t.End; i++)
            {
                sub = (sub << 7) | (uint)(buf[i] & 0x7F);
                if ((buf[i] & 0x80) == 0)
                {
                    parts.Add(sub.ToString(CultureInfo.InvariantCulture));
                    sub = 0;
                }
            }
            return string.Join(".", parts);
        }

        public static byte[] Element(byte tag, byte[] contents)
        {
            var ms = new MemoryStream();
            ms.WriteByte(tag);
            int len = contents.Length;
            if (len < 0x80)
                ms.WriteByte((byte)len);
            else if (len <= 0xFF)
            {
                ms.WriteByte(0x81);
                ms.WriteByte((byte)len);
            }
            else
            {
                ms.WriteByte(0x82);
                ms.WriteByte((byte)(len >> 8));
                ms.WriteByte((byte)len);
            }
            ms.Write(contents, 0, contents.Length);
            return ms.ToArray();
        }

        public static byte[] Constructed(byte tag, params byte[][] parts)
        {
            var ms = new MemoryStream();
            foreach (byte[] p in parts)
                ms.Write(p, 0, p.Length);
            return Element(tag, ms.ToArray());
        }

        public static byte[] EncodeInteger(long value)
        {
            return EncodeIntegerTagged(Integer, value);
        }

        public static byte[] EncodeIntegerTagged(byte tag, long value)
        {
            var bytes = new List<byte>();
            long v = value;
            do
            {
                bytes.Insert(0, (byte)(v & 0xFF));
                v >>= 8;
            }
            while (!(v == 0 && (bytes[0] & 0x80) == 0) && !(v == -1 && (bytes[0] & 0x80) != 0));
            return Element(tag, bytes.ToArray());
        }

        public static byte[] EncodeOctetString(byte[] value)
        {
            return Element(OctetString, value);
        }

        public static byte[] EncodeOctetString(string value)
        {
            return Element(OctetString, Encoding.UTF8.GetBytes(value ?? ""));
        }

        public static byte[] EncodeNull()
        {
            return new byte[] { Null, 0 };
        }

        public static byte[] EncodeOid(string oid)
        {
            string[] parts = oid.Trim('.').Split('.');
            var ms = new MemoryStream();
            uint a = uint.Parse(parts[0], CultureInfo.InvariantCulture);
            uint b = parts.Length > 1 ? uint.Parse(parts[1], CultureInfo.InvariantCulture) : 0;
            ms.WriteByte((byte)(a * 40 + b));
            for (int i = 2; i < parts.Length; i++)
            {
                uint v = uint.Parse(parts[i], CultureInfo.InvariantCulture);
                var groups = new List<byte>();
                do
                {
                    groups.Insert(0, (byte)(v & 0x7F));
                    v >>= 7;
                }
                while (v != 0);
                for (int g = 0; g < groups.Count - 1; g++)
                    groups[g] |= 0x80;
                foreach (byte g in groups)
                    ms.WriteByte(g);
            }
            return Element(ObjectId, ms.ToArray());
        }
    }
}
