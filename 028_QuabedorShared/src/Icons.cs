/*
 * Holds one icon per size slot (16, 32, 48, 64) for UI elements, built from explicit icons, a
 * named multi-icon resource or a stream. Named loads are cached by name. In both loading
 * constructors, any 16, 32 or 48 slot left empty is filled from the lazily created default set.
 * The 64 slot stays null when no matching entry exists.
 */
using System.IO;
using System.Drawing;
using System.Collections;
using Quabedor.Shared.Images;

namespace Quabedor.Shared
{
	public class Icons
	{

		/// <summary>
		/// Builds the default set on the first call through the named constructor, so it also lands
		/// in the name cache.
		/// </summary>
		public static Icons GetDefaultIcons()
		{
			if (_defaultIcons == null)
			{
				_defaultIcons = new Icons("PrintSet4");
			}
			return _defaultIcons;
		}

		/// <summary>
		/// Four slots indexed by the integer value of IconSize, so every IconSize value used with
		/// the indexer must be 0 to 3.
		/// </summary>
		Icon[] _icons = new Icon[4];

		static Icons _defaultIcons = null;
		/// <summary>
		/// Maps an icon name to its Icon array; instances built from the same name share that one
		/// array, so setting a slot through the indexer on one changes it for all of them.
		/// </summary>
		static Hashtable _cachedIcons = new Hashtable();
		

		/// <summary>
		/// Leaves the 64 slot null and does no default filling, so null arguments stay null.
		/// </summary>
		public Icons(Icon icon16, Icon icon32, Icon icon48)
		{
			this[IconSize.Size16]=icon16;
			this[IconSize.Size32]=icon32;
			this[IconSize.Size48]=icon48;
		}

		public Icons(Icon icon16, Icon icon32, Icon icon48, Icon icon64)
		{
			this[IconSize.Size16]=icon16;
			this[IconSize.Size32]=icon32;
			this[IconSize.Size48]=icon48;
			this[IconSize.Size64]=icon64;
		}

		public Icons(string IconName)
		{
			if (_cachedIcons.ContainsKey(IconName))
			{
				_icons = (Icon[])_cachedIcons[IconName];
				return;
			}
			
			// The try covers only the entry loop, so an exception from constructing MultiIcon
			// propagates, while one inside the loop keeps the slots already filled. Only 8-bit
			// entries of height 16, 32, 48 or 64 are used, and when several share a height the
			// last one wins.
			MultiIcon multiIcon = new MultiIcon(IconName);
			
			try
			{
				for (int iconCounter = 0; iconCounter < multiIcon.iconsInfo.Count; iconCounter++) 
				{
					MultiIcon.iconEntry iconInfo = (MultiIcon.iconEntry)multiIcon.iconsInfo[iconCounter];

					if (iconInfo.BitCount==8)
					{
						if (iconInfo.Height==16)
						{
							this[IconSize.Size16] = multiIcon.buildIcon(iconCounter);
						}
						if (iconInfo.Height==32)
						{
							this[IconSize.Size32] = multiIcon.buildIcon(iconCounter);
						}
						if (iconInfo.Height==48)
						{
							this[IconSize.Size48] = multiIcon.buildIcon(iconCounter);
						}
						if (iconInfo.Height==64)
						{
							this[IconSize.Size64] = multiIcon.buildIcon(iconCounter);
						}
					}
				}
			}
			catch {}

			if (this[IconSize.Size16]==null)
			{
				this[IconSize.Size16] = GetDefaultIcons()[IconSize.Size16];
			}
			if (this[IconSize.Size32]==null)
			{
				this[IconSize.Size32] = GetDefaultIcons()[IconSize.Size32];
			}
			if (this[IconSize.Size48]==null)
			{
				this[IconSize.Size48] = GetDefaultIcons()[IconSize.Size48];
			}

			// Reached only for names that were not cached when the constructor started.
			_cachedIcons.Add(IconName,_icons);
		}


		/// <summary>
		/// Same extraction and default filling as the named constructor, but the result is not
		/// cached.
		/// </summary>
		public Icons(Stream stream)
		{
			MultiIcon multiIcon = new MultiIcon(stream);

			try
			{
				for (int iconCounter = 0; iconCounter < multiIcon.iconsInfo.Count; iconCounter++) 
				{
					MultiIcon.iconEntry iconInfo = (MultiIcon.iconEntry)multiIcon.iconsInfo[iconCounter];

					if (iconInfo.BitCount==8)
					{
						if (iconInfo.Height==16)
						{
							this[IconSize.Size16] = multiIcon.buildIcon(iconCounter);
						}
						if (iconInfo.Height==32)
						{
							this[IconSize.Size32] = multiIcon.buildIcon(iconCounter);
						}
						if (iconInfo.Height==48)
						{
							this[IconSize.Size48] = multiIcon.buildIcon(iconCounter);
						}
						if (iconInfo.Height==64)
						{
							this[IconSize.Size64] = multiIcon.buildIcon(iconCounter);
						}
					}
				}
			}
			catch {}

			if (this[IconSize.Size16]==null)
			{
				this[IconSize.Size16] = GetDefaultIcons()[IconSize.Size16];
			}
			if (this[IconSize.Size32]==null)
			{
				this[IconSize.Size32] = GetDefaultIcons()[IconSize.Size32];
			}
			if (this[IconSize.Size48]==null)
			{
				this[IconSize.Size48] = GetDefaultIcons()[IconSize.Size48];
			}
		}

		public Icon this[IconSize size]
		{
			get {return _icons[(int)size];}
			set {_icons[(int)size]=value;}
		}
	}
}
