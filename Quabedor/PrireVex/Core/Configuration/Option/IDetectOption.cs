namespace Quabedor.PrireVex.Core.Configuration.Option
{
	/// <summary>
	/// Each option should implement the IDetectOption interface.
	/// This makes it possible to detect (using ASC commands) and
	/// automatically configure the printer according to the
	/// installed options.
	/// </summary>
	public interface IDetectOption
	{
		/// <summary>
		/// The query is sent to the printer, and its reply goes to EvaluateQueryReply.
		/// </summary>
		string QueryExp {get;}
		int EvaluateQueryReply(string reply);
	}
}
