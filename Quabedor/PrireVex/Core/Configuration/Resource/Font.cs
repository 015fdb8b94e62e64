using Quabedor.PrireVex.Core.Proxy;

namespace Quabedor.PrireVex.Core.Configuration.Resource
{
    /// <summary>
    /// A font resource. A font made on the PC ("Host") keeps what FontConvert needs to render it
    /// again from the TrueType font (selected font, height, width, style, strike-out, underline,
    /// rotation, Unicode indexes and the printer codes they map to); a font known only from the
    /// printer's list ("Printer") has its name, height and rotation. Size is the point size.
    /// </summary>
    public class Font : ResourceBase
    {
        private string _selectedFont = "";
        private int _height;
        private int _width;
        private int _style;
        private int _strikeOut;
        private int _underLine;
        private int _rotation;
        private string _outputRange = "";
        private int[] _unicodeIndexes = new int[0];
        private int[] _mapCodes = new int[0];
        private string _requiredMemory = "";
        private int _charNumber;
        private int _printerFontWidth;

        public Font(FontListParser.FontItem item)
            : base(item.Name, 0, "Printer")
        {
            _height = item.Height;
            _rotation = item.Rotation;
        }

        public Font(string name)
            : base(name, 0, "Printer")
        {
        }

        public Font(string name, int size, string description)
            : base(name, size, description)
        {
        }

        public Font(string name, int size, string description, string selectedFont, int height, int width,
            int style, int strikeOut, int underLine, int rotation, string outputRange, int[] unicodeIndexes,
            int[] mapCodes, string requiredMemory, int charNumber, int printerFontWidth)
            : base(name, size, description)
        {
            _selectedFont = selectedFont;
            _height = height;
            _width = width;
            _style = style;
            _strikeOut = strikeOut;
            _underLine = underLine;
            _rotation = rotation;
            _outputRange = outputRange;
            _unicodeIndexes = unicodeIndexes;
            _mapCodes = mapCodes;
            _requiredMemory = requiredMemory;
            _charNumber = charNumber;
            _printerFontWidth = printerFontWidth;
        }

        /// <summary>
        /// Only a font listed by the printer is on the printer.
        /// </summary>
        public override bool HavePrinterSideInfo
        {
            get { return base.Description == "Printer"; }
        }

        public string SelectedFont { get { return _selectedFont; } }
        public int Height { get { return _height; } }
        public int Width { get { return _width; } }
        public int Style { get { return _style; } }
        public int StrikeOut { get { return _strikeOut; } }
        public int UnderLine { get { return _underLine; } }
        public int Rotation { get { return _rotation; } }
        public string OutputRange { get { return _outputRange; } }
        public int[] UnicodeIndexes { get { return _unicodeIndexes; } }
        public int[] MapCodes { get { return _mapCodes; } }
        public string RequiredMemory { get { return _requiredMemory; } }
        public int CharNumber { get { return _charNumber; } }
        public int PrinterFontWidth { get { return _printerFontWidth; } }
    }
}
