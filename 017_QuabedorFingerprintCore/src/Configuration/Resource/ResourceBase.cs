/*
 * Holds what every printer resource shares: a name, a byte size, a description, whether a
 * host-side source exists, and printer-side listing info whose presence means the item was seen on
 * the printer. Subclasses fill _fsi and _haveHostSideInfo from their own constructors and setters,
 * and ResourceCol identifies items only through GetID, so the name alone decides identity.
 */
namespace Quabedor.Fingerprint.Core.Configuration.Resource
{
	/// <summary>
	/// Summary description for ResourceBase.
	/// </summary>
	public abstract class ResourceBase: IResource
	{
		protected string			_name	= null;
		protected string			_description = null;
		protected int				_size	= 0;
		/// <summary>
		/// Set by the constructors and recomputed by File.SourceFullName from whether the source
		/// file exists on disk.
		/// </summary>
		protected bool				_haveHostSideInfo = false;
		/// <summary>
		/// Null means no printer-side info; HavePrinterSideInfo tests exactly that.
		/// </summary>
		protected FileSystemItemInfo	_fsi = null;		// Printer side file attribute from FTP Server
		protected bool				_changed = false;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="name">Resource name</param>
		/// <param name="size">Size of resource in bytes</param>
		/// <param name="description">Text that explains what type of resource it is</param>
		public ResourceBase(string name, int size, string description)
		{
			_name = name;
			_size = size;
			_description = description;
			_haveHostSideInfo = false;
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="name">Resource name</param>
		/// <param name="size">Size of resource in bytes</param>
		/// <param name="description">Text that explains what type of resource it is</param>
		/// <param name="haveSourceFile">true if the resource got host side information</param>
		public ResourceBase(string name, int size, string description, bool haveSourceFile)
		{
			_name = name;
			_size = size;
			_description = description;
			_haveHostSideInfo = haveSourceFile;
		}

		/// <summary>
		/// Text to show when listing items
		/// </summary>
		public virtual string Text
		{
			get
			{
				return Name;
			}
		}

		/// <summary>
		/// Name of resource
		/// </summary>
		public virtual string Name
		{
			get
			{
				return _name;
			}
		}

		/// <summary>
		/// Size of resource in bytes
		/// </summary>
		public virtual int Size
		{
			get
			{
				return _size;
			}
		}


		/// <summary>
		/// Text that explains what type of resource it is
		/// </summary>
		public virtual string Description
		{
			get
			{
				return _description;
			}
		}

		/// <summary>
		/// true if the resource got host side information
		/// </summary>
		public bool HaveHostSideInfo
		{
			get
			{
				return _haveHostSideInfo;
			}
		}

		/// <summary>
		/// true if the resource got printer side information
		/// </summary>
		public bool HavePrinterSideInfo
		{
			get
			{
				return (_fsi!=null);
			}
		}

		/// <summary>
		/// Get this resource unique identifier
		/// </summary>
		/// <returns>Resource ID</returns>
		public virtual string GetID()
		{
			// The ID is the decimal text of the name's hash code, so two resources with the same
			// name get the same ID whatever their class or size; a null name throws
			// NullReferenceException.
			return Name.GetHashCode().ToString();
		}
	}
}
