using System;

namespace Quabedor.Communication.FileTransfers
{
    /// <summary>
    /// TransferEventHandler
    /// Called during a transfer of data from A to B. (Usually during the transfer() operation
    /// Call Abort to cancel the paticular file transfer.
    /// </summary>
    public delegate void TransferEventHandler( object sender, TransferEventArgs e );

    /// <summary>
    /// Interface for the file transfer classes
    /// </summary>
    public interface IFileTransfer
    {
        //----------------------------------------------
        // Events
        //----------------------------------------------
        event EventHandler OnFileTransferStarted;
        /// <summary>
        /// A completion event is declared separately from the abort event.
        /// </summary>
        event EventHandler OnFileTransferCompleted;
        /// <summary>
        /// Raised repeatedly while Transfer runs, rather than once per file.
        /// </summary>
        event TransferEventHandler	OnTransfer;		// Called during the transfer calls in Transfer()
        event EventHandler	OnFileTransferAbort; 
		//----------------------------------------------
		// Methods
		//----------------------------------------------
        void Upload( string sourcePath, string destinationPath, string remoteCommand );
        /// <summary>
        /// The signature matches Upload; direction is conveyed by which method is called, not by
        /// the arguments.
        /// </summary>
        void Download( string sourcePath, string destinationPath, string remoteCommand );

        /// <summary>
        /// initiates the file transfer
        /// </summary>
        void Transfer();

        /// <summary>
        /// Aborts the file transfer (for the current task in the task collection)
        /// </summary>
		void Abort(); 

        //----------------------------------------------
        // Properties 
        //----------------------------------------------
        FileTransferStatus	Status { get; }			// Current status
        /// <summary>
        /// A 32-bit count, so totals beyond int.MaxValue bytes cannot be reported.
        /// </summary>
        int					BytesTransferred { get; }    // bytes transferred
        /// <summary>
        /// Callers should check this flag set before calling Upload or Download.
        /// </summary>
        FileTransferDirections SupportedDirections{ get; } // Directions supported (up/down etc.)
        /// <summary>
        /// Abort acts on the current task in this collection.
        /// </summary>
        FileTransferTaskCol Tasks{ get; }       // Collection of file transfer Tasks.
    }
} // namespace
