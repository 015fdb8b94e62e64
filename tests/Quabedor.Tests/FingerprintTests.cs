using System;
using System.Linq;
using System.Threading;
using Quabedor.Fingerprint.Core.Configuration.Option;
using Quabedor.Fingerprint.Core.Device;
using Quabedor.Fingerprint.Core.Exceptions;
using Quabedor.Shared;
using Quabedor.Shared.Async;
using Quabedor.StandIn.Printer;
using Xunit;

using static Quabedor.Tests.TestProgram;

namespace Quabedor.Tests
{
	/// <summary>
	/// Fingerprint printers (064/017 core, 027 models) as the program creates them: the model's
	/// Info and a NetworkInfo to a stand-in printer on TCP 9100, through Device.CreateDevice.
	/// Stand-ins listen on 127.0.0.140 .. 127.0.0.149.
	/// </summary>
	public class FingerprintTests
	{
		[Fact]
		public void IdentifiesAPF2iAndAPX4iAndDetectsTheirOptions()
		{
			InProgram.Run(() =>
			{
				StandInPrinter a = Printer("127.0.0.140", "PF2i", "--serial", "1111", "--firmware", "Fingerprint 8.60");
				StandInPrinter b = Printer("127.0.0.141", "PX4i", "--serial", "2222");
				b.SetSetting("Fingerprint.Interfaces", "WLAN");
				b.SetSetting("Fingerprint.Flash", "4096");
				b.SetSetting("Fingerprint.Printhead", "12 1322");
				b.SetSetting("Fingerprint.Ram", "8192");
				StartProgram();
				FpDevice da = Add(new Quabedor.Fensanor.FP860.Device.PF2iInfo(), "127.0.0.140");
				FpDevice db = Add(new Quabedor.Fensanor.FP860.Device.PX4iInfo(), "127.0.0.141");

				Assert.Equal(new[] { "EasyCoder PF2i", "Fingerprint 8.60", "1111" }, new[] { da.Model, da.Firmware, da.Id });
				Assert.Equal(new[] { "EasyCoder PX4i", "Fingerprint 8.60", "2222" }, new[] { db.Model, db.Firmware, db.Id });
				Assert.Equal(new[] { "PrintheadPF2i200", "RamSimm16", "WiredNetworkInterface" }, Options(da));
				Assert.Equal(new[] { "FlashSimm4", "PrintheadPX4i300", "RamSimm8", "WirelessNetworkInterface" }, Options(db));
				a.Stop();
				b.Stop();
			});
		}

		[Fact]
		public void RefreshReadsMediaSerialAndLanValues()
		{
			InProgram.Run(() =>
			{
				StandInPrinter a = Printer("127.0.0.142", "PF2i", "--baud", "19200");
				a.SetSetting("MEDIA,MEDIA SIZE,XSTART", "40");
				a.SetSetting("NETWORK,NETMASK", "255.255.0.0");
				a.SetSetting("paperend", "enabled,1,occurrences,Error, Out of Paper");
				StartProgram();
				FpDevice d = Add(new Quabedor.Fensanor.FP860.Device.PF2iInfo(), "127.0.0.142");

				var p = d.UserConfig.Parameters;
				Assert.Equal("40", p.Xstart.ToString());
				Assert.Equal("Error, Out of Paper", p.AlertOutOfPaper.AlertText.ToString());
				Assert.Equal("127.0.0.142", p.IpAddress.ToString());
				Assert.Equal("255.255.0.0", p.Netmask.ToString());
				Assert.Equal("19200", p.Baudrate1.ToString());
				a.Stop();
			});
		}

		[Fact]
		public void AppliesEditedValuesAndRefusesOnesItsChecksRefuse()
		{
			InProgram.Run(() =>
			{
				StandInPrinter a = Printer("127.0.0.143", "PF2i");
				StartProgram();
				FpDevice d = Add(new Quabedor.Fensanor.FP860.Device.PF2iInfo(), "127.0.0.143");

				var p = d.UserConfig.Parameters;
				Assert.Throws<ArgumentException>(() => p.Netmask.FromString("255.255.0.x"));
				Assert.Equal("255.255.255.0", p.Netmask.ToString());
				p.Xstart.FromString("30");
				p.Netmask.FromString("255.255.255.128");
				d.Accept();
				Idle(() => d.Apply());
				Refresh(d);
				Assert.Equal("30", a.GetSetting("MEDIA,MEDIA SIZE,XSTART"));
				Assert.Equal("255.255.255.128", a.GetSetting("NETWORK,NETMASK"));
				Assert.Equal("30", d.UserConfig.Parameters.Xstart.ToString());
				Assert.Equal("255.255.255.128", d.UserConfig.Parameters.Netmask.ToString());

				typeof(FpDevice).GetMethod("SendTestMail", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
					.Invoke(d, new object[] { "0", "127.0.0.1", "25", "printer@example.com", "admin@example.com" });
				Assert.Equal("0,127.0.0.1,25,printer@example.com,admin@example.com", a.GetSetting("TestMail.Sent"));
				Assert.Equal("", a.GetSetting("lan1.SMTP_ADDR"));
				a.Stop();
			});
		}

		/// <summary>A new SSID is written alone, though the setup listing goes on after its line.</summary>
		[Fact]
		public void AppliesANetworkNameFollowedByOtherSetupLines()
		{
			InProgram.Run(() =>
			{
				StandInPrinter a = Printer("127.0.0.144", "PX4i");
				a.SetSetting("Fingerprint.Interfaces", "WLAN");
				a.SetSetting("Fingerprint.Languages", "FP,IPL");
				StartProgram();
				FpDevice d = Add(new Quabedor.Fensanor.FP860.Device.PX4iInfo(), "127.0.0.144");

				d.UserConfig.Parameters.Ssid.FromString("Dock5");
				d.Accept();
				Idle(() => d.Apply());
				Refresh(d);
				Assert.Equal("Dock5", a.GetSetting("SSID"));
				a.Stop();
			});
		}

		/// <summary>A printer that stops answering while the settings are written: the changes stay pending.</summary>
		[Fact]
		public void AnApplyThatLosesThePrinterKeepsItsChangesPending()
		{
			InProgram.Run(() =>
			{
				StandInPrinter a = Printer("127.0.0.146", "PF2i");
				StartProgram();
				FpDevice d = Add(new Quabedor.Fensanor.FP860.Device.PF2iInfo(), "127.0.0.146");
				a.Log += line => { if (line.Contains("SETUP\"")) a.Stop(); };
				d.UserConfig.Parameters.Xstart.FromString("30");
				d.Accept();
				Idle(() => d.Apply());
				Join(d);
				Assert.True(d.PendingChanges);
			});
		}

		// ---- (stand-ins on 127.0.0.200 .. 127.0.0.206) ----

		[Fact]
		public void DownloadsAFontAnImageAndAFileAndRemovesOne()
		{
			InProgram.Run(() =>
			{
				StandInPrinter a = FtpPrinter("127.0.0.200");
				a.Files.Put("/c/AUTOEXEC.BAT", new byte[] { 65, 13, 10 }, false);
				a.Files.Put("/c/LABELS/OLD.PRG", new byte[] { 65 }, false);
				StartProgram();
				FpDevice d = Add(new Quabedor.Fensanor.FP860.Device.PF2iInfo(), "127.0.0.200");
				string prg = HostFile("LABEL.PRG", 300), ttf = HostFile("MyFont.ttf", 2000), pcx = HostFile("LOGO.PCX", 1000);

				// The file system's folder tools, each with its file dialog, as a user picks a file.
				PickFile(prg);
				FolderTool(d, "/c/", "addFileToFolder").Execute(null);
				PickFile(prg);
				FolderTool(d, "/c/LABELS/", "addFileToFolder").Execute(null);
				PickFile(ttf);
				FolderTool(d, "/c/", "AddFont").Execute(null);
				PickFile(pcx);
				FolderTool(d, "/c/", "AddImage").Execute(null);
				Idle(() => d.Apply());
				Refresh(d);
				Assert.Equal(System.IO.File.ReadAllBytes(prg), a.ReceivedFiles["/c/LABEL.PRG"]);
				Assert.Equal(System.IO.File.ReadAllBytes(prg), a.ReceivedFiles["/c/LABELS/LABEL.PRG"]);
				Assert.Equal(System.IO.File.ReadAllBytes(ttf), a.ReceivedFiles["/c/MyFont.ttf"]);
				Assert.Equal(System.IO.File.ReadAllBytes(pcx), a.ReceivedFiles["/c/LOGO.PCX"]);
				string[] names = d.UserConfig.Resources.Cast<Quabedor.Fingerprint.Core.Configuration.Resource.ResourceBase>().Select(r => r.GetType().Name + ":" + r.Name).ToArray();
				Assert.Contains("Font:MyFont", names);
				Assert.Contains("Image:LOGO.PCX", names);
				Assert.Contains("File:/c/LABEL.PRG", names);
				// The listing info names the file with its folder, and a file of 2 GiB or more is listed.
				Assert.Contains("FSInfo=\"/c/AUTOEXEC.BAT:3:", d.UserConfig.Resources.GetXML());
				Assert.Single(Quabedor.Fingerprint.Core.Proxy.FileSystemListParser.Parse("/c/:\r\n-rw-r--r--    1 admin    admin    3000000000 Jan 1 2024 BIG.BIN\r\n"));

				FileTool(d, "/c/LABEL.PRG", "removeFile").Execute(null);
				Idle(() => d.Apply());
				Refresh(d);
				Assert.False(a.ReceivedFiles.ContainsKey("/c/LABEL.PRG"));
				Assert.True(a.ReceivedFiles.ContainsKey("/c/MyFont.ttf"));
				Assert.DoesNotContain(d.UserConfig.Resources.Cast<Quabedor.Fingerprint.Core.Configuration.Resource.ResourceBase>(), r => r.Name == "/c/LABEL.PRG");
				a.Stop();
			});
		}

		/// <summary>
		/// Images added from the host reach the printer converted to PCX: a 24-bit BMP,
		/// which Mono loads with no resolution, and a PNG added with it, in one Apply.
		/// </summary>
		[Fact]
		public void ABmpAndAPngReachThePrinterConvertedInOneApply()
		{
			InProgram.Run(() =>
			{
				StandInPrinter a = FtpPrinter("127.0.0.145");
				StartProgram();
				FpDevice d = Add(new Quabedor.Fensanor.FP860.Device.PF2iInfo(), "127.0.0.145");
				string folder = System.IO.Path.GetDirectoryName(HostFile("x", 1));
				string bmp = System.IO.Path.Combine(folder, "LOGO.BMP"), png = System.IO.Path.Combine(folder, "MARK.PNG");
				using (var image = new System.Drawing.Bitmap(40, 10, System.Drawing.Imaging.PixelFormat.Format24bppRgb))
				{
					image.Save(bmp, System.Drawing.Imaging.ImageFormat.Bmp);
					image.Save(png, System.Drawing.Imaging.ImageFormat.Png);
				}

				PickFile(bmp);
				FolderTool(d, "/c/", "AddImage").Execute(null);
				PickFile(png);
				FolderTool(d, "/c/", "AddImage").Execute(null);
				Idle(() => d.Apply());
				Refresh(d);
				Assert.Equal(10, a.ReceivedFiles["/c/LOGO.BMP"][0]);
				Assert.Equal(10, a.ReceivedFiles["/c/MARK.PNG"][0]);
				Assert.NotEqual(System.IO.File.ReadAllBytes(png), a.ReceivedFiles["/c/MARK.PNG"]);
				a.Stop();
			});
		}

		[Fact]
		public void UpgradesFirmwareFromAFileAfterCheckingTheAdminLogin()
		{
			InProgram.Run(() =>
			{
				StandInPrinter a = FtpPrinter("127.0.0.201");
				StartProgram();
				FpDevice d = Add(new Quabedor.Fensanor.FP860.Device.PF2iInfo(), "127.0.0.201");
				AsyncResultEventArgs result = null;
				d.UpdateFirmwareAsyncResultEvent += (s, e) => result = e;

				d.CheckFWLogin("admin", "wrong");
				Assert.IsType<LoginDeviceException>(Wait(() => result, 30).Exception);
				result = null;
				d.CheckFWLogin("admin", "pass");
				Assert.True(Wait(() => result, 30).Result);

				string file = HostFile("fw.bin", 30000);
				// A Fingerprint firmware image (FirmwareInfo reads it for the printer's restart answer).
				System.IO.File.WriteAllBytes(file, FpFirmwareTests.Firmware("AX__", "Fingerprint 8.70", 30000));
				result = null;
				d.FirmwareFile = file;
				d.UpdateFirmware();
				// The installer waits for the flash to be written, then for the printer's HELLO.
				AsyncResultEventArgs done = Wait(() => result, 280);
				Assert.True(done.Result, done.Exception == null ? "" : done.Exception.ToString());
				Assert.Equal(System.IO.File.ReadAllBytes(file), a.ReceivedFiles["/FLASH"]);
				Assert.Equal("30000", a.GetSetting("Fingerprint.Flashed"));
				a.Stop();
			});
		}

		[Fact]
		public void RestoresFactoryDefaults()
		{
			InProgram.Run(() =>
			{
				StandInPrinter a = FtpPrinter("127.0.0.202");
				a.SetSetting("MEDIA,MEDIA SIZE,XSTART", "40");
				a.Files.Put("/c/LABEL.PRG", new byte[] { 65 }, false);
				a.Files.Put("/c/AUTOEXEC.BAT", new byte[] { 66, 13, 10 }, false);
				StartProgram();
				FpDevice d = Add(new Quabedor.Fensanor.FP860.Device.PF2iInfo(), "127.0.0.202");
				Assert.Equal("40", d.UserConfig.Parameters.Xstart.ToString());
				AsyncResultEventArgs result = null;
				IFactoryDefaultWizard wizard = d;
				wizard.FactoryDefaultWizardResultEvent += (s, e) => result = e;

				wizard.CheckFactoryDefaultLogin("admin", "pass");
				Assert.True(Wait(() => result, 30).Result);
				result = null;
				wizard.KeepConnectionRelatedSettings = false;
				wizard.SetFactoryDefault();
				Assert.True(Wait(() => result, 90).Result);

				Assert.False(a.ReceivedFiles.ContainsKey("/c/LABEL.PRG"));
				Assert.Equal(new byte[] { 66, 13, 10 }, a.ReceivedFiles["/c/AUTOEXEC.BAT.BAK"]);
				// The restarted printer ran the startup file the program wrote, which put the
				// printer's own startup file back.
				Assert.Contains(a.Commands, c => c.StartsWith("startup: ") && c.Contains("SETSTDIO"));
				Assert.Equal(new byte[] { 66, 13, 10 }, a.ReceivedFiles["/c/AUTOEXEC.BAT"]);
				Assert.Equal("1", a.GetSetting("Fingerprint.Restarts"));
				Refresh(d);
				Assert.Equal("24", d.UserConfig.Parameters.Xstart.ToString());
				a.Stop();
			});
		}

		[Fact]
		public void ADisconnectedPrinterOffersNoApply()
		{
			InProgram.Run(() =>
			{
				StartProgram();
				Quabedor.Device device = Quabedor.Device.CreateDevice(new Quabedor.Fensanor.FP860.Device.PF2iInfo(), new DisconnectedInfo());
				Quabedor.Application.Instance.DeviceSystem.AddDevice(device);
				FpDevice d = (FpDevice)Inner(device);

				Assert.False(d.CanApply());
			});
		}

		[Fact]
		public void PrintsTheTestLabelsAndSetsTheChosenLabelConstant()
		{
			InProgram.Run(() =>
			{
				StandInPrinter a = FtpPrinter("127.0.0.203");
				StartProgram();
				FpDevice d = Add(new Quabedor.Fensanor.FP860.Device.PF2iInfo(), "127.0.0.203");
				IPQWizard pq = d;
				AsyncResultEventArgs result = null;
				pq.ResultEvent += (s, e) => result = e;

				pq.PrintBatch1();
				Assert.True(Wait(() => result, 40).Result);
				Assert.Equal(new[] { "1;50;40", "2;66;40", "3;83;40", "4;99;40", "5;115;40" }, Labels(a, 1, 5));
				// The printer's own values are back after the test labels.
				Assert.Equal("85", a.GetSetting("MEDIA,PAPER TYPE,DIRECT THERMAL,LABEL CONSTANT"));
				result = null;
				pq.PrintBatch2(2);
				Assert.True(Wait(() => result, 40).Result);
				Assert.Equal(new[] { "1;66;40", "2;70;40", "3;74;40", "4;78;40", "5;83;40" }, Labels(a, 6, 5));
				result = null;
				pq.SetValues(3);
				Assert.True(Wait(() => result, 60).Result);
				Assert.Equal("74", a.GetSetting("MEDIA,PAPER TYPE,DIRECT THERMAL,LABEL CONSTANT"));
				Assert.Equal("74", d.UserConfig.Parameters.LabelConstant.ToString());
				a.Stop();
			});
		}

		[Fact]
		public void ChangesThePrintersLanguage()
		{
			InProgram.Run(() =>
			{
				StandInPrinter a = FtpPrinter("127.0.0.204");
				StartProgram();
				FpDevice d = Add(new Quabedor.Fensanor.FP860.Device.PF2iInfo(), "127.0.0.204");
				AsyncResultEventArgs result = null;
				d.UpdateLanguageAsyncResultEvent += (s, e) => result = e;
				// A second listener: each one gets the result.
				AsyncResultEventArgs second = null;
				d.UpdateLanguageAsyncResultEvent += (s, e) => second = e;

				d.CheckLanguageLogin("admin", "pass");
				Assert.True(Wait(() => result, 30).Result);
				Assert.True(Wait(() => second, 30).Result);
				result = null;
				d.NewLanguage = "IPL";
				d.SetLanguage();
				Assert.True(Wait(() => result, 60).Result);
				Assert.Equal("IPL", a.GetSetting("Fingerprint.Language"));
				Assert.Equal("1", a.GetSetting("Fingerprint.Restarts"));
				a.Stop();
			});
		}

		[Fact]
		public void ExportsTheProfileAndImportsItBack()
		{
			InProgram.Run(() =>
			{
				StandInPrinter a = FtpPrinter("127.0.0.205");
				StartProgram();
				FpDevice d = Add(new Quabedor.Fensanor.FP860.Device.PF2iInfo(), "127.0.0.205");
				d.UserConfig.Parameters.Xstart.FromString("30");
				d.Accept();
				string profile = d.Export();
				d.UserConfig.Parameters.Xstart.FromString("50");
				d.Accept();
				Assert.Equal("50", d.StoredConfig.Parameters.Xstart.ToString());

				d.Import(profile);
				Assert.Equal("30", d.UserConfig.Parameters.Xstart.ToString());
				// A file that is no profile is refused, not taken as imported.
				string bad = System.IO.Path.GetTempFileName();
				System.IO.File.WriteAllText(bad, "not a profile");
				Assert.Throws<System.Xml.XmlException>(() => d.Import(bad));
				Idle(() => d.Apply());
				Refresh(d);
				Assert.Equal("30", a.GetSetting("MEDIA,MEDIA SIZE,XSTART"));
				a.Stop();
			});
		}

		// ---- helpers ----

		static StandInPrinter Printer(string address, string model, params string[] options)
		{
			StandInPrinter p = new StandInPrinter(PrinterOptions.Parse(new[] { "--model", model, "--address", address,
				"--snmp-port", "0", "--ftp-port", "0" }.Concat(options).ToArray()));
			p.Start();
			return p;
		}

		/// <summary>
		/// Adds the printer as the add-printer wizard does and waits for the read the device starts
		/// when it is created, then reads it again.
		/// </summary>
		static FpDevice Add(IDeviceInfo info, string address)
		{
			Quabedor.Device device = Quabedor.Device.CreateDevice(info, new NetworkInfo(address, 9100));
			Quabedor.Application.Instance.DeviceSystem.AddDevice(device);
			FpDevice fp = (FpDevice)Inner(device);
			Refresh(fp);
			return fp;
		}

		/// <summary>Waits for the device's worker to end, then reads the printer again.</summary>
		internal static void Refresh(FpDevice device)
		{
			AsyncResultEventArgs result = null;
			Idle<MultipleThreadDeviceException>(device, () => device.RefreshAsync((s, e) => result = e));
			DateTime end = DateTime.Now.AddSeconds(60);
			while (result == null)
			{
				Assert.True(DateTime.Now < end, "timed out");
				Pump(50);
			}
			Assert.True(result.Result, result.Exception == null ? "" : result.Exception.ToString());
		}

		/// <summary>Starts a job of the device once its worker is free.</summary>
		static void Idle(Action start)
		{
			Idle<MultipleThreadDeviceException>(start);
		}

		/// <summary>A PF2i stand-in with its FTP server (files and firmware travel by FTP).</summary>
		static StandInPrinter FtpPrinter(string address)
		{
			StandInPrinter p = new StandInPrinter(PrinterOptions.Parse(new[] { "--model", "PF2i", "--address", address, "--snmp-port", "0" }));
			p.Start();
			return p;
		}

		/// <summary>A file of the given size on the host, in a folder of its own.</summary>
		static string HostFile(string name, int size)
		{
			string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "fp" + Guid.NewGuid().ToString("N"));
			System.IO.Directory.CreateDirectory(dir);
			byte[] data = new byte[size];
			new Random(size).NextBytes(data);
			string path = System.IO.Path.Combine(dir, name);
			System.IO.File.WriteAllBytes(path, data);
			return path;
		}

		/// <summary>Answers the next file dialog with path, as a user types it and presses Open.</summary>
		static void PickFile(string path)
		{
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
			timer.Tick += delegate
			{
				System.Windows.Forms.Form dialog = System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().FirstOrDefault(f => f.Modal);
				if (dialog == null)
					return;
				timer.Stop();
				System.Windows.Forms.ComboBox name = Descendants(dialog).OfType<System.Windows.Forms.ComboBox>().First(c => c.DropDownStyle == System.Windows.Forms.ComboBoxStyle.DropDown);
				name.Text = path;
				Descendants(dialog).OfType<System.Windows.Forms.Button>().First(b => b.Text.Replace("&", "") == "Open").PerformClick();
			};
			timer.Start();
		}

		static System.Collections.Generic.IEnumerable<System.Windows.Forms.Control> Descendants(System.Windows.Forms.Control parent)
		{
			foreach (System.Windows.Forms.Control c in parent.Controls)
			{
				yield return c;
				foreach (System.Windows.Forms.Control d in Descendants(c))
					yield return d;
			}
		}

		/// <summary>Every UI element under the device's, depth first.</summary>
		static System.Collections.Generic.IEnumerable<IUiElement> Elements(IUiElement[] elements)
		{
			foreach (IUiElement e in elements ?? new IUiElement[0])
			{
				yield return e;
				foreach (IUiElement c in Elements(e.GetUiElements()))
					yield return c;
			}
		}

		/// <summary>A tool of a folder in the device's file system view.</summary>
		static Quabedor.Fingerprint.Core.Tool FolderTool(FpDevice device, string folder, string tool)
		{
			IUiElement item = Elements(device.GetUiElements()).First(e => e is Quabedor.Fingerprint.Core.UserInterface.FileSubsystem.FolderSSItem && e.Name == folder);
			return (Quabedor.Fingerprint.Core.Tool)item.GetUiElements().First(e => e is Quabedor.Fingerprint.Core.Tool && e.Name == tool);
		}

		/// <summary>A tool of a file in the device's file system view.</summary>
		static Quabedor.Fingerprint.Core.Tool FileTool(FpDevice device, string file, string tool)
		{
			IUiElement item = Elements(device.GetUiElements()).First(e => e is Quabedor.Fingerprint.Core.UserInterface.FileSubsystem.FileSSItem && e.Name == file);
			return (Quabedor.Fingerprint.Core.Tool)item.GetUiElements().First(e => e is Quabedor.Fingerprint.Core.Tool && e.Name == tool);
		}

		/// <summary>Pumps until the result has come (within seconds).</summary>
		static AsyncResultEventArgs Wait(Func<AsyncResultEventArgs> result, int seconds)
		{
			DateTime end = DateTime.Now.AddSeconds(seconds);
			while (result() == null)
			{
				Assert.True(DateTime.Now < end, "timed out");
				Pump(100);
			}
			return result();
		}

		/// <summary>The labels the stand-in printed: "text;label constant;label factor".</summary>
		static string[] Labels(StandInPrinter printer, int first, int count)
		{
			return Enumerable.Range(first, count).Select(n => printer.GetSetting("Fingerprint.Label." + n)).ToArray();
		}

		/// <summary>The installed options' class names, sorted.</summary>
		static string[] Options(FpDevice device)
		{
			OptionHoldersList holders = device.UserConfig.Options.OptionHolders;
			return Enumerable.Range(0, holders.Count).Select(i => holders[i].GetInstalledOption())
				.Where(o => o != null).Select(o => o.GetType().Name).OrderBy(n => n, StringComparer.Ordinal).ToArray();
		}
	}
}
