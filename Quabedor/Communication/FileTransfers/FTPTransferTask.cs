/*
 * Describes one FTP transfer by its local path, remote path and direction. It carries a completion
 * flag that the FTP event handler sets and the Transmit loop polls, with both sides locking the
 * same instance.
 */
using System;
using System.IO;

namespace Quabedor.Communication.FileTransfers
{
	public class FTPTransferTask : IFileTransferTask
	{
		string	_localPath;
		string	_remotePath;
		FileTransferDirections	_direction;
		bool	_completed;
		/// <summary>
		/// The value stays -1 for non-upload directions; uploads store the local file length cast
		/// to int.
		/// </summary>
		int	_totalBytes = -1;

		public FTPTransferTask(string localPath, string remotePath, FileTransferDirections direction)
		{
			// Uploads require the local file to exist at construction, while downloads may name a
			// file that does not exist yet.
			if(!File.Exists(localPath) && direction == FileTransferDirections.Up) 
				throw new Exception(string.Format("{0} doesn't exist.", localPath));

			if(direction == FileTransferDirections.Up) {
				_totalBytes = (int)new FileInfo(localPath).Length;
			}

			_localPath = localPath;
			_remotePath = remotePath;
			_direction = direction;
		}

		public string LocalPath
		{
			get{ return _localPath; }
		}

		public FileTransferDirections Direction
		{
			get{ return _direction; }
		}

		public string RemotePath
		{
			get{ return _remotePath; }
		}

		internal void SetCompleted()
		{
			// The setter locks the same object as the Completed getter, so a flag set on the event
			// thread is visible to the polling thread.
			lock(this)
			{
				_completed = true;
			}
		}

		#region IFileTransferTask Members

		public FileTransferType FileTransferType
		{
			get{ return FileTransferType.FTP; }
		}

		public bool Completed
		{
			get{ lock(this){ return _completed; } }
		}
		
		public int TotalBytes
		{
			get{ return _totalBytes; }
		}
		#endregion
	}
}
