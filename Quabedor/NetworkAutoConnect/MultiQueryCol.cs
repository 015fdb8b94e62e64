/*
 * Holds MultiQuery groups keyed by their command text. Callers can test whether a group exists for
 * a query, fetch it by key or position, add a new one, or enumerate them all.
 */
using System.Collections;

using Quabedor.Shared;
using Quabedor.Shared.Identification;

namespace Quabedor.NetworkAutoConnect
{
	public class MultiQueryCol : IEnumerable
	{
		private Hashlist _queryList = new Hashlist();

		public MultiQueryCol()
		{
		}

		public MultiQuery this[int index]
		{
			get
			{
				return (MultiQuery)_queryList[index];
			}
		}

		public MultiQuery this[string key]
		{
			get
			{
				return (MultiQuery)_queryList[key];
			}
		}

		public void Add(MultiQuery query)
		{
			_queryList.Add(query.Key, query);
		}

		/// <summary>
		/// The key comes from MultiQuery.GetKey, which matches each group's Key, so a query finds
		/// the group built from an equal command.
		/// </summary>
		public bool Exists(Query query)
		{
			return _queryList.ContainsKey(MultiQuery.GetKey(query));
		}

		public int Count
		{
			get
			{
				return _queryList.Count;
			}
		}

		#region IEnumerable Members

		public IEnumerator GetEnumerator()
		{
			return ((IEnumerable)_queryList).GetEnumerator();
		}

		#endregion
	}
}
