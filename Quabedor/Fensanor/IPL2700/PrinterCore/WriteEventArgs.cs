/*
 * Event arguments that carry a byte count, set once when constructed and read-only afterwards.
 */
using System;

namespace Quabedor.Fensanor.IPL2700.PrinterCore
{
    public class WriteEventArgs : EventArgs
    {
        public readonly long BytesTransferred;

        public WriteEventArgs(long bytes)
        {
            BytesTransferred = bytes;
        }
    }
}
