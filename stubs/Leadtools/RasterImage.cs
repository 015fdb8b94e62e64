// Stand-in for LEADTOOLS' RasterImage and RasterImageFormat (namespace Leadtools), written from
// this project's callers (046 ImageConverter); not the vendor's code.
// A RasterImage holds a System.Drawing bitmap; RasterCodecs (Codecs.cs) loads and saves it.
using System.Drawing;

namespace Leadtools
{
    public enum RasterImageFormat
    {
        Bmp,
        Pcx
    }

    public class RasterImage : System.IDisposable
    {
        internal RasterImage(Bitmap bitmap)
        {
            Bitmap = bitmap;
        }

        internal Bitmap Bitmap { get; private set; }

        public void Dispose()
        {
            Bitmap.Dispose();
        }
    }
}
