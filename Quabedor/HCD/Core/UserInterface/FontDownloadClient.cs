using Quabedor.HCD.Core.Device;
using System.Runtime.InteropServices;

namespace Quabedor.HCD.Core.UserInterface
{
    #region Data Structures

    // Offset subtable for a .ttfFont file.  
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    struct TT_OFFSET_TABLE
    {
        /// <summary>
        /// Pack = 1 keeps the fields back to back as in the font file; TrueType stores them
        /// big-endian, so each needs a byte swap after reading.
        /// </summary>
        public ushort uMajorVersion;
        public ushort uMinorVersion;
        public ushort uNumOfTables;
        public ushort uSearchRange;
        public ushort uEntrySelector;
        public ushort uRangeShift;
    }

    //Table directory for a .ttfFont file.  
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    struct TT_NAME_TABLE_HEADER
    {
        public ushort uFSelector;
        public ushort uNRCount;
        public ushort uStorageOffset;
    }

    // Record in the name table of a .ttfFont file.  
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    struct TT_NAME_RECORD
    {
        public ushort uPlatformID;
        public ushort uEncodingID;
        public ushort uLanguageID;
        public ushort uNameID;
        public ushort uStringLength;
        /// <summary>
        /// Counted from the start of the name table plus uStorageOffset.
        /// </summary>
        public ushort uStringOffset;
    }
    #endregion
}
