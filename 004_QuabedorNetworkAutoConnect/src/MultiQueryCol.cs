/*
 * Keyed collection of MultiQuery groups, one per command text, which can be looked up by position
 * or by command string.
 */
using System.Collections;
using Quabedor.Shared;

namespace Quabedor.NetworkAutoConnect
{
	public class MultiQueryCol : IEnumerable
	{
		private Hashlist _queryList = new Hashlist();
		public MultiQueryCol()
		{
		}

		#region Properties
		public MultiQuery this[int index]
		{
			get {return (MultiQuery)_queryList[index];}
		}
		public MultiQuery this[string key]
		{
			get {return (MultiQuery)_queryList[key];}
		}
		#endregion

		#region Methods
		public void Add(MultiQuery query)
		{
			_queryList.Add(query.Key, query);
		}
		/// <summary>
		/// Tests by the query's command, the same key MultiQuery uses, so any query with that
		/// command matches its group.
		/// </summary>
		public bool Exists(Quabedor.Shared.Identification.Query query)
		{
			return  _queryList.ContainsKey(MultiQuery.GetKey(query));
		}
		public int Count
		{
			get {return _queryList.Count;}
		}
		public System.Collections.IEnumerator GetEnumerator()
		{
			return ((IEnumerable)_queryList).GetEnumerator();
		}

		#endregion


	}
}
