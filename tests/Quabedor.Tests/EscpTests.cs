using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Quabedor.Discovery;
using Quabedor.ESCP.Core.Configuration.Resource;
using Quabedor.ESCP.Core.Device;
using Quabedor.Fingerprint.Core.Exceptions;
using Quabedor.Shared;
using Quabedor.Shared.Async;
using Quabedor.StandIn.Printer;
using Quabedor.StandIn.Printer.Languages;
using Xunit;
using Font = Quabedor.ESCP.Core.Configuration.Resource.Font;
using Image = Quabedor.ESCP.Core.Configuration.Resource.Image;

using static Quabedor.Tests.TestProgram;

namespace Quabedor.Tests
{
	/// <summary>
	/// ESC/P printers (073 core; 040, 057, 008/009/088 models) as the program creates them: the
	/// model's Info (the one discovery finds) and a NetworkInfo to a stand-in printer on TCP 9100,
	/// through Device.CreateDevice. Stand-ins listen on 127.0.0.147 and 127.0.0.150 .. 127.0.0.159.
	/// </summary>
	public class EscpTests
	{
		[Fact]
		public void DiscoversAndAddsAPB21AndAPB50()
		{
			InProgram.Run(() =>
			{
				StandInPrinter a = Printer("127.0.0.151", "PB21", "--serial", "2121", "--name", "Dock");
				StandInPrinter b = Printer("127.0.0.152", "PB50", "--language", "escp", "--firmware", "ESC/P 11.3.0", "--serial", "5050");
				StartProgram();
				var found = new List<DeviceFoundInfo>();
				var completed = new ManualResetEvent(false);
				var discoverer = new DeviceDiscoverer();
				discoverer.SetSupportedDevices(Quabedor.Application.Instance.SupportedDevices.GetAllInnerDevices());
				discoverer.OnDeviceFound += (s, e) => { lock (found) found.Add(e.DeviceInfo); };
				discoverer.DiscoveryCompleted += (s, e) => completed.Set();
				discoverer.Cancel();
				discoverer.GetDevices(new UnicastEndpointRange("127.0.0.150", "127.0.0.152", "public"));
				Assert.True(completed.WaitOne(60000));
				discoverer.Dispose();

				Assert.Equal(new[] { "127.0.0.151", "127.0.0.152" }, found.Select(f => f.IpAddress).OrderBy(x => x).ToArray());
				// As the wizard's OK does: the model and firmware found give the device description.
				Func<string, IDeviceInfo> alias = address =>
				{
					DeviceFoundInfo f = found.Single(i => i.IpAddress == address);
					var infos = Enumerable.Range(0, f.Evaluations.Count).Select(i => f.Evaluations.Item(i)).ToDictionary(e => e.InfoType, e => e.Message);
					return Quabedor.DeviceInfoCollector.AliasFactory.CreateAlias(infos[Quabedor.Discovery.InfoType.Firmware], infos[Quabedor.Discovery.InfoType.Model], Quabedor.Application.Instance.SupportedDevices);
				};
				IDeviceInfo pb21 = alias("127.0.0.151");
				IDeviceInfo pb50 = alias("127.0.0.152");
				Assert.IsType<Quabedor.AlnoVik.ESCP1230.Device.PB21Info>(pb21);
				Assert.IsType<Quabedor.Carnival.ESCP1130.Device.PB50Info>(pb50);
				ESCPDevice da = Add(pb21, "127.0.0.151", false), db = Add(pb50, "127.0.0.152", false);
				Read(da);
				Read(db);
				Assert.Equal(new[] { "PB21", "ESC/P 12.3.0", "2121" }, new[] { da.Model, da.Firmware, da.Id });
				Assert.Equal(new[] { "PB50", "ESC/P 11.3.0", "5050" }, new[] { db.Model, db.Firmware, db.Id });
				Assert.Equal(new[] { "FlashNand64", "Printhead200", "RamSimm128", "WirelessNetworkInterface" }, Options(da));
				a.Stop();
				b.Stop();
			});
		}

		[Fact]
		public void ReadsTheConfigurationTheSubsystemsShowAndNotAnotherPrinters()
		{
			InProgram.Run(() =>
			{
				StandInPrinter a = Printer("127.0.0.153", "PB21", "--name", "Shipping");
				a.SetSetting("ESCP.TC.E", "Warehouse 2");
				a.SetSetting("ESCP.TC.ET", "3");
				a.SetSetting("ESCP.NW.M", "255.255.255.0");
				a.SetSetting("ESCP.NW.G", "127.0.0.1");
				a.SetSetting("ESCP.Setup.NETWORK,NAMESERVER", "127.0.0.53");
				a.SetSetting(EscpSession.InterfacesKey, "WLAN,BT");
				a.Files.Put("/d/GRAPHIC/LOGO.PCX", new byte[1234], false);
				a.SetSetting(EscpSession.ModeKey, "EZ");
				a.SetSetting("ESCP.Alert.paperend", "enabled,1,occurrences,Error, Out of Paper");
				StartProgram();
				ESCPDevice d = Add(new Quabedor.AlnoVik.ESCP1230.Device.PB21Info(), "127.0.0.153");

				// Each subsystem's dialog, opened through the device's own element as the main window
				// does, shows what the printer holds (the wireless one a page on: its Next button).
				Assert.Equal(new[] { "Easy Print" }, Dialog(d, "mediaSubsystem", "Print mode"));
				Assert.Equal(new[] { "127.0.0.153", "255.255.255.0", "127.0.0.1", "127.0.0.53", "Shipping" },
					Dialog(d, "lanSubsystem", "IP address", "Netmask", "Default router", "Name server", "System name"));
				Assert.Equal(new[] { "127.0.0.153", "Warehouse 2" }, Dialog(d, "wlanSubsystem", "lblIPAddress", "ApplyButton", "Ssid"));
				Assert.Equal(new[] { "25" }, Dialog(d, "mailSubsystem", "SmtpPort"));
				Assert.Equal(new[] { "PB21", "ESC/P 12.3.0" }, Dialog(d, "systemSubsystem", "lblModel", "lblFirmware"));
				// The printer reports its 128 MB RAM module (RS:128), and the system dialog shows that size.
				Assert.Equal(new[] { "128 MB" }, Dialog(d, "systemSubsystem", "lblRam"));
				foreach (string subsystem in new[] { "serialcommSubsystem", "bluetoothSubsystem", "alertsSubsystem", "avalancheSubsystem" })
					Dialog(d, subsystem);
				var p = d.UserConfig.Parameters;
				Assert.Equal(new[] { "3", "ESCP,FP" }, new[] { p.EapType.ToString(), p.Languages.ToString() });
				Assert.Equal("Error, Out of Paper", p.AlertOutOfPaper.AlertText.ToString());
				Assert.Contains("BluetoothInterface", Options(d));
				Assert.Equal(new[] { "lanSubsystem", "wlanSubsystem", "bluetoothSubsystem", "mailSubsystem", "alertsSubsystem", "avalancheSubsystem" },
					d.GetUiElements().Select(u => u.Name).Where(n => n.StartsWith("lan") || n.StartsWith("wlan") || n.StartsWith("blue") || n.StartsWith("mail") || n.StartsWith("alerts") || n.StartsWith("avalanche")).ToArray());
				Assert.Contains(Resources(d), r => r is Font && r.Name == "Univers" && r.ResourceStatus == ResourceBase.ResourceState.RESIDENT);
				Assert.Contains(Resources(d), r => r is Image && r.Name == "LOGO.PCX" && r.Size == 1234 && r.ResourceStatus == ResourceBase.ResourceState.INSTALLED);
				// The read switches the printer to line print; it is left in the easy-print mode it was in.
				Assert.Equal("EZ", p.PrintMode.ToString());
				Assert.Equal("EZ", a.GetSetting(EscpSession.ModeKey));

				// Another printer (another serial number) at a new address is not read over this one.
				StandInPrinter other = Printer("127.0.0.150", "PB21", "--serial", "9999");
				other.SetSetting("ESCP.TC.E", "Elsewhere");
				Assert.True(d.ChangeConnection(new NetworkInfo("127.0.0.150", 9100)));
				Assert.IsType<SnMismatchDeviceException>(Refresh(d, false).Exception);
				Assert.Equal("Warehouse 2", d.UserConfig.Parameters.Ssid.ToString());
				other.Stop();
				a.Stop();
			});
		}

		[Fact]
		public void AppliesEditedValuesAndRefusesOnesItsChecksRefuse()
		{
			InProgram.Run(() =>
			{
				StandInPrinter a = Printer("127.0.0.154", "PB21");
				StartProgram();
				ESCPDevice d = Add(new Quabedor.AlnoVik.ESCP1230.Device.PB21Info(), "127.0.0.154");

				var p = d.UserConfig.Parameters;
				Assert.Throws<ArgumentException>(() => p.Netmask.FromString("255.255.0.x"));
				Assert.Equal("255.0.0.0", p.Netmask.ToString());
				p.Ssid.FromString("Dock");
				p.IpSelection.FromString("MANUAL");
				p.Netmask.FromString("255.255.0.0");
				p.NameServer.FromString("127.0.0.53");
				p.SystemContact.FromString("JoSmith");
				p.Baudrate.FromString("192");
				d.Accept();
				Assert.True(d.PendingChanges);
				Idle(() => d.Apply());
				Refresh(d);
				Assert.Equal(new[] { "Dock", "0", "255.255.0.0", "127.0.0.53", "JoSmith", "19200" }, new[] { a.GetSetting("ESCP.TC.E"), a.GetSetting("ESCP.NW.D"),
					a.GetSetting("ESCP.NW.M"), a.GetSetting("ESCP.Setup.NETWORK,NAMESERVER"), EscpSession.Mibconf(a, "SYS_CONT"), a.GetSetting("Serial.Baudrate") });
				p = d.UserConfig.Parameters;
				Assert.Equal(new[] { "Dock", "0", "255.255.0.0", "127.0.0.53", "JoSmith" },
					new[] { p.Ssid.ToString(), p.IpSelection.ToString(), p.Netmask.ToString(), p.NameServer.ToString(), p.SystemContact.ToString() });
				Assert.False(d.PendingChanges);

				typeof(ESCPDevice).GetMethod("SendTestMail", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
					.Invoke(d, new object[] { "0", "127.0.0.1", "25", "printer@example.com", "admin@example.com" });
				Assert.Equal("0,127.0.0.1,25,printer@example.com,admin@example.com", a.GetSetting("TestMail.Sent"));
				Assert.Equal("", EscpSession.Mibconf(a, "SMTP_ADDR"));
				// On a machine whose numbers take a decimal comma, the printer's 7.4 is read as 7.4.
				System.Globalization.CultureInfo.DefaultThreadCurrentCulture = new System.Globalization.CultureInfo("de-DE");
				a.SetSetting("ESCP.SSC.V", "7.4");
				Refresh(d);
				Assert.Equal("7.4", d.UserConfig.Parameters.LowPower.ToString());
				a.Stop();
			});
		}

		/// <summary>
		/// The serial line is read (its {QST:SS} reply) into the serial dialog, and an edited baud
		/// rate is written in the PB21's own form, reaches the printer and is read back.
		/// </summary>
		[Fact]
		public void ReadsAndWritesTheBaudRate()
		{
			InProgram.Run(() =>
			{
				StandInPrinter a = Printer("127.0.0.147", "PB21", "--baud", "19200");
				StartProgram();
				ESCPDevice d = Add(new Quabedor.AlnoVik.ESCP1230.Device.PB21Info(), "127.0.0.147");
				Assert.Equal(new[] { "19200", "None" }, Dialog(d, "serialcommSubsystem", "Baudrate", "Handshake"));

				d.UserConfig.Parameters.Baudrate.FromString("38400");
				d.Accept();
				Idle(() => d.Apply());
				Refresh(d);
				Assert.Equal(new[] { "38400", "NONE" }, new[] { a.GetSetting("Serial.Baudrate"), a.GetSetting("Serial.FlowControl") });
				Assert.Equal(new[] { "38400" }, Dialog(d, "serialcommSubsystem", "Baudrate"));
				a.Stop();
			});
		}

		[Fact]
		public void DownloadsListsAndDeletesAFontAndAnImage()
		{
			InProgram.Run(() =>
			{
				StandInPrinter a = Printer("127.0.0.155", "PB21");
				StartProgram();
				ESCPDevice d = Add(new Quabedor.AlnoVik.ESCP1230.Device.PB21Info(), "127.0.0.155");

				byte[] font = FontFile("SANS1", 'Q', "Sans serif test font", 6000);
				string fontFile = Temp(".fnt", font);
				Font.FontHeader header = Font.GetFontHeader(fontFile);
				byte[] logo = new byte[5000];
				new Random(3).NextBytes(logo);
				d.UserConfig.Resources.Add(new Font(header.Name, header.CharName, header.Description, fontFile, ResourceBase.ResourceState.NOTINSTALLED));
				d.UserConfig.Resources.Add(new Image("LOGO.PCX", 'L', "Logo", Temp(".pcx", logo), ResourceBase.ResourceState.NOTINSTALLED));
				d.Accept();
				Idle(() => d.Apply());
				Read(d);
				Assert.Equal(font, a.ReceivedFiles["/d/FONT/SANS1"]);
				Assert.Equal(logo, a.ReceivedFiles["/d/GRAPHIC/LOGO.PCX"]);
				Assert.Contains(Resources(d), r => r is Font && r.Name == "SANS1" && r.ShortName == 'Q' && r.Size == font.Length && r.ResourceStatus == ResourceBase.ResourceState.INSTALLED);
				Assert.Contains(Resources(d), r => r is Image && r.Name == "LOGO.PCX" && r.Size == logo.Length);

				new Quabedor.ESCP.Core.UserInterface.FontSubsystem(d).ContextMenu_RemoveFont((Font)Resources(d).Single(r => r.Name == "SANS1"));
				Idle(() => d.Apply());
				Read(d);
				Assert.False(a.ReceivedFiles.ContainsKey("/d/FONT/SANS1"));
				Assert.DoesNotContain(Resources(d), r => r.Name == "SANS1");
				Assert.Contains(Resources(d), r => r.Name == "LOGO.PCX");
				a.Stop();
			});
		}

		/// <summary>
		/// An image of every byte value reaches a PB21 on USB as it is (the stand-in takes each USB
		/// query on a connection of its own, so it does not keep the image; its raw data is read).
		/// </summary>
		[Fact]
		public void DownloadsAnImageOverUsbUnchanged()
		{
			InProgram.Run(() =>
			{
				StandInPrinter a = Printer("127.0.0.147", "PB21");
				Environment.SetEnvironmentVariable("QUABEDOR_USB_PB21", "127.0.0.147:9100");
				StartProgram();
				Quabedor.Device device = Quabedor.Device.CreateDevice(new Quabedor.AlnoVik.ESCP1230.Device.PB21Info(), new USBInfo("PB21"));
				Quabedor.Application.Instance.DeviceSystem.AddDevice(device);
				ESCPDevice d = (ESCPDevice)Inner(device);
				Read(d);
				byte[] logo = Enumerable.Range(0, 512).Select(i => (byte)i).ToArray();
				d.UserConfig.Resources.Add(new Image("LOGO.PCX", 'L', "Logo", Temp(".pcx", logo), ResourceBase.ResourceState.NOTINSTALLED));
				d.Accept();
				Idle(() => d.Apply());
				Read(d);
				Assert.Contains(BitConverter.ToString(logo), BitConverter.ToString(a.RawData));
				a.Stop();
			});
		}

		/// <summary>
		/// The device wizards' jobs on four printers at once: the bootloader, the firmware, the
		/// language (on a printer that first takes another's exported profile) and factory defaults.
		/// Each ends when the printer is back (HELLO) or the wizard's wait is over.
		/// </summary>
		[Fact]
		public void UpgradesFirmwareAndBootloaderSetsTheLanguageRestoresDefaultsAndMovesTheProfile()
		{
			InProgram.Run(() =>
			{
				StandInPrinter a = Printer("127.0.0.156", "PB21", "--serial", "5656");
				StandInPrinter b = Printer("127.0.0.157", "PB21", "--serial", "5757");
				StandInPrinter c = Printer("127.0.0.158", "PB21", "--serial", "5858");
				StandInPrinter e4 = Printer("127.0.0.159", "PB21", "--serial", "5959");
				a.SetSetting("ESCP.TC.E", "Profile");
				c.SetSetting("ESCP.TC.E", "Custom");
				StartProgram();
				ESCPDevice da = Add(new Quabedor.AlnoVik.ESCP1230.Device.PB21Info(), "127.0.0.156", false);
				ESCPDevice db = Add(new Quabedor.AlnoVik.ESCP1230.Device.PB21Info(), "127.0.0.157", false);
				ESCPDevice dc = Add(new Quabedor.AlnoVik.ESCP1230.Device.PB21Info(), "127.0.0.158", false);
				ESCPDevice dd = Add(new Quabedor.AlnoVik.ESCP1230.Device.PB21Info(), "127.0.0.159", false);
				foreach (ESCPDevice d in new[] { da, db, dc, dd })
					Read(d);

				string profile = Temp(".xml", new byte[0]);
				System.IO.File.Copy(da.Export(), profile, true);
				db.Import(profile);
				Assert.Equal(new[] { "Profile", "5757" }, new[] { db.UserConfig.Parameters.Ssid.ToString(), db.Id });
				// A file that is no profile is refused, not taken as imported.
				Assert.Throws<System.Xml.XmlException>(() => db.Import(Temp(".xml", System.Text.Encoding.ASCII.GetBytes("not a profile"))));

				AsyncResultEventArgs language = null, defaults = null, firmware = null, bootloader = null;
				db.UpdateLanguageAsyncResultEvent += (s, e) => language = e;
				Assert.Contains("FP", db.PrinterSupportedLanguages);
				db.NewLanguage = "FP";
				Idle(() => db.SetLanguage());
				dc.FactoryDefaultWizardResultEvent += (s, e) => defaults = e;
				((IFactoryDefaultWizard)dc).KeepConnectionRelatedSettings = false;
				Idle(() => dc.SetFactoryDefault());
				dd.UpdateFirmwareAsyncResultEvent += (s, e) => bootloader = e;
				Quabedor.FWWizard.Globals.selectedTask = "Bootloader";
				dd.FirmwareFile = Temp(".bin", new byte[3000]);
				Idle(() => dd.UpdateFirmware());
				// An ESC/P firmware image: its SUP line (level 9.4, version 12.31) and the code.
				byte[] image = new byte[70000];
				new Random(5).NextBytes(image);
				System.Text.Encoding.ASCII.GetBytes("\x1B{SUP:U:EL,EL4,EL3,EL2,ES4,ES3,94,1231}\r\n").CopyTo(image, 0);
				da.UpdateFirmwareAsyncResultEvent += (s, e) => firmware = e;
				Quabedor.FWWizard.Globals.selectedTask = "Firmware";
				da.FirmwareFile = Temp(".bin", image);
				Idle(() => da.UpdateFirmware());

				Until(() => language != null && defaults != null && firmware != null && bootloader != null, 120);
				Assert.True(firmware.Result, firmware.Exception == null ? "" : firmware.Exception.ToString());
				Assert.Equal(image, a.ReceivedFiles["/tmp/upgrade.bin"]);
				Assert.True(bootloader.Result, bootloader.Exception == null ? "" : bootloader.Exception.ToString());
				Assert.Equal(dd.FirmwareFile.Substring(dd.FirmwareFile.LastIndexOf('\\') + 1), e4.GetSetting("Upgraded.Bootloader"));
				Assert.Equal(3000, e4.ReceivedFiles["/tmp/upgrade.bin"].Length);
				Assert.True(language.Result, language.Exception == null ? "" : language.Exception.ToString());
				Assert.Equal("FP", b.GetSetting("ESCP.Language"));
				Assert.True(defaults.Result);
				Assert.Equal(new[] { "1", null }, new[] { c.GetSetting("FactoryDefault"), c.GetSetting("ESCP.TC.E") });
				a.Stop();
				b.Stop();
				c.Stop();
				e4.Stop();
			});
		}

		// ---- helpers ----

		static StandInPrinter Printer(string address, string model, params string[] options)
		{
			StandInPrinter p = new StandInPrinter(PrinterOptions.Parse(new[] { "--model", model, "--address", address }.Concat(options).ToArray()));
			p.Start();
			return p;
		}

		/// <summary>
		/// Adds the printer as the add-printer wizard does; with wait, waits for the read the device
		/// starts when it is created (see Read).
		/// </summary>
		static ESCPDevice Add(IDeviceInfo info, string address, bool wait = true)
		{
			Quabedor.Device device = Quabedor.Device.CreateDevice(info, new NetworkInfo(address, 9100));
			Quabedor.Application.Instance.DeviceSystem.AddDevice(device);
			ESCPDevice d = (ESCPDevice)Inner(device);
			if (wait)
				Read(d);
			return d;
		}

		/// <summary>Waits for the device's worker (the read it starts when created) to end; the printer has then been read.</summary>
		static void Read(ESCPDevice device)
		{
			Until(() => typeof(ESCPDevice).GetField("_workerThread", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(device) == null);
			Assert.NotEqual("", device.Id);
		}

		/// <summary>Waits for the device's worker to end, then reads the printer again.</summary>
		static AsyncResultEventArgs Refresh(ESCPDevice device, bool succeeds = true)
		{
			AsyncResultEventArgs result = null;
			Idle<MultipleThreadDeviceException>(device, () => device.RefreshAsync((s, e) => result = e));
			Until(() => result != null);
			Assert.True(result.Result == succeeds, result.Exception == null ? "" : result.Exception.ToString());
			return result;
		}

		/// <summary>Starts a job of the device once its worker is free.</summary>
		static void Idle(Action start)
		{
			Idle<MultipleThreadDeviceException>(start);
		}

		static void Until(Func<bool> condition, int seconds = 60)
		{
			DateTime end = DateTime.Now.AddSeconds(seconds);
			while (!condition())
			{
				Assert.True(DateTime.Now < end, "timed out");
				Pump(50);
			}
		}

		/// <summary>
		/// Opens a subsystem's dialog as the program does (the device's element; the form comes out
		/// through ShowForm) and reads the fields: a control of that name, or the field in the row a
		/// label of that text heads. A button's name clicks it (the wireless dialog's Next).
		/// </summary>
		static string[] Dialog(ESCPDevice device, string subsystem, params string[] fields)
		{
			var texts = new List<string>();
			ShowFormHandler show = (s, e) =>
			{
				e.Form.Show();
				System.Windows.Forms.Application.DoEvents();
				foreach (System.Windows.Forms.Control field in fields.Select(f => Field(e.Form, f)))
				{
					if (field is System.Windows.Forms.Button)
						((System.Windows.Forms.Button)field).PerformClick();
					else
						texts.Add(field.Text);
					System.Windows.Forms.Application.DoEvents();
				}
				e.Form.Close();
			};
			device.ShowForm += show;
			device.GetUiElements().OfType<ISubsystem>().Single(x => x.Name == subsystem).Execute(null);
			device.ShowForm -= show;
			return texts.ToArray();
		}

		static System.Windows.Forms.Control Field(System.Windows.Forms.Form form, string field)
		{
			System.Windows.Forms.Control[] named = form.Controls.Find(field, true);
			if (named.Length > 0)
				return named.Single();
			System.Windows.Forms.Control label = All(form).Single(c => c is System.Windows.Forms.Label && c.Text == field);
			var table = (System.Windows.Forms.TableLayoutPanel)label.Parent;
			return table.GetControlFromPosition(1, table.GetRow(label));
		}

		static IEnumerable<System.Windows.Forms.Control> All(System.Windows.Forms.Control parent)
		{
			return parent.Controls.Cast<System.Windows.Forms.Control>().SelectMany(c => new[] { c }.Concat(All(c)));
		}

		/// <summary>The installed options' class names, sorted.</summary>
		static string[] Options(ESCPDevice device)
		{
			var holders = device.UserConfig.Options.OptionHolders;
			return Enumerable.Range(0, holders.Count).Select(i => holders[i].GetInstalledOption())
				.Where(o => o != null).Select(o => o.GetType().Name).OrderBy(n => n, StringComparer.Ordinal).ToArray();
		}

		static ResourceBase[] Resources(ESCPDevice device)
		{
			return device.UserConfig.Resources.Cast<ResourceBase>().ToArray();
		}

		/// <summary>A font file: the 54-byte header the program reads (name at 8, short name at 13, description at 34), then data.</summary>
		static byte[] FontFile(string name, char shortName, string description, int length)
		{
			byte[] file = new byte[length];
			new Random(4).NextBytes(file);
			Array.Clear(file, 0, 54);
			System.Text.Encoding.ASCII.GetBytes(name.PadRight(5).Substring(0, 5)).CopyTo(file, 8);
			file[13] = (byte)shortName;
			System.Text.Encoding.ASCII.GetBytes("12/18/26").CopyTo(file, 26);
			System.Text.Encoding.ASCII.GetBytes(description.PadRight(20).Substring(0, 20)).CopyTo(file, 34);
			return file;
		}

		static string Temp(string extension, byte[] data)
		{
			string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "escp" + Guid.NewGuid().ToString("N") + extension);
			System.IO.File.WriteAllBytes(file, data);
			return file;
		}
	}
}
