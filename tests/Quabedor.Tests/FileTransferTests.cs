using System;
using System.IO;
using System.Linq;
using System.Threading;
using Quabedor.Communication.FileTransfers;
using Quabedor.Shared;
using Quabedor.StandIn.Printer;
using Xunit;

namespace Quabedor.Tests
{
	public class FileTransferTests
	{
		/// <summary>
		/// One file, sent the three ways the printer proxies send files: over FTP (the Fingerprint
		/// proxy's network upload), raw over TCP (the firmware installers' network upload) and with
		/// ZMODEM on the serial line after the shell's rz command (the serial upload). The printer
		/// holds the same bytes each time.
		/// </summary>
		[Fact]
		public void AFileReachesThePrinterOverFtpRawTcpAndZmodem()
		{
			InProgram.Run(() =>
			{
			string folder = InProgram.NewHome();
			string file = Path.Combine(folder, "LABEL.PRG");
			byte[] data = new byte[150000];
			new Random(7).NextBytes(data);
			File.WriteAllBytes(file, data);
			var printer = new StandInPrinter(PrinterOptions.Parse(new[] { "--model", "PF2i", "--address", "127.0.0.245", "--snmp-port", "0", "--serial-link", Path.Combine(folder, "com8") }));
			printer.Start();
			var network = new NetworkInfo("127.0.0.245", 9100);

			IFileTransfer ftp = FileTransferManager.CreateFileTransfer(network);
			ftp.Tasks.Add(new FTPTransferTask(file, "LABEL.PRG", FileTransferDirections.Up));
			((FTPFileTransfer)ftp).User = "user";
			((FTPFileTransfer)ftp).Password = "pass";
			ftp.Transfer();
			Assert.Equal(data, printer.ReceivedFiles["/LABEL.PRG"]);

			IFileTransfer raw = FileTransferManager.CreateNetworkFileTransfer(network);
			raw.Tasks.Add(new NetworkTransferTask(file, FileTransferDirections.Up, ""));
			raw.Transfer();
			for (int i = 0; i < 50 && printer.RawData.Length < data.Length; i++)
				Thread.Sleep(100);
			Assert.Equal(data, printer.RawData);

			Environment.SetEnvironmentVariable("QUABEDOR_COM8", Path.Combine(folder, "com8"));
			IFileTransfer zmodem = FileTransferManager.CreateFileTransfer(new SerialInfo(8, 9600, DataBits.Eight, StopBits.One, Parity.None, FlowControl.None));
			long reported = 0;
			zmodem.OnTransfer += (s, e) => reported = e.BytesTransferred;
			zmodem.Tasks.Add(new ZModemTransferTask(file, FileTransferDirections.Up, "RUN\"su user\"\rRUN\"rm LABEL.PRG\"\rRUN\"rz -r LABEL.PRG\"\r"));
			zmodem.Transfer();
			Assert.Equal(data, printer.ReceivedFiles["/c/LABEL.PRG"]);
			Assert.Equal(data.Length, reported);
			printer.Stop();
			});
		}

		/// <summary>
		/// No FTP server at the address: the transfer fails with the FTP port error (code 7).
		/// </summary>
		[Fact]
		public void AnFtpUploadToAnAddressWithoutServerFailsWithThePortError()
		{
			InProgram.Run(() =>
			{
			string file = Path.Combine(InProgram.NewHome(), "LABEL.PRG");
			File.WriteAllText(file, "PRINT \"HELLO\"");
			IFileTransfer ftp = FileTransferManager.CreateFileTransfer(new NetworkInfo("127.0.0.246", 9100));
			ftp.Tasks.Add(new FTPTransferTask(file, "LABEL.PRG", FileTransferDirections.Up));
			FileTransferException e = Assert.Throws<FileTransferException>(() => ftp.Transfer());
			Assert.Equal(7, e.ErrorCode);
			});
		}
	}
}
