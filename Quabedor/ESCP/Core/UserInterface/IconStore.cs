/*
 * Caches the shared Icons sets for folders, files, images and fonts. Each static property creates
 * its Icons from a fixed name on first read and returns that same instance on every later read.
 * Callers such as the font list and its items therefore share one set per kind. The Local variants
 * load the names ending in "Changed".
 */
using Quabedor.Shared;

namespace Quabedor.ESCP.Core.UserInterface
{
    public class IconStore
    {
        /// <summary>
        /// Each backing field starts null, only its own getter fills it, and nothing here resets
        /// it.
        /// </summary>
        private static Icons _folderIcons;
        private static Icons _folderLocalIcons;
        private static Icons _fileIcons;
        private static Icons _fileLocalIcons;
        private static Icons _fontsIcons;
        private static Icons _fontIcons;
        private static Icons _imagesIcons;
        private static Icons _imageIcons;

        #region File system icon store items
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
        #endregion
        #region Image icon store items

        /// <summary>
        /// ImageIcons uses the singular name for single entries, and ImagesIcons the plural for the
        /// list.
        /// </summary>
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

        #endregion


        /// <summary>
        /// FontSubsystem uses FontIcons for each font item and FontsIcons for the list itself.
        /// </summary>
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
    }
}
