using System;

namespace Quabedor.Communication.Connection2
{
	/// <summary>
	/// Event argument for Error Event.
	/// </summary>
	public class ErrorEventArgs : EventArgs
	{
		/// <summary>
		/// May be any exception raised by a port or connection, including PortBusyException and
		/// abort exceptions.
		/// </summary>
		private Exception _exception;

		/// <summary>
		/// Constructor 
		/// </summary>
		/// <param name="ex"></param>
		public ErrorEventArgs(Exception ex)
		{
			_exception = ex;
		}

		/// <summary>
		/// Returns Exception object.
		/// </summary>
		public Exception Exception
		{
			get{ return _exception; }					
		}				
	}
}
