/*
 * Reads and manages the Windows print queue of one printer, whose name is fixed at construction,
 * through two routes: the winspool API and WMI. The winspool API (OpenPrinter, EnumJobs,
 * ClosePrinter) is used to check whether jobs exist and to build status text. WMI Win32_PrintJob
 * queries are used to read a job's size and to delete jobs. Each winspool query opens the printer,
 * calls EnumJobs once with no buffer to learn the byte count, allocates that much unmanaged
 * memory, calls again to fill it, and frees the memory and closes the handle in a finally block.
 * The handle and both EnumJobs counts are instance fields reused by every call, so one instance's
 * calls share them. Printing builds on PrintJobStatus, and PrintJobsCanceled calls PrintJobsExist
 * before and after deleting jobs.
 */
using System;
using System.Management;

namespace Quabedor.Communication.FileTransfers
{
    internal class PrinterJob
    {
        /// <summary>
        /// Passed to OpenPrinter and matched against the printer part of WMI job names and
        /// descriptions.
        /// </summary>
        private string _printerName;
        // for Native printer
        [System.Runtime.InteropServices.DllImport("winspool.drv", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public static extern bool OpenPrinter(string pPrinterName, out IntPtr phPrinter, IntPtr pDefault);

        [System.Runtime.InteropServices.DllImport("winspool.drv", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public static extern bool ClosePrinter(IntPtr hPrinter);

        /// <summary>
        /// With Level 1 the buffer is filled with JOB_INFO_1 records; when cdBuf is too small,
        /// pcbNeeded reports the size required and pcReturned the number of records written.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("winspool.drv", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public static extern int EnumJobs(IntPtr hPrinter, int FirstJob, int NoJobs, int Level, IntPtr
             jobs, int cdBuf, out int pcbNeeded, out int pcReturned);

        /// <summary>
        /// Sequential layout makes PtrToStructure copy fields by position, so the field order must
        /// match the native record; reordering or adding fields breaks decoding and also changes
        /// the stride computed from Marshal.SizeOf.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential,
             CharSet = System.Runtime.InteropServices.CharSet.Auto)]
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
            /// Embedded by value, so its eight 16-bit fields count toward each record's size.
            /// </summary>
            public SYSTEMTIME Submitted;
        }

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
        /// Single-bit masks tested against JOB_INFO_1.Status; a job can carry several at once,
        /// which is why PrintJobStatus can join several labels.
        /// </summary>
        private const int JOB_STATUS_PAUSED = 0x00000001;
        private const int JOB_STATUS_ERROR = 0x00000002;
        private const int JOB_STATUS_DELETING = 0x00000004;
        private const int JOB_STATUS_SPOOLING = 0x00000008;
        private const int JOB_STATUS_PRINTING = 0x00000010;
        private const int JOB_STATUS_OFFLINE = 0x00000020;
        private const int JOB_STATUS_PAPEROUT = 0x00000040;
        private const int JOB_STATUS_PRINTED = 0x00000080;
        private const int JOB_STATUS_DELETED = 0x00000100;
        private const int JOB_STATUS_BLOCKED_DEVQ = 0x00000200;
        private const int JOB_STATUS_USER_INTERVENTION = 0x00000400;
        private const int JOB_STATUS_RESTART = 0x00000800;

        /// <summary>
        /// Overwritten by each OpenPrinter call and closed in each finally block; it is never kept
        /// open between calls.
        /// </summary>
        private IntPtr handle;
        private int pcbNeeded;
        /// <summary>
        /// Persists between calls: if an exception occurs before EnumJobs assigns it, the value
        /// from the previous query is what PrintJobsExist returns on.
        /// </summary>
        private int pcReturned;

        public PrinterJob(string printerName)
        {
            _printerName = printerName;
        }

        /// <summary>
        /// Returns true when the second EnumJobs call reports at least one job in this printer's
        /// queue; exceptions are swallowed.
        /// </summary>
        public bool PrintJobsExist()
        {
            IntPtr pji = IntPtr.Zero;
            try
            {
                // Win32 printer API
                OpenPrinter(_printerName, out handle, IntPtr.Zero);
                // FirstJob 0 with NoJobs int.MaxValue asks for every job; a null buffer of size 0
                // makes this call only report the needed size in pcbNeeded.
                EnumJobs(handle, 0, int.MaxValue, 1, IntPtr.Zero,
                    0, out pcbNeeded, out pcReturned);
                // Allocates exactly the size the first call reported.
                pji = System.Runtime.InteropServices.Marshal.AllocHGlobal(pcbNeeded);
                // Fills the buffer; pcReturned becomes the job count, so three queued jobs give 3
                // and the method returns true.
                EnumJobs(handle, 0, int.MaxValue, 1, pji,
                    pcbNeeded, out pcbNeeded, out pcReturned);
            }
            catch (Exception)
            {
                //swallow exceptions
            }
            finally
            {
                // Allocation may never have happened if an earlier step threw, so freeing is
                // skipped for a zero pointer.
                if (pji != IntPtr.Zero)
                    System.Runtime.InteropServices.Marshal.FreeHGlobal(pji);
                ClosePrinter(handle);
            }
            // Equivalent to pcReturned != 0.
            return (pcReturned == 0 ? false : true);
        }

        /// <summary>
        /// Uppercases the label list from PrintJobStatus and tests it for substrings: "Spooling,
        /// Printing" gives true, "Paused" or "Off Line" gives false, and a missing job gives false
        /// through the NOT FOUND check. Labels such as Paper Out, Deleting or Printed do not block,
        /// so they give true.
        /// </summary>
        public bool Printing(string printJob)
        {
            string status = PrintJobStatus(printJob).ToUpper();

            //We need to catch this special case (See: t_SendFile.cs)
            if (status.ToUpper().Contains("NOT FOUND")) return false;
            // "USER" matches the "User Intervention" label and "OFF LINE" the "Off Line" label, so
            // these substrings must track the wording in PrintJobStatus.
            return !status.Contains("ERROR") && !status.Contains("PAUSED") && !status.Contains("OFF LINE")
                   && !status.Contains("BLOCKED") && !status.Contains("USER");
        }

        /// <summary>
        /// Returns comma-joined labels for the status bits of every job whose pDocument equals
        /// document exactly (case-sensitive). The first label replaces the not-found text; later
        /// ones are appended with ", ". For example, Status 0x18 gives "Spooling, Printing". first
        /// is not reset between jobs, so several matching jobs have their labels merged into one
        /// string. A matching job with Status 0 leaves the not-found text.
        /// </summary>
        public string PrintJobStatus(string document)
        {
            bool first = true;
            // Returned when no job matches, or when an exception happens before any label is
            // written.
            string pStatus = string.Format("Print job {0} not found", document);
            IntPtr pji = IntPtr.Zero;
            try
            {
                // Win32 printer API
                OpenPrinter(_printerName, out handle, IntPtr.Zero);
                EnumJobs(handle, 0, int.MaxValue, 1, IntPtr.Zero,
                    0, out pcbNeeded, out pcReturned);
                pji = System.Runtime.InteropServices.Marshal.AllocHGlobal(pcbNeeded);
                EnumJobs(handle, 0, int.MaxValue, 1, pji,
                    pcbNeeded, out pcbNeeded, out pcReturned);
                JOB_INFO_1[] info = new JOB_INFO_1[pcReturned];
                // Records lie back to back in the buffer, so the cursor starts at its base and
                // moves one marshalled JOB_INFO_1 size per record.
                int ptr = pji.ToInt32();
                for (int i = 0; i < pcReturned; i++)
                {
                    // Converts the record's string pointers into managed strings; this must happen
                    // before the finally block frees the buffer those pointers refer to.
                    info[i] = (JOB_INFO_1)System.Runtime.InteropServices.Marshal.
                        PtrToStructure(new IntPtr(ptr), typeof(JOB_INFO_1));
                    ptr += System.Runtime.InteropServices.Marshal.SizeOf(typeof(JOB_INFO_1));
                    if (info[i].pDocument == document)
                    {
                        // The bits are tested in this fixed order, which sets the order of labels
                        // in the result.
                        if ((info[i].Status & JOB_STATUS_PAUSED) != 0)
                            if (first)
                            {
                                first = false;
                                pStatus = "Paused";
                            }
                            else
                                pStatus += ", Paused";
                        if ((info[i].Status & JOB_STATUS_ERROR) != 0)
                            if (first)
                            {
                                first = false;
                                pStatus = "Error";
                            }
                            else
                                pStatus += ", Error";
                        if ((info[i].Status & JOB_STATUS_DELETING) != 0)
                            if (first)
                            {
                                first = false;
                                pStatus = "Deleting";
                            }
                            else
                                pStatus += ", Deleting";
                        if ((info[i].Status & JOB_STATUS_SPOOLING) != 0)
                            if (first)
                            {
                                first = false;
                                pStatus = "Spooling";
                            }
                            else
                                pStatus += ", Spooling";
                        if ((info[i].Status & JOB_STATUS_PRINTING) != 0)
                            if (first)
                            {
                                first = false;
                                pStatus = "Printing";
                            }
                            else
                                pStatus += ", Printing";
                        if ((info[i].Status & JOB_STATUS_OFFLINE) != 0)
                            if (first)
                            {
                                first = false;
                                pStatus = "Off Line";
                            }
                            else
                                pStatus += ", Off Line";
                        if ((info[i].Status & JOB_STATUS_PAPEROUT) != 0)
                            if (first)
                            {
                                first = false;
                                pStatus = "Paper Out";
                            }
                            else
                                pStatus += ", Paper Out";
                        if ((info[i].Status & JOB_STATUS_PRINTED) != 0)
                            if (first)
                            {
                                first = false;
                                pStatus = "Printed";
                            }
                            else
                                pStatus += ", Printed";
                        if ((info[i].Status & JOB_STATUS_DELETED) != 0)
                            if (first)
                            {
                                first = false;
                                pStatus = "Deleted";
                            }
                            else
                                pStatus += ", Deleted";
                        if ((info[i].Status & JOB_STATUS_BLOCKED_DEVQ) != 0)
                            if (first)
                            {
                                first = false;
                                pStatus = "Blocked";
                            }
                            else
                                pStatus += ", Blocked";
                        if ((info[i].Status & JOB_STATUS_USER_INTERVENTION) != 0)
                            if (first)
                            {
                                first = false;
                                pStatus = "User Intervention";
                            }
                            else
                                pStatus += ", User Intervention";
                        if ((info[i].Status & JOB_STATUS_RESTART) != 0)
                            if (first)
                            {
                                first = false;
                                pStatus = "Restart";
                            }
                            else
                                pStatus += ", Restart";
                    }
                }
            }
            catch (Exception)
            {
                //swallow exceptions
            }
            finally
            {
                if (pji != IntPtr.Zero)
                    System.Runtime.InteropServices.Marshal.FreeHGlobal(pji);
                ClosePrinter(handle);
            }

            return pStatus;
        }

        /// <summary>
        /// Enumerates every print job on the machine through WMI and keeps those whose Description
        /// starts with the printer name plus a comma (case-sensitive) and whose Document equals
        /// document. It returns that job's Size property parsed as an int. If several jobs match,
        /// the last one wins. The result is -1 when nothing matches or on any exception, such as a
        /// null property value or a Size too large for int.
        /// </summary>
        public int BytesRemaining(string document)
        {
            int size = -1;
            try
            {
                // WMI
                string wmiQuery = "SELECT * FROM Win32_PrintJob";
                // Both using blocks dispose the searcher and the result collection when the loop
                // ends or throws.
                using (ManagementObjectSearcher wmiSearcher = new ManagementObjectSearcher(wmiQuery))
                using (ManagementObjectCollection wmiCollection = wmiSearcher.Get())
                foreach (ManagementObject wmiJob in wmiCollection)
                {
                    //description of print job is like 'printername,N'
                    if (wmiJob.Properties["Description"].Value.ToString().IndexOf(_printerName + ",") == 0)
                        if (wmiJob.Properties["Document"].Value.ToString() == document)
                            size = int.Parse(wmiJob.Properties["Size"].Value.ToString());
                }
            }
            catch (Exception)
            {
                //swallow exceptions here...
            }
            return size;
        }

        /// <summary>
        /// Returns true at once for an empty queue. Otherwise it deletes every WMI job whose name's
        /// printer part equals this printer ignoring case, then polls the queue once per second up
        /// to 8 times and returns whether it emptied. For example, a queue that drains after 3
        /// seconds ends the loop at count 3 and gives true. Exceptions are not caught here.
        /// </summary>
        public bool PrintJobsCanceled()
        {
            //Make sure there are actually jobs in the queue.
            if (PrintJobsExist())
            {
                string wmiQuery = "SELECT * FROM Win32_PrintJob";
                using (ManagementObjectSearcher wmiSearcher = new ManagementObjectSearcher(wmiQuery))
                using (ManagementObjectCollection wmiCollection = wmiSearcher.Get())

                foreach (ManagementObject wmiJob in wmiCollection)
                {
                    // Job names have the form printer,number, so "P,12" splits into "P" and "12".
                    string[] jobID_Parts = wmiJob.Properties["Name"].Value.ToString().Split(Convert.ToChar(","));

                    string printerName = jobID_Parts[0];
                    // Throws if the name has no comma or a non-numeric second part, and that
                    // exception escapes the method.
                    int jobNumber = Convert.ToInt32(jobID_Parts[1]);
                    string jobDocumentName = wmiJob.Properties["Document"].Value.ToString();

                    // Case-insensitive, unlike the prefix test in BytesRemaining.
                    if (string.Compare(printerName, _printerName, true) == 0)
                    {
                        wmiJob.Delete();
                    }
                }

                int count = 0;
                // Waits at most about 8 seconds before giving up.
                while (PrintJobsExist() && count < 8)
                {
                    System.Threading.Thread.Sleep(1000);
                    count++;
                }

                // A final check, so jobs that vanish during the last sleep still count as
                // canceled.
                return !PrintJobsExist();
            }

            return true;
        }
    }
}
