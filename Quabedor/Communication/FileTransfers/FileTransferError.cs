namespace Quabedor.Communication.FileTransfers
{
	/// <summary>
	/// Error codes for FileTransferException. They are int constants because the exception takes
	/// its error code as an int; InternalError follows the FTP codes 6 and 7 used in
	/// FTPFileTransfer.
	/// </summary>
	public class FileTransferError
	{
		public const int InternalError = 8;

		private FileTransferError()
		{
		}
	}
}
