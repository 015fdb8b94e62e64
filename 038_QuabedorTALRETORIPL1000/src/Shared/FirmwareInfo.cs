/*
 * Identifies a firmware file from its first 1000 bytes and splits its title into name, version and
 * sub-name. It first looks for the "@(#)KERN" marker, overlays a What record there, reads a
 * four-byte platform tag and follows the record's name-minus-self offset to a null-terminated
 * title. Only if that leaves no title does it look for a "bootHdr" signature and read the platform
 * and title from the KernalExtras record after that header. Everything runs in the constructor, so
 * a built object always has a non-null FullName and a parsed Name and Version; every failure
 * throws instead.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;	
using System.Text.RegularExpressions;
using System.Text;

namespace Quabedor.TALRETOR.IPL1000.Shared
{
	/// <summary>
	/// FirmwareInfo
	/// </summary>
	public class FirmwareInfo
	{
		/// <summary>
		/// UNKNOWN is kept when a header is found but its platform tag is none of the tags tested
		/// in GetFirmwareInfo.
		/// </summary>
		public enum enumPlatformID
		{
			UNKNOWN = 0,
			D24,
			FENSANOR,
			DELTA
		};
		
		private string			_filename	=null;
		private string			_fullName;
		private string			_name		="";
		private string			_version	="";
		private string			_subName	="";

		/// <summary>
		/// Splits a title into word characters, whitespace, a version of word characters and dots,
		/// then everything before the first '('; e.g. "ABC 1.2.3 extra (x)" gives ABC, 1.2.3 and
		/// "extra ", which is trimmed later.
		/// </summary>
		private string			_nameFilterExpr = @"(?<name>\w*)\s+(?<ver>[\w.]+)\s*(?<subname>[^\(]*)";
		private enumPlatformID	_platformID	=enumPlatformID.UNKNOWN;
		
		/// <summary>
		/// Instantiate a new object based on the firmware filename.
		/// </summary>
		/// <param name="filename">filename of a firmware file.</param>
		public FirmwareInfo( string filename ) 
		{
			_filename =	filename;
			// A missing or unrecognised file therefore surfaces as an exception from the
			// constructor or GetInfo, never as a half-filled object.
			GetFirmwareInfo( filename );
		}
		
		/// <summary>
		/// Returns a FirmwareInfo object constructed from the filename specified of a firmware file.
		/// </summary>
		/// <param name="filename">filename of a firmware file.</param>
		static public FirmwareInfo	GetInfo( string filename )
		{
			return new FirmwareInfo( filename);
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
				string RetVal="";
				// After a successful parse the version is never empty, because its group needs at
				// least one character; the name-only branch covers the unset default.
				if (_version.Length==0)
					RetVal=_name;
				else
					RetVal=String.Format("{0} {1}", _name, _version);
				return RetVal;
			}
		}

		public string NameAndVersionAndSubName
		{
			get
			{
				string RetVal="";
				// With a sub-name the three parts are joined by single spaces, e.g. "ABC 1.2.3
				// extra"; without one the result equals NameAndVersion.
				if (this._subName.Length==0)
					RetVal=NameAndVersion;
				else
					RetVal=String.Format("{0} {1} {2}", this._name, this._version, this._subName);
				return RetVal;
			}
		}

		public string SubName
		{
			get
			{
				return this._subName;
			}
		}

		public enumPlatformID PlatformID
		{
			get
			{
				return this._platformID;
			}
		}

		private void GetFirmwareInfo( string filename)
		{
			// Checked first, so a missing file gives a FileNotFoundException that carries the
			// path.
			if (!File.Exists(filename))
				throw new FileNotFoundException("Firmware file not found.", filename);

			try
			{
				using (FileStream	fs			=new FileStream(filename, FileMode.Open, FileAccess.Read))
				{
					BinaryReader	loBinIn		=new BinaryReader( fs);
					// Both headers are searched for only within these bytes; a shorter file gives
					// a shorter array, not an error.
					byte[]			loBuffer	=loBinIn.ReadBytes(1000);
					//try to find interpreter info based on ASIC kernal

					int nStrStart=LocateStr("@(#)KERN", loBuffer);
					// LocateStr returns -1 when the marker is absent, which skips straight to the
					// bootHdr search.
					if (nStrStart>-1)
					{
						What loWhat=(What) What.RawDeserialize(loBuffer, nStrStart, typeof(What));
						// The platform tag is the four ASCII bytes starting 44 bytes past the
						// marker; only the two tags below map to a known platform.
						string platform=System.Text.Encoding.ASCII.GetString(loBuffer, 44+nStrStart, 4);
						switch (platform)
						{
							case "AX__":
								this._platformID=enumPlatformID.FENSANOR;
								break;
							case "D24_":
								this._platformID=enumPlatformID.D24;
								break;
							default:
								this._platformID=enumPlatformID.UNKNOWN;
								break;
						} 
						//jump to kernel name
						long offset=0	+loWhat.name	-loWhat.self;
						// The title's file position is the What record's name field minus its self
						// field, e.g. name 4608 and self 4096 put it at byte 512; the seek works
						// even beyond the first 1000 bytes.
						loBinIn.BaseStream.Position=offset;
						loBuffer=loBinIn.ReadBytes(100);
						// The title ends at the first null byte within the 100 bytes read there.
						int nEndStr		=LocateStr		("\0", loBuffer);				
						if (nEndStr<0)
							throw new ApplicationException("Firmware file not recognized.");
						_fullName		=System.Text.Encoding.ASCII.GetString(loBuffer, 0, nEndStr);
					}

					// The kernel branch always sets _fullName when it completes, so reaching the
					// search below means the marker was absent and loBuffer still holds the first
					// 1000 bytes.
					if (this._fullName==null)
					{
						// search offset begins for bootHdr
						int nHdrStart=LocateStr(@"bootHdr", loBuffer);
						// The header begins 8 bytes before the signature, where its two UInt32
						// size fields sit, so a signature fewer than 8 bytes from the start is
						// ignored.
						if (nHdrStart>=8)
						{
							// jump to 8bytes before bootHdr
							nHdrStart-=8;
							// read NetOsHeader
							NetOsHeader loNA=(NetOsHeader) NetOsHeader.RawDeserialize(loBuffer, nHdrStart, typeof(NetOsHeader));
							// trim the buffer
							string loCheck=new String(loNA.signature).TrimEnd(new char[] {'\0'});
							// read KernalExtras
							if (loCheck.StartsWith("bootHdr") && loNA.version==0 )
							{
								// The extras record starts right after the header, whose
								// marshalled size is 36 bytes: seven 4-byte fields plus an 8-char
								// signature stored one byte per char. For example, a signature at
								// byte 108 puts the header at 100 and the extras at 136.
								KernalExtras loKe=(KernalExtras) NetOsHeader.RawDeserialize(loBuffer, nHdrStart+ System.Runtime.InteropServices.Marshal.SizeOf(loNA), typeof(KernalExtras));
								// Trailing nulls are trimmed from the fixed four-char platform
								// field; only "PD__" maps to a known platform.
								string psForm=new String(loKe.platform).TrimEnd(new char[] {'\0'});
								switch (psForm)
								{
									case "PD__":
										this._platformID=enumPlatformID.DELTA;
										break;
									default:
										this._platformID=enumPlatformID.UNKNOWN;
										break;
								} 
								//strip nulls and extra spaces
								this._fullName=new String(loKe.interpreter).TrimEnd(new char[] {'\0',' '});
							}
						}
					}

					// at this point, we can't identify the firmware, throw an exception.
					if ( this._fullName==null ) 
					{
						// Reached when neither header produced a title.
						throw new ApplicationException("Firmware file not recognized.");
					}

					bool bTestSucess=false;
					// The match is not anchored but needs whitespace followed by a version, so a
					// title such as "ABC" with nothing after it fails and throws below.
					Match nameMatch		=Regex.Match(_fullName, this._nameFilterExpr);
					if (nameMatch.Success)
					{
						this._name			=nameMatch.Groups["name"].Value.Trim();
						this._version		=nameMatch.Groups["ver"].Value.Trim();
						this._subName		=nameMatch.Groups["subname"].Value.Trim();
						bTestSucess=true;
					}

					if (!bTestSucess)
					{
						throw new ApplicationException ("No matching firmware name found.");
					}
					fs.Close();
				}
			}
			catch
			{
				throw;
			}
		}

		protected string NameFilterExpr
		{
			get{return this._nameFilterExpr;}
		}
		
		#region native structure of kernel and interpreter revisions
		/// <summary>
		/// Overlays the bytes starting at the kernel marker: two four-char fields, two Int16
		/// lengths and three Int32 values, 24 bytes in all; only self and name are used.
		/// </summary>
		private struct What
		{
			[MarshalAs( UnmanagedType.ByValArray, SizeConst=4 )] 
			public readonly char[]	what1;				//w

			[MarshalAs( UnmanagedType.ByValArray, SizeConst=4 )] 
			public readonly char[]	what2;				//W
			
			public readonly Int16	whLength;			//offset
			public readonly Int16	aLength;			
			public readonly Int32	size;
			public readonly Int32	self;
			public readonly Int32	name;

			/// <summary>
			/// Copies the marshalled size of anytype from rawdatas at offset into unmanaged memory,
			/// builds a boxed struct from it and frees the memory; it returns null only when that
			/// size is larger than the whole array. Callers pass the type they want, which need not
			/// be the host struct.
			/// </summary>
			public static object RawDeserialize(byte[] rawdatas, int offset, System.Type anytype)
			{
				int rawsize=Marshal.SizeOf(anytype);
				if(rawsize>rawdatas.Length)
					return null;
				IntPtr buffer = System.Runtime.InteropServices.Marshal.AllocHGlobal(rawsize);
				Marshal.Copy(rawdatas, offset, buffer, rawsize);
				Object retobj=Marshal.PtrToStructure(buffer, anytype);
				Marshal.FreeHGlobal(buffer);
				return retobj;
			}
			
			/// <summary>
			/// Does the reverse of RawDeserialize: marshals a struct into a new byte array of its
			/// marshalled size.
			/// </summary>
			public static byte[] RawSerialize(object anything)
			{
				int rawsize=Marshal.SizeOf(anything);
				
				IntPtr buffer = System.Runtime.InteropServices.Marshal.AllocHGlobal(rawsize);
				Marshal.StructureToPtr(anything, buffer, false);
				byte[] rawdatas=new byte[rawsize];
				Marshal.Copy(buffer, rawdatas, 0, rawsize);
				Marshal.FreeHGlobal(buffer);
				
				return rawdatas;
			}
		}

		/// <summary>
		/// Record read directly after the boot header. Platform and interpreter are fixed-width
		/// char fields padded with nulls, and the title is the interpreter field with trailing
		/// nulls and spaces removed.
		/// </summary>
		private struct KernalExtras
		{
			public readonly UInt32	flags;					// device flags
			public readonly UInt32	version;				// version of this struct
			[MarshalAs( UnmanagedType.ByValArray, SizeConst=4 )] 
			public readonly char[]	platform;				//I D 2 4
			[MarshalAs( UnmanagedType.ByValArray, SizeConst=34 )] 
			public readonly char[]	interpreter;			//P D 4 1 v 4 . 0 . 0 . 6 2
			public readonly UInt32	reserved;

			public static object RawDeserialize(byte[] rawdatas, int offset, System.Type anytype)
			{
				int rawsize=Marshal.SizeOf(anytype);
				if(rawsize>rawdatas.Length)
					return null;
				IntPtr buffer = System.Runtime.InteropServices.Marshal.AllocHGlobal(rawsize);
				Marshal.Copy(rawdatas, offset, buffer, rawsize);
				Object retobj=Marshal.PtrToStructure(buffer, anytype);
				Marshal.FreeHGlobal(buffer);
				return retobj;
			}
			
			public static byte[] RawSerialize(object anything)
			{
				int rawsize=Marshal.SizeOf(anything);
				
				IntPtr buffer = System.Runtime.InteropServices.Marshal.AllocHGlobal(rawsize);
				Marshal.StructureToPtr(anything, buffer, false);
				byte[] rawdatas=new byte[rawsize];
				Marshal.Copy(buffer, rawdatas, 0, rawsize);
				Marshal.FreeHGlobal(buffer);
				
				return rawdatas;
			}		
		}

		/// <summary>
		/// Boot header found by its signature; it is accepted only with signature "bootHdr" and
		/// version 0.
		/// </summary>
		private struct NetOsHeader
		{
			public readonly UInt32	headerSize;				
			public readonly UInt32	naHeaderSize;

			[MarshalAs( UnmanagedType.ByValArray, SizeConst=8 )] 
			public readonly char[]	signature;				// "bootHdr"
			public readonly UInt32	version;				// version=0
			public readonly UInt32	flags;					// for memory allocation
			public readonly UInt32	flashAddress;			// boot block address in device address space
			public readonly UInt32	ramAddress;				// load address of boot image on entrance
			public readonly UInt32	size;					// bytes in NetOSBootHeader

			public static object RawDeserialize(byte[] rawdatas, int offset, System.Type anytype)
			{
				int rawsize=Marshal.SizeOf(anytype);
				if(rawsize>rawdatas.Length)
					return null;
				IntPtr buffer = System.Runtime.InteropServices.Marshal.AllocHGlobal(rawsize);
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
				int rawsize=Marshal.SizeOf(anything);
				
				IntPtr buffer = System.Runtime.InteropServices.Marshal.AllocHGlobal(rawsize);
				Marshal.StructureToPtr(anything, buffer, false);
				byte[] rawdatas=new byte[rawsize];
				Marshal.Copy(buffer, rawdatas, 0, rawsize);
				Marshal.FreeHGlobal(buffer);
				
				return rawdatas;
			}	
		
		}	
		#endregion

		/// <summary>
		/// ASCII decoding turns each byte into exactly one char (bytes above 127 become '?'), so
		/// the ordinal index is also the byte offset; -1 means not found.
		/// </summary>
		private static int LocateStr(string text, byte[] data )
		{
			string sData=System.Text.Encoding.ASCII.GetString(data);
			return sData.IndexOf(text, StringComparison.Ordinal);
		}
	}
}
