/*
 * Represents a file resource that may exist on the printer (from a listing), on the host (a source
 * path), or both, and reads the host file's bytes for transfer. Its copy constructor and
 * SourceFullName setter keep size and host-side status in line with what exists on disk.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;

namespace Quabedor.Fingerprint.Core.Configuration.Resource
{
	/// <summary>
	/// Summary description for File.
	/// </summary>
	public class File: ResourceBase
	{
		private string	_sourceFile = "";

		/// <summary>
		/// The full name is the listing's parent directory followed by the item name.
		/// </summary>
		public File(Proxy.FileSystemListParser.FileSystemItem item): base(item.ParentDir+item.Name, item.Size, "File")
		{
			_fsi = new FileSystemItemInfo(item);
		}

		public File(string name,int size, string description): base(name, size, description)
		{
		}

		public File(string name,int size, string description, string sourceFullName): base(name, size, description,true)
		{
			SourceFullName = sourceFullName;
		}

		public File(File file): this(file.Name, file.Size, file.Description, file.SourceFullName)
		{
			// The chained constructor assigns SourceFullName before _fsi is copied here, so a
			// missing source file would leave the size at 0; the copied size is kept instead.
			// Font and image copies are relabelled as plain files.
			_fsi = file.Info;
			if(!_haveHostSideInfo) _size = file.Size;
			if(file.Description.Equals("Font") || file.Description.Equals("Image"))
			{	// don't want identification issues
				_description = "File";			
			}
		}

		/// <summary>
		/// Name (without full path)
		/// </summary>
		public override string Text
		{
			get
			{
				string temp = null;
				// For /c/labels/a.txt the second group is a.txt; a name with no slash fails to
				// match and the result is null.
				Match m = Regex.Match(base.Text,"(/(?:.*/)*)(.+)");
				if(m.Success)
				{
					temp = (m.Groups[2]).Value;
				}
				return temp;
			}
		}

		/// <summary>
		/// Name (without full path)
		/// </summary>
		public virtual string ParentFolderName
		{
			get
			{
				string temp = null;
				Match m = Regex.Match(Name,"(/(?:.*/)*)(.+)");
				if(m.Success)
				{
					temp = (m.Groups[1]).Value;
				}
				return temp;
			}
		}


		/// <summary>
		/// Full path to source file
		/// </summary>
		public string SourceFullName
		{
			get
			{
				return _sourceFile;
			}
			set
			{
				// A path that exists sets the size from the file on disk; a missing path falls
				// back to the printer-side size or 0; an empty or null path only clears the
				// host-side flag and keeps the size.
				_sourceFile = (value==null)?"":value;

				// set haveHostSideInformation based on file existence
				if(_sourceFile.Length>0)
				{
					if(System.IO.File.Exists(_sourceFile))
					{
						_haveHostSideInfo = true;
						_size	= (int)(new FileInfo(_sourceFile).Length);
					}
					else
					{
						_haveHostSideInfo = false;
						_size = (_fsi!=null)?_fsi.Size:0;

					}
				}
				else
				{
					_haveHostSideInfo = false;
				}
			}
		}

		/// <summary>
		/// byte data for the source file. 
		/// Override for files that need to convert source file data before we can transfer it
		/// </summary>
		public virtual byte[] SourceFileData
		{
			get
			{
				byte[]	data = null;
				if(_sourceFile != null && _sourceFile.Length > 0)
				{
					// Throws FileNotFoundException when the stored path no longer exists.
					if(new FileInfo(_sourceFile).Exists)
					{
						Stream fs = new FileStream(this.SourceFullName,FileMode.Open,FileAccess.Read,FileShare.Read);
						BinaryReader br = new BinaryReader(fs);
						data = br.ReadBytes((int)br.BaseStream.Length);
						fs.Close();
					}
					else
					{
						throw new FileNotFoundException("File not found",this.SourceFullName);
					}
				}
				return data;
			}
		}
		
		public FileSystemItemInfo Info
		{
			get
			{
				return _fsi;
			}
			set
			{
				_fsi = value;
			}
		}
	}
}
