using System;
using Quabedor.Shared;
using AppCfg = Quabedor.Shared.AppCfg;

namespace Quabedor.HCD.Core.Exceptions
{
	/// <summary>
	/// Connection to device has been lost.
	/// </summary>
	public class ConnectionLostException : ApplicationException
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
		public ConnectionLostException() : base(AppCfg.Globals.GetString("ConnectionLostException_ConnectionLost")){}

		/// <summary>
		/// Constructor taking a custom message.
		/// </summary>
		/// <param name="message">The message describing the exception.</param>
		public ConnectionLostException( string message ) : base( message ){}
		/// <summary>
		/// Constructor taking a custom message and a reference to the inner exception.
		/// </summary>
		/// <param name="message">The message describing the exception.</param>
		/// <param name="exc">Reference to the inner exception causing this one to be thrown.</param>
		public ConnectionLostException( string message, Exception exc ) : base( message, exc ){}
	}
}
