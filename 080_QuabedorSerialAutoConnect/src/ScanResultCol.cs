/*
 * Wraps an ArrayList of ScanResult values that only the assembly can add to or clear, and exposes
 * a count, enumeration and an indexer to other code.
 */
using System.Collections;

namespace Quabedor.SerialAutoConnect
{
	/// <summary>
	/// ScanResultCol represents a collection of ScanResult. 
	/// </summary>
	public class ScanResultCol
	{
		private ArrayList _list = new ArrayList();

		internal ScanResultCol()
		{
		}

		internal int Add(ScanResult itemToAdd)
		{
			return _list.Add(itemToAdd);
		}

		internal void Clear()
		{
			_list.Clear();
		}

		public int Count 
		{
			get
			{
				return _list.Count;
			}
		}
        
		public System.Collections.IEnumerator GetEnumerator()
		{
			return _list.GetEnumerator();
		}

		public ScanResult this[int index]
		{
			get
			{
				// Each ScanResult was boxed on Add, so this unboxes a copy, and changing the
				// returned value leaves the stored one untouched. An out-of-range index throws.
				return (ScanResult)_list[index];
			}
		}
	}
}
