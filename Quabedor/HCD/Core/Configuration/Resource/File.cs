/*
 * Models a file resource that can be backed by a file on the host disk. Setting SourceFullName
 * checks whether that host file exists and, if it does, takes the resource size from the file's
 * length. SourceFileData then reads the whole host file into memory. One regex splits path-style
 * names at the last slash: Text returns the part after it and ParentFolderName the part up to it.
 * Listing data from the device side is held in the inherited _fsi field and exposed as Info.
 */
using Quabedor.HCD.Core.Proxy;
using Quabedor.Shared.AppCfg;
using System;
using System.IO;
using System.Text.RegularExpressions;

namespace Quabedor.HCD.Core.Configuration.Resource
{
    public class File : ResourceBase
    {
        /// <summary>
        /// Host-side path. The SourceFullName setter keeps it non-null, and "" means no host file
        /// is attached.
        /// </summary>
        private string _sourceFile = "";

        /// <summary>
        /// Joins ParentDir and Name into one full name with no separator added, e.g. "/c/fonts/"
        /// and "a.ttf" give "/c/fonts/a.ttf", and keeps the listing entry as Info.
        /// </summary>
        public File(FileSystemListParser.FileSystemItem item)
            : base(item.ParentDir + item.Name, "", item.Size, "File")
        {
            _fsi = new FileSystemItemInfo(item);          
        }

        public File(string name, string path, int size, string location)
            : base(name, path, size, location)
        { }

        public File(string name, string path, int size, string location, string sourceFullName)
            : base(name, path, size, location, true)
        {
            // Goes through the property setter so the size and the host-side flag are refreshed
            // from disk.
            SourceFullName = (sourceFullName == null ? "" : sourceFullName);
        }

        public File(File file)
            : this(file.Name, file.Path, file.Size, file.Location, file.SourceFullName)
        {
            _fsi = file.Info;
            // When no host file backs the copy, the size comes from the copied resource rather
            // than from the value the setter chose.
            if (!_haveHostSideInfo) _size = file.Size;
            // Font and Image copies become plain File resources; every other location is kept.
            if (file.Location.Equals("Font") || file.Location.Equals("Image")) _location = "File";
        }

        public override string Text
        {
            get
            {
                string newValue = null;
                // Group 1 runs from the first slash through the last one, and group 2 is the rest.
                // For example, "/c/fonts/a.ttf" gives "/c/fonts/" and "a.ttf". Text with no slash
                // does not match, so the result is null.
                Match m = Regex.Match(base.Text, @"(/(?:.*/)*)(.+)");
                if (m.Success) // filename match
                {
                    newValue = m.Groups[2].Value;
                }

                return newValue;
            }
        }
        public virtual string ParentFolderName
        {
            get
            {
                string newValue = null;
                // Applies the same split to Name and returns group 1. A trailing slash moves the
                // last folder into group 2, so "/c/dir/" gives "/c/".
                Match m = Regex.Match(Name, @"(/(?:.*/)*)(.+)");
                if (m.Success) // filename match
                {
                    newValue = m.Groups[1].Value;
                }

                return newValue;
            }
        }            

        public string SourceFullName
        {
            get { return _sourceFile; }
            set
            {
                _sourceFile = (value == null ? "" : value);

                // An existing host file sets the size from its length. A missing one falls back to
                // the listing size, or to 0 when there is no listing.
                if (_sourceFile.Length > 0)
                {
                    if (System.IO.File.Exists(_sourceFile))
                    {
                        this._haveHostSideInfo = true;
                        this._size = (int)(new FileInfo(_sourceFile).Length);
                    }
                    else
                    {
                        this._haveHostSideInfo = false;
                        this._size = _fsi != null ? _fsi.Size : 0;
                    }
                }
                else
                {
                    this._haveHostSideInfo = false;
                } // no change to anything else
            }
        }
        /// <summary>
        /// Returns null when no host path is set. Throws FileNotFoundException when a path is set
        /// but no file exists there.
        /// </summary>
        public virtual byte[] SourceFileData
        {
            get
            {
                byte[] buffer = null;

                if (_sourceFile != null && _sourceFile.Length > 0)
                {
                    FileInfo f = new FileInfo(_sourceFile);
                    if (f.Exists)
                    {
                        Stream s = new FileStream(SourceFullName, FileMode.Open, FileAccess.Read, FileShare.Read);
                        BinaryReader r = new BinaryReader(s);
                        buffer = r.ReadBytes((int)r.BaseStream.Length);
                        s.Close();
                    }
                    else
                    {
                        throw new FileNotFoundException(Globals.GetString("File_SOurceFileData_FileNotFound"), SourceFullName);
                    }
                }

                return buffer;
            }
        }

        public FileSystemItemInfo Info
        {
            get { return _fsi; }
            set{ _fsi = value; }
        }
    }
}
