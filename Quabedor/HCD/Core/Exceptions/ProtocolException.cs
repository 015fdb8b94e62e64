using System;
using Quabedor.Shared;
using AppCfg = Quabedor.Shared.AppCfg;

namespace Quabedor.HCD.Core.Exceptions
{
	/// <summary>
	/// Error in protocol.
	/// </summary>
	public class ProtocolException : CommandException
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
		public ProtocolException() : base(AppCfg.Globals.GetString("CommandExceptions_ErrorInProtocol")){}

		/// <summary>
		/// Constructor taking a custom message.
		/// </summary>
		/// <param name="message">The message describing the exception.</param>
		public ProtocolException( string message ) : base( message ){}
        
		/// <summary>
		/// Constructor taking a custom message and a reference to the inner exception.
		/// </summary>
		/// <param name="message">The message describing the exception.</param>
		/// <param name="exc">Reference to the inner exception causing this one to be thrown.</param>
		public ProtocolException( string message, Exception exc ) : base( message, exc ){}
	}
}
