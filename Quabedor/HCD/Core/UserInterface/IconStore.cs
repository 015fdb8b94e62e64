/*
 * Hands out shared icon sets for the tree categories of the user interface, one per category. Each
 * static property creates its Icons instance from a fixed category key on first access and stores
 * it in its own static field. Every later call returns that same instance, so all callers share
 * one object per category for the life of the process.
 */
using Quabedor.Shared;

namespace Quabedor.HCD.Core.UserInterface
{
	public class IconStore
	{
		/// <summary>
		/// Each field starts null and is filled by its matching property on first read; nothing
		/// here resets it, so an instance is never rebuilt.
		/// </summary>
		private static Icons _folderIcons = null;
		private static Icons _folderLocalIcons = null;
		private static Icons _fileIcons = null;
		private static Icons _fileLocalIcons = null;
		private static Icons _fontsIcons = null;
		private static Icons _fontIcons = null;
		private static Icons _imagesIcons = null;
		private static Icons _imageIcons = null;
		private static Icons _informationIcons = null;
		private static Icons _configurationIcons = null;
		private static Icons _connectionTypeIcons = null;
		
		public static Icons FolderIcons
		{
			get
			{
				if (_folderIcons==null)
				{
					_folderIcons = new Icons("Files");
				}

				return _folderIcons;
			}
		}

		/// <summary>
		/// The Local variants use the key with Changed appended, FilesChanged beside Files and
		/// FileChanged beside File, giving sets separate from the plain ones.
		/// </summary>
		public static Icons FolderLocalIcons
		{
			get
			{
				if (_folderLocalIcons==null)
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
				if (_fileIcons == null )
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
				if(_fileLocalIcons == null)
				{
					_fileLocalIcons = new Icons("FileChanged");
				}

				return _fileLocalIcons;
			}
		}

		/// <summary>
		/// ImageIcons (key Image) and ImagesIcons (key Images) are distinct instances; the image
		/// subsystem uses the plural set for its list node and the singular set for each image
		/// item.
		/// </summary>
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

		public static Icons InformationIcons
		{
			get
			{
				if(_informationIcons == null)
				{
					_informationIcons = new Icons("Properties");
				}

				return _informationIcons;
			}
		}

		public static Icons ConfigurationIcons
		{
			get
			{
				if(_configurationIcons == null)
				{
					_configurationIcons = new Icons("Configuration");   
				}

				return _configurationIcons;
			}
		}

		public static Icons ConnectionTypeIcons
		{
			get
			{
				if(_connectionTypeIcons == null)
				{
					_connectionTypeIcons = new Icons("ConnectionType");   
				}

				return _connectionTypeIcons;
			}
		}
		
		/// <summary>
		/// Holds no instance state; every member is static, so an instance adds nothing.
		/// </summary>
		public IconStore(){}
	}
}
