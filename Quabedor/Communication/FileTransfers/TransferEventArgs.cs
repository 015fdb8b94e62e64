/*
 * Progress event data holding a byte count and the task it belongs to; the task is kept private.
 */
using System;

namespace Quabedor.Communication.FileTransfers
{

	public class TransferEventArgs:EventArgs
	{
		IFileTransferTask _currentTask;

		public readonly long BytesTransferred;

		public TransferEventArgs(long bytes, IFileTransferTask task)
		{
			this.BytesTransferred = bytes;
			_currentTask = task;
		}
	}
}
