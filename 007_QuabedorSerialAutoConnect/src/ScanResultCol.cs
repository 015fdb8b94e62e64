/*
 * Collection of ScanResult values that outside code can count, index and enumerate, but only this
 * assembly can fill or clear. The indexer returns a copy of each struct.
 */
using System.Collections;

namespace Quabedor.SerialAutoConnect
{
	public class ScanResultCol
	{
		private ArrayList _list = new ArrayList();

		internal ScanResultCol()
		{
		}

		internal int   Add(ScanResult itemToAdd) {return _list.Add(itemToAdd);}

		internal void Clear() {_list.Clear();}

		public int Count {get {return _list.Count;}}

		public IEnumerator GetEnumerator() {return _list.GetEnumerator();}

		public ScanResult this[int index] {get {	return (ScanResult)_list[index];}}
	}
}
