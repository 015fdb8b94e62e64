/*
 * Models a file resource marked as a font. The listing-item constructor uses only the item's name,
 * without its parent directory, and keeps no printer-side info.
 */
using System;
using Quabedor.Fingerprint.Core.Proxy;

namespace Quabedor.Fingerprint.Core.Configuration.Resource
{
    public class FontFile : File
    {
        public FontFile(Proxy.FileSystemListParser.FileSystemItem item)
            : base(item.Name, item.Size, "Font")
        {
        }
        public FontFile(string name, int size, string desciption)
            : base(name, size, desciption)
        { 

        }
        public FontFile(string name, int size, string desciption, string sourceFullName)
            : base(name, size, desciption, sourceFullName)
        {
        }

        /// <summary>
        /// Copies printer-side info and relabels a plain "File" as "Font". The size follows File's
        /// four-argument constructor and its SourceFullName rules.
        /// </summary>
        public FontFile(File file)
            : base(file.Name, file.Size, file.Description, file.SourceFullName)
        {
            this._fsi = file.Info;
            if (file.Description.Equals("File"))
            {
                _description = "Font";
            }
        }
    }
}
