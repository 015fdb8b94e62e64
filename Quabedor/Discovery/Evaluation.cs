/*
 * Records the outcome of checking one reply: the originating request, a return level, a message
 * and the kind of message. The discoverer treats a Success ReturnCode on a required condition as a
 * match. It copies Message and InfoType into the OnAdditionalInfo arguments.
 */
using Quabedor.Communication.Discovery;
using Quabedor.Shared;

namespace Quabedor.Discovery
{
	/// <summary>
	/// Container object used to hold information about the result of a particular discovery request
	/// </summary>
	public class Evaluation
	{
		Request _originator;
		/// <summary>
		/// Exposed through ReturnCode.
		/// </summary>
		ReturnLevel _level;
		string _message;
		InfoType _infoType;
		/// <summary>
		/// Initializes a new instance of the Evaluation class
		/// </summary>
		/// <param name="originator">The originating request for the evaluation</param>
		/// <param name="level">Return level of the evaluation</param>
		/// <param name="message">The message returned by the evaluation</param>
		/// <param name="infoType">The type of message returned by the evaluation</param>
		public Evaluation(Request originator, ReturnLevel level, string message, InfoType infoType)
		{
			_originator = originator;
			_level = level;
			_message = message;
			_infoType = infoType;
		}
		/// <summary>
		/// Gets the evaluation message
		/// </summary>
		public string Message
		{
			get{return _message;}
		}
		/// <summary>
		/// Gets the message type
		/// </summary>
		public InfoType InfoType
		{
			get{return _infoType;}
		}
		/// <summary>
		/// Gets the return code of the evaluation
		/// </summary>
		public ReturnLevel ReturnCode
		{
			get{return _level;}
		}
	}
}
