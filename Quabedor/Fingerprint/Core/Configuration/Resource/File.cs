/*
 * Models a file resource known from the printer's file listing, from a path on the host, or both.
 * The SourceFullName setter decides whether host-side information exists and, when the host file
 * is present, takes the size from it. Info holds the printer-side listing data. Text and
 * ParentFolderName split the slash-separated name into its last segment and the prefix before it,
 * and SourceFileData reads the host file's bytes.
 */
using System;
using System.IO;
using Quabedor.Fingerprint.Core.Proxy;
using System.Text.RegularExpressions;

namespace Quabedor.Fingerprint.Core.Configuration.Resource
{
    public class File : ResourceBase
    {
        private string _sourceFile = "";

        /// <summary>
        /// Builds the full name from the listing's parent directory and name, and keeps the listing
        /// data as printer-side info.
        /// </summary>
        public File(Proxy.FileSystemListParser.FileSystemItem item)
            : base(item.ParentDir + item.Name, item.Size, "File")
        {
            _fsi = new Quabedor.Fingerprint.Core.Configuration.Resource.FileSystemItemInfo(item);
        }

        public File(string name, int size, string description)
            : base(name, size, description)
        {
        }

        public File(string name, int size, string description, string sourceFullName)
            : base(name, size, description, true)
        {
            // The setter runs here. A non-empty path to an existing host file replaces the given
            // size with the host file length. A path to a missing file sets the size to 0, because
            // no printer-side info is set yet.
            this.SourceFullName = sourceFullName == null ? "" : sourceFullName;
        }

        public File(File file)
            : this(file.Name, file.Size, file.Description, file.SourceFullName)
        {
            // Printer-side info is copied only after the chained constructor has run the setter.
            // So when no host file was found, the original size is restored on the next line.
            this._fsi = file.Info;
            if (!this._haveHostSideInfo) this._size = file.Size;
            if (file.Description.Equals("Font") || file.Description.Equals("Image"))
            {
                _description = "File";
            }
        }

        public override string Text
        {
            get
            {
                string text = null;
                // For "/c/data/label.prg" the groups are "/c/data/" and "label.prg"; a name
                // without a slash gives null.
                Match match = Regex.Match(base.Text, @"(/(?:.*/)*)(.+)");
                if (match.Success)
                {
                    text = match.Groups[2].Value;
                }
                return text;
            }
        }

        public virtual string ParentFolderName
        {
            get
            {
                string text = null;
                // Returns group 1 of the same pattern, so "/c/data/label.prg" gives "/c/data/".
                Match match = Regex.Match(this.Name, @"(/(?:.*/)*)(.+)");
                if (match.Success)
                {
                    text = match.Groups[1].Value;
                }
                return text;
            }
        }

        public string SourceFullName
        {
            get { return _sourceFile; }
            set
            {
                _sourceFile = value == null ? "" : value;

                if (_sourceFile.Length > 0)
                {
                    if (System.IO.File.Exists(_sourceFile))
                    {
                        _haveHostSideInfo = true;
                        this._size = (int)new FileInfo(_sourceFile).Length;
                    }
                    else
                    {
                        _haveHostSideInfo = false;
                        this._size = (this._fsi != null) ? this._fsi.Size : 0;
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
                byte[] data = null;
                // An empty path returns null, while a non-empty path to a missing file throws
                // FileNotFoundException.
                if (_sourceFile != null && _sourceFile.Length > 0)
                {
                    if (new FileInfo(_sourceFile).Exists)
                    {
                        Stream stream = new FileStream(this.SourceFullName, FileMode.Open, FileAccess.Read, FileShare.Read);
                        BinaryReader reader = new BinaryReader(stream);
                        data = reader.ReadBytes((int)reader.BaseStream.Length);
                        stream.Close();
                    }
                    else
                    {
                        throw new FileNotFoundException("File not found", this.SourceFullName);
                    }
                }
                return data;
            }
        }

        /// <summary>
        /// Setting null makes HavePrinterSideInfo false; the SourceFullName setter reads this Size
        /// when the host file is missing.
        /// </summary>
        public FileSystemItemInfo Info
        {
            set { _fsi = value; }
            get { return _fsi; }
        }
    }
}
