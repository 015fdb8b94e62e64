using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Quabedor.Discovery;
using Quabedor.Fingerprint.Core.Exceptions;
using Quabedor.PrireVex.Core.Configuration.Option;
using Quabedor.PrireVex.Core.Configuration.Resource;
using Quabedor.PrireVex.Core.Device;
using Quabedor.Shared;
using Quabedor.Shared.Async;
using Quabedor.StandIn.Printer;
using Xunit;

using static Quabedor.Tests.TestProgram;

namespace Quabedor.Tests
{
	/// <summary>
	/// PrireVex printers (056 core, 060 DaldeBex 7.10 and 018 DaldeBex 7.11 models PF8t and PF8d)
	/// as the program creates them: found by the program's discovery, then the model's Info and a
	/// NetworkInfo through Device.CreateDevice, against a stand-in printer on TCP 9100 and its web
	/// pages on port 80. Stand-ins listen on 127.0.0.170 .. 127.0.0.179.
	/// </summary>
	public class PrireVexTests
	{
		[Fact]
		public void DiscoversAndAddsAPF8tAndAPF8dWithTheirPrintheads()
		{
			InProgram.Run(() =>
			{
				StandInPrinter t = Printer("127.0.0.170", "PF8t", true);
				StandInPrinter d = Printer("127.0.0.171", "PF8d", true, "--firmware", "DaldeBex 7.11");
				t.SetSetting("PrireVex.Resolution", "300");
				StartProgram();
				var found = new List<DeviceFoundInfo>();
				var completed = new ManualResetEvent(false);
				var discoverer = new DeviceDiscoverer();
				discoverer.SetSupportedDevices(Quabedor.Application.Instance.SupportedDevices.GetAllInnerDevices());
				discoverer.OnDeviceFound += (s, e) => { lock (found) found.Add(e.DeviceInfo); };
				discoverer.DiscoveryCompleted += (s, e) => completed.Set();
				discoverer.Cancel();
				discoverer.GetDevices(new UnicastEndpointRange("127.0.0.170", "127.0.0.172", "public"));
				Assert.True(completed.WaitOne(60000));
				discoverer.Dispose();

				Assert.Equal(new[] { "127.0.0.170", "127.0.0.171" }, found.Select(f => f.IpAddress).OrderBy(a => a).ToArray());
				DeviceFoundInfo ft = found.Single(f => f.IpAddress == "127.0.0.170");
				DeviceFoundInfo fd = found.Single(f => f.IpAddress == "127.0.0.171");
				Assert.Equal(new[] { "PF8t", "DaldeBex 7.10", "9100" }, new[] { Info(ft, InfoType.Model), Info(ft, InfoType.Firmware), Info(ft, InfoType.TCPPort) });
				Assert.Equal(new[] { "PF8d", "DaldeBex 7.11", "9100" }, new[] { Info(fd, InfoType.Model), Info(fd, InfoType.Firmware), Info(fd, InfoType.TCPPort) });
				Assert.IsType<Quabedor.Gallarex.DaldeBex710.Device.PF8tInfo>(ft.Device);
				Assert.IsType<Quabedor.Gallarex.DaldeBex711.Device.PF8dInfo>(fd.Device);

				DALDEBEXDevice dt = Add(ft.Device, "127.0.0.170");
				DALDEBEXDevice dd = Add(fd.Device, "127.0.0.171");
				Assert.IsType<Quabedor.Gallarex.DaldeBex711.Device.PF8d>(dd);
				Assert.Equal(new[] { "PF8t", "DaldeBex 7.10", "123456" }, new[] { dt.Model, dt.Firmware, dt.Id });
				Assert.Equal(new[] { "PF8d", "DaldeBex 7.11" }, new[] { dd.Model, dd.Firmware });
				Assert.Contains("Printhead300", Options(dt));
				Assert.Contains("Printhead200", Options(dd));
				Assert.True(dd.UserConfig.Options.IsLanActive);
				t.Stop();
				d.Stop();
			});
		}

		[Fact]
		public void RefreshReadsMediaSerialLanAlertsMailAndResources()
		{
			InProgram.Run(() =>
			{
				StandInPrinter p = Printer("127.0.0.172", "PF8t", false, "--baud", "19200");
				p.SetSetting("PrireVex.Width", "600");
				p.SetSetting("PrireVex.Gap", "B018");
				p.SetSetting("PrireVex.Density", "12");
				p.SetSetting("PrireVex.ip.netmask", "255.255.0.0");
				p.SetSetting("PrireVex.Web.SMTPServer", "127.0.0.25");
				p.SetSetting("PrireVex.Web.EmailConfigTo", "desk@example.com");
				p.SetSetting("PrireVex.Web.mailMode6", "1");
				p.SetSetting("PrireVex.Web.SNMP_Community", "office");
				p.Files.Put("/images/LOGO.PCX", new byte[] { 10, 5, 1, 8 }, false);
				p.Files.Put("/forms/SHIP", Encoding.ASCII.GetBytes("FS\"SHIP\"\nFE\n"), false);
				p.Files.Put("/fonts/a", new byte[] { 0 }, false);
				p.SetSetting("PrireVex.Font.a", "24,0");
				StartProgram();
				DALDEBEXDevice d = Add(new Quabedor.Gallarex.DaldeBex710.Device.PF8tInfo(), "127.0.0.172");

				var v = d.UserConfig.Parameters;
				Assert.Equal(new[] { "600", "B018", "12", "19", "N", "8", "1" },
					new[] { v.Width.ToString(), v.Gap.ToString(), v.Density.ToString(), v.Baudrate.ToString(), v.Parity.ToString(), v.Databits.ToString(), v.Stopbits.ToString() });
				Assert.Equal(new[] { "dhcp", "127.0.0.172", "255.255.0.0", "9100" },
					new[] { v.IpSelection.ToString(), v.IpAddress.ToString(), v.Netmask.ToString(), v.TcpPort.ToString() });
				Assert.Equal(new[] { "Out of Media", "1", "0" }, new[] { v.AlertDescription6.ToString(), v.AlertMailMode6.ToString(), v.AlertMailMode5.ToString() });
				Assert.Equal(new[] { "127.0.0.25", "desk@example.com", "office", "1.05" },
					new[] { v.SmtpAddress.ToString(), v.AlertMailToAddress.ToString(), v.SnmpReadCommunity.ToString(), v.EthernetFirmwareVersion.ToString() });
				Assert.Equal(new[] { "Font a", "Form SHIP", "Image LOGO.PCX" }, Resources(d));
				Assert.Equal(new[] { "AlertsSubsystem", "FontSubsystem", "FormSubsystem", "ImageSubsystem", "LanSubsystem", "MailSubsystem", "MediaSubsystem", "SerialcommSubsystem", "SystemSubsystem" },
					d.GetUiElements().Select(e => e.GetType().Name).Where(n => n.EndsWith("Subsystem")).OrderBy(n => n, StringComparer.Ordinal).ToArray());
				p.Stop();
			});
		}

		[Fact]
		public void AppliesEditedMediaSerialAndWebValuesAndARefreshShowsThem()
		{
			InProgram.Run(() =>
			{
				StandInPrinter p = Printer("127.0.0.173", "PF8t", false);
				StartProgram();
				DALDEBEXDevice d = Add(new Quabedor.Gallarex.DaldeBex710.Device.PF8tInfo(), "127.0.0.173");

				var v = d.UserConfig.Parameters;
				v.Width.FromString("640");
				v.Density.FromString("7");
				v.Baudrate.FromString("38400");
				v.SmtpAddress.FromString("127.0.0.26");
				v.AlertMailMode2.FromString("1");
				d.Accept();
				Apply(d);
				Assert.Equal(new[] { "640", "7", "38400", "127.0.0.26", "1", "0" }, new[] { p.GetSetting("PrireVex.Width"), p.GetSetting("PrireVex.Density"),
					p.GetSetting(StandInPrinter.SerialBaudKey), p.GetSetting("PrireVex.Web.SMTPServer"), p.GetSetting("PrireVex.Web.mailMode2"), p.GetSetting("PrireVex.Web.mailMode1") });

				Refresh(d);
				v = d.UserConfig.Parameters;
				Assert.Equal(new[] { "640", "7", "38", "127.0.0.26", "1" },
					new[] { v.Width.ToString(), v.Density.ToString(), v.Baudrate.ToString(), v.SmtpAddress.ToString(), v.AlertMailMode2.ToString() });
				p.Stop();
			});
		}

		/// <summary>
		/// The LAN dialog's second choice, Static, is the one WriteParameters writes a fixed
		/// address for (with the protocol, the netmask and a network reset).
		/// </summary>
		[Fact]
		public void ApplyingAStaticAddressWritesTheProtocolAddressAndNetmask()
		{
			InProgram.Run(() =>
			{
				StandInPrinter p = Printer("127.0.0.176", "PF8t", false);
				StartProgram();
				DALDEBEXDevice d = Add(new Quabedor.Gallarex.DaldeBex710.Device.PF8tInfo(), "127.0.0.176");
				Assert.Equal(new[] { "DHCP", "Static" }, d.UserConfig.Parameters.IpSelection.GetPresentationValues().Take(2).ToArray());

				d.UserConfig.Parameters.IpSelection.Value = 1;
				d.UserConfig.Parameters.Netmask.FromString("255.255.254.0");
				d.Accept();
				Apply(d);
				Assert.Equal(new[] { "permanent", "127.0.0.176", "255.255.254.0" },
					new[] { p.GetSetting("PrireVex.ip.protocol"), p.GetSetting("PrireVex.ip.addr"), p.GetSetting("PrireVex.ip.netmask") });
				Assert.Contains("raw: ^NR", p.Commands);
				Assert.Equal(new[] { "permanent", "255.255.254.0" }, new[] { d.UserConfig.Parameters.IpSelection.ToString(), d.UserConfig.Parameters.Netmask.ToString() });
				p.Stop();
			});
		}

		/// <summary>A nameserver change alone, with the same TCP port and IP selection, is written.</summary>
		[Fact]
		public void ApplyingANameServerAloneWritesIt()
		{
			InProgram.Run(() =>
			{
				StandInPrinter p = Printer("127.0.0.179", "PF8t", false);
				StartProgram();
				DALDEBEXDevice d = Add(new Quabedor.Gallarex.DaldeBex710.Device.PF8tInfo(), "127.0.0.179");
				d.UserConfig.Parameters.NameServer.FromString("127.0.0.53");
				d.Accept();
				Apply(d);
				Assert.Equal("127.0.0.53", p.GetSetting("PrireVex.nameserver"));
				p.Stop();
			});
		}

		[Fact]
		public void PrintsTheConfigurationLabelAndSetsFactoryDefaults()
		{
			InProgram.Run(() =>
			{
				StandInPrinter p = Printer("127.0.0.174", "PF8d", false);
				p.SetSetting("PrireVex.Width", "500");
				p.SetSetting(StandInPrinter.SerialBaudKey, "57600");
				StartProgram();
				DALDEBEXDevice d = Add(new Quabedor.Gallarex.DaldeBex710.Device.PF8dInfo(), "127.0.0.174");
				Assert.Equal("500", d.UserConfig.Parameters.Width.ToString());

				Idle(() => d.PrintConfigurationAsync(null));
				Wait(() => p.GetSetting("PrireVex.Printed.U") == "1", 20);

				AsyncResultEventArgs result = null;
				d.FactoryDefaultWizardResultEvent += (s, e) => result = e;
				Idle(() => d.SetFactoryDefault());
				Wait(() => result != null, 120);
				Assert.True(result.Result, result.Exception == null ? "" : result.Exception.ToString());
				Assert.Equal(new[] { "832", "9600" }, new[] { p.GetSetting("PrireVex.Width"), p.GetSetting(StandInPrinter.SerialBaudKey) });
				Assert.Equal(new[] { "832", "96" }, new[] { d.UserConfig.Parameters.Width.ToString(), d.UserConfig.Parameters.Baudrate.ToString() });
				p.Stop();
			});
		}

		[Fact]
		public void DownloadsAnImageAndAFontAndUpgradesFirmwareFromAUfzButNotFromAnotherFile()
		{
			InProgram.Run(() =>
			{
				StandInPrinter p = Printer("127.0.0.175", "PF8t", false);
				StartProgram();
				DALDEBEXDevice d = Add(new Quabedor.Gallarex.DaldeBex710.Device.PF8tInfo(), "127.0.0.175");

				string dir = Path.Combine(Path.GetTempPath(), "prirevex-" + Guid.NewGuid().ToString("N"));
				Directory.CreateDirectory(dir);
				string image = Path.Combine(dir, "LOGO.PCX");
				System.IO.File.WriteAllBytes(image, Enumerable.Range(0, 300).Select(i => (byte)i).ToArray());
				d.UserConfig.Resources.Add(new ImageFile("LOGO.PCX", 300, "Host", image));
				int[] codes = Enumerable.Range(65, 3).ToArray();
				d.UserConfig.Resources.AddFont(new Font("a", 24, "Host", "DejaVu Sans", 24, 0, 0, 0, 0, 0, "Custom", codes, codes, "1", codes.Length, 0));
				d.Accept();
				Apply(d);
				Assert.Equal(Enumerable.Range(0, 300).Select(i => (byte)i).ToArray(), p.Files.Get("/images/LOGO.PCX"));
				Assert.NotNull(p.Files.Get("/fonts/a"));
				Assert.Contains("Image LOGO.PCX", Resources(d));
				Assert.Contains("Font a", Resources(d));
				// The characters of a custom range: Cancel leaves the choice as it was, OK keeps it.
				bool[] chosen = new bool[224];
				foreach (string end in new[] { "btnCancel", "btnOK" })
				{
					var select = new Quabedor.HCD.Core.UserInterface.DlgCharSelect(chosen);
					select.UnicodeValues = Enumerable.Range(32, 224).Select(i => (char)i).ToArray();
					select.Show();
					foreach (string button in new[] { "btnUpperCase", end })
						((System.Windows.Forms.Button)select.Controls.Find(button, true)[0]).PerformClick();
					Assert.Equal(end == "btnOK" ? 26 : 0, chosen.Count(c => c));
				}

				string ufz = Path.Combine(dir, "PF8.ufz");
				using (var zip = new Ionic.Zip.ZipFile())
				{
					zip.AddEntry("BoardFW.bin", new byte[5000]);
					zip.AddEntry("Bootload.bin", new byte[1200]);
					zip.AddEntry("IntermecEthernet.bin", new byte[700]);
					zip.Save(ufz);
				}
				Assert.Equal(new[] { true, false }, new[] { Flash(d, ufz), Flash(d, image) });
				Assert.Equal(new[] { 5000, 1200, 700 }, new[] { "BoardFW.bin", "Bootload.bin", "Ethernet.bin" }.Select(f => p.Files.Get("/firmware/" + f).Length).ToArray());
				// Stopped while the restarting printer does not answer yet, the upgrade fails.
				var tasks = new List<Quabedor.Shared.Progress.ITask>();
				d.AddTask += (s, e) => { lock (tasks) tasks.Add(e.Task); };
				p.Log += line =>
				{
					if (line.EndsWith(">> UV") && p.Running)
					{
						p.Stop();
						ThreadPool.QueueUserWorkItem(_ => { Thread.Sleep(500); lock (tasks) tasks[0].Abort(); });
					}
				};
				Assert.False(Flash(d, ufz));
			});
		}

		/// <summary>
		/// Each subsystem's dialog opens, as its tool in the main window opens it, with the
		/// printer's values (the System dialog is not listed in the window, its tool opens it the same way).
		/// </summary>
		[Fact]
		public void EachSubsystemDialogOpensWithThePrintersValues()
		{
			InProgram.Run(() =>
			{
				StandInPrinter p = Printer("127.0.0.178", "PF8t", false);
				p.SetSetting("PrireVex.Density", "12");
				p.SetSetting("PrireVex.Web.SMTPServer", "127.0.0.27");
				StartProgram();
				DALDEBEXDevice d = Add(new Quabedor.Gallarex.DaldeBex710.Device.PF8tInfo(), "127.0.0.178");
				Assert.Equal(new[] { "12", "832" }, DpTests.Dialog(d, "mediaSubsystem", "Density", "LabelWidth"));
				Assert.Equal(new[] { "9600" }, DpTests.Dialog(d, "serialcommSubsystem", "Baudrate"));
				Assert.Equal(new[] { "9100", "127.0.0.178" }, DpTests.Dialog(d, "lanSubsystem", "TcpPort", "lblIPAddress"));
				Assert.Equal(new[] { "127.0.0.27" }, DpTests.Dialog(d, "mailSubsystem", "SmtpAddress"));
				Assert.Equal(new[] { "PF8t" }, DpTests.Dialog(d, "systemSubsystem", "lblModel"));
				Assert.Empty(DpTests.Dialog(d, "alertsSubsystem"));
				p.Stop();
			});
		}

		/// <summary>
		/// The factory default wizard, started from the device's toolbar in the main window: the
		/// login page hands the password to the device and moves on once the device accepts it;
		/// the printer is reset.
		/// </summary>
		[Fact]
		public void TheFactoryDefaultWizardLogsOnAndResetsThePrinter()
		{
			InProgram.Run(() =>
			{
				StandInPrinter p = Printer("127.0.0.177", "PF8t", false);
				p.SetSetting("PrireVex.Width", "500");
				Quabedor.MainGUI.MainForm form = FpToolTests.Start("127.0.0.177", "Factory Default Wizard", new Quabedor.Gallarex.DaldeBex710.Device.PF8tInfo());
				string[] pages = FpToolTests.RunWizard(form, "Factory Default Wizard", new Dictionary<string, Action<System.Windows.Forms.Control>>
				{
					{ "Login", page => FpToolTests.Find<System.Windows.Forms.TextBox>(page, "passwordTextBox").Text = "pass" },
				}, 120);
				Assert.Equal(new[] { "WelcomePage", "Login", "Restore", "FinishedPage" }, pages);
				Assert.Equal("832", p.GetSetting("PrireVex.Width"));
				FpToolTests.Stop(form);
				p.Stop();
			});
		}

		// ---- helpers ----

		static StandInPrinter Printer(string address, string model, bool snmp, params string[] options)
		{
			StandInPrinter p = new StandInPrinter(PrinterOptions.Parse(new[] { "--model", model, "--address", address,
				"--snmp-port", snmp ? "161" : "0", "--ftp-port", "0" }.Concat(options).ToArray()));
			p.Start();
			return p;
		}

		static string Info(DeviceFoundInfo info, InfoType type)
		{
			for (int i = 0; i < info.Evaluations.Count; i++)
				if (info.Evaluations.Item(i).InfoType == type)
					return info.Evaluations.Item(i).Message;
			return null;
		}

		/// <summary>
		/// Adds the printer as the add-printer wizard does and waits for the read the device starts
		/// when it is created, then reads it again.
		/// </summary>
		static DALDEBEXDevice Add(IDeviceInfo info, string address)
		{
			Quabedor.Device device = Quabedor.Device.CreateDevice(info, new NetworkInfo(address, 9100));
			Quabedor.Application.Instance.DeviceSystem.AddDevice(device);
			DALDEBEXDevice d = (DALDEBEXDevice)Inner(device);
			Refresh(d);
			return d;
		}

		/// <summary>Waits for the device's worker to end, then reads the printer again.</summary>
		static void Refresh(DALDEBEXDevice device)
		{
			AsyncResultEventArgs result = null;
			Idle<MultipleThreadDeviceException>(device, () => device.RefreshAsync((s, e) => result = e));
			Wait(() => result != null, 60);
			Assert.True(result.Result, result.Exception == null ? "" : result.Exception.ToString());
		}

		/// <summary>
		/// Applies the edited values as the Apply tool does, once the device's worker is free, and
		/// waits for it to end; fails on the message the device shows for an error.
		/// </summary>
		static void Apply(DALDEBEXDevice device)
		{
			var messages = new List<string>();
			MessageHandler handler = (s, e) => { lock (messages) messages.Add(e.Text); };
			device.Message += handler;
			WaitIdle(device);
			device.Apply();
			WaitIdle(device);
			device.Message -= handler;
			Assert.Equal(new string[0], messages.ToArray());
		}

		static void WaitIdle(DALDEBEXDevice device)
		{
			System.Reflection.FieldInfo worker = typeof(DALDEBEXDevice).GetField("_workerThread", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
			Wait(() => worker.GetValue(device) == null, 120);
		}

		/// <summary>Upgrades the firmware from file as the firmware wizard starts it; true when it succeeded.</summary>
		static bool Flash(DALDEBEXDevice device, string file)
		{
			AsyncResultEventArgs result = null;
			AsyncResultEventHandler handler = (s, e) => result = e;
			device.UpdateFirmwareAsyncResultEvent += handler;
			device.FirmwareFile = file;
			Idle(() => device.UpdateFirmware());
			Wait(() => result != null, 120);
			device.UpdateFirmwareAsyncResultEvent -= handler;
			return result.Result;
		}

		/// <summary>Starts a job of the device once its worker is free.</summary>
		static void Idle(Action start)
		{
			Idle<MultipleThreadDeviceException>(start);
		}

		static void Wait(Func<bool> done, int seconds)
		{
			DateTime end = DateTime.Now.AddSeconds(seconds);
			while (!done())
			{
				Assert.True(DateTime.Now < end, "timed out");
				Pump(50);
			}
		}

		/// <summary>The installed options' class names.</summary>
		static string[] Options(DALDEBEXDevice device)
		{
			OptionHoldersList holders = device.UserConfig.Options.OptionHolders;
			return Enumerable.Range(0, holders.Count).Select(i => holders[i].GetInstalledOption())
				.Where(o => o != null).Select(o => o.GetType().Name).ToArray();
		}

		/// <summary>The device's resources as "Font a", "Image LOGO.PCX", sorted.</summary>
		static string[] Resources(DALDEBEXDevice device)
		{
			var list = new List<string>();
			foreach (ResourceBase r in device.UserConfig.Resources)
				list.Add((r is Quabedor.PrireVex.Core.Configuration.Resource.Font ? "Font" : r is Quabedor.PrireVex.Core.Configuration.Resource.Image || r is ImageFile ? "Image" : "Form") + " " + r.Name);
			return list.OrderBy(n => n, StringComparer.Ordinal).ToArray();
		}
	}
}
