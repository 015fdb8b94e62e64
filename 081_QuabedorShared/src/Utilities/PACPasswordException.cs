/*
 * Declares an ApplicationException subclass with the three usual constructors and nothing else, so
 * handlers can catch it by type.
 */
using System;
namespace Quabedor.Shared.Utilities
{
	public class PACPasswordException:System.ApplicationException
	{
		public PACPasswordException()
		{
		
		}

		public PACPasswordException(string message):base(message)
		{
		
		}

		public PACPasswordException(string message,Exception innerException):base(message,innerException)
		{
		
		}
	}
}
