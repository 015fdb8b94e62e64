/*
 * Models a folder resource: either the default "/c/" entry with a fixed size, or one built from a
 * printer listing item whose parent directory and name form the full name. Info holds printer-side
 * data, and ParentFolderName returns the prefix before the final segment.
 */
using Quabedor.Fingerprint.Core.Proxy;
using System.Text.RegularExpressions;

namespace Quabedor.Fingerprint.Core.Configuration.Resource
{
    public class Folder : ResourceBase
    {
        public Folder()
            : base("/c/", 10000, "Folder")
        {
        }

        public Folder(Proxy.FileSystemListParser.FileSystemItem item)
            : base(item.ParentDir + item.Name, item.Size, "Folder")
        {
            _fsi = new Quabedor.Fingerprint.Core.Configuration.Resource.FileSystemItemInfo(item);
        }

        public Folder(string name, int size, string description)
            : base(name, size, description)
        { 
        }

        public string ParentFolderName
        {
            get
            {
                string text = null;
                // For "/c/" the repeated part can take nothing, so the result is "/"; for
                // "/c/data/" it is "/c/".
                Match match = Regex.Match(this.Name, @"(/(?:.*/)*)(.+)");
                if (match.Success)
                {
                    text = match.Groups[1].Value;
                }
                return text;
            }
        }

        public FileSystemItemInfo Info
        {
            set { _fsi = value; }
            get { return _fsi; }
        }
    }
}
