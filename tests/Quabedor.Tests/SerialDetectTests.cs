using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Quabedor.SerialAutoConnect;
using Quabedor.StandIn.Printer;
using Xunit;

namespace Quabedor.Tests
{
	public class SerialDetectTests
	{
		/// <summary>
		/// The add-printer wizard's serial search on COM7, mapped to the stand-in's pseudo-terminal:
		/// the printer runs at 230400 baud, even parity, 7 data bits, so every 115200 setting fails
		/// first (with progress reported for each) and the next baud rate finds it.
		/// </summary>
		[Fact]
		public void TheSerialSearchFindsBaudRateLineSettingsLanguageAndModel()
		{
			InProgram.Run(() =>
			{
			string link = Path.Combine(InProgram.NewHome(), "com7");
			var printer = new StandInPrinter(PrinterOptions.Parse(new[] { "--model", "PF2i", "--address", "127.0.0.251", "--serial", "C4711",
				"--raw-port", "0", "--snmp-port", "0", "--ftp-port", "0", "--serial-link", link, "--baud", "230400", "--parity", "even", "--databits", "7" }));
			printer.Start();
			Environment.SetEnvironmentVariable("QUABEDOR_COM7", link);
			var progress = new List<ProgressEventArgs>();
			ConnectedEventArgs result = null;
			var connected = new ManualResetEvent(false);
			var autoConnect = new AutoConnect("COM7", new SerialSupport());
			autoConnect.ProgressEvent += (s, e) => { lock (progress) progress.Add(e); };
			autoConnect.ConnectedEvent += (s, e) => { result = e; connected.Set(); };
			autoConnect.Run();
			Assert.True(connected.WaitOne(120000));
			autoConnect.Dispose();
			printer.Stop();

			Assert.True(result.Connected);
			Assert.Equal("Fingerprint 8.60", result.Firmware);
			Assert.Equal("EasyCoder PF2i", result.Model);
			Assert.Equal("C4711", result.SerialNo);
			Assert.Equal(7, result.ConnectionData.CommPort);
			Assert.Equal(230400, result.ConnectionData.BaudRate);
			Assert.Equal(Quabedor.Shared.Parity.Even, result.ConnectionData.Parity);
			Assert.Equal(Quabedor.Shared.DataBits.Seven, result.ConnectionData.DataBits);
			Assert.Equal(Quabedor.Shared.StopBits.One, result.ConnectionData.StopBits);
			Assert.Equal(Quabedor.Shared.FlowControl.None, result.ConnectionData.FlowControl);
			lock (progress)
			{
				Assert.True(progress.Count >= 10, progress.Count + " progress reports");
				Assert.Contains(progress, p => p.Params == "115200,n,8,1" && p.MaxValue == 96);
			}
			});
		}
	}
}
