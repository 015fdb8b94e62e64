/*
 * Describes one file sent to a printer, with optional login text sent before it, and a completion
 * flag that the transfer code sets and readers check under a lock on the task.
 */
using System;
using System.IO;

namespace Quabedor.Communication.FileTransfers
{
	/// <summary>
	/// Summary description for UsbTransferTask.
	/// </summary>
	public class USBTransferTask : IFileTransferTask
	{
		string								_localPath;
		FileTransferDirections				_direction;
		bool								_completed;
		int									_totalBytes = -1;
		string								_cmd;
		public USBTransferTask(string localPath, FileTransferDirections direction, string cmd)
		{
			// The file must exist for every direction. TotalBytes is measured only for uploads and
			// stays -1 otherwise.
			if(!System.IO.File.Exists((localPath)))
			{
				throw new Exception(string.Format("{0} doesn't exist.",localPath));
			}
			if(direction == FileTransferDirections.Up)
			{
				_totalBytes			= (int)new FileInfo(localPath).Length;
			}
			_localPath			= localPath;
			_direction			= direction;
			_cmd				= cmd;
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
		#endregion IFileTransferTask

		internal void SetCompleted()
		{
			// Locks on the task itself, as Completed does, so a flag set on one thread is seen by
			// readers on another.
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
				return FileTransferType.USBFileAndLoad;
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

		public string LoginCmd
		{
			get
			{
				return _cmd;
			}
		}
	}
}
