/* Stand-in for the Windows print spooler (winspool.drv) that the program asks, before and while it
   drives a USB printer itself, whether print jobs wait in that printer's queue (PrinterJob:
   OpenPrinter, EnumJobs, ClosePrinter). There is no spooler here: the USB printers are the ones the
   DriverAutomationLibrary stand-in reaches directly, so every queue is open and empty. Written
   from the program's calls; not Windows' code. Mono finds it as libwinspool.drv.so beside the
   program. */

int OpenPrinter(const char *printerName, void **printer, void *defaults)
{
	*printer = (void *)1;
	return 1;
}

int ClosePrinter(void *printer)
{
	return 1;
}

int EnumJobs(void *printer, int firstJob, int jobCount, int level, void *jobs, int size, int *needed, int *returned)
{
	*needed = 0;
	*returned = 0;
	return 1;
}
