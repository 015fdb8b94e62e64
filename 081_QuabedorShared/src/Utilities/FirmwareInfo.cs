/*
 * Holds firmware facts, chiefly a platform id, and maps printer language names to an enum. The
 * constructor stores its argument and passes it to GetFirmwareInfo, which reads it as a platform
 * code and fills _platformID. The get-only properties return the stored fields. Three private
 * marshalled structs describe binary header layouts, each with its own copy of the same byte-array
 * helpers, and LocateStr finds ASCII text in a byte buffer.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Quabedor.Shared.Utilities
{
	public class FirmwareInfo
	{
		public enum enumPlatformID
		{
			UNKNOWN = 0,
			D24 = 1,
			PB42 = 2,
			FENSANOR = 3,
			CARNIVAL = 4,
			DELTA = 5,
			LIDOANDRHODES = 6,
			GALLAREX = 7,
			PHOENIX = 8,
			KILIMANJARO = 9
		}

		public enum enumPrinterLanguage
		{
			UNKNOWN = 0,
			FP = 1,
			IPL = 2,
			ESCP = 3,
			DaldeBex = 4,
			/// <summary>
			/// Takes the next value after DaldeBex, which is 5.
			/// </summary>
			MULTILANGUAGE
		}

		/// <summary>
		/// The argument goes both to _filename and to GetFirmwareInfo as a platform code; the
		/// returned id is ignored because that method also sets _platformID.
		/// </summary>
		public FirmwareInfo(string filename)
		{
			_filename = filename;
			GetFirmwareInfo(filename);
		}

		public enumPrinterLanguage PrinterLanguage
		{
			get { return _printerLanguage; }
		}


		public static FirmwareInfo GetInfo(string filename)
		{
			return new FirmwareInfo(filename);
		}

		/// <summary>
		/// Matching is exact and case-sensitive: "Fingerprint" and "FP" give FP, three spellings
		/// give ESCP, and anything else, null included, gives UNKNOWN. MULTILANGUAGE is never
		/// returned.
		/// </summary>
		public static enumPrinterLanguage LanguageType(string language)
		{
			switch (language)
			{
				case "Fingerprint":
				case "FP":
					return enumPrinterLanguage.FP;
				case "IPL":
					return enumPrinterLanguage.IPL;
				case "DaldeBex":
					return enumPrinterLanguage.DaldeBex;
				case "ESCP":
				case "ESC/P":
				case "Esc/P":
					return enumPrinterLanguage.ESCP;
			}

			return enumPrinterLanguage.UNKNOWN;
		}

		public string FullNameRaw
		{
			get { return _fullName; }
		}

		public string Name
		{
			get { return _name; }
		}

		public string Version
		{
			get { return _version; }
		}

		/// <summary>
		/// The subname is appended to the version with no space: name "FP", version "10.2" and
		/// subname "b" give "FP 10.2b", and without a subname the result is "FP 10.2". Null fields
		/// format as empty text.
		/// </summary>
		public string FullName
		{
			get
			{
				string text = null;
				if (!String.IsNullOrEmpty(_subName))
				{
					text = String.Format("{0} {1}{2}", _name, _version, _subName);
				}
				else
				{
					text = String.Format("{0} {1}", _name, _version);
				}
				return text;
			}
		}

		public string SubName
		{
			get { return _subName; }
		}

		public enumPlatformID PlatformID
		{
			get { return _platformID; }
		}

		/// <summary>
		/// Only "1" and "2" map to a platform, PHOENIX and KILIMANJARO; every other string, and
		/// null, yields UNKNOWN. The catch rethrows unchanged, so nothing is handled here.
		/// </summary>
		private enumPlatformID GetFirmwareInfo(string hwPlatform)
		{
			try
			{
				switch (hwPlatform)
				{
					case "1":
						_platformID = enumPlatformID.PHOENIX;
						break;
					case "2":
						_platformID = enumPlatformID.KILIMANJARO;
						break;
					default:
						_platformID = enumPlatformID.UNKNOWN;
						break;
				}
			}
			catch
			{
				throw;
			}

			return _platformID;
		}

		/// <summary>
		/// ASCII decoding gives one char per byte, so the returned index equals the byte offset of
		/// the text. Bytes above 127 decode as '?', and a miss returns -1.
		/// </summary>
		private static int LocateStr(string text, byte[] data)
		{
			string s = Encoding.ASCII.GetString(data);
			return s.IndexOf(text);
		}

		/// <summary>
		/// The named groups split text such as "Fingerprint 10.2.1 abc (x)" into name
		/// "Fingerprint", ver "10.2.1" and subname "abc ", the subname keeping the space before the
		/// first parenthesis.
		/// </summary>
		private string _nameFilterExpr = @"(?<name>[\w/]+)\s+(?<ver>[\d\.]+)\s*(?<subname>[^\(]*)";
		private string _filename;
		private string _fullName;
		private string _name;
		private string _version;
		private string _subName;
		private enumPlatformID _platformID;
		private enumPrinterLanguage _printerLanguage;

		/// <summary>
		/// With one-byte Ansi chars, this layout is 24 bytes: two 4-char tags, two Int16 fields and
		/// three Int32 fields.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		private struct What
		{
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
			public readonly char[] what1;

			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
			public readonly char[] what2;
			public readonly Int16 whLength;
			public readonly Int16 aLength;
			public readonly Int32 size;
			public readonly Int32 self;
			public readonly Int32 name;

			/// <summary>
			/// Returns null when offset is negative or fewer than Marshal.SizeOf(anytype) bytes
			/// remain; comparing against Length minus offset avoids overflowing offset plus size.
			/// For a 24-byte type in a 30-byte array, offset 6 works and offset 7 returns null. The
			/// bytes pass through unmanaged memory because PtrToStructure reads only from a
			/// pointer.
			/// </summary>
			public static object RawDeserialize(byte[] rawdatas, int offset, Type anytype)
			{
				int rawsize = Marshal.SizeOf(anytype);
				if (offset < 0 || rawsize > rawdatas.Length - offset)
				{
					return null;
				}
				IntPtr buffer = Marshal.AllocHGlobal(rawsize);
				Marshal.Copy(rawdatas, offset, buffer, rawsize);
				object retobj = Marshal.PtrToStructure(buffer, anytype);
				Marshal.FreeHGlobal(buffer);
				return retobj;
			}

			/// <summary>
			/// This is the inverse of RawDeserialize; fDeleteOld is false because the buffer was
			/// just allocated and holds no structure to release.
			/// </summary>
			public static byte[] RawSerialize(object anything)
			{
				int rawSize = Marshal.SizeOf(anything);
				IntPtr buffer = Marshal.AllocHGlobal(rawSize);
				Marshal.StructureToPtr(anything, buffer, false);
				byte[] rawDatas = new byte[rawSize];
				Marshal.Copy(buffer, rawDatas, 0, rawSize);
				Marshal.FreeHGlobal(buffer);
				return rawDatas;
			}
		}

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		private struct KernalExtras
		{
			public readonly uint flags;
			public readonly uint version;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
			public readonly char[] platform;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 34)]
			public readonly char[] interpreter;
			public readonly uint reserved;

			public static object RawDeserialize(byte[] rawdatas, int offset, Type anytype)
			{
				int rawsize = Marshal.SizeOf(anytype);
				if (offset < 0 || rawsize > rawdatas.Length - offset)
				{
					return null;
				}
				IntPtr buffer = Marshal.AllocHGlobal(rawsize);
				Marshal.Copy(rawdatas, offset, buffer, rawsize);
				object retobj = Marshal.PtrToStructure(buffer, anytype);
				Marshal.FreeHGlobal(buffer);
				return retobj;
			}

			public static byte[] RawSerialize(object anything)
			{
				int rawSize = Marshal.SizeOf(anything);
				IntPtr buffer = Marshal.AllocHGlobal(rawSize);
				Marshal.StructureToPtr(anything, buffer, false);
				byte[] rawDatas = new byte[rawSize];
				Marshal.Copy(buffer, rawDatas, 0, rawSize);
				Marshal.FreeHGlobal(buffer);
				return rawDatas;
			}
		}

		/// <summary>
		/// Two UInt32 sizes, an 8-char signature and five uint fields make 36 bytes with no
		/// padding.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		private struct NetOsHeader
		{
			public readonly UInt32 headerSize;
			public readonly UInt32 naHeaderSize;

			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
			public readonly char[] signature;
			public readonly uint version;
			public readonly uint flags;
			public readonly uint flashAddress;
			public readonly uint ramAddress;
			public readonly uint size;

			public static object RawDeserialize(byte[] rawdatas, int offset, Type anytype)
			{
				int rawsize = Marshal.SizeOf(anytype);
				if (offset < 0 || rawsize > rawdatas.Length - offset)
				{
					return null;
				}
				IntPtr buffer = Marshal.AllocHGlobal(rawsize);
				Marshal.Copy(rawdatas, offset, buffer, rawsize);
				object retobj = Marshal.PtrToStructure(buffer, anytype);
				Marshal.FreeHGlobal(buffer);
				return retobj;
			}

			public static byte[] RawSerialize(object anything)
			{
				int rawSize = Marshal.SizeOf(anything);
				IntPtr buffer = Marshal.AllocHGlobal(rawSize);
				Marshal.StructureToPtr(anything, buffer, false);
				byte[] rawDatas = new byte[rawSize];
				Marshal.Copy(buffer, rawDatas, 0, rawSize);
				Marshal.FreeHGlobal(buffer);
				return rawDatas;
			}
		}

	}
}
