using System;
using System.Collections;
using System.Text.RegularExpressions;

namespace Quabedor.PrireVex.Core.Proxy
{
	/// <summary>
	/// Parses a string that contains the output of the 'ls -al' Linux command which should list the security attributes of a file.
    /// </summary>
	public class FileSystemListParser
	{
        public enum enumAccessPermissions
        {
            AccessPermission_None = 0,
            AccessPermission_Execute = 1,
            AccessPermission_Write = 2,
            AccessPermission_WriteExecute = 3,
            AccessPermission_Read = 4,
            AccessPermission_ReadExecute = 5,
            AccessPermission_ReadWrite = 6,
            AccessPermission_ReadWriteExecute = 7
        }
        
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

            internal FileSystemItem(string itemType, string name, string parentDir, enumAccessPermissions userAccessPermission, enumAccessPermissions groupAccessPermission, enumAccessPermissions othersAccessPermission, string owner, string group, string date, int links, int size)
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
        private FileSystemItem[] _items;

        /// <summary>
        ///  Initializes a new instance of the <see cref="FileSystemListParser"/> class.
        /// </summary>
        /// <param name="listing">The output of the 'ls -al' command.</param>
        public FileSystemListParser(string listing)
        {
            _items = Parse(listing);
        }

        /// <summary>
        /// Gets the a file system item from the 'ls -al' command.
        /// </summary>
        public FileSystemItem[] ItemArray
        {
            get { return _items; }
        }

        /// <summary>
        /// Parses the string containing the results of the 'ls -al' operation.  
        /// <remarks>
        /// The format of input is:
        ///  drwxrwxrwx    2 user     user          3808 May 18 16:11 .
        ///  drwxr-xr-x    7 root     user          3808 May  6 16:08 ..
        ///  drwxrwxrwx    2 user     user          3808 May 18 16:11 ./
        ///  drwxr-xr-x    7 root     user          3808 May  6 16:08 ../
        ///  -rwxrwxrwx    1 user     user        558848 May 18 13:35 Ghostscr.dle
        /// </remarks>
        /// </summary>
        /// <param name="expression">string containing file system parameters separated by line feeds.</param>
        public static FileSystemItem[] Parse(string expression)
        {
            ArrayList arrayList = new ArrayList();
            string[] lines;

            // Split lines by carriage return line feed.
            if (Regex.IsMatch(expression, "\r\n"))
            {
                lines = Regex.Split(expression, "\r\n");
            }
            else // Split lines by line feed.
            {
                lines = Regex.Split(expression, "\n");
            }
            
            // Parse each line into properties.
            string parentDir = "/";
            Match match;
            foreach (string line in lines)
            {
                // Refer to page 13 of Open Source.pdf for output format.
                match = Regex.Match(line, @"(/.*):");
                if (match.Success)
                {
                    parentDir =  match.Groups[1].Value;
                }
                else
                {
                    // Separate groups in line.
                    match = Regex.Match(line, @"^(?<type>[\w\-])(?<perm>[rwxsStT\-]{9})\s+(?<links>\d+)\s+(?<owner>[\w\-.]+)\s+(?<group>[\w\-.]+)\s+(?<size>\d+)\s+(?<date>\w+\s+\d+\s+\d+(:\d+)?)\s+(?<name>.+)$");
                    if (match.Success)
                    {
                        switch (match.Groups["name"].Value)
                        {
                            case ".":
                            case "..":
                            case "./":
                            case "../":
                                break;
                            default:
                                arrayList.Add(new FileSystemItem(match.Groups["type"].Value,
                                                              match.Groups["name"].Value,
                                                              parentDir,
                                                              ParseAccessPermissions(match.Groups["perm"].Value.Substring(0, 3)),
                                                              ParseAccessPermissions(match.Groups["perm"].Value.Substring(3, 3)),
                                                              ParseAccessPermissions(match.Groups["perm"].Value.Substring(6, 3)),
                                                              match.Groups["owner"].Value,
                                                              match.Groups["group"].Value,
                                                              match.Groups["date"].Value,
                                                              int.Parse(match.Groups["links"].Value),
                                                              (int)Math.Min(long.Parse(match.Groups["size"].Value), int.MaxValue))
                                                              );
                                break;
                        }
                    }
                }
            }
            return (FileSystemItem[])arrayList.ToArray(typeof(FileSystemItem));
        }

        /// <summary>
        /// Converts the 'letterds' style access permissions (e.g.: -rw) into 'numeric' style format used in Linux systems
        /// </summary>
        /// <param name="literals">Access privileges.</param>
        /// <returns></returns>
        private static enumAccessPermissions ParseAccessPermissions(string literals)
        {
            if (!Regex.IsMatch(literals, "[r-][w-][xsStT-]"))
            {
                throw new ApplicationException(string.Format("Parsing error on data '{0}'.", literals));
            }

            // Map letterd to numeric value.
            string tmp = literals;
            tmp = tmp.Replace("-".ToString(), "0");
            tmp = tmp.Replace("r".ToString(), "4");
            tmp = tmp.Replace("w".ToString(), "2");
            tmp = tmp.Replace("x".ToString(), "1");
            tmp = tmp.Replace("s".ToString(), "1");
            tmp = tmp.Replace("t".ToString(), "1");
            tmp = tmp.Replace("S".ToString(), "0");
            tmp = tmp.Replace("T".ToString(), "0");

            // Sum each value.
            try
            {
                char[] array = tmp.ToCharArray();
                int result = 0;

                foreach (char entry in array)
                {
                    result += int.Parse(entry.ToString());
                }
                return (enumAccessPermissions)result;
            }
            catch
            {
                throw;
            }
        }
 	}
}
