using System;

namespace Quabedor.Communication.FileTransfers
{
    /// <summary>
    /// The different directions a File Transfer task can be supporting
    /// </summary>
    [Flags]
    public enum FileTransferDirections
    {
        /// <summary>
        /// Flag values; a transfer that supports both directions reports Up | Down, which is 3.
        /// </summary>
        None = 0,
        Up = 0x01,   // File send
        Down = 0x02  // File receive
    }
}
