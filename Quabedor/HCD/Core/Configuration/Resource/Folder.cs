/*
 * Models a folder resource that defaults to "/c/" with size 10000, and exposes its listing data
 * and the parent part of its name.
 */
using Quabedor.HCD.Core.Proxy;
using System.Text.RegularExpressions;

namespace Quabedor.HCD.Core.Configuration.Resource
{
    public class Folder : ResourceBase
    {
        public Folder() : base("/c/", "", 10000, "Folder")
        { }

        /// <summary>
        /// Unlike the File constructor, this keeps Name and ParentDir separate, as name and path.
        /// </summary>
        public Folder(FileSystemListParser.FileSystemItem item)
            : base(item.Name, item.ParentDir, item.Size, "Folder")
        {
            _fsi = new FileSystemItemInfo(item);
        }

        public Folder(string name, string path, int size, string description)
        : base(name, path, size, description)
        { }

        public string ParentFolderName
        {
            get
            {
                string newValue = null;
                // For the default "/c/" the split gives "/", because the trailing "c/" is taken as
                // the name.
                Match m = Regex.Match(Name, @"(/(?:.*/)*)(.+)");
                if (m.Success) // filename match
                {
                    newValue = m.Groups[1].Value;
                }

                return newValue;
            }
        }

        public FileSystemItemInfo Info
        {
            get { return _fsi; }
            set { _fsi = value; }
        }        
    }
}
