/*
 * Represents an image resource and checks whether a file on disk is a monochrome PCX image. Image
 * passes its naming data to ResourceBase and builds an ID string from its names. The static check
 * reads the first 128 bytes of the file and copies them into the ImageHeader struct through a
 * pinned buffer. It then asks the header whether its marker, bit depth and plane count match.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Security.Permissions;
using System.IO;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Quabedor.ESCP.Core.Configuration.Resource
{
    public class Image : ResourceBase
    {
        /// <summary>
        /// The 128-byte PCX file header layout. With Pack=1 the fields add up to exactly 128 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        protected struct ImageHeader
        {
            Byte Identifier;
            Byte Version;
            Byte Encoding;
            Byte BitsPerPixel;
            Int16 XStart;
            Int16 YStart;
            Int16 XEnd;
            Int16 YEnd;
            Int16 HorzRes;
            Int16 VertRes;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 48)]
            byte[] Palette;
            Byte Reserved1;
            Byte NumBitPlanes;
            Int16 BytesPerLine;
            Int16 PaletteType;
            Int16 HorzScreenSize;
            Int16 VertScreenSize;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 54)]
            byte[] Reserved2;

            /// <summary>
            /// The argument is never read; calling this constructor yields an all-zero header with
            /// the 48-byte and 54-byte arrays allocated.
            /// </summary>
            public ImageHeader(Int32 x)
            {
                Identifier = 0;
                Version = 0;
                Encoding = 0;
                BitsPerPixel = 0;
                XStart = 0; 
                YStart = 0; 
                XEnd = 0; 
                YEnd = 0;
                HorzRes = 0; 
                VertRes = 0;
                Palette = new byte[48];
                Reserved1 = 0;
                NumBitPlanes = 0;
                BytesPerLine = 0;
                PaletteType = 0;
                HorzScreenSize = 0;
                VertScreenSize = 0;
                Reserved2 = new byte[54];
            }

            public Boolean ValidMonochromePCXFile
            {
                get
                {
                    // Identifier 10 is the PCX marker; a file is accepted only with 1 bit per
                    // pixel and 1 plane.
                    return (Identifier == 10 && BitsPerPixel == 1 && NumBitPlanes == 1);
                }
            }
        }

        public Image(string name, char charName, string description, string sourcePath, ResourceBase.ResourceState status) :
            base(name, charName, description, sourcePath, status)
        {
        }

        /// <summary>
        /// Copies only the five values handed to ResourceBase, so the copy has the same name, short
        /// name, description, path and status.
        /// </summary>
        public Image(Image image) :
            base(image.Name,
                 image.ShortName,
                 image.Description,
                 image.SourcePath,
                 image.ResourceStatus)
        {
        }

        /// <summary>
        /// Joins the prefix with both names and returns that string's hash as decimal text. For
        /// example, ShortName 'L' and Name "Logo" hash the string "ImageLLogo", so two images with
        /// equal names get equal IDs.
        /// </summary>
        public override string GetID()
        {
            return (("Image" + ShortName + Name)).GetHashCode().ToString();
        }

        public static Boolean ValidMonochromePCXFile(string sourceFullPath)
        {
            ImageHeader imageHeader = new ImageHeader(1);
            try
            {
                System.IO.FileInfo fi = new System.IO.FileInfo(sourceFullPath);
                if (fi.Exists)
                {
                    using (System.IO.Stream fs = new System.IO.FileStream(sourceFullPath, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read))
                    {
                    System.IO.BinaryReader br = new System.IO.BinaryReader(fs);
                    // A file shorter than 128 bytes cannot hold a full header and is reported as not valid.
                    byte[] imageHeaderData = br.ReadBytes(128);
                    // Closing here releases the file before parsing; the surrounding using
                    // disposes the stream again, which has no further effect.
                    fs.Close();
                    if (imageHeaderData.Length < 128)
                        return false;
                    // Pinning keeps the array from moving while its address is in use, and the
                    // finally frees the handle even if marshalling throws.
                    GCHandle handle = GCHandle.Alloc(imageHeaderData, GCHandleType.Pinned);
                    try
                    {
                        // Fields are filled in declaration order from the bytes, so byte 0 becomes
                        // Identifier, byte 3 BitsPerPixel and byte 65 NumBitPlanes, the last
                        // coming after the 48-byte palette at bytes 16 to 63.
                        imageHeader = (ImageHeader)Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(ImageHeader));
                    }
                    finally
                    {
                        handle.Free();
                    }
                    }
                }
            }
            catch
            {
                // An unreadable file is reported as not valid. A missing file also yields false,
                // because the zeroed header fails the check.
                return false;
            }
            return imageHeader.ValidMonochromePCXFile;
        }
    }

    /// <summary>
    /// Has only an empty constructor, so an instance carries no state.
    /// </summary>
    public class ImageConverter
    {
        public ImageConverter()
        {

        }
    }
}
