/*
 * Declares an ApplicationException subclass with only the usual three constructors, so it can be
 * caught by its type alone.
 */
using System;

namespace Quabedor.Shared.Utilities
{
	public class PACReadException: System.ApplicationException 
	{
		public PACReadException()
		{
		}
		public PACReadException(string message):base(message)
		{
		}

		public PACReadException(string message,Exception innerException):base( message, innerException) 
		{
		}
	}

	
}
