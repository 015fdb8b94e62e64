using Quabedor.Communication.Discovery;

namespace Quabedor.Discovery
{
	/// <summary>
	/// Main purpose is to provide enough information so Discovery Service can be used
	/// </summary>
	public interface IDiscoveryInfo
	{
		/// <summary>
		/// The conditions that EvaluateRequest checks a remote device's request against.
		/// </summary>
		DiscoveryConditionCol Conditions{get;}

		/// <summary>
		/// Pops the DiscoveryCondition at the front of Conditions
		/// </summary>
		DiscoveryCondition GetFirstCondition();

		/// <summary>
		/// Evaluates a DISCOVERY-REQUEST of a remote device according to the set of DISCOVERY-CONDITION
		/// </summary>
		Evaluation EvaluateRequest(Request request);
	}
}
