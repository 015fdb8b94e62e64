// Joined from 052_QuabedorFensanorIPL2700/src/PrinterCore/WriteEventArgs.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;

namespace Quabedor.Delta.IPL1060.PrinterCore
{
    /// <summary>
    /// Reports progress while data is written to a printer.
    /// </summary>
    public class WriteEventArgs : EventArgs
    {
        /// <summary>
        /// Byte count is a long so transfers past 2 GB do not overflow.
        /// </summary>
        public readonly long BytesTransferred;

        public WriteEventArgs(long bytes)
        {
            BytesTransferred = bytes;
        }
    }
}
