/*
 * Holds an entry type and a full path, both fixed at construction. Name and ToString derive the
 * display name from the path through Utilities.RemovePath.
 */
using System.Drawing.Drawing2D;
using Quabedor.Shared;

namespace Quabedor.FWWizard
{
    /// <summary>
    /// Summary description for FileSystemEntry.
    /// </summary>
    public class FileSystemEntry
    {
        private FileSystemEntryType fileSystemEntryType;
        private string fullyQualifiedName = "";
        
        public FileSystemEntry(FileSystemEntryType fileSystemEntryType, string fullyQualifiedName)
        {
            this.fileSystemEntryType = fileSystemEntryType;
            this.fullyQualifiedName = fullyQualifiedName;
        }

        /// <summary>
        /// Returns Name, so code that turns the entry into text, such as a list control's item
        /// text, shows that name rather than the type name.
        /// </summary>
        public override string ToString()
        {
            return this.Name;
        }

        public FileSystemEntryType EntryType
        {
            get
            {
                return fileSystemEntryType;
            }
        }

        public string FullName
        {
            get
            {
                return fullyQualifiedName;
            }
        }

        public string Name
        {
            get
            {
                return Utilities.RemovePath(fullyQualifiedName);
            }
        }
    }
}
