using System.Diagnostics;

namespace Quabedor.Shared
{
	public class Logger
	{
		/// <summary>
		/// Writes under the "PrintSet" source in the Application log. Any failure, such as missing
		/// rights to create the source, is swallowed.
		/// </summary>
		public static void WriteToEventLog(string Message, EventLogEntryType EntryType)
		{
			try 
			{
				// Create the source, if it does not already exist.
				if(!EventLog.SourceExists("PrintSet"))
				{
					EventLog.CreateEventSource("PrintSet", "Application");
				}

				// Write an informational entry to the event log.    
				EventLog.WriteEntry("PrintSet", Message, EntryType);
			}
			catch 
			{
				//do nothing...we don't care if we can't write to the event log
			}

		}

	}
}
