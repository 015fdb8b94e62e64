namespace Quabedor.Communication.FileTransfers
{
    /// <summary>
    /// Summary description for IFileTransferTask.
    /// </summary>
    public interface IFileTransferTask
    {

        /// <summary>
        /// The file transfer type (e.g. ftp,serial,etc.)
        /// </summary>
        FileTransferType FileTransferType { get; }

        /// <summary>
        /// true if the task has completed
        /// </summary>
        bool Completed { get; }

        /// <summary>
        /// the total number of bytes that will be transfered for this task
        /// </summary>
        int TotalBytes { get; }
    }
}
