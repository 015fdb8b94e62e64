/*
 * Represents a host-side font file built from a file-system listing entry, from explicit values or
 * from another File, and it never reports printer-side information.
 */
using Quabedor.PrireVex.Core.Proxy;

namespace Quabedor.PrireVex.Core.Configuration.Resource
{
    public class FontFile : File
    {
        public FontFile(FileSystemListParser.FileSystemItem item)
            : base(item.Name, item.Size, "Host")
        { }
        public FontFile(string name, int size, string desciption) : base( name, size, desciption ) { }
        public FontFile(string name, int size, string desciption, string sourceFullName) : base(name, size, desciption, sourceFullName) { }

        public FontFile( File file )
            : base( file.Name, file.Size, file.Description, file.SourceFullName )
        {
            this._fsi = file.Info;
            // The passed file's description is replaced, so every copy made this way reads "Host".
            this._description = "Host";
        }

        /// <summary>
        /// Fixed at false, unlike Form and Image, which check their description.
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
