/*
 * Holds one file system listing entry: full name, size, the three permission sets, owner, group,
 * date and link count. It is built either from a parsed listing item or from a colon-separated
 * string. ToString writes the same nine-field string back, so the string constructor and ToString
 * form a round trip. Filename and ParentFolderName split FullName at its last slash.
 */
using Quabedor.HCD.Core.Proxy;
using System;
using System.Text.RegularExpressions;

namespace Quabedor.HCD.Core.Configuration.Resource
{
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
            // Concatenates the two parts directly, e.g. "/c/" and "a.txt" give "/c/a.txt".
            FullName = item.ParentDir + item.Name;
            Size = item.Size;
            UserAccessPermission = item.UserAccessPermission;
            GroupAccessPermission = item.GroupAccessPermission;
            OthersAccessPermission = item.OthersAccessPermission;
            Owner = item.Owner;
            Group = item.Group;
            Date = item.Date;
            Links = item.Links;
        }

        public FileSystemItemInfo(string data)
        {
            // Expects the nine fields in ToString order, and fewer than nine throws
            // IndexOutOfRangeException. A field that itself contains ':' shifts every later field,
            // so the round trip holds only for colon-free values.
            string[] fsiData = data.Split(':');
            FullName = fsiData[0];
            // int.Parse throws FormatException on a non-numeric size or link count.
            Size = int.Parse(fsiData[1]);
            // Permission names are matched ignoring case; an unknown name throws
            // ArgumentException.
            UserAccessPermission = (FileSystemListParser.enumAccessPermissions)Enum.Parse(typeof(FileSystemListParser.enumAccessPermissions), fsiData[2], true);
            GroupAccessPermission = (FileSystemListParser.enumAccessPermissions)Enum.Parse(typeof(FileSystemListParser.enumAccessPermissions), fsiData[3], true);
            OthersAccessPermission = (FileSystemListParser.enumAccessPermissions)Enum.Parse(typeof(FileSystemListParser.enumAccessPermissions), fsiData[4], true);
            Owner = fsiData[5];
            Group = fsiData[6];
            Date = fsiData[7];
            Links = int.Parse(fsiData[8]);
        }

        public override string ToString()
        {
            // The order here must match the indexes read by the string constructor.
            string[] fsiParts = { FullName, Size.ToString(), UserAccessPermission.ToString(), GroupAccessPermission.ToString(), OthersAccessPermission.ToString(), Owner, Group, Date, Links.ToString() };
            return string.Join(":", fsiParts);
        }

        public string Filename
        {
            get
            {
                string newValue = null;
                // Group 2 is the part after the last slash, e.g. "a.txt" from "/c/a.txt". A
                // FullName without any slash gives null.
                Match m = Regex.Match(FullName, @"(/(?:.*/)*)(.+)");
                if (m.Success) // filename match
                {
                    newValue = m.Groups[2].Value;
                }

                return newValue;
            }
        }

        public string ParentFolderName
        {
            get
            {
                string newValue = null;
                // Group 1 is everything up to and including the last slash before the name, "/c/"
                // in that example.
                Match m = Regex.Match(FullName, @"(/(?:.*/)*)(.+)");
                if (m.Success) // filename match
                {
                    newValue = m.Groups[1].Value;
                }

                return newValue;
            }
        }
    }
}
