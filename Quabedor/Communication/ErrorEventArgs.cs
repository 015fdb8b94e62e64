/*
 * Wraps an exception so it can be handed to Error event subscribers.
 */
using System;

namespace Quabedor.Communication
{
	public class ErrorEventArgs : EventArgs
	{
		private Exception _exception;
		public ErrorEventArgs(Exception ex)
		{
			_exception = ex;
		}

		public Exception Exception
		{
			get {return _exception;}
		}
	}
}
