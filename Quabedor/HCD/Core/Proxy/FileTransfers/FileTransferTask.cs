/*
 * Describes single file transfers and the event data raised while they run. FileTransferTask fixes
 * its path, direction, resource type and optional resource id at construction, and for uploads
 * reads the file size up front. The completed flag is the only state that changes later: the
 * internal SetCompleted sets it and Completed reads it, both under the same lock.
 * FileTransferTaskCol keeps tasks in insertion order, and TransferEventArgs pairs a byte count
 * with a task.
 */
namespace Quabedor.HCD.Core.Proxy.FileTransfers
{
	using System;
	using System.Collections;
	using System.IO;

	/// <summary>
	/// Description of FileTask.
	/// </summary>
	public class FileTransferTask : IFileTransferTask
	{
		/// <summary>
		/// For any resource type other than "CFD", an upload needs an existing local file and takes
		/// its length as TotalBytes. Downloads and "CFD" tasks skip both steps.
		/// </summary>
		public FileTransferTask(string localPath, FileTransferDirections direction, string resourceType)
		{
			if (resourceType != "CFD")
			{
				if(! File.Exists(localPath) && direction == FileTransferDirections.Up)
				{
					throw new Exception("File path does not exist. (" + localPath + ")");
				}

				if(direction == FileTransferDirections.Up)
				{
					this._totalBytes = (int)new FileInfo(localPath).Length;
				}
			}

			this._localPath = localPath;
			this._direction = direction;
			this._resourceType = resourceType;
		}

		/// <summary>
		/// Runs the three-argument constructor first, so the same path checks apply; with the other
		/// overload ResourceId stays null.
		/// </summary>
		public FileTransferTask(string localPath, FileTransferDirections direction, string resourceType, string resourceId)
			: 	this(localPath, direction, resourceType)
		{
			this._resourceId = resourceId;
		}

		#region member
		private string _localPath;
		private FileTransferDirections _direction;
		private string _resourceType;
		private bool _completed;
		private string _resourceId;
		/// <summary>
		/// Stays -1 for downloads and "CFD" tasks, which never read a length.
		/// </summary>
		private int _totalBytes = -1;
		#endregion

		public string LocalPath
		{
			get { return _localPath; }
		}

		public FileTransferDirections Direction
		{
			get { return _direction; }
		}

		public string ResourceType
		{
			get { return _resourceType; }
		}

		/// <summary>
		/// Locking on the task instance here and in Completed lets a flag set on one thread be read
		/// on another.
		/// </summary>
		internal void SetCompleted()
		{
			lock(this)
			{
				this._completed = true;
			}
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
			get { return _totalBytes; }
		}

		public string ResourceId
		{
			get { return _resourceId; }
		}

	}

	public class FileTransferTaskCol : IEnumerable
	{

		#region member
		private ArrayList _list = new ArrayList();
		#endregion

		#region methods

		public FileTransferTaskCol()
		{
		}

		/// <summary>
		/// An index outside 0 to Count-1 throws from ArrayList.
		/// </summary>
		public IFileTransferTask Item(int index)
		{
			return (IFileTransferTask)this._list[index];
		}

		public void Remove(int index)
		{
			this._list.RemoveAt(index);
		}

		/// <summary>
		/// Removes only the first entry equal to the task; a task not in the list is ignored.
		/// </summary>
		public void Remove(IFileTransferTask task)
		{
			this._list.Remove(task);
		}

		public int Count 
		{
			get { return this._list.Count; }
		}
		/// <summary>
		/// Returns the zero-based index of the new entry, valid for Item and Remove(int) until an
		/// earlier entry is removed.
		/// </summary>
		public int Add(IFileTransferTask item) 
		{
			return this._list.Add(item);
		}

		public IEnumerator GetEnumerator()
		{
			return this._list.GetEnumerator();
		}

		#endregion
	}

	public class TransferEventArgs : System.EventArgs
	{

		#region member
		public readonly long BytesTransferred = 0;
		private IFileTransferTask _currentTask;
		#endregion

		public TransferEventArgs(long bytes, IFileTransferTask task)
		{
			this.BytesTransferred = bytes;
			this._currentTask = task;
		}
	}

}
