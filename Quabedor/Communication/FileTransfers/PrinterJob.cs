/*
 * Queries the Windows print spooler about one named printer. It uses winspool calls to list jobs
 * and WMI Win32_PrintJob queries to read job sizes and delete jobs. Each spooler method opens the
 * printer and calls EnumJobs twice: first with no buffer to learn the byte count, then with an
 * unmanaged buffer of that size. It then frees the buffer and closes the handle. The handle and
 * both EnumJobs counts are instance fields, so overlapping calls on one instance overwrite each
 * other's values. PrintJobsCanceled deletes this printer's jobs, then polls PrintJobsExist until
 * the queue is empty or the wait ends.
 */
using System;
using System.Runtime.InteropServices;

namespace Quabedor.Communication.FileTransfers
{
	/// <summary>
	/// Summary description for PrinterJob.
	/// </summary>
	internal class PrinterJob
	{
		/// <summary>
		/// Mirrors the spooler's level-1 job record field for field and in order, so PtrToStructure
		/// can read each record from the buffer EnumJobs fills. CharSet.Auto makes the string
		/// pointers read as wide strings on Unicode platforms.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
		public struct JOB_INFO_1 
		{ 
			public int JobId; 
			public string pPrinterName; 
			public string pMachineName; 
			public string pUserName; 
			public string pDocument; 
			public string pDatatype; 
			public string pStatus; 
			public int Status; 
			public int Priority; 
			public int Position; 
			public int TotalPages; 
			public int PagesPrinted; 
			/// <summary>
			/// Embedded by value, so its eight shorts count toward the record size used to step
			/// through the buffer.
			/// </summary>
			public SYSTEMTIME Submitted; 
		} 

		/// <summary>
		/// Eight 16-bit fields in the Win32 SYSTEMTIME order, needed only so JOB_INFO_1 has the
		/// native layout.
		/// </summary>
		public struct SYSTEMTIME 
		{ 
			public short wYear; 
			public short wMonth; 
			public short wDayOfWeek; 
			public short wDay; 
			public short wHour; 
			public short wMinute; 
			public short wSecond; 
			public short wMilliseconds; 
		} 

		/// <summary>
		/// Bit flags of the spooler's job Status field. Several can be set at once, and
		/// PrintJobStatus tests each in the order listed here to build its text.
		/// </summary>
		private const int JOB_STATUS_PAUSED        = 0x0001; 
		private const int JOB_STATUS_ERROR         = 0x0002; 
		private const int JOB_STATUS_DELETING      = 0x0004; 
		private const int JOB_STATUS_SPOOLING      = 0x0008; 
		private const int JOB_STATUS_PRINTING      = 0x0010; 
		private const int JOB_STATUS_OFFLINE       = 0x0020; 
		private const int JOB_STATUS_PAPEROUT      = 0x0040; 
		private const int JOB_STATUS_PRINTED       = 0x0080; 
		private const int JOB_STATUS_DELETED       = 0x0100; 
		private const int JOB_STATUS_BLOCKED_DEVQ  = 0x0200; 
		private const int JOB_STATUS_USER_INTERVENTION  = 0x0400; 
		private const int JOB_STATUS_RESTART = 0x0800; 

		/// <summary>
		/// Passed unchanged to OpenPrinter, and also matched against the start of WMI job names.
		/// </summary>
		string _printerName;

		#region DLLImport
		/// <summary>
		/// Returns false when the name cannot be opened. A zero pDefault requests default access.
		/// </summary>
		[DllImport("winspool.drv",CharSet=CharSet.Auto)] 
		public static extern bool OpenPrinter(string pPrinterName, out IntPtr phPrinter, IntPtr pDefault); 
		
		[DllImport("winspool.drv",CharSet=CharSet.Auto)] 
		public static extern bool ClosePrinter(IntPtr hPrinter); 
		
		/// <summary>
		/// Level 1 fills JOB_INFO_1 records. With a buffer that is too small, it returns zero and
		/// puts the needed size in pcbNeeded, which is how the methods below size their allocation.
		/// </summary>
		[DllImport("winspool.drv",CharSet=CharSet.Auto)] 
		public static extern int EnumJobs(IntPtr hPrinter, Int32 FirstJob, Int32 NoJobs, Int32 Level, IntPtr jobs, Int32 cdBuf, out Int32 pcbNeeded, out Int32 pcReturned); 
		#endregion DLLImport

		/// <summary>
		/// Shared by every spooler call on this instance. PrintJobsExist reads pcReturned after its
		/// finally block has closed the handle.
		/// </summary>
		IntPtr		handle;
		int				pcbNeeded;
		int				pcReturned;
		
		public PrinterJob(string printerName)
		{
			_printerName = printerName;
		}

		/// <summary>
		/// True when the spooler reports at least one job of any kind on this printer, or when the
		/// printer cannot be opened or its jobs cannot be listed, since an empty queue is then
		/// not confirmed.
		/// </summary>
		public bool PrintJobsExist()
		{
			IntPtr pPrinterJobs = IntPtr.Zero;
			bool opened = false;
			bool listed = false;
			try 
			{ 
				// A printer that cannot be opened counts as having jobs, so PrintJobsCanceled then
				// reports failure.
				opened = OpenPrinter(_printerName, out handle, IntPtr.Zero); 
				if (!opened) return true;
				// This call passes no buffer and only fills pcbNeeded; its return value is
				// ignored.
				EnumJobs(handle, 0, Int32.MaxValue, 1, IntPtr.Zero, 0, out pcbNeeded, out pcReturned); 
				pPrinterJobs = Marshal.AllocHGlobal(pcbNeeded); 
				// listed stays false if this call fails or anything above throws.
				listed = EnumJobs(handle, 0, Int32.MaxValue, 1, pPrinterJobs, pcbNeeded, out pcbNeeded, out pcReturned) != 0; 
			} 
			catch(Exception ) 
			{ 
			} 
			finally 
			{ 
				if (pPrinterJobs != IntPtr.Zero) 
				{ 
					Marshal.FreeHGlobal(pPrinterJobs); 
				} 
				// Closes only a handle opened by this call.
				if (opened) ClosePrinter(handle); 
			} 			
			// Example: listed with pcReturned 0 gives false; two jobs give true; any failure gives
			// true.
			return (!listed || pcReturned != 0);
		}

		/// <summary>
		/// Counts a job as still printing unless the upper-cased text from PrintJobStatus contains
		/// one of the stop words below.
		/// </summary>
		public bool Printing(string printJob)
		{			
			string status = PrintJobStatus(printJob).ToUpper();

			// "NOT FOUND" comes from PrintJobStatus's default text, so a job that has left the
			// queue ends polling loops such as the one in USBFileTransfer.
			if(status.ToUpper().Contains("NOT FOUND")){
				return false;
			}
			else if(status.Contains("PAPER OUT")){
				return false;
			}
			else if(status.Contains("ERROR")){
				return false;
			}
			else if(status.Contains("PAUSED")){
				return false;
			}
			else if(status.Contains("OFF LINE")){
				return false;
			}
			else if(status.Contains("BLOCKED")){
				return false;
			}
			else if(status.Contains("USER")){
				// "USER" matches the "User Intervention" flag name.
				return false;
			}			
			// Queued, Deleting, Spooling, Printing, Printed, Deleted and Restart all fall through
			// to true.
			return true;
		}

		/// <summary>
		/// Builds a comma-separated list of the state names set on every queued job whose document
		/// name equals the argument. For example, a job with Status 0x0018 gives "Spooling,
		/// Printing". A matching job with no flags set returns "Queued".
		/// </summary>
		public string PrintJobStatus(string document) 
		{
			// Stays true until a flag name is written. It decides whether the next name replaces
			// the text or is appended, which lets a later flag replace "Queued".
			bool			first=true;
			// Returned unchanged when no listed job has this document name.
			string		status = string.Format("Print job {0} not found",document);
			IntPtr		pPrinterJobs	= IntPtr.Zero;

			try
			{ 
				OpenPrinter(_printerName, out handle, IntPtr.Zero); 
				EnumJobs(handle, 0, Int32.MaxValue, 1, IntPtr.Zero, 0, 
					out pcbNeeded, out pcReturned); 
				pPrinterJobs = Marshal.AllocHGlobal(pcbNeeded); 
				EnumJobs(handle, 0, Int32.MaxValue, 1, pPrinterJobs, pcbNeeded, out pcbNeeded, out pcReturned); 
				JOB_INFO_1[] JobInfo = new JOB_INFO_1[pcReturned]; 
				// Steps through the buffer one record at a time, advancing by
				// Marshal.SizeOf(JOB_INFO_1), the unmanaged record size.
				int offset = pPrinterJobs.ToInt32();
				for (int i=0 ; i<pcReturned ; i++) 
				{ 
					JobInfo[i] = (JOB_INFO_1)Marshal.PtrToStructure(new IntPtr(offset), typeof(JOB_INFO_1)); 
					offset += Marshal.SizeOf(typeof(JOB_INFO_1));
					// The first matching job sets "Queued". That text survives only if no flag is
					// set on any matching job, because first stays true until a flag name is
					// written.
					if (JobInfo[i].pDocument == document && first) status = "Queued";
					if (JobInfo[i].pDocument == document)
					{ 
						// Every flag test below follows one pattern: the first name found replaces
						// the text, and later ones append ", Name". This holds across all jobs
						// with this document name, so two matching jobs give one combined list.
						if ((JobInfo[i].Status & JOB_STATUS_PAUSED) != 0) 
						{ 
							if (first)
							{
								first	= false;
								status = "Paused";
							}
							else status += ", Paused";
						} 
						if ((JobInfo[i].Status & JOB_STATUS_ERROR) != 0) 
						{ 
							if (first)
							{
								first	= false;
								status = "Error";
							}
							else status += ", Error";
						} 
						if ((JobInfo[i].Status & JOB_STATUS_DELETING) != 0) 
						{ 
							if (first)
							{
								first	= false;
								status = "Deleting";
							}
							else status += ", Deleting";
						} 
						if ((JobInfo[i].Status & JOB_STATUS_SPOOLING) != 0) 
						{ 
							if (first)
							{
								first	= false;
								status = "Spooling";
							}
							else status += ", Spooling";
						} 
						if ((JobInfo[i].Status & JOB_STATUS_PRINTING) != 0) 
						{ 
							if (first)
							{
								first	= false;
								status = "Printing";
							}
							else status += ", Printing";
						} 
						if ((JobInfo[i].Status & JOB_STATUS_OFFLINE) != 0) 
						{ 
							if (first)
							{
								first	= false;
								status = "Off Line";
							}
							else status += ", Off Line";
						} 
						if ((JobInfo[i].Status & JOB_STATUS_PAPEROUT) != 0) 
						{ 
							if (first)
							{
								first	= false;
								status = "Paper Out";
							}
							else status += ", Paper Out";
						} 
						if ((JobInfo[i].Status & JOB_STATUS_PRINTED) != 0) 
						{ 
							if (first)
							{
								first	= false;
								status = "Printed";
							}
							else status += ", Printed";
						} 
						if ((JobInfo[i].Status & JOB_STATUS_DELETED) != 0) 
						{ 
							if (first)
							{
								first	= false;
								status = "Deleted";
							}
							else status += ", Deleted";
						} 
						if ((JobInfo[i].Status & JOB_STATUS_BLOCKED_DEVQ) != 0) 
						{ 
							if (first)
							{
								first	= false;
								status = "Blocked";
							}
							else status += ", Blocked";
						} 
						if ((JobInfo[i].Status & JOB_STATUS_USER_INTERVENTION) != 0) 
						{ 
							if (first)
							{
								first	= false;
								status = "User Intervention";
							}
							else status += ", User Intervention";
						} 
						if ((JobInfo[i].Status & JOB_STATUS_RESTART) != 0) 
						{ 
							if (first)
							{
								first	= false;
								status = "Restart";
							}
							else status += ", Restart";
						} 
					} 
				} 
			} 
			catch(Exception ) 
			{ 
			} 
			finally 
			{ 
				if (pPrinterJobs != IntPtr.Zero) Marshal.FreeHGlobal(pPrinterJobs);
				ClosePrinter(handle); 
			} 			
			return status;		
		} 

		/// <summary>
		/// Returns the Size that WMI reports for the matching job, or -1 when no job matches. It
		/// also returns -1 when WMI or a property read throws, because every exception is
		/// swallowed.
		/// </summary>
		public int BytesRemaining(string document)
		{
			int bytesRemaining = -1;
			try 
			{ 
				string         SQLQuery = "SELECT * FROM Win32_PrintJob";
				using(System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(SQLQuery))
				using(System.Management.ManagementObjectCollection wmiCollection = searcher.Get())
				
				foreach(System.Management.ManagementObject wmiJob in wmiCollection) 
				{					
					// Description must begin with the printer name and a comma ("printer,N"), and
					// Document must equal the name exactly.
					if(wmiJob.Properties["Description"].Value.ToString().IndexOf(_printerName + ",") == 0 && 
						wmiJob.Properties["Document"].Value.ToString() == document)
					{							
						// If several jobs match, the last one enumerated sets the value.
						bytesRemaining	= int.Parse(wmiJob.Properties["Size"].Value.ToString());
					}
				}
			} 
			catch(Exception ) 
			{ 

			}
			return bytesRemaining;
		}

		/// <summary>
		/// Returns true at once when the spooler shows no jobs. Otherwise it deletes this printer's
		/// WMI jobs, waits, and returns whether the queue is empty.
		/// </summary>
		public bool PrintJobsCanceled()
		{
				if(PrintJobsExist())
				{
					// do an extra check to verify
					string SQLQuery = "SELECT * FROM Win32_PrintJob";
					using(System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(SQLQuery))
					using(System.Management.ManagementObjectCollection wmiCollection = searcher.Get())
				
					foreach(System.Management.ManagementObject wmiJob in wmiCollection) 
					{					
						// The part of the WMI job Name before the first comma is the printer name,
						// compared with _printerName case-insensitively.
						string printerName = wmiJob.Properties["Name"].Value.ToString();
						string[] tokens = printerName.Split(Convert.ToChar(","));;
						string name = tokens[0];
						int job = Convert.ToInt32(tokens[1]);
						string document = wmiJob.Properties["Document"].Value.ToString();

						if (String.Compare(name, _printerName, true) == 0)
						{
							wmiJob.Delete();
						}
					}					
					// Up to eight one-second waits, each taken only while jobs remain. The final
					// check decides the result, so jobs still listed, or a printer that cannot be
					// opened, give false.
					int waitCounter = 0;
					while(PrintJobsExist() && waitCounter < 8) {
						System.Threading.Thread.Sleep(1000);
						waitCounter++;
					}
					return !PrintJobsExist();
				}
				return true;
		}
	}
}
