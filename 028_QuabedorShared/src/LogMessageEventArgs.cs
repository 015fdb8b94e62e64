/*
 * Event data carrying one log message string, set at construction and read-only.
 */
using System;

namespace Quabedor.Shared
{
	public class LogMessageEventArgs : EventArgs
	{
		string _message = "";
		public LogMessageEventArgs(string message)
		{
			_message = message;
		}

		public string Message
		{
			get {return _message;}
		}

	}
}
