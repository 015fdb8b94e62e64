using Quabedor.Communication.Discovery;

namespace Quabedor.Discovery
{
	public interface IDiscoveryInfo
	{
		DiscoveryConditionCol Conditions {get;}
		DiscoveryCondition GetFirstCondition();
		Evaluation EvaluateRequest(Request request);
	}

	public enum InfoType
	{
		Model = 1,
		Firmware,
		Name,
		TCPPort,
		Status,
		HCDVersion,
		HCDPort,
		Secure,
		// always have custom last since my value scheme dictates
		// that indefinite additions be numbered.
		Custom = 99
	}

	/// <summary>
	/// Outcome category of a discovery result.
	/// </summary>
	public enum ReturnLevel
	{
		Success = 1,
		Warning,
		Error
	}
}
