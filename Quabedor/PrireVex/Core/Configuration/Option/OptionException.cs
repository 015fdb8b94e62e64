/*
 * Exception raised by option holders, for example when installing into an occupied or incompatible
 * slot or removing from a free one.
 */
using System;

namespace Quabedor.PrireVex.Core.Configuration.Option
{
	/// <summary>
	/// Exception thrown by option handling.
	/// </summary>
	public class OptionException : ApplicationException
	{
		#region Constructors

		public OptionException () : base() {}

		public OptionException (string message) : base(message) {}

		public OptionException (string message, Exception inner) : base(message,inner) {}
		#endregion
	}
}
