using System.Diagnostics;

namespace Quabedor.Shared
{
	public class Logger
	{
		public static void WriteToEventLog(string Message, EventLogEntryType EntryType)
		{
			try 
			{
				// Creating a source needs admin rights; any failure here or when writing is
				// ignored and the entry is lost.
				if (! EventLog.SourceExists("PrintSet"))
				{
					EventLog.CreateEventSource("PrintSet", "Application");
				}
				EventLog.WriteEntry("PrintSet", Message, EntryType);
			}
			catch 
			{
				/* Oh well, just don't log it at all */
			}
		}
	}
}
