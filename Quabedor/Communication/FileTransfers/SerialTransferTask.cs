/*
 * Describes one serial upload by its local file, its direction, and a remote command written
 * before the file data. It holds a completion flag guarded by a lock on the instance.
 */
using System;
using System.IO;

namespace Quabedor.Communication.FileTransfers 
{
	public class SerialTransferTask : IFileTransferTask
	{
		string	_localPath;
		FileTransferDirections	_direction;
		string _remoteCommand;
		bool _completed;

		/// <summary>
		/// The value stays -1 unless the direction is Up; then it is the local file length as int.
		/// </summary>
		int _totalBytes = -1;

		public SerialTransferTask(string localPath, FileTransferDirections direction, string remoteCommand)
		{
			// Uploads require the file to exist when the task is constructed; otherwise a plain
			// Exception naming the path is thrown.
			if(!File.Exists(localPath) && direction == FileTransferDirections.Up) 
				throw new Exception(string.Format("{0} doesn't exist.", localPath));

			if(direction == FileTransferDirections.Up)
				_totalBytes = (int)new FileInfo(localPath).Length;

			_localPath = localPath;
			_direction = direction;
			// RemoteCommand must not be null for uploads, because SerialFileTransfer reads its
			// Length.
			_remoteCommand = remoteCommand;
		}

		public string LocalPath
		{
			get{ return _localPath; }
		}

		public FileTransferDirections Direction
		{
			get{ return _direction; }
		}

		public string RemoteCommand
		{
			get{ return _remoteCommand; }
		}

		internal void SetCompleted()
		{
			lock(this)
			{
				_completed = true;
			}
		}
		#region IFileTransferTask Members

		public FileTransferType FileTransferType
		{
			get{ return FileTransferType.Serial; }
		}

		public bool Completed
		{
			get
			{
				lock(this)
				{
					return _completed;
				}
			}
		}
		
		public int TotalBytes
		{
			get{ return _totalBytes; }
		}
		#endregion
	}
}
