namespace Quabedor.Communication.FileTransfers
{
    /// <summary>
    /// File Transfer Types
    /// </summary>
    public enum FileTransferType
    {
        /// <summary>
        /// Starts at 1, so zero is not a valid type.
        /// </summary>
        ZModem = 1,			// Serial zModem.
        FTP = 2,			// Ftp client for sending/receiving files to a network host
        /// <summary>
        /// The only USB transfer type listed.
        /// </summary>
        USBFileAndLoad = 3,	// File and Load.
        Serial = 4,			// Stream the data over the serial port
        Network = 5,		// Stream the data over the network port
        Parallel = 6		// Stream the data over the parallel port
    }
}
