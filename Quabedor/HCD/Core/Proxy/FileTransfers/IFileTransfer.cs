/*
 * Contract for moving files in either direction, with status and direction enums, a task view,
 * progress events and abort methods.
 */
using System;

namespace Quabedor.HCD.Core.Proxy.FileTransfers
{
	public enum FileTransferStatus
	{
		/// <summary>
		/// Failure is fixed at -1, so the members after it count up from there: Success is 0,
		/// Transferring 1, Aborting 2.
		/// </summary>
		Failure = -1,
		Success,
		Transferring,
		Aborting
	}
	
	/// <summary>
	/// Flags lets directions combine, so Up | Down is 0x03, while None means neither direction.
	/// </summary>
	[Flags]
	public enum FileTransferDirections
	{
		None = 0x0,
		Up = 0x01,
		Down = 0x02
	}

	public interface IFileTransferTask
	{
		bool Completed {get;}
		int TotalBytes {get;}
		string ResourceType {get;}
	}

	public delegate void TransferEventHandler(object sender, TransferEventArgs e);

	public interface IFileTransfer
	{
		event EventHandler OnFileTransferStarted;
		event EventHandler OnFileTransferCompleted;
		event TransferEventHandler OnTransfer;
		event EventHandler OnFileTransferAbort;
		void Upload(string sourcePath, string destinationPath, string remoteCommand);
		void Download(string sourcePath, string destinationPath, string remoteCommand);
			
		void Transfer(string pcfilename, string printerFilename);
		void Transfer();

		void Abort();
		
		void CancelFileTransfer();	
		FileTransferStatus Status { get;}
		int BytesTransferred { get;}
		/// <summary>
		/// Returns the combination of FileTransferDirections flags that an implementation reports.
		/// </summary>
		FileTransferDirections SupportedDirections { get;}
		FileTransferTaskCol Tasks { get;}
	}

}
