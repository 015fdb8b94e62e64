namespace Quabedor.Discovery
{
    using Quabedor.Communication.Discovery;

    /// <summary>
    /// Interface to manage the discovery process.
    /// Client code calls the functions in here to define its discovery
    /// conditions and to set the response levels.
    /// </summary>
    public interface IDiscoveryInfo
    {
        /// <summary>
        /// List of discovery conditions.
        /// A given condition is defined by an InfoType, greater/less than expression,
        /// and an expected value.
        /// </summary>
        DiscoveryConditionCol Conditions { get; }
        
        /// <summary>
        /// Gets the first condition in the list of conditions.
        /// </summary>
        /// <returns>The first condition in the conditions collection</returns>
        DiscoveryCondition GetFirstCondition();

        /// <summary>
        /// Test supplied request to see if it meets this instance's discovery
        /// criteria.
        /// </summary>
        /// <param name="request">The request to evaluate.</param>
        /// <returns>The result of evaluating the request against this
        /// instance's discovery conditions.</returns>
        Evaluation EvaluateRequest(Request request);
    }
}
