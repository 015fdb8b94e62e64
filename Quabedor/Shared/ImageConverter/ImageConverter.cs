/*
 * Converts an image file to BMP or PCX. A BMP source bound for BMP is copied byte for byte. Every
 * other case goes through LEADTOOLS: startup, load, save in the chosen format, then release of the
 * image and codecs and a shutdown, even when a step throws. OpenImageFile passes a file-dialog
 * pick straight through from ImageFileLoader.
 */
using Quabedor.Shared.ImageConverter;

namespace Quabedor.Shared.ImageConverter
{
    public class ImageConverter
    {
        public enum SaveFormats
        {
            PCX,
            BMP
        }

        public static void Convert(string sourceFile, string destinationFile
            , SaveFormats saveFormat, int printerResolution)
        {

            System.IO.FileInfo originFileInf;

            originFileInf = new System.IO.FileInfo(sourceFile);

            // The extension check ignores case, so "photo.Bmp" also takes the copy path. A BMP
            // source with PCX as the target still goes through the codecs.
            if (originFileInf.Extension.ToUpper().Equals(".BMP") && saveFormat == SaveFormats.BMP)
            {
                try
                {
                    // The delete comes first because File.Copy without overwrite throws when the
                    // destination exists.
                    System.IO.File.Delete(destinationFile);
                    System.IO.File.Copy(sourceFile, destinationFile);
                }
                catch (System.Exception)
                {
                    throw;
                }
            }
            else
            {
                Leadtools.Codecs.RasterCodecs rasCodec = null;
                Leadtools.RasterImage image = null;
                try
                {
                    // Startup must run before any RasterCodecs instance is made. The finally block
                    // pairs it with Shutdown.
                    Leadtools.Codecs.RasterCodecs.Startup();
                    rasCodec = new Leadtools.Codecs.RasterCodecs();
                    Leadtools.Codecs.CodecsImageInfo imageInfo = null;

                    // Only the header information is used here: its BitsPerPixel sets the PCX
                    // depth below.
                    imageInfo = rasCodec.GetInformation(sourceFile, true);
                    image = rasCodec.Load(sourceFile);

                    if (saveFormat == SaveFormats.BMP)
                    {
                        // BMP output is always written at 1 bit per pixel, whatever the source
                        // depth.
                        rasCodec.Save(image, destinationFile, Leadtools.RasterImageFormat.Bmp, 1);
                    }
                    else
                    {
                        // PCX keeps the source depth; for example, a 24-bit TIFF is written as a
                        // 24-bit PCX.
                        rasCodec.Save(image, destinationFile, Leadtools.RasterImageFormat.Pcx, imageInfo.BitsPerPixel);
                    }
                }
                catch (System.Exception)
                {
                    throw;
                }
                finally
                {
                    // The image and codecs are released before Shutdown. Either may still be null
                    // if Startup, the constructor or Load threw first.
                    if (image != null)
                        image.Dispose();
                    if (rasCodec != null)
                        rasCodec.Dispose();
                    Leadtools.Codecs.RasterCodecs.Shutdown();
                }
            }
        }

        /// <summary>
        /// Returns an empty string when the dialog is cancelled.
        /// </summary>
        public static string OpenImageFile()
        {
            ImageFileLoader imageFile = new ImageFileLoader();

            return imageFile.OpenFile();
        }

    }
}
