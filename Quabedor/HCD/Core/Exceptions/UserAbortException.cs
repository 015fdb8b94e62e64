using System;
using Quabedor.Shared;
using AppCfg = Quabedor.Shared.AppCfg;

namespace Quabedor.HCD.Core.Exceptions
{
	/// <summary>
	/// Exception raised when command has been aborted by user.
	/// </summary>
	public class UserAbortException : CommandException
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
		public UserAbortException() : base(AppCfg.Globals.GetString("CommandExceptions_UserAbortException")){}

		/// <summary>
		/// Constructor taking a custom message.
		/// </summary>
		/// <param name="message">The message describing the exception.</param>
		public UserAbortException( string message ) : base( message ){}
	}
}
