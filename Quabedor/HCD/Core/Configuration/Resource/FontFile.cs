/*
 * A File marked with the "Font" location that can carry an id. It can also be built from an
 * existing File, taking over that file's listing data.
 */
using Quabedor.HCD.Core.Proxy;
using System.IO;

namespace Quabedor.HCD.Core.Configuration.Resource
{
    public class FontFile : File
    {
        string _id;
        /// <summary>
        /// Uses only the item's name, not ParentDir, and leaves Info unset.
        /// </summary>
        public FontFile(FileSystemListParser.FileSystemItem item)
            : base(item.Name, "", item.Size, "Font")
        { }

        public FontFile(string name, string path, int size, string location)
            : base(name, path, size, location)
        { }

        public FontFile(string name, string id, string path, int size, string location)
            : this(name, path, size, location)
        { _id = id; }

        public FontFile(string name, string path, int size, string location, string sourceFullName)
            : base(name, path, size, location, sourceFullName)
        { }

        public FontFile(File file)
            : base(file.Name, file.Path, file.Size, file.Location, file.SourceFullName)
        {
            _fsi = file.Info;
            _location = "Font";
        }

        public string Id
        {
            get { return _id; }
        }
    }
}
