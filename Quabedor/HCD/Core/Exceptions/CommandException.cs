using System;
using Quabedor.Shared;
using AppCfg = Quabedor.Shared.AppCfg;

namespace Quabedor.HCD.Core.Exceptions
{
	/// <summary>
	/// Base class for command exceptions.
	/// </summary>
	public class CommandException : ApplicationException
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
		public CommandException() : base( AppCfg.Globals.GetString("CommandExceptions_ApplicationException") ){}

		/// <summary>
		/// Constructor taking a custom message.
		/// </summary>
		/// <param name="message">The message describing the exception.</param>
		public CommandException( string message ) : base( message ){}

		/// <summary>
		/// Constructor taking a custom message and a reference to the inner exception.
		/// </summary>
		/// <param name="message">The message describing the exception.</param>
		/// <param name="exc">Reference to the inner exception causing this one to be thrown.</param>
		public CommandException( string message, Exception exc ) : base( message, exc ){}
	}
}
