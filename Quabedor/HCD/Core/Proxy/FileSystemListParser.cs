/*
 * Turns the text of a Unix-style long directory listing into an array of FileSystemItem records.
 * Parse splits the text into lines and tracks the current directory from header lines. Each
 * remaining line is matched against a pattern for type, nine permission letters, links, owner,
 * group, size, date and name. Each three-letter permission group becomes an enum value through
 * ParseAccessPermissions. The constructor parses once, and ItemArray returns that same array.
 */
using System;
using System.Text.RegularExpressions;
using System.Collections;

namespace Quabedor.HCD.Core.Proxy
{
	/// <summary>
	/// Parses file listings from the Crestron device.  This parser
	/// is specific to the /Program0 file system.
	/// </summary>
	public class FileSystemListParser
	{
		#region Structures and Enumerations
        /// <summary>
        /// Holds one listing entry. All its fields are readonly and are set only by the internal
        /// constructor, so code outside this assembly can read items but not build them.
        /// </summary>
        public struct FileSystemItem
        {
			public readonly string	ItemType;
			public readonly string	Name;
			public readonly string	ParentDir;
			public readonly enumAccessPermissions	UserAccessPermission;
			public readonly enumAccessPermissions	GroupAccessPermission;
			public readonly enumAccessPermissions	OthersAccessPermission;
			public readonly string	Owner;
			public readonly string	Group;
			public readonly string	Date;
			public readonly int		Links;
			public readonly int		Size;

			internal FileSystemItem( 
				string itemType, 
				string name, 
				string parentDir,
				enumAccessPermissions userAccessPermission,
				enumAccessPermissions groupAccessPermission,
				enumAccessPermissions othersAccessPermission,
                string owner,
                string group,
                string date,
				int links,
				int size
				)
            {
				ItemType				= itemType;
				Name					= name;
				ParentDir				= parentDir;
				UserAccessPermission	= userAccessPermission;
				GroupAccessPermission	= groupAccessPermission;
				OthersAccessPermission	= othersAccessPermission;
                Owner					= owner;
                Group					= group;
                Date					= date;
				Links					= links;
				Size					= size;
			}
		}

		/// <summary>
		/// Access permission flags.
		/// </summary>
		public enum enumAccessPermissions
		{
			AccessPermission_None		= 0,
			/// <summary>
			/// 4 &gt;&gt; 2 is 1 and 4 &gt;&gt; 1 is 2, so the members are the sums 0 to 7 of read
			/// 4, write 2 and execute 1. These are the same sums ParseAccessPermissions produces;
			/// ReadWrite, for example, is 6.
			/// </summary>
			AccessPermission_Execute	= 4 >> 2,
			AccessPermission_Write		= 4 >> 1,
			AccessPermission_WriteExecute = 4 >> 1 | 4 >> 2,
			AccessPermission_Read		= 4,
			AccessPermission_ReadExecute = 4 | 4 >> 2,
			AccessPermission_ReadWrite	= 4 | 4 >> 1,
			AccessPermission_ReadWriteExecute = 4 | 4 >> 1 | 4 >> 2
		}
		#endregion
		
		#region Global Variables
        private FileSystemItem[] _items = null;
		#endregion

		public FileSystemListParser( string listing ) 
		{
			_items = Parse( listing );
		}
		
		/// <summary>
		/// Pareses a file listing in /Program0 directory.
		/// </summary>
		public FileSystemItem[] ItemArray
		{
			get{ return _items; }
		}

		#region Helper Functions
		public static FileSystemItem[] Parse( string expression )
		{
			ArrayList itemList = new ArrayList(); 

			// split original listing by line
			string[] lines;
			
			// handle both cr-lf or lf line endings
			if ( Regex.IsMatch( expression, "\r\n" ) )
				lines = Regex.Split( expression, "\r\n" );
			else
				lines = Regex.Split( expression, "\n" );

			// handle folder information
			// one case in my debug.cs file: /Program0/IPv4Settings: 
			string parentDir = "/";

			// parentDir carries over from line to line, so each file gets the most recent
			// directory header above it, or "/" before any header.
			foreach( string line in lines )
			{
				// regex to find folder information
				// regex outputs /Program0/IPv4Settings
				Match dirFind = Regex.Match( line, @"(/.*):" );
				
				// This check runs before the file pattern and is not anchored. Any line with a
				// slash followed later by a colon becomes a header and never a file. The greedy
				// match runs to the last colon, so "/Program0/IPv4Settings:" yields
				// "/Program0/IPv4Settings".
				if ( dirFind.Success )
				{
					parentDir = dirFind.Groups[1].Value;
					continue;
				}

				// regex to find file listings
				Match find = Regex.Match( 
					line,
					@"^(?<type>[\w\-])(?<perm>[rwx\-]{9})\s+(?<links>\d+)\s+(?<owner>\w+)\s+(?<group>\w+)\s+(?<size>\d+)\s+(?<date>\w+\s+\d+\s+\d+)\s+(?<name>.+)$"
				);

				// Lines that fit neither pattern, such as blank lines or a total line, are dropped
				// without error.
				if ( find.Success )
				{
					// don't add the "./" and "../" lines
					switch( find.Groups["name"].Value )
					{
						// Only these exact names are skipped; "." or ".." without the trailing
						// slash would be added as items.
						case "./":
						case "../":
							break;
						default:
							// The nine permission letters are cut into user, group and others at
							// offsets 0, 3 and 6. Links and size accept any run of digits, so a
							// value above Int32.MaxValue makes Int32.Parse throw.
							itemList.Add( 
								new FileSystemItem(
									find.Groups["type"].Value,
									find.Groups["name"].Value,
									parentDir, 
									ParseAccessPermissions( find.Groups["perm"].Value.Substring(0,3) ),
									ParseAccessPermissions( find.Groups["perm"].Value.Substring(3,3) ),
									ParseAccessPermissions( find.Groups["perm"].Value.Substring(6,3) ),
									find.Groups["owner"].Value,
									find.Groups["group"].Value,
									find.Groups["date"].Value,
									Int32.Parse( find.Groups["links"].Value ),
									Int32.Parse( find.Groups["size"].Value )
									)
								);
							break;
					}
				}
			}

			// Items keep the order of their lines in the listing.
			return (FileSystemItem[])itemList.ToArray(typeof(FileSystemItem));
		}

		private static enumAccessPermissions ParseAccessPermissions( string literals )
		{
			// The listing pattern accepts any of r, w, x or - in each of the nine places. A group
			// such as "wrx" therefore reaches this check, fails it and throws.
			if ( !Regex.IsMatch( literals, @"[r-][w-][x-]" ) )
				throw new ApplicationException( string.Format( @"Parsing error on data '{0}'.", literals ) );

			string replaces;
			replaces = literals;
			replaces = replaces.Replace("-", "0" );
			replaces = replaces.Replace("r", "4" );
			replaces = replaces.Replace("w", "2" );
			replaces = replaces.Replace("x", "1");

			char[] bits = replaces.ToCharArray();
			int sum = 0;

			// For example, "r-x" becomes "401" and sums to 5, which is ReadExecute.
			foreach( char c in bits )
				sum += Int32.Parse(c.ToString());
						
			return (enumAccessPermissions)sum;
		}
		#endregion
	}
}
