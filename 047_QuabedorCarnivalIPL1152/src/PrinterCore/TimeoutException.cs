/*
 * Declares TimeoutException and UserBreakException, two ApplicationException subclasses that add
 * nothing beyond the three standard constructors, each passing straight to the base.
 */
using System;

namespace Quabedor.Carnival.IPL1152.PrinterCore
{
	/// <summary>
	/// This is not System.TimeoutException; code inside this namespace that uses the short name
	/// gets this type.
	/// </summary>
	public class TimeoutException : ApplicationException
	{
		public TimeoutException() : base() {}
		public TimeoutException(string message) : base(message) {}
		public TimeoutException(string message, Exception inner) : base(message, inner) {}
	}

	public class UserBreakException  : ApplicationException
	{
		public UserBreakException() : base() {}
		public UserBreakException(string message) : base(message) {}
		public UserBreakException(string message, Exception inner) : base(message, inner) {}
	}
}
