/*
 * Represents a printer folder resource, built from a listing item, a plain name, or by default as
 * /c/, and keeps the listing info that ResourceCol.GetXML writes as FSInfo.
 */
using System.Text.RegularExpressions;
using Quabedor.Fingerprint.Core.Proxy;

namespace Quabedor.Fingerprint.Core.Configuration.Resource
{
	/// <summary>
	/// Summary description for Folder.
	/// </summary>
	public class Folder: ResourceBase
	{
		public Folder(): base("/c/", 10000, "Folder")
		{
		}

		public Folder(FileSystemListParser.FileSystemItem item): base(item.ParentDir+item.Name, item.Size, "Folder")
		{
			_fsi		= new FileSystemItemInfo(item);
		}

		public Folder(string name, int size, string description): base(name, size, description)
		{
		}

		/// <summary>
		/// Name (without full path)
		/// </summary>
		public string ParentFolderName
		{
			get
			{
				string temp = null;
				// For /c/tmp/ the result is /c/, since the final segment may itself end in a
				// slash.
				Match m = Regex.Match(Name,"(/(?:.*/)*)(.+)");
				if(m.Success)
				{
					temp = (m.Groups[1]).Value;
				}
				return temp;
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
