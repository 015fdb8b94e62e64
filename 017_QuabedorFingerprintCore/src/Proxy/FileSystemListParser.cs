/*
 * Turns a device directory listing into FileSystemItem values. Parse walks the CRLF-separated
 * lines. A line containing a "/...:" path starts a directory, and that path becomes ParentDir for
 * the entries that follow. Other lines are matched against a long-format entry pattern, and lines
 * matching neither are ignored. Each entry's nine permission characters are split into owner,
 * group and others triples and converted to enum values.
 */
using System;
using Quabedor.Fingerprint.Core.Proxy;
using System.Text.RegularExpressions;
using System.Collections;

namespace Quabedor.Fingerprint.Core.Proxy
{

	/// <summary>
	/// Parses once in the constructor; ItemArray returns that same array on every call.
	/// </summary>
	public class FileSystemListParser
	{

		private FileSystemListParser.FileSystemItem[] _items = null;

		public FileSystemListParser(string listing){

			_items = Parse(listing);

		}

		public FileSystemListParser.FileSystemItem[] ItemArray{
			get{
				return _items;
			}
		}

		#region Parsing Stuff

		public struct FileSystemItem{
			public readonly string      ItemType;
			public readonly string      Name;
			public readonly string      ParentDir;
			public readonly enumAccessPermissions UserAccessPermission;
			public readonly enumAccessPermissions GroupAccessPermission;
			public readonly enumAccessPermissions OthersAccessPermission;
			public readonly string      Owner;
			public readonly string      Group;
			public readonly string      Date;
			public readonly int         Links;
			public readonly int         Size;

			internal FileSystemItem(
				string itemType,
				string name,
				string parentDir,
				enumAccessPermissions userAccessPermission,
				enumAccessPermissions groupAccessPermission,
				enumAccessPermissions othersAccessPermission,
				string owner, string group, string date, int links, int size)
			{
				this.ItemType = itemType;
				this.Name = name;
				this.ParentDir = parentDir;
				this.UserAccessPermission = userAccessPermission;
				this.GroupAccessPermission = groupAccessPermission;
				this.OthersAccessPermission = othersAccessPermission;
				this.Owner = owner;
				this.Group = group;
				this.Date = date;
				this.Links = links;
				this.Size = size;
			}
		}

		public enum enumAccessPermissions{
			AccessPermission_None = 0,
			AccessPermission_Execute = 1,
			AccessPermission_Write = 2,
			AccessPermission_WriteExecute = 3,
			AccessPermission_Read = 4,
			AccessPermission_ReadExecute = 5,
			AccessPermission_ReadWrite = 6,
			AccessPermission_ReadWriteExecute = 7
		}

		public static FileSystemItem[] Parse(string expression){

			ArrayList itemList = new ArrayList();

			string[] lines = Regex.Split(expression, "\r\n");

			// Entries listed before any directory line get ParentDir "/".
			string currentDir = "/";

			Match m;
			foreach(string line in lines){

				// check new directory
				m = Regex.Match(line, @"(/.*):");
				if(m.Success){
					currentDir = m.Groups[1].Value;
				}
				else{
					// search for listed items
					// drwxrwxrwx  1 guest    users        0 May 13 16:50 tmp
					m = Regex.Match(line, @"^(?<type>[\w\-])(?<perm>[rwxsStT\-]{9})\s+(?<links>\d+)\s+(?<owner>[\w\-.]+)\s+(?<group>[\w\-.]+)\s+(?<size>\d+)\s+(?<date>\w+\s+\d+\s+\d+(:\d+)?)\s+(?<name>.+)$");
					// Groups in order: a one-character type, nine r/w/x/s/t/- characters, link count,
					// owner, group, size, a three-part date, then the rest of the line as the
					// name.
					if(m.Success){
						switch(m.Groups["name"].Value){
							case "./":
							case "../":
								// do not include '.' and '..' listings

								break;

							default:
								// Links go through int.Parse, so a value beyond int range throws
								// OverflowException; a larger size is kept as int.MaxValue.
								itemList.Add(new FileSystemItem(
									m.Groups["type"].Value,
									m.Groups["name"].Value,
									currentDir,
									ParseAccessPermissions( m.Groups["perm"].Value.Substring(0, 3) ),
									ParseAccessPermissions( m.Groups["perm"].Value.Substring(3, 3) ),
									ParseAccessPermissions( m.Groups["perm"].Value.Substring(6, 3) ),
									m.Groups["owner"].Value,
									m.Groups["group"].Value,
									m.Groups["date"].Value,
									int.Parse(m.Groups["links"].Value),
									(int)Math.Min(long.Parse(m.Groups["size"].Value), int.MaxValue)
									)
									);
								break;
						}
					}
				}
			}

			// The ArrayList holds boxed structs; ToArray with the type copies them into a typed
			// array, which is empty when nothing matched.
			return (FileSystemItem[])itemList.ToArray(typeof(FileSystemItem));
		}


		/// <summary>
		/// Maps each character to its octal weight and sums them: "rw-" becomes "420", giving 6
		/// (ReadWrite), and "r-x" gives 5 (ReadExecute); "s" and "t" count as "x", "S" and "T" as
		/// "-". A triple with any other characters throws ApplicationException.
		/// </summary>
		private static enumAccessPermissions ParseAccessPermissions(string literals){
			if(!Regex.IsMatch(literals, @"[r-][w-][xsStT-]"))
				throw new ApplicationException(String.Format("Parsing error on data '{0}'.", literals));
			string literal;
			literal = literals;
			literal = literal.Replace("-", "0");
			literal = literal.Replace("r", "4");
			literal = literal.Replace("w", "2");
			literal = literal.Replace("x", "1");
			literal = literal.Replace("s", "1");
			literal = literal.Replace("t", "1");
			literal = literal.Replace("S", "0");
			literal = literal.Replace("T", "0");
			char[] values = literal.ToCharArray();
			int result = 0;
			foreach(char v in values){
				result += int.Parse(v.ToString());
			}
			return (enumAccessPermissions)result;
		}



		#endregion Parsing Stuff

	}

}
