/*
 * Identifies a firmware image from its first 1000 bytes and splits its embedded name into name,
 * version and subname. The constructor runs GetFirmwareInfo at once, so an instance exists only if
 * the file was recognized; otherwise the constructor throws. Two layouts are tried in order. The
 * first is a "@(#)KERN" marker whose What record points to a NUL-terminated name elsewhere in the
 * file. The second is a "bootHdr" header followed by a KernalExtras block that holds the platform
 * tag and the name inline. The private structs are overlaid on the byte buffer with Marshal, and
 * the full name is then parsed with _nameFilterExpr.
 */
using System;
using System.IO;
using System.Text;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace Quabedor.Delta.IPL1060.Shared
{
	public class FirmwareInfo
	{
		public enum enumPlatformID { UNKNOWN, D24, FENSANOR, DELTA }

		// Struct are X86 based.
		private struct What
		{
			[MarshalAs(UnmanagedType.ByValArray, SizeConst=4)]
			public readonly char[] what1;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst=4)]
			public readonly char[] what2;
			public readonly Int16 whLength;
			public readonly Int16 aLength;
			public readonly int size;
			public readonly int self;
			public readonly int name;
			/// <summary>
			/// Copies Marshal.SizeOf(anytype) bytes starting at offset into unmanaged memory,
			/// marshals them into a new instance and frees the buffer. It returns null only when
			/// the whole array is shorter than the struct.
			/// </summary>
			public static object RawDeserialize(byte[] rawdatas, int offset, Type anytype) 
			{                                    
				int rawsize = Marshal.SizeOf(anytype);
				if (rawsize > rawdatas.Length)
					return null;
                  
				IntPtr buffer = Marshal.AllocHGlobal(rawsize);
				Marshal.Copy(rawdatas, offset, buffer, rawsize);
				object retobj = Marshal.PtrToStructure(buffer,anytype);
				Marshal.FreeHGlobal(buffer);
				return retobj;
			}
			/// <summary>
			/// Inverse of RawDeserialize: marshals the struct to unmanaged memory and copies those
			/// bytes into a new array of the struct's marshaled size.
			/// </summary>
			public static byte[] RawSerialize(object anything) 
			{
				int rawsize = Marshal.SizeOf(anything);
				IntPtr buffer = Marshal.AllocHGlobal(rawsize);
				Marshal.StructureToPtr(anything, buffer, false);
				byte[] rawdatas = new byte[rawsize];
				Marshal.Copy(buffer, rawdatas,0,rawsize);
				Marshal.FreeHGlobal(buffer);
				return rawdatas;
			}
		}

		private struct KernalExtras
		{
			public readonly UInt32 flags;
			public readonly UInt32 version;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst=4)]
			public readonly char[] platform;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst=34)]
			public readonly char[] interpreter;
			public readonly UInt32 reserved;
			public static object RawDeserialize(byte[] rawdatas, int offset, Type anytype) 
			{                                    
				int rawsize = Marshal.SizeOf(anytype);
				if (rawsize > rawdatas.Length)
					return null;
                  
				IntPtr buffer = Marshal.AllocHGlobal(rawsize);
				Marshal.Copy(rawdatas, offset, buffer, rawsize);
				object retobj = Marshal.PtrToStructure(buffer,anytype);
				Marshal.FreeHGlobal(buffer);
				return retobj;
			}
			public static byte[] RawSerialize(object anything) 
			{
				int rawsize = Marshal.SizeOf(anything);
				IntPtr buffer = Marshal.AllocHGlobal(rawsize);
				Marshal.StructureToPtr(anything, buffer, false);
				byte[] rawdatas = new byte[rawsize];
				Marshal.Copy(buffer, rawdatas,0,rawsize);
				Marshal.FreeHGlobal(buffer);
				return rawdatas;
			}
		}

		private struct NetOsHeader
		{
			public readonly UInt32 headerSize;
			public readonly UInt32 naHeaderSize;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst=8)]
			public readonly char[] signature;		// "bootHdr\0"
			public readonly UInt32 version;
			public readonly UInt32 flags;
			public readonly UInt32 flashAddress;
			public readonly UInt32 ramAddress;
			public readonly UInt32 size;
			public static object RawDeserialize(byte[] rawdatas, int offset, Type anytype) 
			{                                    
				int rawsize = Marshal.SizeOf(anytype);
				if (rawsize > rawdatas.Length)
					return null;
                  
				IntPtr buffer = Marshal.AllocHGlobal(rawsize);
				Marshal.Copy(rawdatas, offset, buffer, rawsize);
				object retobj = Marshal.PtrToStructure(buffer,anytype);
				Marshal.FreeHGlobal(buffer);
				return retobj;
			}
			public static byte[] RawSerialize(object anything) 
			{
				int rawsize = Marshal.SizeOf(anything);
				IntPtr buffer = Marshal.AllocHGlobal(rawsize);
				Marshal.StructureToPtr(anything, buffer, false);
				byte[] rawdatas = new byte[rawsize];
				Marshal.Copy(buffer, rawdatas,0,rawsize);
				Marshal.FreeHGlobal(buffer);
				return rawdatas;
			}
		}

		/// <summary>
		/// Example: "Foo Version 1.2 beta (x)" gives name "Foo", ver "1.2" and subname "beta ". The
		/// optional "Version" word is dropped, and subname stops at the first '('.
		/// </summary>
		private string _nameFilterExpr = @"(?<name>\w*)(?:\s+Version)?\s+(?<ver>[\w.]+)\s*(?<subname>[^\(]*)";

		private string _filename;



		private string _fullName;
		private string _name;
		private string _version;
		private string _subName;
		/// <summary>
		/// Stays UNKNOWN, the enum's first member, unless a recognized platform tag is read.
		/// </summary>
		private enumPlatformID _platformID;



		public FirmwareInfo(string filename)
		{
			_filename = filename;
			GetFirmwareInfo(filename);
		}
		public static FirmwareInfo GetInfo(string filename)
		{
			return new FirmwareInfo(filename);	
		}
		public string FullName
		{
			get
			{
				return _fullName;
			}
		}
		public string Name
		{
			get
			{
				return _name;
			}
		}
		public string Version
		{
			get
			{
				return _version;
			}
		}
		public string NameAndVersion
		{
			get
			{
				string versionString="";
				// With an empty version only the name is returned, so no trailing space appears.
				if (_version.Length==0)
				{
					versionString=_name;
				}
				else
				{
					versionString=String.Format("{0} {1}",_name,_version);
				}
				return versionString;
			}
		}
		public string NameAndVersionAndSubName
		{
			get
			{
				string versionString="";
				// Falls back to NameAndVersion when there is no subname; otherwise all three parts
				// are joined, even if the version is empty.
				if (_subName.Length==0)
				{
					versionString=NameAndVersion;
				}
				else
				{
					versionString=String.Format("{0} {1} {2}",_name,_version,_subName);
				}
				return versionString;
			}
		}
		public string SubName
		{
			get
			{
				return _subName;
			}
		}
		public enumPlatformID PlatformID
		{
			get
			{
				return _platformID;
			}
		}

		private void GetFirmwareInfo(string filename)
		{
			if (!File.Exists(filename))
				throw new FileNotFoundException("Firmware file not found.",filename);

			try
			{
				using (FileStream fs = new FileStream(filename,FileMode.Open,FileAccess.Read))
				{
					BinaryReader r = new BinaryReader(fs);

					// Only the first 1000 bytes are searched for either marker; a shorter file
					// gives a shorter array.
					byte[] data = r.ReadBytes(1000) ;

					int index = LocateStr("@(#)KERN",data);
					if (index>-1)
					{
						// boot and 0.29 OUT
						What what = (What)What.RawDeserialize(data,index,typeof(What));
						// The four-byte platform tag lies 44 bytes past the marker, and any
						// unlisted tag leaves the platform UNKNOWN.
						string platformstr = System.Text.Encoding.ASCII.GetString(data,index+44,4);
						switch(platformstr)
						{
							case "AX__":
								_platformID = enumPlatformID.FENSANOR;
								break;
							case "D24_":
								_platformID = enumPlatformID.D24;
								break;
							default:
								_platformID = enumPlatformID.UNKNOWN;
								break;
						}
						// The What record's name minus its self field is used as the absolute file
						// position of the name string, which is read up to the first NUL within
						// 100 bytes. If no NUL is found, n is -1 and GetString throws.
						long pos = what.name-what.self;
						r.BaseStream.Position = pos;
						data = r.ReadBytes(100);
						int n = LocateStr("\0",data);
						_fullName = System.Text.Encoding.ASCII.GetString(data,0,n);
					}
					// Also reached when the KERN marker is absent; in that case data still holds
					// the first 1000 bytes.
					if (_fullName==null)
					{
						index = LocateStr("bootHdr",data);
						// The signature is preceded by two UInt32 size fields, so the header
						// starts 8 bytes before it; a match in the first 8 bytes cannot hold a
						// full header.
						if (index>=8)
						{
							index -= 8;
							NetOsHeader netos = (NetOsHeader)NetOsHeader.RawDeserialize(data,index,typeof(NetOsHeader));
							string netossig = new string(netos.signature).TrimEnd('\0');
							// Only version 0 headers are accepted, and the KernalExtras block is
							// read directly after the header's marshaled size.
							if (netossig.StartsWith("bootHdr") && netos.version==0)
							{
								KernalExtras ke = (KernalExtras)NetOsHeader.RawDeserialize(data,index+Marshal.SizeOf(netos),typeof(KernalExtras));
								string platformstr = new string(ke.platform).TrimEnd('\0');
								switch(platformstr)
								{
									case "PD__":
										_platformID = enumPlatformID.DELTA;
										break;
									default:
										_platformID = enumPlatformID.UNKNOWN;
										break;
								}
								// The interpreter field holds the full name, padded with NULs or
								// spaces.
								_fullName = new string(ke.interpreter).TrimEnd('\0',' ');
							}
						}
					}
					if (_fullName==null)
					{
						throw new ApplicationException("Firmware file not recognized.");
					}

					bool foundMatch = false;
					Match m = Regex.Match(_fullName,_nameFilterExpr);
					if (m.Success)
					{
						_name = m.Groups["name"].Value.Trim();
						_version = m.Groups["ver"].Value.Trim();
						_subName = m.Groups["subname"].Value.Trim();
						foundMatch = true;
					}
					// Fails when the name has no whitespace followed by a version token, as with a
					// single word such as "Foo".
					if (!foundMatch)
					{
						throw new System.ApplicationException("No matching firmware name found.");
					}
					// close the stream
					fs.Close();
				}
			}		
			catch
			{
				// Rethrows unchanged, so callers see the original exception and stack.
				throw;
			}
		}
		protected string NameFilterExpr
		{
			get{return _nameFilterExpr;}
		}
		/// <summary>
		/// Decodes the whole buffer as ASCII, one char per byte, so the returned index is also a
		/// byte offset into data; the result is -1 when the text is absent.
		/// </summary>
		private static int LocateStr(string text,byte[] data)
		{
			string s = System.Text.Encoding.ASCII.GetString(data);
			return s.IndexOf(text);
		}
	}	
}
