using System;
using System.Text.RegularExpressions;
using Quabedor.Shared;

namespace Quabedor.Discovery
{
	/// <summary>
	/// Specific Discovery condition object. Contains information about a discovery request, response and evaluation instructions.  Returns warning messages for false evaluations
	/// </summary>
	public class EvaluatedCondition : DiscoveryCondition
	{
		/// <summary>
		/// Creates a new instance of the EvaluatedCondition class
		/// </summary>
		/// <param name="requestType">A type object representing the request type</param>
		/// <param name="regEx">The regular expression used to evaluate the response</param>
		/// <param name="ownerDelegate">A delegate that returns the top owner of the value being evaluated.  Used for reporting events.</param>
		public EvaluatedCondition(Type requestType, Regex regEx, GetTopOwnerDelegate ownerDelegate) : base(requestType, regEx, ownerDelegate){}
	}
}
