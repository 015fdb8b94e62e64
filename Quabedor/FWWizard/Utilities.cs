using System;
using System.IO;

namespace Quabedor.FWWizard
{
    /// <summary>
    /// Helpers for showing file system entries: the name without its folder and a file's size.
    /// </summary>
    public class Utilities
    {
        /// <summary>
        /// Returns the part of a path after its last folder separator, e.g. "C:\fw\a.bin" gives
        /// "a.bin". Both separators are accepted, since the wizard joins folders with "\".
        /// </summary>
        public static string RemovePath(string fullyQualifiedName)
        {
            if (fullyQualifiedName == null)
                return "";
            int index = fullyQualifiedName.LastIndexOfAny(new char[] { '\\', '/' });
            return fullyQualifiedName.Substring(index + 1);
        }

        /// <summary>
        /// The file's size as Explorer shows it: bytes below 1 KB, otherwise whole KB or MB, e.g.
        /// 1536 bytes gives "2 KB".
        /// </summary>
        public static string FileSizeFromFileInfo(FileInfo file)
        {
            long length = file.Length;
            if (length < 1024)
                return length + " bytes";
            if (length < 1024 * 1024)
                return Math.Ceiling(length / 1024.0).ToString("#,0") + " KB";
            return (length / (1024.0 * 1024.0)).ToString("#,0.0") + " MB";
        }
    }
}
