/*
 * Holds ScanResult values in insertion order. Only this assembly can create, add or clear; other
 * callers can count, index and enumerate. Add returns the new item's index. Each struct is boxed
 * in the list, so the indexer returns a copy.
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


		#region METHODS

		internal int Add(ScanResult itemToAdd)
		{
			return _list.Add(itemToAdd);
		}

		
		internal void Clear()
		{
			_list.Clear();
		}


		#endregion METHODS

		#region PROPERTIES

		public int Count
		{
			get{return _list.Count;}
		}
		#endregion PROPERTIES

		#region INDEXERS & ENUMERATORS

		public IEnumerator GetEnumerator()
		{
			return _list.GetEnumerator();
		}

		public ScanResult this[int index]
		{
			get{return(ScanResult)_list[index];}
		}
		#endregion INDEXERS & ENUMERATORS
	}
}
