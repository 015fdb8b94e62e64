/*
 * Keeps one shared Icons instance per kind of tree node, created from a name on first request.
 * FileSubsystem and FontSubsystem read these properties instead of building icons per node. The
 * file tree chooses between a plain and a changed variant depending on whether a folder or file
 * has host-side information.
 */
using Quabedor.Shared;


namespace Quabedor.Fingerprint.Core.UserInterface
{
	/// <summary>
	/// Stores object hierachy icons.
	/// </summary>
	public class IconStore
	{
		/// <summary>
		/// Each field stays null until its property is first read; from then on the property
		/// returns that same instance.
		/// </summary>
		static Icons _folderIcons = null;
		static Icons _folderLocalIcons = null;
		static Icons _fileIcons = null;
		static Icons _fileLocalIcons = null;
		static Icons _fontsIcons = null;
		static Icons _fontIcons = null;
		static Icons _imagesIcons = null;
		static Icons _imageIcons = null;

		#region FolderIcons
		public static Icons FolderIcons 
		{ 
			get 
			{
				if (_folderIcons == null)
				{
					_folderIcons = new Icons("Files");
				}
				return _folderIcons;

			}
		}
		#endregion
		#region FolderLocalIcons
		/// <summary>
		/// The changed variant marks folders created for host-side resources and a root that holds
		/// any host-side file.
		/// </summary>
		public static Icons FolderLocalIcons 
		{ 
			get 
			{
				if (_folderLocalIcons == null)
				{
					_folderLocalIcons = new Icons("FilesChanged");
				}
				return _folderLocalIcons;

			}
		}
		#endregion
		#region FileIcons
		public static Icons FileIcons 
		{ 
			get 
			{
				if (_fileIcons == null)
				{
					_fileIcons = new Icons("File");
				}
				return _fileIcons;

			}
		}
		#endregion
		#region FileLocalIcons
		/// <summary>
		/// Used for files with host-side information, which are also the only file nodes offering
		/// the remove tool.
		/// </summary>
		public static Icons FileLocalIcons
		{ 
			get 
			{
				if (_fileLocalIcons == null)
				{
					_fileLocalIcons = new Icons("FileChanged");
				}
				return _fileLocalIcons;

			}
		}
		#endregion
		#region ImageIcons
		public static Icons ImageIcons 
		{ 
			get 
			{
				if (_imageIcons == null)
				{
					_imageIcons = new Icons("Image");
				}
				return _imageIcons;

			}
		}
		#endregion
		#region ImagesIcons
		public static Icons ImagesIcons 
		{ 
			get 
			{
				if (_imagesIcons == null)
				{
					_imagesIcons = new Icons("Images");
				}
				return _imagesIcons;

			}
		}
		#endregion
		#region FontIcons
		public static Icons FontIcons 
		{ 
			get 
			{
				if (_fontIcons == null)
				{
					_fontIcons = new Icons("Font");
				}
				return _fontIcons;

			}
		}
		#endregion
		#region FontsIcons
		public static Icons FontsIcons 
		{ 
			get 
			{
				if (_fontsIcons == null)
				{
					_fontsIcons = new Icons("Fonts");
				}
				return _fontsIcons;

			}
		}
		#endregion
	}
}
