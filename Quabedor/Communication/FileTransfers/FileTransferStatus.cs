namespace Quabedor.Communication.FileTransfers
{
    /// <summary>
    /// Defines the file transfers status
    /// </summary>
    public enum FileTransferStatus
    {
        /// <summary>
        /// Failure is the only negative value; Success is zero, so a default-initialised status
        /// reads as Success.
        /// </summary>
        Failure      = -1,
        Success      = 0,
        Transferring = 1,
        Aborting     = 2,
    }
}
