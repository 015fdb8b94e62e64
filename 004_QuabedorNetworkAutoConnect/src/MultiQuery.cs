/*
 * Groups queries that share the same command text, keyed by that text, so that one transmission
 * can be checked against every member. Add throws on a query with a different command, and members
 * can be enumerated or indexed in insertion order.
 */
using System;
using System.Collections;
using Quabedor.Shared.Identification;

namespace Quabedor.NetworkAutoConnect
{
	#region MultiQuery class
	public class MultiQuery : IEnumerable
	{
		#region Variable declaration

		private ArrayList _queries =new ArrayList();
		private string _key = "";
		private string _command = "";

		#endregion

		#region Constructor
		public MultiQuery(Query query)
		{
			_key = query.Command;
			_command = query.Command;
			this.Add(query);
		}		
		#endregion

		public static string GetKey(Query query)
		{
			return query.Command;
		}

		#region Properties
		public Query this[int index]
		{
			get {return (Query)_queries[index];}
		}

		public int Count
		{
			get {return _queries.Count;}
		}
		
		public string Key
		{
			get {return _key;}
		}
		public string Command
		{
			get {return _command;}
		}
		#endregion		

		#region Methods
		public int Add(Query query)
		{
			// Keeps the rule that every member has the key's command, which lets callers send
			// member 0 on behalf of all.
			if(query.Command != _key)
				throw(new ApplicationException("Query doesn't match this MultiQuery"));
			return _queries.Add(query);
		}

		public void Remove(Query query)
		{
			_queries.Remove(query);
		}

		public System.Collections.IEnumerator GetEnumerator()
		{
			return _queries.GetEnumerator();
		}
		#endregion		
	}
	#endregion
}
