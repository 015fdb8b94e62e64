using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Windows.Forms;
using System.IO;
using System.Collections;
using System.Runtime.InteropServices;

namespace Quabedor.PrireVex.Core.Configuration.Resource
{
    /// <summary>
    /// This class converts a TrueType font into a format usable by the printer.
    /// This FontConvert class renders the characters of a TrueType font
    /// and parses them into an efficient memory format.  The memory format is
    /// what gets downloaded to the printer.
    /// </summary>
    public class FontConvert : IDisposable
    {
        // constants to create font style
        // Style
        private const long FSREGULAR    = 0L;
        private const long FSITALIC     = 1L;
        private const long FSBOLD       = 2L;
        private const long FSITALICBOLD = 3L;

        private Bitmap bitmapColor;
        private Graphics g;

        // used internally to hold the font we're converting
        private LOGFONT _logfont;
        private bool[] _effectsRow;
        private byte[] _effectsMask;

        // used internally to hold some font information that we don't require
        // the end user to retrieve.   m_FontMemInfo and m_PrinterFontInfo start
        // with this info
        private int _cellHeight;
        private int _spaceCharWidth;
        private int _avgCellWidth;

        // properties that the end user is expected to set
        private string fontname;
        private FontFamily fontFamily;

        // Props used to create memory menory for Host
        public int Style;
        public bool Strikeout;
        public bool Rotation;
        public bool Underline;
        private CharStruct[] chars;

        private MemoryStream mStream = new MemoryStream();
        private MemoryStream rStream = new MemoryStream();

        public string TrueTypeFont
        {
            get { return fontname; }
            set
            {
                fontname = value;
                fontFamily = new FontFamily(value);
            }
        }
        public string PrinterFontName { get; set; }
        public int Height { get; set; }
        public int Width { get; set; }
        public FontStyle FStyle { get; set; }
        public bool Rotated { get; set; }
        public int[] UnicodeIndexes { get; set; }
        public int[] MapCodes { get; set; }
        public int PrinterFontHeight { get { return _cellHeight; } }
        public int PrinterFontWidth { get { return _avgCellWidth; } }
       
        public void Dispose()
        {
            if (g != null)
            {
                g.Dispose();
                g = null;
            }
            if (bitmapColor != null)
            {
                bitmapColor.Dispose();
                bitmapColor = null;
            }
        }
        /// <summary>
        /// Creates the Memory form 
        /// </summary>
        /// <param name="FileName"></param>
        /// <returns></returns>
        public bool CreateFontFile(string FileName)
        {
            // Returns true only when the whole command buffer was built and written; on any
            // failure the buffer is emptied and a message box is shown instead of throwing.
            bool Created = false;

            try
            {
                if (CreateFontArray() == 0)
                {
                    return Created;
                }

                // The file receives exactly the bytes left in rStream; a failed CreateFontArray
                // returns 0 and stops here before any file is written.
                FileStream fontStream = new FileStream(FileName, FileMode.Create, FileAccess.Write);
                fontStream.Write(this.rStream.ToArray(), 0, (int)this.rStream.Length);
                fontStream.Close();

                Created = true;
            }
            catch (Exception ex)
            {
                rStream.SetLength(0);
                MessageBox.Show(ex.Message, "Font creation error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return Created;
        }

        /// <summary>
        /// Creates te font byte array
        /// </summary>
        /// <returns></returns>
        public long CreateFontArray()
        {
            
            // InitFont must run first: it creates the drawing surface, resets the space width to
            // -1 and fixes FStyle and Rotated from Style, Strikeout, Underline and Rotation.
            InitFont();
            
            // UnicodeIndexes and MapCodes are read in parallel by index, so MapCodes must be at
            // least as long as UnicodeIndexes.
            chars = new CharStruct[UnicodeIndexes.Length];
           
            // Create Image of each type of character in this font
            try
            {
                // Setup renders the space character first, which sets _cellHeight and
                // _spaceCharWidth; every later glyph depends on both.
                Setup();
               
                for (int i = 0; i < UnicodeIndexes.Length; i++)
                {
                    int i_charCode = UnicodeIndexes[i];
                    int i_printerCharCode = MapCodes[i];
                    string str = Convert.ToChar(i_charCode).ToString();

                    chars[i].Index = i;
                    // Only bold and italic are passed for each glyph; underline and strikeout are
                    // drawn later from _effectsRow so the line is continuous across characters.
                    RenderCharToByteArray(str, FStyle & (FontStyle.Bold | FontStyle.Italic), ref chars[i]);
                }               
                CreateCommandBuffer();
            }
            catch (Exception ex)
            {
                rStream.SetLength(0);
                MessageBox.Show(ex.Message, "Font creation error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Returns 0 on failure because the catch empties rStream.
            return rStream.Length;
        }
        private void Setup()
        {
            // The effects rows are measured on an unrotated rendering, so Rotated is cleared here
            // and restored after both scans.
            bool rotation = Rotated;
            Rotated = false;
            CharStruct ch;
            this._effectsRow = null;

            //
            // Get information about the space character
            //
            ch = new CharStruct();
            RenderCharToByteArray(" ", this.FStyle, ref ch);
            
            // Number of bytes per row is the same for the space character
            int bytesPerRow = ch.Width / 16;

            //
            // Underlined and Strikethrough require the creation of a contiguous set of bits to indicate
            // which bits should be "on".  The algorithm below allows for the underline or strikethrough
            // to be different widths in order to appear more continuous.
            //
            if ((this.FStyle & FontStyle.Underline) != 0)
            {
                RenderCharToByteArray("'", this.FStyle, ref ch);

                if (this._effectsRow == null)
                {
                    this._effectsRow = new bool[ch.Height];
                }
                bool seenOnBit = false;
                // Scans upward from the bottom row; the first run of set rows in the probed column
                // of the rendered glyph is taken as the underline band. Row 0 is never examined.
                for (int row = ch.Height - 1; row > 0; row--)
                {
                    bool seenOffBit = (ch.BitArray[row * ch.Stride + bytesPerRow] & 0xff) == 0 ? false : true;
                    if (seenOnBit)
                    {
                        if (!seenOffBit)
                        {
                            break;
                        }
                        this._effectsRow[row] = true;
                    }
                    else
                    {
                        if (seenOffBit)
                        {
                            this._effectsRow[row] = seenOffBit;
                            seenOnBit = true;
                        }
                    }
                }
            }
            if ((this.FStyle & FontStyle.Strikeout) != 0)
            {
                RenderCharToByteArray("_", this.FStyle, ref ch);
                if (this._effectsRow == null)
                {
                    this._effectsRow = new bool[ch.Height];
                }
                bool seenOnBit = false;
                // Scans downward from the top; the first contiguous run of set rows marks the
                // strikeout band.
                for (int row = 0; row < ch.Height; row++)
                {
                    bool seenOffBit = (ch.BitArray[row * ch.Stride + bytesPerRow] & 0xff) == 0 ? false : true;
                    if (seenOnBit)
                    {
                        if (!seenOffBit)
                        {
                            break;
                        }
                        this._effectsRow[row] = true;
                    }
                    else
                    {
                        if (seenOffBit)
                        {
                            this._effectsRow[row] = seenOffBit;
                            seenOnBit = true;
                        }
                    }
                }
            }

            Rotated = rotation;

            //
            // When the Font is rotated and more than one of Underline, Strikethrough is active, then the mask
            // needs to be created in a byte aligned manner.
            //
            if (((this.FStyle & (FontStyle.Underline | FontStyle.Strikeout)) != 0) && this.Rotated)
            {
                // One bit per cell row, rounded up to whole bytes, e.g. a cell height of 20 gives
                // 3 bytes.
                this._effectsMask = new byte[(int)Math.Ceiling((double)this._cellHeight / (double)8)];

                int row = this._cellHeight - 1;
                int bytestream = 0;

                // Packs rows from the bottom up, most significant bit first, so the first byte
                // holds the lowest eight rows.
                while (row >= 0)
                {
                    int b = 0;

                    for (int bit = 0; bit < 8 && row >= 0; bit++)
                    {
                        b <<= 1;

                        if (row >= 0)
                        {
                            if (this._effectsRow[row--])
                            {
                                b |= 1;
                            }
                        }
                    }
                    this._effectsMask[bytestream++] = (byte)b;
                }
            }
        }
        private void CreateCommandBuffer()
        {
            int sumOfCharWidths = 0;
            int numChars = 0;


            // The printer name is sent as a single character and must begin with a lowercase
            // letter; only that first character is used.
            if (Char.IsLower(this.PrinterFontName[0]) == false)
            {
                throw new ApplicationException("Invalid Fontname");
            }

            // if this method was previously called, clear the previous data
            rStream.SetLength(0);

            // write bytes "EK", Font Name, and a command terminator
            rStream.WriteByte((byte)'E');
            rStream.WriteByte((byte)'K');
            rStream.WriteByte((byte)'"');
            rStream.WriteByte((byte)(this.PrinterFontName[0]));
            rStream.WriteByte((byte)'"');
            rStream.WriteByte((byte)0x0a);

            // write bytes "ES", Font Name, # of chars in font, rotated?, and one command delimiter
            rStream.WriteByte((byte)'E');
            rStream.WriteByte((byte)'S');
            rStream.WriteByte((byte)'"');
            rStream.WriteByte((byte)(this.PrinterFontName[0]));
            rStream.WriteByte((byte)'"');
            // The character count is written as one byte, so more than 255 characters wraps
            // around.
            rStream.WriteByte((byte)(UnicodeIndexes.Length));
            if (this.Rotated)
            {
                rStream.WriteByte((byte)1);
            }
            else
            {
                rStream.WriteByte((byte)0);
            }

            int rowCount = 0;
            int colCount = 0;
            if (!this.Rotated)
            {
                rowCount = _cellHeight;
            }
            else
            {
                // When rotated, each glyph column holds the cell height packed into bytes, e.g.
                // height 20 gives 3 bytes per column.
                colCount = (int)Math.Ceiling((double)_cellHeight / 8);
            }

            // _cellHeight is checked to be at most 255 when the space is rendered, so this byte
            // never truncates.
            rStream.WriteByte((byte)this._cellHeight);

            // write character data to rStream
            for (int i = 0; i < UnicodeIndexes.Length; i++)
            {
                int charCode = UnicodeIndexes[i];
                byte printerCharCode = (byte)MapCodes[i];

                string str = Convert.ToChar(charCode).ToString();

                int bitWidth;
                int charWidth;
                try
                {
                    CopyChar(out bitWidth, out charWidth, ref chars[i]);
                }
                catch (Exception ex)
                {
                    throw new ApplicationException("Font creation error copying character: " + ex.Message);
                }

                if (!this.Rotated)
                {
                    colCount = charWidth;
                }
                else
                {
                    rowCount = charWidth;
                }

                int characterSize = rowCount * colCount;

                // The bytes CopyChar produced must equal rows times columns for the header just
                // written; otherwise the printer would read misaligned data.
                if ((this.mStream.Length == 0) || (characterSize != this.mStream.Length))
                { 
                    throw new ApplicationException("Font creation error.  Font size mismatch:");
                }

                sumOfCharWidths += bitWidth;
                numChars++;

                rStream.WriteByte(printerCharCode);
                rStream.WriteByte((byte)bitWidth);
                rStream.WriteByte((byte)charWidth);
                mStream.WriteTo(rStream);
            }

            rStream.WriteByte(0x0a);

            // numChars is zero when UnicodeIndexes is empty, and the division then gives NaN
            // rather than throwing.
            this._avgCellWidth = (int)Math.Ceiling((double)sumOfCharWidths / (double)numChars);
        }
        /// <summary>
        ///  properly render a char into the memory stream by returning a byte array.
        /// </summary>
        /// <param name="strChar">character</param>
        /// <param name="fStyle">Font Style bold / underline etc.</param>
        /// <param name="b">receives the character data</param>
        private void RenderCharToByteArray(string strChar, FontStyle fStyle, ref CharStruct b)
        {
            // Two passes: the first, with underline forced on, measures the full glyph extent; the
            // second crops the bitmap to that extent.
            GetWidth(strChar, fStyle, ref b, true);
            GetWidth(strChar, fStyle, ref b, false);
        }
        /// <summary>
        /// Get the bit array of the character WITHOUT cropping anything to create a bitmap
        /// of the first character.  That bitmap will be used to GetHeight below which
        /// ignores the left/right column bits
        /// </summary>
        /// <param name="strChar">the character for which we request the bit array</param>
        /// <param name="fStyle"></param>
        /// <param name="b"></param>
        /// <param name="size"></param>
        private void GetWidth(
            string strChar,
            FontStyle fStyle,
            ref CharStruct b,
            bool size)
        {
            b.character = strChar;

            _logfont.lfStrikeOut = 0;

            if ((fStyle & FontStyle.Strikeout) != 0)
            {
                _logfont.lfStrikeOut = 1;
            }

            _logfont.lfUnderline = 0;

            // Forcing underline on in the sizing pass keeps the measured height constant for every
            // glyph, since the underline reaches the cell bottom.
            if (((fStyle & FontStyle.Underline) != 0) || size)
            {
                _logfont.lfUnderline = 1;
            }

            if ((fStyle & FontStyle.Bold) != 0)
            {
                _logfont.lfWeight = 700;
            }
            else
            {
                _logfont.lfWeight = 400;
            }
            _logfont.lfWidth = Width;

            g.Clear(Color.Black);
            // TextRenderer assumes system DPI = 96, so, it's scale-free.
            System.Drawing.Font f;
            try
            {
                f = System.Drawing.Font.FromLogFont(this._logfont);
            }
            catch (InvalidCastException)
            {
                // Mono's FromLogFont takes only its own LOGFONT type: the same font is made from
                // the fields (all but the average width, lfWidth).
                f = new System.Drawing.Font(_logfont.lfFaceName, -_logfont.lfHeight,
                    (_logfont.lfWeight >= 700 ? FontStyle.Bold : FontStyle.Regular) | (_logfont.lfItalic != 0 ? FontStyle.Italic : FontStyle.Regular)
                    | (_logfont.lfUnderline != 0 ? FontStyle.Underline : FontStyle.Regular) | (_logfont.lfStrikeOut != 0 ? FontStyle.Strikeout : FontStyle.Regular),
                    GraphicsUnit.Pixel);
            }

            if (_spaceCharWidth == -1)
            {
                // The width of a space is measured as the gap between two digits, because
                // measuring a lone space gives no usable width.
                _spaceCharWidth = TextRenderer.MeasureText("1 1", f).Width - TextRenderer.MeasureText("11", f).Width;
            }

            if (strChar.Equals(" "))
            {
                // The cell height of the space sets the height for every glyph; it has to fit in
                // one byte of the command.
                _cellHeight = TextRenderer.MeasureText(strChar, f).Height;
                f.Dispose();
                if (_cellHeight > 255)
                {
                    throw new ApplicationException("'Size' is too big.");
                }
                b.Width = _spaceCharWidth;
                b.Height = _cellHeight;
                b.LeftBit = 0;
                if (this.Rotated)
                {
                    b.TopRow = 0;

                    b.Stride = b.Height / 8;
                    if (b.Height % 8 != 0)
                    {
                       b.Stride++;
                    }

                    b.BitArray = new byte[b.Stride * _spaceCharWidth];
                }
                else
                {
                    // The stride is rounded up to whole bytes and then one more byte is added when
                    // that count is not a multiple of 8.
                    b.Stride = (int)Math.Ceiling(_spaceCharWidth / (double)8);
                    if (b.Stride % 8 != 0)
                    {
                        b.Stride++;
                    }

                    b.BitArray = new byte[b.Stride * b.Height];
                }
            }
            else 
            {
                if (strChar.Equals("&"))
                {
                    // TextRenderer reads a single ampersand as a mnemonic prefix, so it is doubled
                    // to draw a literal ampersand.
                    TextRenderer.DrawText(g, "&&", f, new Point(_spaceCharWidth, 0), Color.White, Color.Black);
                }
                else
                {
                    // Glyphs are drawn one space width in from the left so overhanging italic
                    // strokes are not clipped.
                    TextRenderer.DrawText(g, strChar, f, new Point(_spaceCharWidth, 0), Color.White, Color.Black);
                }
                f.Dispose();

                if (this.Rotated)
                {
                    bitmapColor.RotateFlip(RotateFlipType.Rotate90FlipNone);
                }

                Bitmap monoBitmap = null;

                // Check if size change is needed
                if (((Width != 0) && (Width != 100)))
                {
                    Bitmap bitmapScale = null;
                    if (Rotated)
                    {
                        bitmapScale = new Bitmap(bitmapColor, bitmapColor.Width, (int)(bitmapColor.Height * (Width / 100.0)));
                    }
                    else
                    {
                        bitmapScale = new Bitmap(bitmapColor, (int)(bitmapColor.Width * (Width / 100.0)), bitmapColor.Height);
                    }

                    monoBitmap = ConvertToBitonal(bitmapScale);
                    bitmapScale.Dispose();
                }
                else
                {
                    monoBitmap = ConvertToBitonal(bitmapColor);
                }
                
                BitmapData data;
                int appendedBytes = 0;
                byte _and;
                int bytesPerRow = 0;

                int i;
                byte[] scanbl = null;
                int length;
                if (size)
                {
                    data = monoBitmap.LockBits(new Rectangle(0, 0, monoBitmap.Width, monoBitmap.Height),
                    ImageLockMode.ReadOnly, monoBitmap.PixelFormat);

                    length = data.Stride * data.Height;
                    scanbl = new byte[length];
                    Marshal.Copy(data.Scan0, scanbl, 0, length);
                    monoBitmap.UnlockBits(data);

                }
                else
                {
                    if (Rotated)                      
                    {
                        // The second pass crops using TopRow, Width and Height from the sizing
                        // pass, so both passes must render the same bitmap size.
                        data = monoBitmap.LockBits(new Rectangle(monoBitmap.Width - b.Height, b.TopRow, b.Height, b.Width),
                        ImageLockMode.ReadOnly, monoBitmap.PixelFormat);
                    } 
                    else
                    {
                        data = monoBitmap.LockBits(new Rectangle(b.LeftBit, 0, b.Width, b.Height),
                        ImageLockMode.ReadOnly, monoBitmap.PixelFormat);
                    }

                    length = data.Stride * data.Height;
                    b.BitArray = new byte[length];
                    Marshal.Copy(data.Scan0, b.BitArray, 0, length);
                    monoBitmap.UnlockBits(data);

                    b.Stride = data.Stride;

                    // Bits beyond the cropped width in the last byte of each row are cleared so
                    // leftover pixels are not sent.
                    appendedBytes = data.Width % 8;

                    if (appendedBytes != 0)
                    {
                        i = b.BitArray.Length / data.Stride;
                        bytesPerRow = data.Width / 8;

                        // For example, 3 valid bits give a mask of 0xE0.
                        _and = (byte)(0xff << (8 - appendedBytes));

                        for (int j = 0; j < i; j++)
                        {
                            b.BitArray[j * b.Stride + bytesPerRow] &= _and;
                        }
                    }

                    monoBitmap.Dispose();
                    return;
                }

                //calc height
                b.Height = _cellHeight;
                b.Stride = data.Stride;
                b.TopRow = 0;
                b.LeftBit = 0;

                appendedBytes = data.Width % 8;
                bytesPerRow = data.Width / 8;
                _and = (byte)(0xff << (8 - appendedBytes));
                i = scanbl.Length / b.Stride;

                if (appendedBytes == 0)
                {
                    // width of the bitmap was actually a multiple of 8.  We cannot index the data.Width
                    // value ever if we know that apprendedBytes == 0
                    bytesPerRow--;
                }
                else
                {
                    // turn off any bits that are past the right end of the bitmap width
                    for (int k = 0; k < i; k++)
                    {
                        scanbl[k * b.Stride + bytesPerRow] &= _and;
                    }
                }

                int l, m;

                if (Rotated)
                {
                    //width
                    int minWidthByte;

                    // discover the bitmap row defining top of character
                    minWidthByte = -1;
                    for (l = 0; l < monoBitmap.Height && minWidthByte == -1; l++)
                    {
                        for (m = 0; m < bytesPerRow && minWidthByte == -1; m++)
                        {
                            if (scanbl[l * b.Stride + m] != 0)
                            {
                                minWidthByte = l;
                            }
                        }

                        if (minWidthByte == -1 && appendedBytes != 0 && (scanbl[l * b.Stride + bytesPerRow] & _and) != 0)
                        {
                            minWidthByte = l;
                        }
                    }

                    int maxWidthByte = -1;

                    // discover the bitmap row defining bottom of character
                    for (l = monoBitmap.Height - 1; l >= 0 && maxWidthByte == -1; l--)
                    {
                        for (m = 0; m < bytesPerRow && maxWidthByte == -1; m++)
                        {
                            if (scanbl[l * b.Stride + m] != 0)
                            {
                                maxWidthByte = l;
                            }
                        }

                        if (maxWidthByte == -1 && appendedBytes != 0 && (scanbl[l * b.Stride + bytesPerRow] & _and) != 0)
                        {
                            maxWidthByte = l;
                        }
                    }

                    // record the top and bottom rows of character bitmap
                    b.TopRow = minWidthByte;
                    b.Width = maxWidthByte - minWidthByte + 1;
                }
                else // not rotated
                {
                    int minLeftbyte = -1;

                    // discover the left most bitmap byte column of the character -- once any bit is non-zero for the
                    // column, we remember this byte, m, and move on to determine the right-most (below)
                    for (m = 0; m < bytesPerRow && minLeftbyte == -1; m++)
                    {
                        for (l = 0; l < b.Height && minLeftbyte == -1; l++)
                        {
                            if (scanbl[l * b.Stride + m] != 0)
                            {
                                minLeftbyte = m;
                            }
                        }
                    }

                    int maxLeftbyte = -1;

                    // discover the right most bitmap byte column of the character -- reaching from the right
                    // column to the left columns, we find the byte that has any bit set.
                    for (m = bytesPerRow; m >= 0 && maxLeftbyte == -1; m--)
                    {
                        for (l = 0; l < b.Height && maxLeftbyte == -1; l++)
                        {
                            if (scanbl[l * b.Stride + m] != 0)
                            {
                                maxLeftbyte = m;
                            }
                        }
                    }

                    int minbit = -1;
                    int mask = 128;

                    // In the discovered left byte, there is at least one bit which is nonzero.  This set of
                    // loops discover the left most non-zero bit.
                    for (int bitIndex = 0; bitIndex < 8 && minbit == -1; bitIndex++)
                    {
                        for (int row = 0; row < b.Height && minbit == -1; row++)
                        {
                            if ((scanbl[row * b.Stride + minLeftbyte] & mask) != 0)
                            {
                                // minbit counts from 1, so LeftBit is set to minbit - 1 further
                                // down.
                                minbit = minLeftbyte * 8 + bitIndex + 1;
                                break;
                            }
                        }
                        mask >>= 1;
                    }

                    int maxbit = -1;
                    mask = 1;
                    int startBit = 8;
                    if (maxLeftbyte == bytesPerRow && appendedBytes != 0)
                    {
                        // In a partial last byte, the rightmost valid bit sits 8 - appendedBytes
                        // places above bit 0, e.g. 3 valid bits start the mask at 0x20.
                        mask <<= (8 - appendedBytes);
                        startBit = appendedBytes;
                    }

                    // In the discovered right byte, discover the right most non-zero bit.
                    for (int bitIndex = startBit; bitIndex > 0 && maxbit == -1; bitIndex--)
                    {
                        for (int row = 0; row < b.Height && maxbit == -1; row++)
                        {
                            if ((scanbl[row * b.Stride + maxLeftbyte] & mask) != 0)
                            {
                                maxbit = maxLeftbyte * 8 + bitIndex;
                            }
                        }
                        mask <<= 1;
                    }
                    // b.LeftBit is the left-most column of the image with at least one non-zero bit
                    b.LeftBit = minbit - 1;

                    // b.Width is thus the right column minus one less than the left (because it 
                    // is one pixel and not zero pixels wide).
                    b.Width = (maxbit - minbit) + 1;
                }
                monoBitmap.Dispose();

                // Width goes into a single byte of the command; wider glyphs are rejected.
                if (b.Width > 255)
                {
                    // note that b.Width is the max of the b.Height ... The "Width" secified is really the "Height" in the printer command
                    throw new ApplicationException("'Width' is too big.");
                }
            }
        }

        // Invert the character, byte by byte copying bits from the byte array into the character memory stream 
        private void CopyChar(out int bitWidthOut, out int charWidthOut, ref CharStruct b)
        {
            // mStream holds only the current glyph; CreateCommandBuffer copies it into rStream
            // before the next call.
            mStream.SetLength(0);

            int charWidth, charHeight;

            if (this.Rotated)
            {
                charWidth = b.Width;
                charHeight = b.Height;
            }
            else
            {
                charWidth = b.Height;
                charHeight = b.Width;
            }
            // For example, a height of 20 gives 2 full bytes, 3 bytes in all, 4 leftover bits and
            // an end mask of 0xF0.
            int fullBytesPerRow = (int)Math.Floor((double)charHeight / (double)8);
            int bytesPerRow = (int)Math.Ceiling((double)charHeight / (double)8);
            int appendedBits = charHeight % 8;
            byte endMask = (byte)(0xff << (8 - appendedBits));

            // Return byte width + bits memory memory size
            if (this.Rotated)
            {
                charWidthOut = charWidth;
                bitWidthOut = charWidthOut;
            }
            else
            {
                charWidthOut = bytesPerRow;
                bitWidthOut = charHeight;
            }

            for (int row = 0; row < charWidth; row++)
            {
                // check for underline or strikethrough (non-rotated only) command
                if (!this.Rotated && this._effectsRow != null && this._effectsRow[row])
                {
                    int byteCount = 0;
                    for (; byteCount < fullBytesPerRow; byteCount++)
                    {
                        mStream.WriteByte(0xff);

                    }
                    if (byteCount != bytesPerRow)
                    {
                        mStream.WriteByte(endMask);
                    }
                }
                else
                {
                    int byteCount = 0;
                    for (; byteCount < fullBytesPerRow; byteCount++)
                    {
                        if (!this.Rotated || (this._effectsRow == null))
                        {
                            try
                            {
                                mStream.WriteByte(b.BitArray[row * b.Stride + byteCount]);
                            }
                            catch
                            { }
                        }
                        else
                        {
                            try
                            {
                                // When rotated, the effects mask is ORed into every column because
                                // the line runs along the glyph's length.
                                mStream.WriteByte((byte)(b.BitArray[row * b.Stride + byteCount] | this._effectsMask[byteCount]));
                            }
                            catch
                            { }
                        }
                    }
                    if (byteCount < bytesPerRow)
                    {
                        if (!this.Rotated || (this._effectsRow == null))
                        {
                            try
                            {
                                mStream.WriteByte(b.BitArray[row * b.Stride + byteCount]);
                            }
                            catch
                            { }
                        }
                        else
                        {
                            try
                            {
                                mStream.WriteByte((byte)(b.BitArray[row * b.Stride + byteCount] | this._effectsMask[byteCount]));
                            }
                            catch
                            { }
                        }
                    }
                }
            }

            try
            {
                using (Bitmap bmp = CopyDataToBitmap(ref this.mStream, bytesPerRow))
                {
                    // A debug copy of each glyph is saved; any failure, such as a missing folder, is
                    // ignored.
                    bmp.Save(@"c:\temp\bitmaps\Character -" + b.Index.ToString() + ".bmp");
                }
            }
            catch
            {
            }
        } // public void CopyChar(out width)

        /// <summary>
        /// Rebuilds a 1bpp bitmap from glyph bytes, padding each row to the bitmap stride.
        /// Unrotated rows get a leading zero byte; rotated data gets a zero row above and below.
        /// </summary>
        public Bitmap CopyDataToBitmap(ref MemoryStream m, int bytesPerRow)
        {
            // rows to report = rows in glyph
            int Rows = (int)m.Length / bytesPerRow;
            // if rotated, add two columns for its output.
            int adjHeight = Rows;
            if (Rotated)
            {
                adjHeight += 2;
            }

            // columns to report = columns reported in Stride + 8
            int Columns = bytesPerRow * 8;
            // if not rotated, add a byte to the start (so bytes dont align)
            if (!Rotated)
            {
                Columns += 8;
            }

            // make a bitmap to write into
            Bitmap bmp = new Bitmap(Columns, adjHeight, PixelFormat.Format1bppIndexed);
            BitmapData data = bmp.LockBits(new Rectangle(0, 0, Columns, adjHeight),
                ImageLockMode.WriteOnly, bmp.PixelFormat);

            // if rotated, memstream has to be padded so the bmp can rotate back without crashing
            MemoryStream rotateWriteStream = new MemoryStream();
            m.Position = 0;
            if (Rotated)
            {
                for (int col = 0; col < data.Stride; col++)
                {
                    rotateWriteStream.WriteByte(0x00);
                }
            }

            for (int row = 0; row < Rows; row++)
            {
                int col = 0;

                // if not rotated, the original image needs a start byte (no bytes align)
                if (!Rotated)
                {
                    col++;
                    rotateWriteStream.WriteByte(0x00);
                }

                int byteCount = 0;
                while ((byteCount < bytesPerRow))
                {
                    rotateWriteStream.WriteByte((byte)m.ReadByte());
                    byteCount++;
                    col++;
                }
                for (; col < data.Stride; col++)
                {
                    rotateWriteStream.WriteByte(0x00);
                }
            }

            // if rotated, memstream has to be padded so the bmp can rotate back without crashing
            if (Rotated)
            {
                for (int col = 0; col < data.Stride; col++)
                {
                    rotateWriteStream.WriteByte(0x00);
                }
            }

            // write memstream to bitmap
            m.Position = 0;
            IntPtr iPtr = data.Scan0;
            Marshal.Copy(rotateWriteStream.ToArray(), 0, iPtr, (int)rotateWriteStream.Length);
            bmp.UnlockBits(data);

            return bmp;
        }

        private void InitFont()
        {
            //
            // We do our drawing at 3x the specified size to reduce groutiness.  From the drawing we 
            // will construct the image down to its original size with only gross pixels being omitted or
            // turned on fully.  Shades of grey will be represented as on / off with the center of the cell
            // determining if it is written.
            //
            Dispose();
            bitmapColor = new Bitmap(this.Height * 3, this.Height * 3, PixelFormat.Format32bppPArgb);
            g = Graphics.FromImage(bitmapColor);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            g.TextRenderingHint = TextRenderingHint.AntiAlias;

            //
            // Compute the defaults for the style of font that is specified
            //
            _spaceCharWidth = -1;

            // Style values other than 0 to 3 leave FStyle unchanged from its earlier value.
            if (this.Style == FSREGULAR)
            {
                this.FStyle = FontStyle.Regular;
            }
            else if (this.Style == FSITALIC)
            {
                this.FStyle = FontStyle.Italic;
            }
            else if (this.Style == FSBOLD)
            {
                this.FStyle = FontStyle.Bold;
            }
            else if (this.Style == FSITALICBOLD)
            {
                this.FStyle = FontStyle.Bold | FontStyle.Italic;
            }

            if (this.Strikeout)
            {
                this.FStyle |= FontStyle.Strikeout;
            }

            if (this.Underline)
            {
                this.FStyle |= FontStyle.Underline;
            }

            this.Rotated = this.Rotation;

            // Logfont is how we render the true type font into bits
            this._logfont = new LOGFONT();
            // lfCharSet 1 is the Windows DEFAULT_CHARSET value.
            this._logfont.lfCharSet = 1;
            this._logfont.lfClipPrecision = 0;	//off
            this._logfont.lfEscapement = 0;	// angle
            this._logfont.lfFaceName = this.fontFamily.Name;
            // A negative LOGFONT height asks for the character height, not the cell height.
            this._logfont.lfHeight = -(this.Height);	// set height to font
            this._logfont.lfOrientation = 0;
            this._logfont.lfOutPrecision = 4;	// choose type face based on name
            this._logfont.lfPitchAndFamily = 0;	// dont care f and i
            this._logfont.lfQuality = 2;	// Choose quality over speed
            this._logfont.lfItalic = 0;

            if ((this.FStyle & FontStyle.Italic) != 0)
            {
                this._logfont.lfItalic = (byte)1;
            }
        }

        /// <summary>
        /// Converts a 32-bit ARGB image to a 1-bit-per-pixel image
        /// </summary>
        /// <param name="source">the image to convert</param>
        /// <returns>A 1-bit-per-pixel bitmap containing all data from the 32-bit image</returns>
        public static Bitmap ConvertToBitonal(Bitmap source)
        {
            //
            // "source" is the 32-bpp glorification, we transform the bit values constructing a
            //  bits per pixel bitmap that reflects the luminance of each pixel for transform into
            //  memory format.
            //
            BitmapData data = source.LockBits(new Rectangle(0, 0, source.Width, source.Height),
                ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);

            int length = data.Stride * data.Height;
            byte[] sourceBits = new byte[length];

            //
            // copy the source to the bits array which is then
            // transferred to byte per bit in the destination bitmap.
            //
            Marshal.Copy(data.Scan0, sourceBits, 0, length);

            source.UnlockBits(data);

            // Create destination image
            Bitmap destImage = new Bitmap(source.Width, source.Height, PixelFormat.Format1bppIndexed);

            // Set DPI of image the same as the source image (libgdiplus, under Mono, gives a new
            // bitmap no resolution, 0, which SetResolution refuses: the destination keeps its own).
            if (source.HorizontalResolution > 0 && source.VerticalResolution > 0)
                destImage.SetResolution(source.HorizontalResolution, source.VerticalResolution);

            // Lock destination buffer
            BitmapData destData = destImage.LockBits(new Rectangle(0, 0, destImage.Width, destImage.Height),
                                                     ImageLockMode.WriteOnly, PixelFormat.Format1bppIndexed);
            length = destData.Stride * destData.Height;
            byte[] destBits = new byte[length];

            int sourceByteIndex = 0;
            int destByteIndex = 0;

            byte destBit = 0;
            int destBitMask = 0x80; // Bitmasks go from MSB to LSB
            int height = source.Height;
            int width = source.Width;

            for (int y = 0; y < height; y++)
            {
                sourceByteIndex = y * data.Stride;
                destByteIndex = y * destData.Stride;
                destBit = 0;
                destBitMask = 0x80;

                for (int x = 0; x < width; x++)
                {
                    if (sourceBits[sourceByteIndex] != 0)
                    {
                        // Bits are filled from the most significant bit, the same order as
                        // Format1bppIndexed.
                        destBit += (byte)destBitMask;
                    }

                    if (destBitMask == 1)
                    {
                        destBits[destByteIndex] = destBit;
                        destByteIndex++;
                        destBit = 0;
                        destBitMask = 0x80;
                    }
                    else
                    {
                        destBitMask >>= 1;
                    }

                    //
                    // Apprently the source bitmap was 32 bpp, so the bit masks advance 
                    // 4 elements in the array for each 0 or 1 bits to write.
                    //
                    sourceByteIndex += 4;
                }

                // write the partial bits for the last partial byte (masked off)
                if (destBitMask != 0x80)
                {
                    destBits[destByteIndex] = destBit;
                }
            }

            // Once we have all the bits, output to the bits-per-pixel bitmap object
            Marshal.Copy(destBits, 0, destData.Scan0, length);
            destImage.UnlockBits(destData);

            return destImage;
        }
        /// <summary>
        /// Structure containing the data elements we need from the LOGFONT Windows structure
        /// that will be passed to GDI+ Font.FromLogFont(LOGFONT lfFont) static methos to create
        /// a bit-mapped font from which to derive optimal sizings.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        private class LOGFONT
        {
            public int lfHeight;        // Char height
            public int lfWidth;         // Ave cell width
            public int lfEscapement;    // Angle
            public int lfOrientation;   // No real use

            public int lfWeight;        // 400 - normal

            // mask bit components of font styles
            public byte lfItalic;       
            public byte lfUnderline;            
            public byte lfStrikeOut;            

            public byte lfCharSet;      // 1

            // Font Characteristics
            public byte lfOutPrecision;
            public byte lfClipPrecision;
            public byte lfQuality;
            public byte lfPitchAndFamily;

            /// <summary>
            /// Face names are limited to 32 characters including the terminator.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string lfFaceName = string.Empty;
        }
        /// <summary>
        /// Per-glyph crop and bitmap data. Width and Height refer to the unrotated glyph, and
        /// BitArray rows are Stride bytes apart.
        /// </summary>
        private struct CharStruct
        {
            public string character;
            /// <summary>
            /// Source array index of this character
            /// </summary>
            public int Index;
            /// <summary>
            /// Height of this character
            /// </summary>
            public int Height;
            /// <summary>
            /// Width of this character
            /// </summary>
            public int Width;
            /// <summary>
            /// Stride of the bitmap from which this character is calculated
            /// </summary>
            public int Stride;
            /// <summary>
            /// Top Row for this character
            /// </summary>
            public int TopRow;
            /// <summary>
            /// Left bit for this character
            /// </summary>
            public int LeftBit;
            public byte[] BitArray;
        }
    }
}
