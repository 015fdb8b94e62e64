using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Quabedor.Shared;
using Quabedor.StandIn.Printer;
using Xunit;

using static Quabedor.Tests.TestProgram;
using static Quabedor.Tests.WizardTests;

namespace Quabedor.Tests
{
	/// <summary>
	/// The firmware wizard of a plug-in (Fingerprint) printer, started from the device's tool as the
	/// main window starts it. Stand-ins listen on 127.0.0.14 .. 127.0.0.19.
	/// </summary>
	public class FpFirmwareTests
	{
		/// <summary>
		/// The folder holds a Fingerprint firmware file and a file that isn't firmware: the wizard
		/// lists only the firmware, logs on, and sends the file to the printer (as FLASH, by FTP)
		/// with its progress shown; Stop then ends the wait for the flash and restarts the printer.
		/// </summary>
		[Fact]
		public void FirmwareWizardListsOnlyTheFirmwareAndSendsItToThePrinter()
		{
			InProgram.Run(() =>
			{
				StandInPrinter p = new StandInPrinter(PrinterOptions.Parse(new[] { "--model", "PF2i", "--address", "127.0.0.14", "--snmp-port", "0" }));
				p.Start();
				StartProgram();
				Quabedor.Device d = Quabedor.Device.CreateDevice(new Quabedor.Fensanor.FP860.Device.PF2iInfo(), new NetworkInfo("127.0.0.14", 9100));
				Quabedor.Application.Instance.DeviceSystem.AddDevice(d);
				DateTime end = DateTime.Now.AddSeconds(60);
				while (!d.Tools.Cast<Tool>().Any(t => t.Name == "Firmware wizard"))
				{
					Assert.True(DateTime.Now < end, "no firmware wizard tool");
					Pump(50);
				}
				// The wizard is opened once the printer's first read (the device's worker) is over.
				Quabedor.Fingerprint.Core.Device.FpDevice fp = (Quabedor.Fingerprint.Core.Device.FpDevice)Inner(d);
				Quabedor.Shared.Async.AsyncResultEventArgs read = null;
				Idle<Quabedor.Fingerprint.Core.Exceptions.MultipleThreadDeviceException>(fp, () => fp.RefreshAsync((s, e) => read = e));
				while (read == null)
				{
					Assert.True(DateTime.Now < end, "no read");
					Pump(50);
				}
				string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "fpfw" + Guid.NewGuid().ToString("N"));
				System.IO.Directory.CreateDirectory(folder);
				byte[] data = Firmware("AX__", "Fingerprint 8.70", 20000);
				System.IO.File.WriteAllBytes(System.IO.Path.Combine(folder, "FP870.bin"), data);
				byte[] other = new byte[5000];
				new Random(7).NextBytes(other);
				System.IO.File.WriteAllBytes(System.IO.Path.Combine(folder, "LOGO.bin"), other);
				Quabedor.Application.Instance.Settings.FirmwaresDirectory = folder;

				string[] listed = null;
				string progress = null;
				List<string> pages = Drive((f, page) =>
				{
					if (page.Name == "Login") return Type(page, "usernameTextBox", "admin") | Type(page, "passwordTextBox", "pass");
					if (page.Name == "FirmwareFile")
					{
						ListView list = (ListView)page.Controls.Find("listView1", true)[0];
						listed = list.Items.Cast<ListViewItem>().Select(i => i.Text + " / " + i.SubItems[1].Text).ToArray();
						if (list.SelectedItems.Count > 0) return false;
						if (list.Items.Count > 0) list.BeginInvoke(new Action(() => list.Items[0].Selected = true));
						return true;
					}
					// Once the printer has the file and the wizard shows the flash step, Stop (as the
					// user does) instead of waiting the printer's minutes of flashing.
					if (page.Name == "Download" && p.ReceivedFiles.ContainsKey("/FLASH"))
					{
						string label = page.Controls.Find("progressLabel", true)[0].Text;
						if (label.StartsWith("Updating device flash")) progress = label;
						Button stop = (Button)page.Controls.Find("abortButton", true)[0];
						if (progress == null) return true;
						if (stop.Enabled) stop.PerformClick();
						else f.Close();
					}
					return page.Name == "Download";
				}, 120);
				Invoke(d, "Firmware wizard");

				Assert.Equal(new[] { "Fingerprint 8.70 / FP870.bin" }, listed);
				Assert.Equal(new[] { "WelcomePage", "Login", "FirmwareFile", "Download" }, pages.ToArray());
				Assert.Equal(data, p.ReceivedFiles["/FLASH"]);
				Assert.NotNull(progress);
				p.Stop();
			});
		}

		/// <summary>
		/// A firmware image of the What form FirmwareInfo reads: "\t@(#)KERN", the header's 16-bit
		/// and 32-bit fields (self: the image's base address; name: the address of the name), the
		/// platform tag 44 bytes after the '@', and the name, NUL-ended, at name - self.
		/// </summary>
		internal static byte[] Firmware(string platform, string name, int size)
		{
			byte[] image = new byte[size];
			new Random(size).NextBytes(image);
			var ms = new System.IO.MemoryStream(image);
			var w = new System.IO.BinaryWriter(ms);
			w.Write(System.Text.Encoding.ASCII.GetBytes("\t@(#)KERN"));
			w.Write((short)24); w.Write((short)0); w.Write(size); w.Write(0x40000); w.Write(0x40000 + 0x80);
			while (ms.Position < 1 + 44) w.Write((byte)0);
			w.Write(System.Text.Encoding.ASCII.GetBytes(platform));
			while (ms.Position < 0x80) w.Write((byte)0);
			w.Write(System.Text.Encoding.ASCII.GetBytes(name + "\0"));
			return image;
		}
	}
}
