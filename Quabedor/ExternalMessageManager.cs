using System;
using System.Diagnostics;
using Quabedor.Shared;

namespace Quabedor
{
	/// <summary>
	/// Passes the messages and forms that devices raise on to the main window through the
	/// delegates the application sets, and writes log messages to the event log.
	/// </summary>
	internal class ExternalMessageManager
	{
		private MessageHandler _messageDelegate;
		private ShowFormHandler _showFormDelegate;

		public MessageHandler MessageDelegate
		{
			get { return _messageDelegate; }
			set { _messageDelegate = value; }
		}

		public ShowFormHandler ShowFormDelegate
		{
			get { return _showFormDelegate; }
			set { _showFormDelegate = value; }
		}

		public void ProcessMessage(object sender, MessageEventArgs e)
		{
			if (_messageDelegate != null)
				_messageDelegate(sender, e);
		}

		public void ProcessShowForm(object sender, ShowFormEventArgs e)
		{
			if (_showFormDelegate != null)
				_showFormDelegate(sender, e);
		}

		public void ProcessLogMessage(object sender, LogMessageEventArgs e)
		{
			Logger.WriteToEventLog(e.Message, EventLogEntryType.Information);
		}
	}
}
