/*
 * Bundles the conditions to judge against one query's reply with the object id and request type
 * used to build that query. The discoverer builds one filter per distinct first object id at the
 * start. It builds a fresh filter holding a single condition for each follow-up query, and it
 * stores the filter in the request's Tag.
 */
using System;

namespace Quabedor.Discovery
{
	/// <summary>
	/// Container object for DiscoveryCondition objects.  Used to keep track of a set of discovery requests and their responses.  Returns an evaluation of each request.
	/// </summary>
	public class MatchFilter
	{
		string _id;
		Type _requestType;
		object _tag;
		/// <summary>
		/// Initializes a new instance of the MatchFilter class
		/// </summary>
		/// <param name="uniqueId">A unique identifier to name the MatchFilter object</param>
		/// <param name="requestType">A type object representing the request type</param>
		public MatchFilter(string uniqueId, Type requestType)
		{
			_id = uniqueId;
			_requestType = requestType;
		}

		/// <summary>
		/// A method to produce a unique identifier to name a MatchFilter object
		/// </summary>
		public static string CreateUniqueId()
		{
			// Returns a new GUID string. The discoverer keys its filters by object id instead.
			return System.Guid.NewGuid().ToString();
		}

		DiscoveryConditionCol _conditions = new DiscoveryConditionCol();
		/// <summary>
		/// The collection of conditions for the MatchFilter
		/// </summary>
		public DiscoveryConditionCol Conditions
		{
			get{return _conditions;}
		}
		DiscoveryCondition _currentCondition = null;
		/// <summary>
		/// Gets the current condition evaluated for the MatchFilter
		/// </summary>
		public DiscoveryCondition CurrentCondition
		{
			get{return _currentCondition;}
		}
		/// <summary>
		/// Gets the type of the request being used for the current discovery condition
		/// </summary>
		public System.Type RequestType
		{
			get{return _requestType;}
		}
		/// <summary>
		/// Gets or sets an object to be associated with the MatchFilter object
		/// </summary>
		public object Tag
		{
			get{return _tag;}
			set{_tag = value;}
		}
	}
}
