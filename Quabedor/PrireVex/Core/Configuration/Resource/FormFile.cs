/*
 * Represents a host-side form file built from a file-system listing entry, from explicit values or
 * from another File, and it never reports printer-side information.
 */
using Quabedor.PrireVex.Core.Proxy;

namespace Quabedor.PrireVex.Core.Configuration.Resource
{
    public class FormFile : File
    {
        public FormFile(FileSystemListParser.FileSystemItem item)
            : base(item.Name, item.Size, "Host")
        { }
        public FormFile(string name, int size, string desciption) : base(name, size, desciption) { }
        public FormFile(string name, int size, string desciption, string sourceFullName) : base(name, size, desciption, sourceFullName) { }

        public FormFile(File file )
            : base( file.Name, file.Size, file.Description, file.SourceFullName )
        {
            this._fsi = file.Info;
            // Overrides the copied description, so a converted file always reads "Host".
            this._description = "Host";
        }

        /// <summary>
        /// Fixed at false whatever the description.
        /// </summary>
        public override bool HavePrinterSideInfo
        {
            get
            {
                return false;
            }
        }
    }
}
