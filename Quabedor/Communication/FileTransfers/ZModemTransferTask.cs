/*
 * Describes one ZMODEM transfer: a local path, a direction and remote command text to send before
 * it. It also holds a completion flag, set from the transfer component's end-of-file event and
 * read under a lock on the task.
 */
using System;
using System.IO;

namespace Quabedor.Communication.FileTransfers
{
	/// <summary>
	/// Summary description for ZModemTransferTask.
	/// </summary>
	public class ZModemTransferTask : IFileTransferTask
	{
		string						_localPath;
		FileTransferDirections		_direction;
		string						_remoteCommand;
		bool						_completed;
		int							_totalBytes = -1;

		public ZModemTransferTask(string localPath, FileTransferDirections direction, string remoteCommand)
		{
			// Only uploads require the file to exist. TotalBytes is measured only for uploads and
			// is -1 for downloads.
			if(!System.IO.File.Exists((localPath)) && direction == FileTransferDirections.Up)
			{
				throw new Exception(string.Format("{0} doesn't exist.",localPath));
			}
			if(direction == FileTransferDirections.Up)
			{
				_totalBytes			= (int)new FileInfo(localPath).Length;
			}
			_localPath			= localPath;
			_direction			= direction;
			_remoteCommand		= remoteCommand;			
		}
		#region IFileTransferTask
		public string LocalPath
		{
			get
			{
				
				return _localPath;
			}
		}
		public FileTransferDirections Direction
		{
			get
			{
				return _direction;
			}
		}
		/// <summary>
		/// Written line by line by SaxZModemFileTransfer before the file. It must not be null,
		/// because its Length is read there.
		/// </summary>
		public string RemoteCommand
		{
			get
			{
				
				return _remoteCommand;
			}
		}
		#endregion IFileTransferTask
		internal void SetCompleted()
		{
			// Shares the task lock with Completed, so the value set from the component's event is
			// seen by the polling loop in Transmit.
			lock(this)
			{
				_completed = true;
			}
		}
		#region IFileTransferTask
		public FileTransferType FileTransferType
		{
			get
			{
				return FileTransferType.ZModem;
			}
		}

		public bool Completed
		{
			get
			{
				bool completed;
				lock(this)
				{
					completed = _completed;
				}
				return completed;
			}
		}
		#endregion
		public int TotalBytes
		{
			get
			{
				return _totalBytes;
			}
		}
	}
}
