using System;
using System.Runtime.InteropServices;

namespace Quabedor.Communication.FileTransfers
{
	/// <summary>
	/// Sends a block of bytes to a Windows printer as one RAW spooler job, so the printer gets the
	/// bytes unchanged. The job carries the given document name, which PrinterJob looks up.
	/// </summary>
	internal class RawPrinterHelper
	{
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		public class DOCINFOA
		{
			[MarshalAs(UnmanagedType.LPStr)] public string pDocName;
			[MarshalAs(UnmanagedType.LPStr)] public string pOutputFile;
			[MarshalAs(UnmanagedType.LPStr)] public string pDataType;
		}

		#region DLLImport
		[DllImport("winspool.Drv", EntryPoint = "OpenPrinterA", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
		public static extern bool OpenPrinter([MarshalAs(UnmanagedType.LPStr)] string szPrinter, out IntPtr hPrinter, IntPtr pd);

		[DllImport("winspool.Drv", EntryPoint = "ClosePrinter", SetLastError = true, ExactSpelling = true)]
		public static extern bool ClosePrinter(IntPtr hPrinter);

		[DllImport("winspool.Drv", EntryPoint = "StartDocPrinterA", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
		public static extern bool StartDocPrinter(IntPtr hPrinter, Int32 level, [In, MarshalAs(UnmanagedType.LPStruct)] DOCINFOA di);

		[DllImport("winspool.Drv", EntryPoint = "EndDocPrinter", SetLastError = true, ExactSpelling = true)]
		public static extern bool EndDocPrinter(IntPtr hPrinter);

		[DllImport("winspool.Drv", EntryPoint = "StartPagePrinter", SetLastError = true, ExactSpelling = true)]
		public static extern bool StartPagePrinter(IntPtr hPrinter);

		[DllImport("winspool.Drv", EntryPoint = "EndPagePrinter", SetLastError = true, ExactSpelling = true)]
		public static extern bool EndPagePrinter(IntPtr hPrinter);

		[DllImport("winspool.Drv", EntryPoint = "WritePrinter", SetLastError = true, ExactSpelling = true)]
		public static extern bool WritePrinter(IntPtr hPrinter, IntPtr pBytes, Int32 dwCount, out Int32 dwWritten);
		#endregion DLLImport

		/// <summary>
		/// Returns true when every byte was written to the job; false when the printer could not
		/// be opened, the job or page could not be started, or fewer bytes were written.
		/// </summary>
		public static bool SendBytesToPrinter(string printerName, IntPtr bytes, Int32 count, string docName)
		{
			IntPtr hPrinter = IntPtr.Zero;
			DOCINFOA di = new DOCINFOA();
			Int32 written = 0;
			bool success = false;

			di.pDocName = docName;
			di.pDataType = "RAW";

			if (OpenPrinter(printerName, out hPrinter, IntPtr.Zero))
			{
				if (StartDocPrinter(hPrinter, 1, di))
				{
					if (StartPagePrinter(hPrinter))
					{
						success = WritePrinter(hPrinter, bytes, count, out written) && written == count;
						EndPagePrinter(hPrinter);
					}
					EndDocPrinter(hPrinter);
				}
				ClosePrinter(hPrinter);
			}
			return success;
		}
	}
}
