namespace Quabedor.Communication.Connection2
{
    /// <summary>
    /// Generic access rights for the dwDesiredAccess argument of NativeMethods.CreateFile.
    /// They are int constants so that Read | Write can be passed as the int the import takes.
    /// </summary>
    internal static class GenericAccess
    {
        /// <summary>
        /// GENERIC_READ; written unchecked because the top bit set overflows a positive int.
        /// </summary>
        internal const int Read = unchecked((int) 0x80000000);
        /// <summary>
        /// GENERIC_WRITE
        /// </summary>
        internal const int Write = 0x40000000;
    }
}
