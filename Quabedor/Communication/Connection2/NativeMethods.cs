using System.Runtime.InteropServices;
using System.IO;
using System.Threading;

namespace Quabedor.Communication.Connection2
{
    /// <summary>
    /// Provide access to function exported from kernel32.dll
    /// </summary>
    internal static class NativeMethods
    {
        /// <summary>
        /// Written unchecked because the top bit set overflows a positive int.
        /// </summary>
        internal const int GENERIC_READ = unchecked((int) 0x80000000);
        /// <summary>
        /// Lets CreateFile open directories, which plain access does not allow.
        /// </summary>
        internal const int FILE_FLAG_BACKUP_SEMANTICS = 0x02000000;
        /// <summary>
        /// Existing as a raw constant here, though the import takes FileMode for this parameter.
        /// </summary>
        internal const int OPEN_EXISTING = 3;

        // Use interop to call the CreateFile function.
        // For more information about CreateFile,
        // see the unmanaged MSDN reference library.
        [DllImport( "kernel32", SetLastError = true, CharSet = CharSet.Auto )]
        internal static extern System.IntPtr CreateFile(
            string fileName,                // file name
            int dwDesiredAccess,            // access mode
            FileShare dwShareMode,          // share mode
            System.IntPtr securityAttrs_MustBeZero, // unused
            FileMode dwCreationDisposition, // how to create
            uint dwFlagsAndAttributes,      // file attributes
            System.IntPtr hTemplateFile_MustBeZero ); // handle to template file

        /// <summary>
        /// No SetLastError is set, so Marshal.GetLastWin32Error is not reliable after this call.
        /// The overlapped structure is passed by reference.
        /// </summary>
        [DllImport( "kernel32.dll" )]
        internal static extern bool WriteFile(
            System.IntPtr hFile,			//handle to file to write to
            byte[] lpBuffer,				// pointer to data to write to file
            uint nNumberOfBytesToWrite,		// number of bytes to write
            out uint lpNumberOfBytesWritten,// pointer to number of bytes written
            [In] ref NativeOverlapped lpOverlapped );	// pointer to structure for overlapped I/O

        /// <summary>
        /// Returns nonzero on success; SetLastError is set, so the error can be read on failure.
        /// </summary>
        [DllImport( "kernel32", SetLastError = true, ExactSpelling = true, CharSet = CharSet.Auto )]
        internal static extern int CloseHandle(
        System.IntPtr hObject );		// handle to file

        /// <summary>
        /// No SetLastError is set; a false return carries no readable error code.
        /// </summary>
        [DllImport( "kernel32.dll" )]
        internal static extern bool FlushFileBuffers(
            System.IntPtr hFile );			//handle to file to write to
    }
}
