/*
 * Holds resource metadata (name, path, type, size, location), set by one of four constructors and
 * read through virtual properties that subclasses may override. Host-side availability is fixed at
 * construction. Printer-side availability depends on whether file item info is attached.
 * RemoveFromPrinter is the only publicly writable state.
 */
using System;


namespace Quabedor.HCD.Core.Configuration.Resource
{
	/// <summary>
	/// Base information about a resource
	/// </summary>
	public abstract class ResourceBase : IResource
	{
		protected string			_name							= null;
		protected string			_path							= null;
		protected string			_type							= null;
		protected int				_size							= 0;
		protected string			_location						= null;
		protected bool				_haveHostSideInfo				= false;

		// to be used for info related to the printer
		protected FileSystemItemInfo _fsi							= null;

		protected bool				_changed						= false;

		protected bool				_removeFromPrinter				= false;

		/// <summary>
		/// Type stays null with this overload, and host-side info is set false.
		/// </summary>
		public ResourceBase(string name, string path, int size, string location)
		{
			_name					= name;
			_path					= path;
			_size					= size;
			_location				= location;

			_haveHostSideInfo		= false;
		}

		public ResourceBase(string name, string path, string type, int size)
		{
			_name					= name;
			_path					= path;
			_type					= type;
			_size					= size;

			_haveHostSideInfo		= false;
		}

		public ResourceBase(string name, string path, string type, int size, string location)
		{
			_name					= name;
			_path					= path;
			_type					= type;
			_size					= size;
			_location				= location;

			_haveHostSideInfo		= false;
		}

		/// <summary>
		/// The only overload that lets a caller mark host-side info as present; type stays null.
		/// </summary>
		public ResourceBase(string name, string path, int size, string location, bool haveSourceFile)
		{
			_name					= name;
			_path					= path;
			_size					= size;
			_location				= location;

			_haveHostSideInfo		= haveSourceFile;
		}

		public virtual string Text
		{
			get { return Name; }
		}

		public virtual string Name
		{
			get { return _name; }
		}

		public virtual string Path
		{
			get { return _path; }
		}

		public virtual string Type
		{
			get { return _type; }
		}

		public virtual int Size
		{
			get { return _size; }
		}

		public virtual string Location
		{
			get { return _location; }
		}

		public bool HaveHostSideInfo
		{
			get { return _haveHostSideInfo; }
		}

		public virtual bool HavePrinterSideInfo
		{
			// True once _fsi is assigned; no code in this class assigns it.
			get { return _fsi == null ? false : true; }
		}

		public virtual string GetID()
		{
			// The ID is Name's hash code as decimal text, so equal names give equal IDs; a null
			// Name throws.
			return Name.GetHashCode().ToString();
		}

		public bool RemoveFromPrinter
		{
			get { return _removeFromPrinter; }
			set { _removeFromPrinter = value; }
		}

	}
}
