/*
 * Identifies a firmware image from the first bytes of its file, yielding a raw name string, a
 * parsed name, version and sub-name, and a platform code. The constructor does all the work at
 * once. It first looks for a "@(#)KERN" header whose offsets point to a NUL-terminated name
 * elsewhere in the file. If that header is absent, it looks for a "bootHdr" header followed by a
 * block that holds the platform and name. The raw name is then split by the first pattern in an
 * ordered regex list that matches it.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;

namespace Quabedor.Fingerprint.Core
{
	public class FirmwareInfo
	{
		private string	_filename;
		private string	_fullName;
		private string  _name;
		private string  _version;
		private string	_subName;
		private enumPlatformID	_platformID;
		/// <summary>
		/// Tried in this order and the first match wins. Patterns are not anchored, and version and
		/// sub-name stop at the first "(". For example, "Fingerprint 8.10 Delta (x)" gives name
		/// "Fingerprint", version "8.10" and sub-name "Delta". IPL and FP need whitespace right
		/// after the name, so "IPL_FT 1.0" or "FP_FT 2a" fall through to their own patterns.
		/// </summary>
		private	string[]	_nameFilterExpr = 
			{
				@"(?<name>Fingerprint)\s+(?<ver>[\d\.]+)\s*(?<subname>[^\(]*)",
				@"(?<name>IPL)\s+(?<ver>[\d\.]+)\s*(?<subname>[^\(]*)",
				@"(?<name>IPL_FT)\s+(?<ver>[\d\.]+)\s*(?<subname>[^\(]*)",
				@"(?<name>FP_FT)\s+(?<ver>[\w.]+)\s*(?<subname>[^\(]*)",
				@"(?<name>FP)\s+(?<ver>[\w.]+)\s*(?<subname>[^\(]*)",
			};

		/// <summary>
		/// Parses eagerly, so a missing file throws FileNotFoundException and an unrecognized one
		/// throws ApplicationException here.
		/// </summary>
		public FirmwareInfo(string filename)
		{
			_filename = filename;
			GetFirmwareInfo(filename);
		}

		public static FirmwareInfo GetInfo(string filename)
		{
			return new FirmwareInfo(filename);
		}

		public string FullNameRaw
		{
			get{ return _fullName; }
		}

		public string Name
		{
			get{ return _name; }
		}

		public string Version
		{
			get	{ return _version; }
		}
		public string Fullname
		{
			get 
			{ 
				string s = null;
				// _subName is set whenever construction succeeded, so it is non-null here; an
				// empty sub-name leaves no trailing space.
				if (_subName.Length > 0)
				{
					s = string.Format("{0} {1} {2}", _name, _version, _subName);
				}
				else
				{
					s = string.Format("{0} {1}", _name, _version);
				}
				return s;
			}
		}

		public string SubName
		{
			get {return _subName; }
		}

		public enumPlatformID PlatformID
		{
			get{ return _platformID; }
		}

		/// <summary>
		/// Laid out sequentially, with each char array marshalled as single bytes. This gives 24
		/// bytes, read straight from the file at the "@(#)KERN" marker.
		/// </summary>
		struct What
		{
			[MarshalAs (UnmanagedType.ByValArray, SizeConst=4)]
			public readonly char[] what1;
			[MarshalAs (UnmanagedType.ByValArray, SizeConst=4)]
			public readonly char[] what2;
			public readonly short whLength;
			public readonly short aLength;
			public readonly int	size;
			public readonly int	self;
			public readonly int name; // offset to name

			/// <summary>
			/// Copies Marshal.SizeOf(anytype) bytes from offset through unmanaged memory into a new
			/// struct. It returns null only when the struct is larger than the whole array.
			/// </summary>
			public static object RawDeserialize(byte[] rawdatas, int offset, Type anytype) 
			{
				int rawsize = Marshal.SizeOf(anytype);

				if(rawsize > rawdatas.Length)
					return null;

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
				Marshal.StructureToPtr(anything,buffer,false);
				byte[] rawDatas = new byte[rawSize];
				Marshal.Copy(buffer,rawDatas,0,rawSize);
				Marshal.FreeHGlobal(buffer);
				return rawDatas;
			}
		}

		struct KernalExtras
		{
			public readonly UInt32 flags;
			public readonly UInt32 version;
			[MarshalAs (UnmanagedType.ByValArray, SizeConst=4)]
			public readonly char[] platform; // PD__ (delta)
			[MarshalAs (UnmanagedType.ByValArray, SizeConst=34)]
			public readonly char[] interpreter;
			public readonly UInt32 reserved;

			public static object RawDeserialize(byte[] rawdatas, int offset, Type anytype) 
			{
				int rawsize = Marshal.SizeOf(anytype);

				if(rawsize > rawdatas.Length)
					return null;

				IntPtr buffer = Marshal.AllocHGlobal(rawsize);
				try
				{
					Marshal.Copy(rawdatas, offset, buffer, rawsize);
					return Marshal.PtrToStructure(buffer, anytype);
				}
				finally
				{
					Marshal.FreeHGlobal(buffer);
				}
			}

			public static byte[] RawSerialize(object anything) 
			{
				int rawSize = Marshal.SizeOf(anything);
				IntPtr buffer = Marshal.AllocHGlobal(rawSize);
				Marshal.StructureToPtr(anything,buffer,false);
				byte[] rawDatas = new byte[rawSize];
				Marshal.Copy(buffer,rawDatas,0,rawSize);
				Marshal.FreeHGlobal(buffer);
				return rawDatas;
			}
		}

		/// <summary>
		/// The signature sits after two 4-byte fields, at byte 8, which is why the caller steps
		/// back 8 bytes from where "bootHdr" is found.
		/// </summary>
		struct NetOsHeader
		{
			public readonly UInt32 headerSize;
			public readonly UInt32 naHeaderSize;
			[MarshalAs (UnmanagedType.ByValArray, SizeConst=8)]
			public readonly char[] signature; // bootHdrx (x =0,1,2), endHdrx
			public readonly UInt32 version;
			public readonly UInt32 flags;
			public readonly UInt32 flashAddress;
			public readonly UInt32 ramAddress;
			public readonly UInt32 size;

			public static object RawDeserialize(byte[] rawdatas, int offset, Type anytype) 
			{
				int rawsize = Marshal.SizeOf(anytype);

				if(rawsize > rawdatas.Length)
					return null;

				IntPtr buffer = Marshal.AllocHGlobal(rawsize);
				try
				{
					Marshal.Copy(rawdatas, offset, buffer, rawsize);
					return Marshal.PtrToStructure(buffer, anytype);
				}
				finally
				{
					Marshal.FreeHGlobal(buffer);
				}
			}

			public static byte[] RawSerialize(object anything) 
			{
				int rawSize = Marshal.SizeOf(anything);
				IntPtr buffer = Marshal.AllocHGlobal(rawSize);
				Marshal.StructureToPtr(anything,buffer,false);
				byte[] rawDatas = new byte[rawSize];
				Marshal.Copy(buffer,rawDatas,0,rawSize);
				Marshal.FreeHGlobal(buffer);
				return rawDatas;
			}
		}

		private void GetFirmwareInfo(string filename)
		{
			if (!System.IO.File.Exists(filename))
			{
				throw new System.IO.FileNotFoundException(
					"Firmware file not found.", filename);
			}
			
			try
			{
				using (System.IO.FileStream fs = 
						   new System.IO.FileStream(
						   filename, System.IO.FileMode.Open, 
						   System.IO.FileAccess.Read))
				{
					System.IO.BinaryReader reader = new System.IO.BinaryReader(fs);
					// Only the first 1000 bytes, or fewer in a short file, are searched for either
					// header.
					byte[] data = reader.ReadBytes(1000);
					int offset, nameOffset;

					// LocateStr decodes one byte per char, so the returned char index equals the
					// byte offset in data.
					offset = LocateStr("@(#)KERN", data);
					if (offset > -1)
					{
						What statement = (What)(What.RawDeserialize(data, offset, typeof(What)));
						// Four bytes at 44 past the marker hold the platform code, which is read
						// directly rather than from a What field.
						string k = Encoding.ASCII.GetString(data, 44 + offset, 4);
						switch (k)
						{
							case "AX__" : _platformID = enumPlatformID.FENSANOR;
								break;
							case "D24_" : _platformID = enumPlatformID.D24;
								break;
							default : _platformID = enumPlatformID.UNKNOWN;
								break;
						}
						// The difference becomes an absolute file position. For example, self
						// 0x100 and name 0x140 seek to byte 0x40, and up to 100 bytes are read
						// there.
						nameOffset = (int)(statement.name - statement.self);
						reader.BaseStream.Position = nameOffset;
						data = reader.ReadBytes(100);
						// The name must end with a NUL within those 100 bytes, or the file is
						// rejected.
						int strEnd = LocateStr("\x00", data);
						if (strEnd < 0)
							throw new ApplicationException("Firmware file not recognized.");
						_fullName = Encoding.ASCII.GetString(data, 0, strEnd);
					}

//					NET os preamble
					if (_fullName == null)
					{
						// Reached only when the KERN path did not run, so data still holds the
						// original first bytes.
						int netPreambleStart = LocateStr("bootHdr", data);

						if (netPreambleStart >= 8)
						{
							netPreambleStart -= 8;
							NetOsHeader		firstBootHeader = 
								(NetOsHeader)(NetOsHeader.RawDeserialize(data, netPreambleStart, typeof(NetOsHeader)));

							string sstr = new string(firstBootHeader.signature);
							string		ss = sstr.TrimEnd(new char[]{(char)0});
							// Only a header whose version is 0 is accepted; otherwise _fullName
							// stays null and the file is rejected below.
							if (ss.StartsWith("bootHdr") && 
								(firstBootHeader.version == 0))
							{
								// The extras block begins immediately after the header, at the
								// size Marshal reports for it.
								KernalExtras		kx = 
									(KernalExtras)(KernalExtras.RawDeserialize(
									data, netPreambleStart + Marshal.SizeOf(firstBootHeader), 
									typeof(KernalExtras)));

								string ssa = new string(kx.platform);
								switch (ssa.TrimEnd(new char[]{(char)0}))
								{
									case "PD__" : _platformID = enumPlatformID.DELTA;
										break;
									case "PB50" : _platformID = enumPlatformID.CARNIVAL;
										break;
									default : _platformID = enumPlatformID.UNKNOWN;
										break;
								}

								// Trailing NULs and spaces padding the fixed 34-byte field are
								// removed.
								_fullName = new string(kx.interpreter).TrimEnd(new char[]{(char)0, (char)' '});
							}
						}
					}

					if (_fullName == null)
					{
						throw new ApplicationException("Firmware file not recognized.");
					}

					bool	found = false;
					Regex	r;
					Match	m;
					// A new Regex is built for each pattern; the loop stops at the first success.
					foreach (string email in _nameFilterExpr )
					{
						r = new Regex(email);
						m = r.Match(_fullName);
						if (m.Success)
						{
							_name = m.Groups["name"].Value;
							_version = m.Groups["ver"].Value;
							_subName = m.Groups["subname"].Value.Trim();						
							found = true;
							break;
						}
					}

					if (!found)
					{
						throw new ApplicationException("No matching firmware name found."); 
					}

					fs.Close();
				}
			}
			catch
			{
				throw;
			}



		}

		protected string[] NameFilterExpr
		{
			get { return _nameFilterExpr; }
		}

		/// <summary>
		/// Returns -1 when text is absent; the whole array is decoded each call.
		/// </summary>
		static private int LocateStr( string text, byte [] data)
		{
			string txt = Encoding.ASCII.GetString(data);
			return txt.IndexOf(text);
		}

		/// <summary>
		/// UNKNOWN is the default value, and it stays the platform when no recognized code is read.
		/// </summary>
		public enum enumPlatformID {UNKNOWN, D24, FENSANOR, CARNIVAL, DELTA};
	}
}
