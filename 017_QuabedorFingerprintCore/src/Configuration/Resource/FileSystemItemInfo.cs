/*
 * Describes one printer-side file system entry with its permissions, owner, group, date, link
 * count, size and full name, copied from a parsed listing item or rebuilt from a colon-separated
 * string. ToString joins the nine fields with ':' in the same order the string constructor reads
 * them, and ResourceCol stores that text as the FSInfo XML attribute and passes it back on load.
 */
using System;
using System.Text.RegularExpressions;
using Quabedor.Fingerprint.Core.Proxy;

namespace Quabedor.Fingerprint.Core.Configuration.Resource
{
	//-rw-rw-r--  1 user user    1351752 2003-06-11 16:52:57+02:00  Results.txt
	//-rw-rw-rw-  1 root root     1351752 1980-01-01 02:15:16+01:00  Results.txt
	/// <summary>
	/// Describes properties of a printer side file
	/// </summary>
	public class FileSystemItemInfo
	{
		public readonly FileSystemListParser.enumAccessPermissions		UserAccessPermission;
		public readonly FileSystemListParser.enumAccessPermissions		GroupAccessPermission;
		public readonly FileSystemListParser.enumAccessPermissions		OthersAccessPermission;
		/// <summary>
		/// Both constructors assign every field, so these initial values are always replaced.
		/// </summary>
		public readonly string			FullName = null;
		public readonly int				Size = 0;
		public readonly string			Owner = "user";
		public readonly string			Group = "user";
		public readonly string			Date = "1980-01-01";
		public readonly int				Links = 1;

		public FileSystemItemInfo(FileSystemListParser.FileSystemItem item)
		{
			FullName				= item.ParentDir + item.Name;
			Size					= item.Size;
			UserAccessPermission	= item.UserAccessPermission;
			GroupAccessPermission	= item.GroupAccessPermission;
			OthersAccessPermission	= item.OthersAccessPermission;
			Owner					= item.Owner;
			Group					= item.Group;
			Date					= item.Date;
			Links					= item.Links;
		}

		public FileSystemItemInfo(string data)
		{
			// Fields in order: full name, size, user, group and others permissions, owner, group,
			// date, links; fewer than nine parts throws IndexOutOfRangeException, and bad numbers
			// or permission names throw too, which makes ResourceCol.LoadXml skip the resource.
			string[] d = data.Split(':');
			FullName				= d[0];
			Size					= int.Parse(d[1]);
			// Permission names are matched ignoring case.
			UserAccessPermission	= (FileSystemListParser.enumAccessPermissions)Enum.Parse(typeof(FileSystemListParser.enumAccessPermissions),d[2],true);
			GroupAccessPermission	= (FileSystemListParser.enumAccessPermissions)Enum.Parse(typeof(FileSystemListParser.enumAccessPermissions),d[3],true);
			OthersAccessPermission	= (FileSystemListParser.enumAccessPermissions)Enum.Parse(typeof(FileSystemListParser.enumAccessPermissions),d[4],true);
			Owner					= d[5];
			Group					= d[6];
			Date					= d[7];
			Links					= int.Parse(d[8]);
		}

		/// <summary>
		/// String representation of object
		/// </summary>
		/// <returns>String representation of object</returns>
		public override string ToString()
		{
			return String.Join(":", new string[]{FullName, 
													Size.ToString(),
													UserAccessPermission.ToString(),
													GroupAccessPermission.ToString(),
													OthersAccessPermission.ToString(),
													Owner,
													Group,
													Date,
													Links.ToString()
												});
		}

		/// <summary>
		/// Name (without full path)
		/// </summary>
		public string Filename
		{
			get
			{
				string temp = null;
				// Same split as File.Text: the last path segment, or null when the name contains
				// no slash.
				Match m = Regex.Match(FullName,"(/(?:.*/)*)(.+)");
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
		public string ParentFolderName
		{
			get
			{
				string temp = null;
				// Everything up to and including the last slash before the final segment; for /c/
				// that is /.
				Match m = Regex.Match(FullName,"(/(?:.*/)*)(.+)");
				if(m.Success)
				{
					temp = (m.Groups[1]).Value;
				}
				return temp;
			}
		}
	}
}
