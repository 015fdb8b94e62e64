namespace Quabedor.FWWizard
{
    /// <summary>
    /// What a FileSystemEntry stands for: a folder or a file.
    /// </summary>
    public enum FileSystemEntryType
    {
        Directory,
        File
    }
}
