/*
 * Serves as the base for installable resources, holding a name, a one-character short name, a
 * description, a source path, an install state and a size. The path setter turns null into empty
 * and, when the path names an existing file, overwrites the size with that file's length, so the
 * last assignment to SourcePath decides the size. One constructor takes a path and a state and
 * derives the size from the file. The other takes an explicit size and a host-side flag and leaves
 * the path empty. File reads and writes _haveHostSideInfo, _size and _fsi directly.
 */
using System;

namespace Quabedor.ESCP.Core.Configuration.Resource
{
    public abstract class ResourceBase : IResource
    {
        /// <summary>
        /// RESIDENT is 0 and the rest follow as 1, 2 and 3. The four-argument constructor never
        /// sets the state, so it stays RESIDENT, and ShortName stays '\0'.
        /// </summary>
        public enum ResourceState
        {
            RESIDENT = 0,
            NOTINSTALLED,
            INSTALLED,
            REMOVE
        }

        private string _name;
        private char _shortName;
        private string _description;
        private string _sourcePath;
        private ResourceState _resourceStatus;
        protected bool _haveHostSideInfo;
        protected Int32 _size;
        protected FileSystemItemInfo _fsi = null;


        public ResourceBase(string name, char shortName, string description, string sourcepath, ResourceState state)
        {
            _name = name;
            _shortName = shortName;
            _description = description;
            // Going through the setter rather than the field turns null into empty and may set
            // _size from the file. A path with no file on disk leaves _size at 0.
            this.SourcePath = sourcepath;
            _resourceStatus = state;
        }

        /// <summary>
        /// This constructor leaves _sourcePath empty, so SourceAvailable is false until SourcePath is
        /// set.
        /// </summary>
        public ResourceBase(string name, int size, string description, bool haveSourceFile)
        {
            _name = name;
            _sourcePath = "";
            _size = size;
            _description = description;
            _haveHostSideInfo = haveSourceFile;
        }

        public override string ToString()
        {
            return _name;
        }
        public string Name
        {
            get
            {
                return _name;
            }
        }

        public char ShortName
        {
            get
            {
                return _shortName;
            }
        }

        public string Description
        {
            get
            {
                return _description;
            }
        }

        public ResourceState ResourceStatus
        {
            get { return _resourceStatus; }
            set { _resourceStatus = value; }
        }

        public int Size
        {
            get { return _size; }
            set { _size = value; }
        }

        public bool SourceAvailable 
        {
            // Checks only that a path is set, not that the file exists. SourcePath is never null,
            // because both constructors and the setter store empty for null.
            get { return (SourcePath.Length != 0) ? true : false; }
        }

        public virtual String GetID()
        {
            // A null Name throws NullReferenceException here, since neither constructor checks the
            // name.
            return Name.GetHashCode().ToString();
        }

        public string SourcePath
        {
            get
            {
                return _sourcePath;
            }
            set
            {
                _sourcePath = value == null ? "" : value;
                // When the path names no existing file, the previous size is kept rather than
                // reset.
                if(_sourcePath.Length > 0 && System.IO.File.Exists(_sourcePath))
                {
                    System.IO.FileInfo fi = new System.IO.FileInfo(_sourcePath);
                    _size = (int)fi.Length;
                }
            }
        }
    }
}
