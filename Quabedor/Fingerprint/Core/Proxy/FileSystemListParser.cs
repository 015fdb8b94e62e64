/*
 * Turns a long-format directory listing, given as text, into an array of FileSystemItem values.
 * Parse walks the listing line by line and tracks the current directory from header lines that end
 * in a colon. Each matching entry line becomes an item tagged with that directory.
 * ParseAccessPermissions reduces each of the three permission triples to a summed digit. The
 * constructor parses once, and ItemArray returns that same array on every read.
 */
using System;
using System.Text.RegularExpressions;
using System.Collections;

namespace Quabedor.Fingerprint.Core.Proxy
{
	public class FileSystemListParser
	{
		/// <summary>
		/// Filled once by the constructor and never parsed again.
		/// </summary>
		private FileSystemItem[] _items;

		public FileSystemListParser(string listing)
		{
			_items = Parse(listing);
		}

		public FileSystemItem[] ItemArray
		{
			get
			{
				return _items;
			}
		}
		
		/// <summary>
		/// Static, so callers can parse without keeping a parser instance. An empty string yields
		/// an empty array, a null one makes Regex.IsMatch throw ArgumentNullException, and a bad
		/// permission triple throws ApplicationException.
		/// </summary>
		public static FileSystemItem[] Parse(string expression)
		{
			ArrayList lists = new ArrayList();
			string[] lines;

			// If the text holds any CRLF it is split only on CRLF, so a lone LF elsewhere stays
			// inside a line; otherwise it is split on LF.
			if(Regex.IsMatch(expression, "\r\n"))
				lines = Regex.Split(expression, "\r\n");
			else
				lines = Regex.Split(expression, "\n");

			// Entries that come before any directory header are placed under the root.
			string parentDir = "/";

			foreach (string line in lines)
			{
				// Any line with a slash followed later by a colon is treated as a directory
				// header. The greedy .* keeps text up to the last colon, so "/usr/lib:" sets
				// parentDir to "/usr/lib".
				Match match = Regex.Match(line, @"(/.*):");
				if(match.Success)
				{
					parentDir = match.Groups[1].Value;
					continue;
				}

				// Lines that don't match, such as totals and blank lines, are skipped. The date is
				// three tokens (word, number, year or hour:minute), and the name is the rest of the
				// line, spaces included.
				match = Regex.Match(line, @"^(?<type>[\w\-])(?<perm>[rwxsStT\-]{9})\s+(?<links>\d+)\s+(?<owner>[\w\-.]+)\s+(?<group>[\w\-.]+)\s+(?<size>\d+)\s+(?<date>\w+\s+\d+\s+\d+(:\d+)?)\s+(?<name>.+)$");
				if(match.Success)
				{
					// Only entries named exactly "./" or "../" are dropped; every other name is
					// kept as written, trailing slash included.
					switch(match.Groups["name"].Value)
					{
						case "./":
						case "../":
							break;
						default:
							// A link count beyond Int32 range makes Int32.Parse throw
							// OverflowException, which ends the whole parse; a larger size is
							// kept as Int32.MaxValue.
							lists.Add(
								new FileSystemItem(
								match.Groups["type"].Value,
								match.Groups["name"].Value,
								parentDir,
								ParseAccessPermissions(match.Groups["perm"].Value.Substring(0,3)),
								ParseAccessPermissions(match.Groups["perm"].Value.Substring(3,3)),
								ParseAccessPermissions(match.Groups["perm"].Value.Substring(6,3)),
								match.Groups["owner"].Value,
								match.Groups["group"].Value,
								match.Groups["date"].Value,
								Int32.Parse(match.Groups["links"].Value),
								(int)Math.Min(Int64.Parse(match.Groups["size"].Value), Int32.MaxValue)));
							break;
					}
				}
			}
			
			// The typed ToArray overload returns a real FileSystemItem[], not object[].
			return (FileSystemItem[])lists.ToArray(typeof(FileSystemItem));
		}

		/// <summary>
		/// Sums digits: r is 4, w is 2, x, s and t are 1, and -, S and T are 0. So "rwx" becomes
		/// "421" and 7, "r-s" gives 5 and "rwS" gives 6. The perm group allows its nine characters
		/// in any order, so a triple such as "xr-" fails this check and throws
		/// ApplicationException, which ends the whole Parse.
		/// </summary>
		private static enumAccessPermissions ParseAccessPermissions(string literals)
		{
			if(!Regex.IsMatch(literals, @"[r-][w-][xsStT-]"))
				throw new ApplicationException(string.Format("Parsing error on data '{0}'.", literals));

			string strINT = literals;
			strINT = strINT.Replace("-", "0");
			strINT = strINT.Replace("r", "4");
			strINT = strINT.Replace("w", "2");
			strINT = strINT.Replace("x", "1");
			strINT = strINT.Replace("s", "1");
			strINT = strINT.Replace("t", "1");
			strINT = strINT.Replace("S", "0");
			strINT = strINT.Replace("T", "0");

			char[] chrs = strINT.ToCharArray();
			int i = 0;
			foreach(char a in chrs)
			{
				i += Int32.Parse(a.ToString());
			}

			return (enumAccessPermissions)i;
		}

		/// <summary>
		/// Each value is the sum of read (4), write (2) and execute (1), matching the number
		/// ParseAccessPermissions returns.
		/// </summary>
		public enum enumAccessPermissions:int
		{
			AccessPermission_None					= 0
			,AccessPermission_Execute				= 1
			,AccessPermission_Write					= 2
			,AccessPermission_WriteExecute			= 3
			,AccessPermission_Read					= 4
			,AccessPermission_ReadExecute			= 5
			,AccessPermission_ReadWrite				= 6
			,AccessPermission_ReadWriteExecute		= 7
		}

		/// <summary>
		/// Holds one listing entry, with its fields set only by the internal constructor. Date
		/// keeps the three date tokens as written, and Size is capped at Int32.MaxValue by Parse.
		/// </summary>
		public struct FileSystemItem
		{
			public readonly string ItemType;
			public readonly string Name;
			public readonly string ParentDir;
			public readonly enumAccessPermissions UserAccessPermission;
			public readonly enumAccessPermissions GroupAccessPermission;
			public readonly enumAccessPermissions OthersAccessPermission;
			public readonly string Owner;
			public readonly string Group;
			public readonly string Date;
			public readonly int Links;
			public readonly int Size;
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
				int size)
			{
				ItemType = itemType;
				Name = name;
				ParentDir = parentDir;
				UserAccessPermission = userAccessPermission;
				GroupAccessPermission = groupAccessPermission;
				OthersAccessPermission = othersAccessPermission;
				Owner = owner;
				Group = group;
				Date = date;
				Links = links;
				Size = size;
			}
		}
	}
}
