using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Quabedor.Fingerprint.Core.Device;
using Quabedor.Shared;
using Quabedor.StandIn.Printer;
using Xunit;

using static Quabedor.Tests.TestProgram;
using static Quabedor.Tests.WizardTests;

namespace Quabedor.Tests
{
	/// <summary>
	/// The print-quality wizard of a Fingerprint printer, started from the device's tool as the main
	/// window starts it. Stand-ins listen on 127.0.0.2 .. 127.0.0.5.
	/// </summary>
	public class FpPqWizardTests
	{
		[Fact]
		public void PrintQualityWizardOfAFingerprintPrinterKeepsTheChosenLabelConstant()
		{
			InProgram.Run(() =>
			{
				StandInPrinter p = new StandInPrinter(PrinterOptions.Parse(new[] { "--model", "PF2i", "--address", "127.0.0.2", "--snmp-port", "0" }));
				p.Start();
				Quabedor.Application app = StartProgram();
				app.ShowForm += (s, e) => e.Form.ShowDialog();
				Quabedor.Device device = Quabedor.Device.CreateDevice(new Quabedor.Fensanor.FP860.Device.PF2iInfo(), new NetworkInfo("127.0.0.2", 9100));
				app.DeviceSystem.AddDevice(device);
				// The printer is read first, as the device is once added; its tools then act on it.
				FpDevice fp = (FpDevice)Inner(device);
				FingerprintTests.Refresh(fp);

				HashSet<string> printed = new HashSet<string>();
				List<string> pages = Drive((f, page) =>
				{
					// Print once; the page goes on by itself when the labels are printed.
					if (page.Name.StartsWith("TestPrintPage"))
					{
						if (!printed.Contains(page.Name) && Click(page, "cmdTestPrint")) printed.Add(page.Name);
						return true;
					}
					if (page.Name == "SelectPage1") return Choose(page, 2);
					if (page.Name == "SelectPage2") return Choose(page, 3);
					return false;
				});
				Invoke(device, "Print Quality Wizard");
				Assert.Equal(new[] { "WelcomePage", "TestPrintPage1", "SelectPage1", "TestPrintPage2", "SelectPage2", "FinishedPage" }, pages.ToArray());
				// Label 3 of the second set, made around label 2 of the first (66 .. 83).
				Assert.Equal("3;74;40", p.GetSetting("Fingerprint.Label.8"));
				Assert.Equal("74", p.GetSetting("MEDIA,PAPER TYPE,DIRECT THERMAL,LABEL CONSTANT"));
				p.Stop();
			});
		}
	}
}
