/*
 * Represents a host-side image file built from a file-system listing entry, from explicit values
 * or from another File, and it never reports printer-side information.
 */
using Quabedor.PrireVex.Core.Proxy;

namespace Quabedor.PrireVex.Core.Configuration.Resource
{
    public class ImageFile : File
    {
        public ImageFile(FileSystemListParser.FileSystemItem item)
            : base(item.Name, item.Size, "Host")
        { }
        public ImageFile(string name, int size, string desciption) : base(name, size, desciption) { }
        public ImageFile(string name, int size, string desciption, string sourceFullName) : base(name, size, desciption, sourceFullName) { }

        public ImageFile(File file)
            : base(file.Name, file.Size, file.Description, file.SourceFullName)
        {
            // Carries over the source file's Info, then forces the description to "Host" whatever
            // it was before.
            this._fsi = file.Info;
            this._description = "Host";
        }

        public override bool HavePrinterSideInfo
        {
            get
            {
                return false;
            }
        }
    }
}
