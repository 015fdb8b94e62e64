/*
 * Event data carrying one log message, fixed at construction and exposed read-only.
 */
using System;


namespace Quabedor.Shared
{
	public class LogMessageEventArgs : EventArgs
	{
		private string _message = "";
		public LogMessageEventArgs(string message)
		{
			_message = message;
		}

		public string Message
		{
			get 
			{
				return _message;
			}
		}
	}
}
