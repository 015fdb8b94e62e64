/*
 * Source of three events, for user messages, log messages and form display requests, each with its
 * own handler delegate and event args type.
 */
namespace Quabedor.Shared
{
	public interface INotification
	{
		event MessageHandler Message;
		event LogMessageHandler LogMessage;
		event ShowFormHandler ShowForm;
	}
	public delegate void MessageHandler(object sender, MessageEventArgs e);
	public delegate void LogMessageHandler(object sender, LogMessageEventArgs e);
	public delegate void ShowFormHandler(object sender, ShowFormEventArgs e);
}
