/*
 * Event data carrying a boolean outcome and an optional exception, which stays null when the
 * one-argument constructor is used.
 */
using System;

namespace Quabedor.Shared.Async
{
	public class AsyncResultEventArgs : EventArgs
	{
		public readonly bool Result;		
		public readonly Exception Exception;

		public AsyncResultEventArgs(bool result)
		{
			Result = result;
		}

		public AsyncResultEventArgs(bool result, Exception exc)
		{
			Result = result;
            Exception = exc;
		}

	}
}
