using System.Collections;
using System.Drawing;
using Quabedor.Shared.Images;

namespace Quabedor.Shared
{
	/// <summary>
	/// A set of <see cref="Icon">Icons</see> that is built from a filename or 
	/// using three <see cref="Icon">Icons</see>.
	/// </summary>
	public class Icons
	{
		/// <summary>
		/// Icon sets loaded by name are cached for the life of the process, keyed by name.
		/// </summary>
		private static Icons _defaultIcons = null;
		private static Hashtable _cachedIcons = new Hashtable();

		/// <summary>
		/// Returns the default icon which is the icon for the
		/// PrintSet project.
		/// </summary>
		/// <returns>Returns an Icons object containing the default icon(s)</returns>
		public static Icons GetDefaultIcons()
		{
			if (_defaultIcons == null)
			{
				// Built lazily on first use; the named-file path below also calls this to fill
				// missing sizes.
				// A set without icons stands in while the file loads, so a missing file does not
				// recurse back here.
				_defaultIcons = new Icons(null, null, null);
				_defaultIcons = new Icons("GenericPrinterIcon");
			}
			return _defaultIcons;
		}

		/// <summary>
		/// Indexed by the IconSize value cast to int, so four slots.
		/// </summary>
		private Icon[] _icons = new Icon[4];

		/// <summary>
		/// Build a set of <see cref="Icon">Icons</see> using three <see cref="Icon">Icons</see>.
		/// </summary>
		/// <param name="icon16">16x16 icon</param>
		/// <param name="icon32">32x32 icon</param>
		/// <param name="icon48">48x48 icon</param>
		public Icons(Icon icon16, Icon icon32, Icon icon48)
		{
			this[IconSize.Size16] = icon16;
			this[IconSize.Size32] = icon32;
			this[IconSize.Size48] = icon48;
		}

        /// <summary>
        /// Build a set of <see cref="Icon">Icons</see> using four <see cref="Icon">Icons</see>.
        /// </summary>
        /// <param name="icon16">16x16 icon</param>
        /// <param name="icon32">32x32 icon</param>
        /// <param name="icon48">48x48 icon</param>
        /// <param name="icon64">64x64 icon</param>
        public Icons(Icon icon16, Icon icon32, Icon icon48, Icon icon64)
        {
            this[IconSize.Size16] = icon16;
            this[IconSize.Size32] = icon32;
            this[IconSize.Size48] = icon48;
            this[IconSize.Size64] = icon64;
        }

        /// <summary>
        /// Builds a set of <see cref="Icon">Icons</see> from a single file.
        /// </summary>
        /// <param name="IconName">Name of the icon file.</param>
        public Icons(string IconName)
		{
			// A cache hit shares the cached array, so setting a size on one instance changes every
			// instance with the same name.
			if (_cachedIcons.ContainsKey(IconName))
			{
				_icons = (Icon[])_cachedIcons[IconName];
				return;
			}
			
			MultiIcon mi = new MultiIcon(IconName);

			try 
			{
				// Only 8-bit entries with a height of 16, 32, 48 or 64 are used; a later match
				// overwrites an earlier one.
				for (int i=0; i<mi.iconsInfo.Count; i++)
				{
					MultiIcon.iconEntry info = (MultiIcon.iconEntry) mi.iconsInfo[i];

                    if (info.BitCount == 8)
                    {
                        if (info.Height == 16)
                        {
                            this[IconSize.Size16] = mi.buildIcon(i);
                        }
                        if (info.Height == 32)
                        {
                            this[IconSize.Size32] = mi.buildIcon(i);
                        }
                        if (info.Height == 48)
                        {
                            this[IconSize.Size48] = mi.buildIcon(i);
                        }
                        if (info.Height == 64)
                        {
                            this[IconSize.Size64] = mi.buildIcon(i);
                        }
                    }
				}
			}
			catch 
			{
			}

			// The 64 size gets no default and may stay null.
			if (this[IconSize.Size16] == null)
			{
				this[IconSize.Size16] = GetDefaultIcons()[IconSize.Size16];
			}
			if (this[IconSize.Size32] == null)
			{
				this[IconSize.Size32] = GetDefaultIcons()[IconSize.Size32];
			}
			if (this[IconSize.Size48] == null)
			{
				this[IconSize.Size48] = GetDefaultIcons()[IconSize.Size48];
			}
			// Add throws if the name is already cached, which the early return above prevents.
			_cachedIcons.Add(IconName, _icons);
		}

		/// <summary>
		/// Access each icon as an array
		/// </summary>
		/// <param name="size">One of the icon sizes in the <see cref="IconSize"/> 
		/// enum</param>
        /// <returns>Icon of the requested IconSize.</returns>
		public Icon this[IconSize size]
		{
			get
			{
				return _icons[(int)size];
			}
			set
			{
				_icons[(int)size] = value;
			}
		}
    
		/// <summary>
		/// Stream-built sets are not cached, unlike the ones built from a name.
		/// </summary>
		public Icons(System.IO.Stream stream)
		{
			
			MultiIcon mi = new MultiIcon(stream);

			try 
			{
				for (int i=0; i<mi.iconsInfo.Count; i++)
				{
					MultiIcon.iconEntry info = (MultiIcon.iconEntry) mi.iconsInfo[i];

					if (info.BitCount == 8)
					{
						if (info.Height == 16)
						{
							this[IconSize.Size16] = mi.buildIcon(i);
						}
						if (info.Height == 32)
						{
							this[IconSize.Size32] = mi.buildIcon(i);
						}
						if (info.Height == 48)
						{
							this[IconSize.Size48] = mi.buildIcon(i);
						}
						if (info.Height == 64)
						{
							this[IconSize.Size64] = mi.buildIcon(i);
						}
					}
				}
			}
			catch 
			{
			}

			if (this[IconSize.Size16] == null)
			{
				this[IconSize.Size16] = GetDefaultIcons()[IconSize.Size16];
			}
			if (this[IconSize.Size32] == null)
			{
				this[IconSize.Size32] = GetDefaultIcons()[IconSize.Size32];
			}
			if (this[IconSize.Size48] == null)
			{
				this[IconSize.Size48] = GetDefaultIcons()[IconSize.Size48];
			}
		}
	}
}
