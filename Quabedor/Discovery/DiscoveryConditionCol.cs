/*
 * Ordered list of conditions held by a MatchFilter. The discoverer walks it by index, in insertion
 * order.
 */
using System.Collections;

namespace Quabedor.Discovery
{
	/// <summary>
	/// Container object for DiscoveryConditon objects
	/// </summary>
	public class DiscoveryConditionCol : IEnumerable
	{
		ArrayList _list = new ArrayList();
		/// <summary>
		/// Creates a new instance of the DiscoveryConditionCol class
		/// </summary>
		public DiscoveryConditionCol()
		{
		}
		/// <summary>
		/// Retrieves a DiscoveryCondition from the container based on a specific index
		/// </summary>
		public DiscoveryCondition Item(int index)
		{
			return (DiscoveryCondition)_list[index];
		}
		/// <summary>
		/// Adds a DiscoveryCondition to the container
		/// </summary>
		public int Add(DiscoveryCondition item)
		{
			return (_list.Add(item));
		}
		/// <summary>
		/// Adds a range of DiscoveryCondition to the container
		/// </summary>
		public void AddRange(DiscoveryCondition[] items, bool link)
		{
			// With link set, each item is chained to the one after it, and the last item keeps its
			// existing next. For example, items A, B and C give A then B then C, with C unchanged.
			for(int x = 0; x < items.Length; x++)
			{
				if(link && x < items.Length-1)
				{
					items[x].SetNext(items[x+1]);
				}
				_list.Add(items[x]);
			}
		}
		/// <summary>
		/// Removes a DiscoveryCondition from the container
		/// </summary>
		public void Remove(DiscoveryCondition item)
		{
			_list.Remove(item);
		}
		/// <summary>
		/// Gets the number of DiscoveryCondition items an the container
		/// </summary>
		public int Count
		{
			get{return _list.Count;}
		}

		#region IEnumerable Members

		public IEnumerator GetEnumerator()
		{
			return _list.GetEnumerator();
		}

		#endregion
	}
}
