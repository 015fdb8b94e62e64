// Stand-in for LEADTOOLS' RasterCodecs and CodecsImageInfo (namespace Leadtools.Codecs), written
// from this project's callers (046 ImageConverter); not the vendor's code.
//
// Loads what System.Drawing reads (BMP, PNG, JPEG, GIF, TIFF). Saves, with its own writers:
//  - BMP at 1 bit per pixel: each pixel is made black or white (luminance below half is black,
//    transparency counts as white), written with a two-colour palette.
//  - PCX at 1 bit per pixel in the same way, or, for any other bits per pixel, at 24 bits (three
//    8-bit planes); version 5, run-length encoded, the 128-byte header.
// BMP at another depth is left to System.Drawing's BMP encoder. The resolution is kept (none where
// the source has none).
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

namespace Leadtools.Codecs
{
    public class CodecsImageInfo
    {
        internal CodecsImageInfo(int bitsPerPixel)
        {
            BitsPerPixel = bitsPerPixel;
        }

        public int BitsPerPixel { get; private set; }
    }

    public class RasterCodecs : IDisposable
    {
        /// <summary>Nothing to start: the codecs are plain code.</summary>
        public static void Startup()
        {
        }

        public static void Shutdown()
        {
        }

        /// <summary>Nothing to release: the codecs hold no images.</summary>
        public void Dispose()
        {
        }

        /// <summary>Reads the image's bits per pixel; the image's frames are not looked at.</summary>
        public CodecsImageInfo GetInformation(string fileName, bool totalPages)
        {
            using (Image image = Image.FromFile(fileName))
                return new CodecsImageInfo(Image.GetPixelFormatSize(image.PixelFormat));
        }

        public RasterImage Load(string fileName)
        {
            // Copied so the file is not held open.
            using (Image image = Image.FromFile(fileName))
            {
                Bitmap copy = new Bitmap(image.Width, image.Height, PixelFormat.Format32bppArgb);
                // Under Mono a BMP has no resolution (0), which SetResolution refuses: the copy keeps none.
                if (image.HorizontalResolution > 0)
                    copy.SetResolution(image.HorizontalResolution, image.VerticalResolution);
                using (Graphics g = Graphics.FromImage(copy))
                    g.DrawImage(image, new Rectangle(0, 0, image.Width, image.Height));
                return new RasterImage(copy);
            }
        }

        public void Save(RasterImage image, string fileName, RasterImageFormat format, int bitsPerPixel)
        {
            Bitmap bitmap = image.Bitmap;
            if (format == RasterImageFormat.Bmp && bitsPerPixel != 1)
            {
                bitmap.Save(fileName, ImageFormat.Bmp);
                return;
            }
            int width = bitmap.Width, height = bitmap.Height;
            int[] argb = new int[width * height];
            BitmapData data = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            try
            {
                for (int y = 0; y < height; y++)
                    Marshal.Copy(new IntPtr(data.Scan0.ToInt64() + (long)y * data.Stride), argb, y * width, width);
            }
            finally
            {
                bitmap.UnlockBits(data);
            }
            using (FileStream file = File.Create(fileName))
            using (BinaryWriter writer = new BinaryWriter(file))
            {
                if (format == RasterImageFormat.Bmp)
                    WriteBmp1(writer, argb, width, height, bitmap.HorizontalResolution, bitmap.VerticalResolution);
                else
                    WritePcx(writer, argb, width, height, bitsPerPixel == 1, bitmap.HorizontalResolution, bitmap.VerticalResolution);
            }
        }

        /// <summary>The pixel over white, as red, green, blue.</summary>
        static void OverWhite(int argb, out int r, out int g, out int b)
        {
            int a = (argb >> 24) & 0xFF;
            r = (((argb >> 16) & 0xFF) * a + 255 * (255 - a)) / 255;
            g = (((argb >> 8) & 0xFF) * a + 255 * (255 - a)) / 255;
            b = ((argb & 0xFF) * a + 255 * (255 - a)) / 255;
        }

        static bool IsWhite(int argb)
        {
            int r, g, b;
            OverWhite(argb, out r, out g, out b);
            return r * 299 + g * 587 + b * 114 >= 128 * 1000;
        }

        /// <summary>One row as 1-bit pixels, most significant bit first, 1 = white.</summary>
        static void PackRow(int[] argb, int width, int y, byte[] row)
        {
            Array.Clear(row, 0, row.Length);
            for (int x = 0; x < width; x++)
                if (IsWhite(argb[y * width + x]))
                    row[x >> 3] |= (byte)(0x80 >> (x & 7));
        }

        static void WriteBmp1(BinaryWriter w, int[] argb, int width, int height, float dpiX, float dpiY)
        {
            int rowBytes = (width + 31) / 32 * 4;
            int offBits = 14 + 40 + 2 * 4;
            // BITMAPFILEHEADER
            w.Write((byte)'B');
            w.Write((byte)'M');
            w.Write(offBits + rowBytes * height);
            w.Write(0);
            w.Write(offBits);
            // BITMAPINFOHEADER
            w.Write(40);
            w.Write(width);
            w.Write(height); // positive: rows bottom up
            w.Write((short)1);
            w.Write((short)1);
            w.Write(0); // no compression
            w.Write(rowBytes * height);
            w.Write((int)Math.Round(dpiX / 0.0254));
            w.Write((int)Math.Round(dpiY / 0.0254));
            w.Write(2);
            w.Write(2);
            // Palette: 0 black, 1 white (blue, green, red, 0).
            w.Write(0);
            w.Write(0x00FFFFFF);
            byte[] row = new byte[rowBytes];
            for (int y = height - 1; y >= 0; y--)
            {
                PackRow(argb, width, y, row);
                w.Write(row);
            }
        }

        static void WritePcx(BinaryWriter w, int[] argb, int width, int height, bool mono, float dpiX, float dpiY)
        {
            int planes = mono ? 1 : 3;
            int bytesPerLine = mono ? (width + 15) / 16 * 2 : (width + 1) / 2 * 2;
            byte[] header = new byte[128];
            header[0] = 0x0A; // PCX
            header[1] = 5;    // version 3.0 and later
            header[2] = 1;    // run-length encoded
            header[3] = (byte)(mono ? 1 : 8); // bits per pixel in a plane
            PutShort(header, 4, 0);
            PutShort(header, 6, 0);
            PutShort(header, 8, width - 1);
            PutShort(header, 10, height - 1);
            PutShort(header, 12, (int)Math.Round(dpiX));
            PutShort(header, 14, (int)Math.Round(dpiY));
            // 16-colour palette at 16: entry 0 black, entry 1 white.
            header[19] = header[20] = header[21] = 0xFF;
            header[65] = (byte)planes;
            PutShort(header, 66, bytesPerLine);
            PutShort(header, 68, 1); // colour or black and white
            w.Write(header);

            byte[] line = new byte[bytesPerLine];
            for (int y = 0; y < height; y++)
            {
                if (mono)
                {
                    PackRow(argb, width, y, line);
                    // Padding bits past the width stay white.
                    for (int x = width; x < bytesPerLine * 8; x++)
                        line[x >> 3] |= (byte)(0x80 >> (x & 7));
                    WriteRle(w, line);
                    continue;
                }
                for (int plane = 0; plane < 3; plane++)
                {
                    Array.Clear(line, 0, line.Length);
                    for (int x = 0; x < width; x++)
                    {
                        int r, g, b;
                        OverWhite(argb[y * width + x], out r, out g, out b);
                        line[x] = (byte)(plane == 0 ? r : plane == 1 ? g : b);
                    }
                    WriteRle(w, line);
                }
            }
        }

        /// <summary>
        /// PCX run-length coding of one plane's line: a run of 2 to 63 equal bytes, or a byte with
        /// both top bits set, is written as 0xC0 | count and the byte.
        /// </summary>
        static void WriteRle(BinaryWriter w, byte[] line)
        {
            int i = 0;
            while (i < line.Length)
            {
                byte value = line[i];
                int run = 1;
                while (i + run < line.Length && line[i + run] == value && run < 63)
                    run++;
                if (run > 1 || (value & 0xC0) == 0xC0)
                    w.Write((byte)(0xC0 | run));
                w.Write(value);
                i += run;
            }
        }

        static void PutShort(byte[] buffer, int offset, int value)
        {
            buffer[offset] = (byte)value;
            buffer[offset + 1] = (byte)(value >> 8);
        }
    }
}
