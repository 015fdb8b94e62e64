/*
 * Holds one immutable file-system listing entry: the path, size, three permission sets, owner,
 * group, date and link count. It converts the entry to and from a colon-separated line. An entry
 * is built either from a parser item or from text that ToString produced. ToString writes the nine
 * fields in the order the string constructor reads them, so the two round-trip as long as no field
 * contains a colon. Filename and ParentFolderName split FullName with one regular expression at
 * the last slash that has text after it.
 */
using System;
using System.Text.RegularExpressions;

namespace Quabedor.ESCP.Core.Configuration.Resource
{
    public class FileSystemItemInfo
    {
        public readonly string FullName;
        /// <summary>
        /// Both constructors assign every field, so these initializer values are always replaced.
        /// </summary>
        public readonly string Owner = "user";
        public readonly string Group = "user";
        public readonly string Date = "1980-01-01";
        public readonly int Size;
        public readonly int Links = 1;
        public readonly Proxy.FileSystemListParser.enumAccessPermissions UserAccessPermission;
        public readonly Proxy.FileSystemListParser.enumAccessPermissions GroupAccessPermission;
        public readonly Proxy.FileSystemListParser.enumAccessPermissions OthersAccessPermission;

        public FileSystemItemInfo(Proxy.FileSystemListParser.FileSystemItem item)
        {
            this.FullName = item.Name;
            this.Size = item.Size;
            this.UserAccessPermission = item.UserAccessPermission;
            this.GroupAccessPermission = item.GroupAccessPermission;
            this.OthersAccessPermission = item.OthersAccessPermission;
            this.Owner = item.Owner;
            this.Group = item.Group;
            this.Date = item.Date;
            this.Links = item.Links;
        }


        public FileSystemItemInfo(string data)
        {
            // Positions are fixed: name, size, user, group and others permissions, owner, group,
            // date, links. Fewer than nine parts throws IndexOutOfRangeException, and a
            // non-numeric size or link count throws FormatException. A colon inside any field
            // shifts every later field by one position.
            string[] parts = data.Split(new char[] { ':' });
            this.FullName = parts[0];
            this.Size = int.Parse(parts[1]);
            // The true argument makes Enum.Parse ignore case when matching the permission names
            // that ToString writes; an unknown name throws ArgumentException.
            this.UserAccessPermission = (Proxy.FileSystemListParser.enumAccessPermissions)Enum.Parse(typeof(Proxy.FileSystemListParser.enumAccessPermissions), parts[2], true);
            this.GroupAccessPermission = (Proxy.FileSystemListParser.enumAccessPermissions)Enum.Parse(typeof(Proxy.FileSystemListParser.enumAccessPermissions), parts[3], true);
            this.OthersAccessPermission = (Proxy.FileSystemListParser.enumAccessPermissions)Enum.Parse(typeof(Proxy.FileSystemListParser.enumAccessPermissions), parts[4], true);
            this.Owner = parts[5];
            this.Group = parts[6];
            this.Date = parts[7];
            this.Links = int.Parse(parts[8]);
        }

        public override string ToString()
        {
            string[] info = {
                                    this.FullName,
                                    this.Size.ToString(),
                                    this.UserAccessPermission.ToString(),
                                    this.GroupAccessPermission.ToString(),
                                    this.OthersAccessPermission.ToString(),
                                    this.Owner, 
                                    this.Group,
                                    this.Date,
                                    this.Links.ToString()
                                };
            // The fields are joined in the order the string constructor expects, so a 10-byte
            // entry named "/a/b" begins "/a/b:10:".
            return string.Join(":", info);
        }

        public string Filename
        {
            get
            {
                string filename = null;
                // Group 1 starts at the first slash and extends to the last slash that still
                // leaves at least one character for group 2. "/fonts/a/b.ttf" yields "b.ttf", and
                // "/dir/" yields "dir/". A name with no slash does not match and gives null.
                Match m = Regex.Match(this.FullName,@"(/(?:.*/)*)(.+)");
                if (m.Success)
                {
                    filename = m.Groups[2].Value;
                }
                return filename;
            }
        }

        public string ParentFolderName
        {
            get 
            {
                string name = null;
                // Uses the same match as Filename but takes group 1, so "/fonts/a/b.ttf" gives
                // "/fonts/a/" and "/dir/" gives "/". A name without a slash gives null.
                Match m = Regex.Match(this.FullName, @"(/(?:.*/)*)(.+)");
                if (m.Success)
                {
                    name = m.Groups[1].Value;
                }
                return name;
            }
        }
    }
}
