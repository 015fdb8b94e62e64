/*
 * Shows a Windows Forms open-file dialog limited to a fixed set of image formats and returns the
 * chosen path. A private table of formats supplies each dialog filter entry through its ToString,
 * and OpenFile joins the entries into one filter string. A static filter index is shared by all
 * instances, so setting FilterIndex, for instance from GetFilterIndex, changes which filter the
 * next dialog opens on.
 */
using System.Text;
using System.Windows.Forms;

namespace Quabedor.Shared.ImageConverter
{
    public class ImageFileLoader
    {

        /// <summary>
        /// Only nine of these values appear in the format table. The rest make GetFilterIndex fall
        /// back to the first entry.
        /// </summary>
        public enum Filter
        {
            AllFiles = 0,
            Lead,
            Jpeg,
            LeadWavelet,
            Jpeg2000,
            Tiff,
            Gif,
            Png,
            Acrobat,
            AnimatedCursor,
            Cals,
            Clipboard,
            DrHalo,
            EnhancedMetafile,
            Exif,
            Flic,
            FlexibleImageTransportSystem,
            Gem,
            Iff,
            Ioca,
            Itg,
            Jbig,
            KodakCineon,
            LaserView,
            MacPaint,
            Modca,
            ModcaPtoca,
            MsPaint,
            Os2Bitmap,
            PaintBrushPcx,
            Pbm,
            Pgm,
            Postscript,
            Ppm,
            ScitexContinuousTone,
            Sgi,
            StructuredFaxFile,
            SunRaster,
            TargaTga,
            WindowsBitmap,
            WindowsCursor,
            WindowsIcon,
            WindowsMetafile,
            WinFax,
            WordPerfectGraphic,
            WirelessBitmap,
            XionicsSmp,
            XWindowsBitmap,
            XBitmap,
            XPixmap
        }

        /// <summary>
        /// Each entry pairs a display name with semicolon-separated wildcard patterns and the
        /// Filter value it answers to.
        /// </summary>
        private struct LoadFormat
        {
            private string _name;
            private string _extensions;
            private Filter _filter;

            private LoadFormat(string name, string extensions, Filter filter)
            {
                _name = name;
                _extensions = extensions;
                _filter = filter;
            }

            /// <summary>
            /// The order matters: a format's 1-based position here is its dialog filter index. "All
            /// Files" comes first, so it is index 1.
            /// </summary>
            public static readonly LoadFormat[] Entries = new LoadFormat[]
			{
				new LoadFormat("All Files", "*.*", Filter.AllFiles),
				new LoadFormat("JPEG", "*.jpg;*.jpeg;*.jtf", Filter.Jpeg),
				new LoadFormat("JPEG 2000", "*.j2k;*.jp2", Filter.Jpeg2000),
				new LoadFormat("TIFF", "*.tif;*.tiff", Filter.Tiff),
				new LoadFormat("GIF", "*.gif", Filter.Gif),
				new LoadFormat("PNG", "*.png", Filter.Png),
				new LoadFormat("PaintBrush PCX", "*.pcx", Filter.PaintBrushPcx),
				new LoadFormat("Windows Bitmap", "*.bmp", Filter.WindowsBitmap),
				new LoadFormat("Windows Metafile", "*.wmf", Filter.WindowsMetafile),
			};

            public string Name
            {
                get
                {
                    return _name;
                }
            }

            public string Extensions
            {
                get
                {
                    return _extensions;
                }
            }

            public Filter Filter
            {
                get
                {
                    return _filter;
                }
            }

            /// <summary>
            /// Builds one description|pattern pair, for example "TIFF (*.tif;*.tiff)|*.tif;*.tiff".
            /// </summary>
            public override string ToString()
            {
                return string.Format("{0} ({1})|{2}", Name, Extensions, Extensions);
            }
        }

        private string _fileName;
        private bool _loadOnlyOnePage;
        /// <summary>
        /// The index is 1-based, as the dialog's FilterIndex expects, and static, so every instance
        /// and dialog shares it.
        /// </summary>
        private static int _filterIndex = 1;

        /// <summary>
        /// Searches the table in order and returns position plus one. For example, Filter.Tiff sits
        /// at index 3 and yields 4.
        /// </summary>
        public static int GetFilterIndex(Filter filter)
        {
            for (int i = 0; i < LoadFormat.Entries.Length; i++)
            {
                if (filter == LoadFormat.Entries[i].Filter)
                {
                    return i + 1;
                }
            }
            // Values absent from the table, such as Filter.Lead, map to 1, the "All Files" entry.
            return 1;
        }

        public ImageFileLoader()
        {

        }

        public string FileName
        {
            get { return _fileName; }
        }

        public bool LoadOnlyOnePage
        {
            get { return _loadOnlyOnePage; }
            set { _loadOnlyOnePage = value; }
        }

        /// <summary>
        /// Setting this changes the starting filter for every later OpenFile call, not just one
        /// instance.
        /// </summary>
        public static int FilterIndex
        {
            get { return ImageFileLoader._filterIndex; }
            set { ImageFileLoader._filterIndex = value; }
        }

        /// <summary>
        /// Returns the selected path, or an empty string if the user cancels or closes the dialog.
        /// </summary>
        public string OpenFile()
        {
            string fileName = string.Empty;
            // Build the format string
            StringBuilder sb = new StringBuilder();
            int i;
            // The separator goes only between entries. A trailing "|" would leave an unpaired
            // piece in the filter string.
            for (i = 0; i < LoadFormat.Entries.Length; i++)
            {
                sb.Append(LoadFormat.Entries[i].ToString());
                if (i != LoadFormat.Entries.Length - 1) {
                    sb.Append("|");
                }
            }

            var d = new OpenFileDialog();

            d.Filter = sb.ToString();
            // This index must fall within the number of table entries to pick a real filter.
            d.FilterIndex = ImageFileLoader._filterIndex;

            // Show the dialog
            if (d.ShowDialog() == DialogResult.OK)
            {
                fileName = d.FileName;
            }
            return fileName;
        }
    }
}
