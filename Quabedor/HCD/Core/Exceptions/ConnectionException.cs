using AppCfg = Quabedor.Shared.AppCfg;
namespace Quabedor.HCD.Core.Exceptions
{
	using System;
	using Quabedor.Shared;
	using Quabedor.HCD.Core;

	/// <summary>
	/// Error has occurred in communication to device.
	/// </summary>
	public class ConnectionException : CommandException
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
		public ConnectionException() : base(AppCfg.Globals.GetString("CommandException_ConnectionException")){}

		/// <summary>
		/// Constructor taking a custom message.
		/// </summary>
		/// <param name="message">The message describing the exception.</param>
		public ConnectionException( string message ) : base( message ){}

		/// <summary>
		/// Constructor taking a custom message and a reference to the inner exception.
		/// </summary>
		/// <param name="message">The message describing the exception.</param>
		/// <param name="exc">Reference to the inner exception causing this one to be thrown.</param>
		public ConnectionException( string message, Exception exc ) : base( message, exc ){}
	}
}
