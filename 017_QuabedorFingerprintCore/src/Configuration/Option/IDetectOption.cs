/*
 * Declares detection by a query text and a method that turns the reply into an integer.
 */
namespace Quabedor.Fingerprint.Core.Configuration.Option
{
	
	public interface IDetectOption 	
	{
		string QueryExp{get;}
		int	   EvaluateQueryReply(string reply);
	}
}
