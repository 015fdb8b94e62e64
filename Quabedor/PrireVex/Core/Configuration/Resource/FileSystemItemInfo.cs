using System;
using Quabedor.PrireVex.Core.Proxy;
using System.Text.RegularExpressions;

namespace Quabedor.PrireVex.Core.Configuration.Resource
{
    /// <summary>
    /// Printer-side listing data for one file or folder, serialisable as nine colon-separated
    /// fields.
    /// </summary>
    public class FileSystemItemInfo
    {
        public readonly string FullName;
        public readonly int Size;
        public readonly FileSystemListParser.enumAccessPermissions UserAccessPermission;
        public readonly FileSystemListParser.enumAccessPermissions GroupAccessPermission;
        public readonly FileSystemListParser.enumAccessPermissions OthersAccessPermission;
        public readonly string Owner = "user";
        public readonly string Group = "user";
        public readonly string Date = "1980-01-01";
        public readonly int Links = 1;

        public FileSystemItemInfo(FileSystemListParser.FileSystemItem item)
        {
            this.FullName = item.ParentDir + item.Name;
            this.Size = item.Size;
            this.UserAccessPermission = item.UserAccessPermission;
            this.GroupAccessPermission = item.GroupAccessPermission;
            this.OthersAccessPermission = item.OthersAccessPermission;
            this.Owner = item.Owner;
            this.Group = item.Group;
            this.Date = item.Date;
            this.Links = item.Links;
        }

        /// <summary>
        /// Parses the format written by ToString; a field containing ':' shifts every later field,
        /// and fewer than nine fields throws.
        /// </summary>
        public FileSystemItemInfo(string data)
        {
            string[] exp = data.Split(':');

            this.FullName = exp[0];
            this.Size = Int32.Parse(exp[1]);
            // Permission names are parsed case-insensitively back into the enum.
            this.UserAccessPermission = (FileSystemListParser.enumAccessPermissions)Enum.Parse(typeof(FileSystemListParser.enumAccessPermissions), exp[2], true);
            this.GroupAccessPermission = (FileSystemListParser.enumAccessPermissions)Enum.Parse(typeof(FileSystemListParser.enumAccessPermissions), exp[3], true);
            this.OthersAccessPermission = (FileSystemListParser.enumAccessPermissions)Enum.Parse(typeof(FileSystemListParser.enumAccessPermissions), exp[4], true);
            this.Owner = exp[5];
            this.Group = exp[6];
            this.Date = exp[7];
            this.Links = Int32.Parse(exp[8]);
        }

        /// <summary>
        /// Field order here must match the parsing constructor, for example "/c/a.txt:12:...:1".
        /// </summary>
        public override string ToString()
        {
            string[] str = new string[9];

            str[0] = this.FullName;
            str[1] = this.Size.ToString();
            str[2] = this.UserAccessPermission.ToString();
            str[3] = this.GroupAccessPermission.ToString();
            str[4] = this.OthersAccessPermission.ToString();
            str[5] = this.Owner;
            str[6] = this.Group;
            str[7] = this.Date;
            str[8] = this.Links.ToString();

            return String.Join(":", str);
        }

        public string Filename
        {
            get
            {
                string text = null;
                // Same split as File: group 2 is the part after the last slash.
                Match match = Regex.Match(this.FullName, @"(/(?:.*/)*)(.+)");
                if (match.Success)
                {
                    text = match.Groups[2].Value;
                }
                return text;
            }
        }

        public string ParentFolderName
        {
            get
            {
                string text = null;
                Match match = Regex.Match(this.FullName, @"(/(?:.*/)*)(.+)");
                if (match.Success)
                {
                    text = match.Groups[1].Value;
                }
                return text;
            }
        }
    }
}
