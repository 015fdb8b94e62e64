/*
 * Hands out shared Icons sets for folders, files, images and fonts. Each static property builds
 * its set from a fixed name string on first read and returns that same instance on every later
 * read. Each kind comes as a pair whose names differ ("Files"/"FilesChanged",
 * "File"/"FileChanged", "Images"/"Image", "Fonts"/"Font"). Callers such as ImageSubsystem read one
 * set per list or item instead of constructing their own.
 */
using System.Windows.Forms;
using System.Drawing;
using Quabedor.Shared;


namespace Quabedor.Fingerprint.Core.UserInterface
{
	/// <summary>
	/// Summary description for IconStore.
	/// </summary>
	public class IconStore
	{
		#region Folder Icons != (?OpenLocal|Attention)
		/// <summary>
		/// Stays null until FolderIcons is first read; from then on every caller gets this one
		/// cached Icons object.
		/// </summary>
		static private Icons _folderIcons;
		public static Icons FolderIcons
		{
			get
			{
				// This null check makes creation lazy: the first read builds the set, and later
				// reads go straight to the return. The other five properties follow the same
				// pattern with their own fields.
				if(_folderIcons == null)
				{
					_folderIcons = new Icons("Files");
				}				
				return _folderIcons;
			}
		}
		#endregion

		#region Folder LocalIcons == (?OpenLocal|Attention)
		static private Icons _folderLocalIcons;
		public static Icons FolderLocalIcons
		{
			get
			{
				if(_folderLocalIcons == null)
				{
					_folderLocalIcons = new Icons("FilesChanged");
				}
				return _folderLocalIcons;
			}
		}
		#endregion

		#region File Icons != ?Attention
		static private Icons _fileIcons;
		public static Icons FileIcons
		{
			get
			{
				if(_fileIcons == null)
				{
					_fileIcons = new Icons("File");
				}				
				return _fileIcons;
			}
		}
		#endregion

		#region File LocalIcons == ?Attention
		static private Icons _fileLocalIcons;
		public static Icons FileLocalIcons
		{
			get
			{
				if(_fileLocalIcons == null)
				{
					_fileLocalIcons = new Icons("FileChanged");
				}
				return _fileLocalIcons;
			}
		}
		#endregion




		#region Images Icons != (?OpenLocal|Attention)
		static private Icons _imagesIcons;
		public static Icons ImagesIcons
		{
			get
			{
				if(_imagesIcons == null)
				{
					_imagesIcons = new Icons("Images");
				}
				return _imagesIcons;
			}
		}
		#endregion

		#region Image Icons == (?OpenLocal|Attention)
		/// <summary>
		/// ImageSubsystem.ImageSSItem takes this set for each image row, while the ImageSubsystem
		/// list itself takes ImagesIcons.
		/// </summary>
		static private Icons _imageIcons;
		public static Icons ImageIcons
		{
			get
			{
				if(_imageIcons == null)
				{
					_imageIcons = new Icons("Image");
				}
				return _imageIcons;
			}
		}
		#endregion




		#region Fonts Icons != (?OpenLocal|Attention)
		static private Icons _fontsIcons;
		public static Icons FontsIcons
		{
			get
			{
				if(_fontsIcons == null)
				{
					_fontsIcons = new Icons("Fonts");
				}
				return _fontsIcons;
			}
		}
		#endregion

		#region Font Icons == (?OpenLocal|Attention)
		static private Icons _fontIcons;
		public static Icons FontIcons
		{
			get
			{
				if(_fontIcons == null)
				{
					_fontIcons = new Icons("Font");
				}
				return _fontIcons;
			}
		}
		#endregion

	}
}
