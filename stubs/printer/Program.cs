// Stand-in printer for tests and manual runs (it replaces a real printer): the console program.
// It reads the options, starts one StandInPrinter and runs until Ctrl+C (or until it is
// killed). Example:
//   mono printer.exe --model PF2i --language fingerprint --address 127.0.0.2 --serial 123456 --name MyPrinter
using System;
using System.Threading;

namespace Quabedor.StandIn.Printer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length > 0 && (args[0] == "-h" || args[0] == "--help"))
            {
                Console.WriteLine(PrinterOptions.Usage);
                return 0;
            }
            PrinterOptions options;
            try
            {
                options = PrinterOptions.Parse(args);
            }
            catch (ArgumentException ex)
            {
                Console.Error.WriteLine(ex.Message);
                Console.Error.WriteLine(PrinterOptions.Usage);
                return 2;
            }
            using (var printer = new StandInPrinter(options))
            {
                if (options.Verbose)
                    printer.Log += line => Console.Error.WriteLine(line);
                printer.Start();
                Console.WriteLine("stand-in printer {0} ({1}, {2}) on {3}{4}", options.Model, printer.Language.Name, options.Firmware,
                    options.Address, printer.SerialDevicePath != null ? ", serial " + printer.SerialDevicePath : "");
                Console.Out.Flush();
                var done = new ManualResetEvent(false);
                Console.CancelKeyPress += (s, e) => { e.Cancel = true; done.Set(); };
                done.WaitOne();
            }
            return 0;
        }
    }
}
