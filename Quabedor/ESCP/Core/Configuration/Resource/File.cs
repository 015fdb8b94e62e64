/*
 * Represents a file resource whose contents can be read from a path on the host. The constructor
 * passes the caller's size to ResourceBase and then sets SourceFullPath. That setter decides
 * whether host-side information exists and, when the file is present, replaces the size with the
 * file's length. SourceFileData reads the whole file again from that path on every access. The
 * path is held in this class's own field, apart from ResourceBase.SourcePath, which the
 * four-argument base constructor leaves empty.
 */
using System;

namespace Quabedor.ESCP.Core.Configuration.Resource
{
    public class File : ResourceBase
    {
        private string _sourceFullPath = "";
        private string _sourceFile = "";

        public File(string name, int size, string description, string sourceFullPath)
            : base(name, size, description, true)
        {
            // A null or empty path makes the setter clear the host-side flag that the base
            // constructor set to true, and keeps the size given here. For example, File("a", 10,
            // "d", null) ends with Size 10 and no host-side info.
            this.SourceFullPath = sourceFullPath == null ? "" : sourceFullPath;
        }

        public string SourceFullPath
        {
            get
            {
                return _sourceFile;
            }

            set
            {
                _sourceFile = value == null ? "" : value;
                // An empty path leaves _size as it was; only the flag is cleared.
                if(_sourceFile.Length > 0)
                {
                    // When the file exists, its length replaces whatever size was passed to the
                    // constructor.
                    if (System.IO.File.Exists(_sourceFile))
                    {
                        _haveHostSideInfo = true;
                        _size = (Int32)new System.IO.FileInfo(_sourceFile).Length;
                    }
                    else
                    {
                        // When the file is missing, the size comes from _fsi, or becomes 0 while
                        // _fsi is null, so the caller's size is lost.
                        _haveHostSideInfo = false;
                        _size = _fsi == null ? 0 : _fsi.Size;
                    }
                }
                else
                {
                    _haveHostSideInfo = false;
                }
            }
        }

        public virtual byte[] SourceFileData
        {
            get
            {
                byte[] fontdata = null;
                // An empty path, as in a file built without a source, gives null.
                if(this.SourceFullPath != null && this.SourceFullPath.Length > 0)
                {
                    System.IO.FileInfo fi = new System.IO.FileInfo(this.SourceFullPath);
                    // If the path is set but the file is gone, this throws FileNotFoundException
                    // instead of returning null.
                    if (fi.Exists)
                    {
                        // The file is opened read-only with read sharing, and the whole stream is
                        // read in one ReadBytes call sized to its length.
                        System.IO.Stream fs = new System.IO.FileStream(this.SourceFullPath, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);
                        System.IO.BinaryReader br = new System.IO.BinaryReader(fs);
                        fontdata = br.ReadBytes((int)br.BaseStream.Length);
                        fs.Close();
                    }
                    else
                    {
                        throw new System.IO.FileNotFoundException("File not found", this.SourceFullPath);
                    }
                }
                return fontdata;
            }
        }
    }
}
