/*
 * Describes one step in a device type's discovery chain: the request type to send, the pattern for
 * judging the reply, a delegate that yields the owning device type, and a link to the following
 * step. The discoverer reads OBJECT_ID from the request type and calls GetTopOwner to reach the
 * device that evaluates the reply. It follows GetNext to queue the next request, and a null next
 * ends the chain.
 */
using System;
using System.Text.RegularExpressions;
using Quabedor.Shared;

namespace Quabedor.Discovery
{
	/// <summary>
	/// Base class for DiscoveryConditions.  Container object for discovery requests and associated responses, and evaluation instructions
	/// </summary>
	public class DiscoveryCondition
	{
		Type _requestType;
		Regex _regEx;
		GetTopOwnerDelegate _ownerDelegate;
		/// <summary>
		/// Set only through SetNext, which DiscoveryConditionCol.AddRange calls when linking.
		/// </summary>
		DiscoveryCondition _next = null;
		string _requestId = "";
		/// <summary>
		/// Creates a new instance of the DiscoveryCondition class
		/// </summary>
		/// <param name="requestType">A type object representing the request type</param>
		/// <param name="regEx">The regular expression used to evaluate the response</param>
		/// <param name="ownerDelegate">A delegate that returns the top owner of the value being evaluated.  Used for reporting events.</param>
		public DiscoveryCondition(Type requestType, Regex regEx, GetTopOwnerDelegate ownerDelegate)
		{
			_requestType = requestType;
			_regEx = regEx;
			_ownerDelegate = ownerDelegate;
		}
		/// <summary>
		/// The type of request being used in the condition
		/// </summary>
		public Type RequestType
		{
			get{return _requestType;}
			set{_requestType = value;}
		}
		/// <summary>
		/// Gets the object returned from the ownerDelegate assigned when the DiscoveryCondition was created
		/// </summary>
		public object GetTopOwner()
		{
			// A NullReferenceException, such as one from a missing delegate, is rethrown
			// unchanged.
			try
			{
				return _ownerDelegate();
			}
			catch (NullReferenceException)
			{
				throw;
			}
		}
		/// <summary>
		/// Gets the unique identifier associated with the request
		/// </summary>
		public string RequestId
		{
			get{return _requestId;}
		}
		/// <summary>
		/// Gets the regular expression used to evaluate responses resulting from requests
		/// </summary>
		public Regex RegEx
		{
			get{return _regEx;}
			set{_regEx = value;}
		}
		/// <summary>
		/// Gets the next condition in the current path of execution
		/// </summary>
		public DiscoveryCondition GetNext()
		{
			return _next;
		}
		internal void SetNext(DiscoveryCondition condition)
		{
			_next = condition;
		}
	}
}
