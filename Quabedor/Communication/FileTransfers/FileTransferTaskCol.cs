/*
 * An untyped list of transfer tasks kept in insertion order. Add returns the new index, and
 * enumeration yields items as object, so callers cast them.
 */
using System.Collections;

namespace Quabedor.Communication.FileTransfers
{
	public class FileTransferTaskCol:IEnumerable
	{
		ArrayList	_list = new ArrayList();

		public FileTransferTaskCol()
		{
		}
		
		/// <summary>
		/// Throws ArgumentOutOfRangeException for an index outside 0 to Count-1.
		/// </summary>
		public IFileTransferTask Item(int index)
		{
			return (IFileTransferTask)_list[index];
		}

		public void Remove(int index)
		{
			_list.RemoveAt(index);
		}

		public void Remove(IFileTransferTask task)
		{
			// Removing a task that is not in the list does nothing.
			_list.Remove(task);
		}



		public int Count
		{
			get{ return _list.Count; }
		}

		#region IEnumerable Members

		public int Add(IFileTransferTask item) 
		{
			return _list.Add(item);
		}

		public System.Collections.IEnumerator GetEnumerator()
		{			
			return _list.GetEnumerator();
		}

		#endregion
	}
}
