/*
 * Describes a font resource and reads the fixed-size header at the start of a font file.
 * FontHeader mirrors 54 packed bytes, and GetFontHeader pins a buffer holding the first 54 bytes
 * of the file and marshals it into that struct. On any failure it falls back to a NUL-filled
 * header. The Font constructors forward to the five-argument ResourceBase constructor, whose
 * SourcePath setter may take the size from the file. Font.GetID and FontHeader.GetID share one
 * formula: the hash of "Font" plus a short name plus a name.
 */
using System;
using System.Runtime.InteropServices;

namespace Quabedor.ESCP.Core.Configuration.Resource
{
    public class Font : ResourceBase
    {

        /// <summary>
        /// With Pack=1 and the default ANSI marshalling for a C# struct, each char and each
        /// char-array element takes one byte. The fields therefore total 4+3+1+5+1+8+3+1+8+20 = 54
        /// bytes, the count GetFontHeader reads. Changing a field or a SizeConst changes that
        /// total.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct FontHeader
        {
            Int32 notUsed1;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            char[] version;
            char notUsedC1;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
            char[] name;
            char charName;
            Int64 notUsed2;
            char notUsedC2, notUsedC3, notUsedC4;
            byte userVersion;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            char[] date;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
            char[] description;

            /// <summary>
            /// Sizes every array to its SizeConst and zeroes the rest. The strings of an unread
            /// header are therefore NUL characters, not empty: Version gives three '\0' characters.
            /// </summary>
            public FontHeader(int x)
            {
                version = new char[3];
                name = new char[5];
                date = new char[8];
                description = new char[20];
                charName = '\0';
                userVersion = 0;
                notUsed1 = 0;
                notUsed2 = 0;
                notUsedC1 = '\0';
                notUsedC2 = '\0';
                notUsedC3 = '\0';
                notUsedC4 = '\0';
            }

            /// <summary>
            /// Like Name, Date and Description, this keeps the array's full length, including any
            /// trailing NULs or padding from the file.
            /// </summary>
            public string Version
            {
                get
                {
                    return new String(version);
                }
            }

            public string Name
            {
                get
                {
                    return new String(name);
                }
            }

            public char CharName
            {
                get { return charName; }
            }

            public string Date
            {
                get
                {
                    return new String(date);
                }
            }

            public string Description
            {
                get
                {
                    return new String(description);
                }
            }

            /// <summary>
            /// Uses the same formula as Font.GetID. The two results match only when CharName equals
            /// the font's ShortName and the full five-character Name, padding included, equals the
            /// font's Name.
            /// </summary>
            public String GetID()
            {
                return ("Font" + CharName + Name).GetHashCode().ToString();
            }
        };
        
        public Font(string name, char charName, string description, string sourcePath, ResourceBase.ResourceState state) :
            base(name, charName, description, sourcePath, state)
        {
            
        }

        /// <summary>
        /// Copies the name, short name, description, path and state. The size is not copied; the
        /// base SourcePath setter reads it again from the file, and it stays 0 if that file no
        /// longer exists.
        /// </summary>
        public Font(Font font) :
            base(font.Name,
                 font.ShortName,
                 font.Description,
                 font.SourcePath,
                 font.ResourceStatus)
        {
        }

        /// <summary>
        /// Returns the decimal text of string.GetHashCode, so two different names can end up with
        /// the same ID.
        /// </summary>
        public override string GetID()
        {
            return (("Font" + ShortName + Name)).GetHashCode().ToString();
        }

        /// <summary>
        /// Every failure returns the NUL-filled header from the constructor. This covers a missing
        /// file, a file shorter than 54 bytes, and any exception while opening, reading or
        /// marshalling, which the bare catch swallows.
        /// </summary>
        public static FontHeader GetFontHeader(string sourceFullPath)
        {
            FontHeader fontHeader = new FontHeader(1);
            try
            {
                System.IO.FileInfo fi = new System.IO.FileInfo(sourceFullPath);
                if (fi.Exists)
                {
                    using (System.IO.Stream fs = new System.IO.FileStream(sourceFullPath, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read))
                    {
                    System.IO.BinaryReader br = new System.IO.BinaryReader(fs);
                    // A file shorter than 54 bytes returns the empty header.
                    byte[] fontHeaderData = br.ReadBytes(54);
                    fs.Close();
                    if (fontHeaderData.Length < 54)
                        return fontHeader;
                    // Pinning keeps the byte array at a fixed address while PtrToStructure reads
                    // from it, and the finally frees the handle even if marshalling throws.
                    GCHandle handle = GCHandle.Alloc(fontHeaderData, GCHandleType.Pinned);
                    try
                    {
                        fontHeader = (FontHeader)Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(FontHeader));
                    }
                    finally
                    {
                        handle.Free();
                    }
                    }
                }
            }
            catch {
                return fontHeader;
            }

            return fontHeader;
        }
    }
}
