namespace Quabedor.PrireVex.Core.Configuration.Resource
{
    /// <summary>
    /// Shared state for printer resources; the identity is derived from Name alone.
    /// </summary>
    public abstract class ResourceBase : IResource
    {
        protected string _name;
		protected string _description;
		protected int _size;
		protected bool _haveHostSideInfo;
        protected FileSystemItemInfo _fsi;
        protected bool _changed;
        protected bool _removeFromPrinter;

        public ResourceBase(string name, int size, string description)
        {
            _name = name;
            _size = size;
			_description = description;
            _haveHostSideInfo = false;
        }

        public ResourceBase(string name, int size, string description, bool haveSourceFile)
        {
			_name = name; 
			_size = size;
			_description = description;
			_haveHostSideInfo = haveSourceFile;
        }

        public virtual string Text
        {
            get { return Name; }
        }

        public virtual string Name
        {
            get { return _name; }
        }

        public virtual int Size
        {
            get { return _size; }
        }

        public virtual string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        public bool HaveHostSideInfo
        {
            get { return _haveHostSideInfo; }
        }

        public virtual bool HavePrinterSideInfo
        {
            get { return _fsi != null; }
        }

        /// <summary>
        /// The ID is the string hash of Name, so equal names always collide and the value may
        /// differ between runtimes.
        /// </summary>
        public virtual string GetID()
        {
            return Name.GetHashCode().ToString();
        }

        public bool RemoveFromPrinter
        {
            get
            {
                return _removeFromPrinter;
            }
            set
            {
                _removeFromPrinter = value;
            }
        }
    }
}
