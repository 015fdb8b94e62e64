/*
 * Describes one parallel-port transfer by its local path, direction and remote command. Uploads
 * must name an existing file and record its size when constructed. A completion flag is guarded by
 * a lock on the instance.
 */
using System;

namespace Quabedor.Communication.FileTransfers {

  public class ParallelTransferTask : IFileTransferTask {
		string	_localPath;
	  FileTransferDirections	_direction;
		string _remoteCommand;
	  bool _completed;

	  /// <summary>
	  /// The value -1 marks the size as unknown, which holds for every non-upload direction.
	  /// </summary>
	  int _totalBytes = -1;

	  public ParallelTransferTask(string localPath, FileTransferDirections direction, string remoteCommand) {
		  // Existence is checked only for uploads, so a missing path is accepted for other
		  // directions.
		  if (!System.IO.File.Exists(localPath) && direction == FileTransferDirections.Up) {
			  throw new Exception(string.Format("{0} doesn't exist.", localPath));
		  }

		  if (direction == FileTransferDirections.Up) {
			  // The file length is cast to int when the task is built, not when the transfer runs.
			  _totalBytes = (int)new System.IO.FileInfo(localPath).Length;
		  }

		  _remoteCommand = remoteCommand;
		  _direction = direction;
		  _localPath = localPath;
	  }

	  public string LocalPath {
		  get { return _localPath; }
	  }

	  public FileTransferDirections Direction {
		  get { return _direction; }
	  }

	  public string RemoteCommand {
		  get { return _remoteCommand; }
	  }

	  /// <summary>
	  /// The setter and the Completed getter lock the same instance, so a flag set on another
	  /// thread is visible to a thread that polls it.
	  /// </summary>
	  internal void SetCompleted() {
		  lock(this) {
			  _completed = true;
		  }
	  }

	  #region IFileTransferTask Members

	  public FileTransferType FileTransferType {
		  get { return FileTransferType.Parallel; }
	  }

	  public bool Completed {
		  get {
			  lock(this) {
				  return _completed;
			  }
		  }
	  }

	  public int TotalBytes {
		  get { return _totalBytes; }
	  }

	  #endregion
  }
}
