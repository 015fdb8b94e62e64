/*
 * Provides shared Icons sets for files, folders, images, fonts and forms. Each set is created on
 * first access from a fixed key and reused by every later caller. The font and form lists use the
 * plural sets for themselves and the singular sets for their items.
 */
using Quabedor.Shared;

namespace Quabedor.PrireVex.Core.UserInterface
{
	public class IconStore
	{
		private static Icons _folderIcons;

		private static Icons _folderLocalIcons;

		private static Icons _fileIcons;

		private static Icons _fileLocalIcons;

		private static Icons _fontsIcons;

		private static Icons _fontIcons;

		private static Icons _imagesIcons;

		private static Icons _imageIcons;

		private static Icons _formsIcons;

		private static Icons _formIcons;

		/// <summary>
		/// Each getter tests its backing field for null, so the Icons object is built once and the
		/// same instance is returned from then on.
		/// </summary>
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

		/// <summary>
		/// The Local variants load the "Changed" keys, not keys ending in Local.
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

		/// <summary>
		/// Form icons load under the "Format" and "Formats" keys.
		/// </summary>
		public static Icons FormIcons
		{
			get
			{
				if (_formIcons == null)
				{
					_formIcons = new Icons("Format");
				}
				return _formIcons;
			}
		}

		public static Icons FormsIcons
		{
			get
			{
				if (_formsIcons == null)
				{
					_formsIcons = new Icons("Formats");
				}
				return _formsIcons;
			}
		}
	}
}
