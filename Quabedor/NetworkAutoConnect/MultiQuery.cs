/*
 * Groups queries that share the same Command text so that one transmission can serve all of them.
 * The command string is both the key and the matching rule. The constructor takes it from the
 * first query, and Add throws for any query whose command differs, so every member sends identical
 * text.
 */
using System;
using System.Collections;

using Quabedor.Shared.Identification;

namespace Quabedor.NetworkAutoConnect
{
	public class MultiQuery : IEnumerable
	{
		/// <summary>
		/// Returns the same string the constructor stores as Key, so MultiQueryCol can find a group
		/// starting from any query.
		/// </summary>
		public static string GetKey(Quabedor.Shared.Identification.Query query)
		{
			return query.Command;
		}

		private ArrayList _queries = new ArrayList();
		private string _key = "";
		private string _command = "";

		public MultiQuery(Query query)
		{
			_key = query.Command;
			_command = query.Command;
			this.Add(query);
		}

		public Query this[int index]
		{
			get
			{
				return (Query)_queries[index];
			}
		}

		public int Count
		{
			get
			{
				return _queries.Count;
			}
		}

		public string Key
		{
			get
			{
				return _key;
			}
		}

		public string Command
		{
			get
			{
				return _command;
			}
		}

		public int Add(Query query)
		{
			if (query.Command != _key)
			{
				throw new ApplicationException("Query doesn't match this MultiQuery");
			}
			return _queries.Add(query);
		}
		public void Remove(Query query)
		{
			_queries.Remove(query);
		}

		#region IEnumerable Members

		public IEnumerator GetEnumerator()
		{
			return _queries.GetEnumerator();
		}

		#endregion
	}
}
