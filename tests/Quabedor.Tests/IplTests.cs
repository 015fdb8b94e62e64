using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using Quabedor.Shared;
using Quabedor.Shared.Async;
using Quabedor.StandIn.Printer;
using Xunit;
using IPL2700 = Quabedor.Fensanor.IPL2700;

using static Quabedor.Tests.TestProgram;

namespace Quabedor.Tests
{
	/// <summary>
	/// IPL printers (052 IPL2700 with 068's pieces, 089 IPL260, 005 IPL200; 033 Delta IPL1060 with
	/// 047's Carnival devices) as the program creates them: the model's Info and a NetworkInfo to a
	/// stand-in printer speaking IPL on TCP 9100, through Device.CreateDevice. Stand-ins listen on
	/// 127.0.0.180 .. 127.0.0.199 and 127.0.0.10.
	/// </summary>
	public class IplTests
	{
		/// <summary>
		/// The add-printer wizard's search over a range finds the four printers; each is added with
		/// the description its model and firmware give, as the wizard's OK does, and read.
		/// </summary>
		[Fact]
		public void DiscoversAndAddsAPF2iAPX4iAPD41AndAPB50()
		{
			InProgram.Run(() =>
			{
				var printers = new[]
				{
					Printer("127.0.0.182", "PF2i", "IPL 2.70.0", "--snmp-port", "161", "--serial", "1820"),
					Printer("127.0.0.183", "PX4i", "IPL 2.60", "--snmp-port", "161", "--serial", "1830"),
					Printer("127.0.0.184", "PD41", "IPL 10.6.0", "--snmp-port", "161", "--serial", "1840"),
					Printer("127.0.0.185", "PB50", "IPL 11.5.2", "--snmp-port", "161", "--serial", "1850"),
				};
				StartProgram();
				var found = new List<Quabedor.Discovery.DeviceFoundInfo>();
				var completed = new ManualResetEvent(false);
				var discoverer = new Quabedor.Discovery.DeviceDiscoverer();
				discoverer.SetSupportedDevices(Quabedor.Application.Instance.SupportedDevices.GetAllInnerDevices());
				discoverer.OnDeviceFound += (s, e) => { lock (found) found.Add(e.DeviceInfo); };
				discoverer.DiscoveryCompleted += (s, e) => completed.Set();
				discoverer.Cancel();
				discoverer.GetDevices(new Quabedor.Discovery.UnicastEndpointRange("127.0.0.182", "127.0.0.185", "public"));
				Assert.True(completed.WaitOne(60000));
				discoverer.Dispose();

				// As the wizard's OK does: the model and firmware found give the device description
				// (AliasFactory.CreateAlias), which creates the device.
				Assert.Equal(printers.Select(p => p.Options.Address), found.Select(f => f.IpAddress).OrderBy(a => a));
				var added = new List<string>();
				foreach (Quabedor.Discovery.DeviceFoundInfo f in found.OrderBy(f => f.IpAddress))
				{
					var infos = Enumerable.Range(0, f.Evaluations.Count).Select(i => f.Evaluations.Item(i)).ToDictionary(e => e.InfoType, e => e.Message);
					IDeviceInfo info = Quabedor.DeviceInfoCollector.AliasFactory.CreateAlias(infos[Quabedor.Discovery.InfoType.Firmware],
						infos[Quabedor.Discovery.InfoType.Model], Quabedor.Application.Instance.SupportedDevices);
					IDevice d = Add(info, f.IpAddress);
					Assert.True(printers.Single(p => p.Options.Address == f.IpAddress).Options.Serial == (string)Config(d, "SerialNo"), string.Join("\n", Messages));
					added.Add(d.GetType().FullName + " " + d.Model + " " + d.Firmware);
				}
				Assert.Equal(new[] { "Quabedor.Fensanor.IPL2700.Device.PF2i EasyCoder PF2i IPL 2.70.0", "Quabedor.Fensanor.IPL2700.Device.PX4i EasyCoder PX4i IPL 2.60",
					"Quabedor.Delta.IPL1060.Device.TALRETOR EasyCoder TALRETOR IPL 10.6.0", "Quabedor.Carnival.IPL1152.Device.PB50 PB50 IPL 11.5.2" }, added);
				Assert.Empty(Messages);
				foreach (StandInPrinter p in printers)
					p.Stop();
			});
		}

		/// <summary>
		/// A refresh reads the setup, the SI settings, alerts, wireless values, .mibconf (mail,
		/// system, Avalanche) and the font, graphic and format lists; the device's pages show them.
		/// </summary>
		[Fact]
		public void ReadsTheConfigurationIntoThePagesAndTheFontGraphicAndFormatLists()
		{
			InProgram.Run(() =>
			{
				StandInPrinter a = Printer("127.0.0.181", "PF2i", "IPL 2.70.0", "--baud", "19200");
				a.SetSetting("IPL.Interfaces", "eth0 wi0 RFID");
				a.SetSetting("IPL.Setup.MEDIA ,DARKNESS", "5");
				a.SetSetting("IPL.Trap.paperend", "disabled,3,seconds,No paper");
				a.SetSetting("IPL.WLAN.CHANNEL", "6");
				a.SetSetting("IPL.SI.D", "12");
				a.SetSetting("IPL.Setup.RFID,VOIDTEXT", "BAD");
				a.SetSetting("IPL.Font.50", "Swiss 721,301,2048");
				a.SetSetting("IPL.Graphic.2", "logo,0,120");
				a.SetSetting("IPL.Format.7", "FORMAT7,0,80");
				a.Files.Put("/c/ADMIN/.mibconf", System.Text.Encoding.ASCII.GetBytes("&SYS_LOC=Dock+4&SMTP_ADDR=127.0.0.1&AVA_INP=manual"), false);
				StartProgram();
				var d = (IPL2700.Device.IPLDevice)Add(new IPL2700.Device.PF2iInfo(), "127.0.0.181");
				Run(d, "Refresh");

				var p = d.UserConfig.Parameters;
				Assert.Equal("123456", d.UserConfig.SerialNo);
				Assert.Equal(new[] { "True", "True" }, new[] { d.UserConfig.Options.Wired.ToString(), d.UserConfig.Options.Wiredless.ToString() });
				Assert.Equal(new[] { "19200", "5", "127.0.0.181", "disabled,3,seconds,No paper", "12", "Dock 4", "127.0.0.1", "manual" },
					new[] { p.Baudrate.ToString(), p.Darkness.ToString(), p.IPAddress.ToString(), p.PaperEndAlert.ToString(), p.Endofprintskipdistance.ToString(),
						p.SystemLocation.ToString(), p.MailServer.ToString(), p.AvalancheEnablerMode.ToString() });
				// The pages the main window opens show them.
				var shown = new[]
				{
					Tuple.Create("mediaSubsystem", "label3", "5"), Tuple.Create("mediaSubsystem", "textBoxEndofprintskipdistance", "12"),
					Tuple.Create("serialcommSubsystem", "Baudrate", "19200"), Tuple.Create("lanSubsystem", "IPAddress", "127.0.0.181"),
					Tuple.Create("wlanSubsystem", "ultraLabelIPAddress", "127.0.0.181"), Tuple.Create("mailSubsystem", "MailServer", "127.0.0.1"),
					Tuple.Create("alertsSubsystem", "PaperEndAlertMessage", "No paper"), Tuple.Create("avalancheSubsystem", "EnablerMode", "Manual"),
					Tuple.Create("RFIDSubsystem", "RFIDVoidText", "BAD"), Tuple.Create("systemSubsystem", "ultraLabel7", "4096 Kb"),
				};
				foreach (var page in shown.GroupBy(t => t.Item1))
				{
					Dictionary<string, string> texts = Dialog(d, page.Key);
					foreach (var t in page)
						Assert.Equal(t.Item1 + " " + t.Item3, t.Item1 + " " + texts[t.Item2]);
				}
				var files = d.UserConfig.Files;
				Assert.Contains("Swiss 721", Enumerable.Range(0, files.Fonts.Count).Select(i => files.Fonts[i].FontName.ToString()));
				Assert.Equal("logo", files.Images[0].ImageFriendlyName.ToString());
				Assert.Equal("7", files.Formats[0].FormatNumber.ToString());
				a.Stop();
			});
		}

		/// <summary>
		/// Values edited in the configuration are written by Apply (setup file, SI commands, alerts,
		/// wireless settings); the stand-in keeps them and a refresh reads them back. The same
		/// through the Delta line's device (PD41).
		/// </summary>
		[Fact]
		public void AppliesEditedValuesAndARefreshShowsThem()
		{
			InProgram.Run(() =>
			{
				StandInPrinter a = Printer("127.0.0.186", "PF2i", "IPL 2.70.0");
				a.SetSetting("IPL.Interfaces", "eth0 wi0");
				StandInPrinter b = Printer("127.0.0.187", "PD41", "IPL 10.6.0");
				StartProgram();
				var d = (IPL2700.Device.IPLDevice)Add(new IPL2700.Device.PF2iInfo(), "127.0.0.186");
				var p = d.UserConfig.Parameters;
				p.Darkness.FromString("7");
				p.Baudrate.FromString("38400");
				p.MediaType.FromString("MARK");
				p.Endofprintskipdistance.FromString("25");
				p.PauseAlert.FromString("disabled,4,seconds,Paused");
				p.SSID.FromString("Dock4");
				d.AcceptConfigurationChanges();
				Run(d, "AcceptAndApplyConfiguartionChanges");
				Assert.Equal(new[] { "7", "38400", "MARK", "25", "disabled,4,seconds,Paused", "Dock4" },
					new[] { "IPL.Setup.MEDIA ,DARKNESS", "Serial.Baudrate", "IPL.Setup.MEDIA ,MEDIA TYPE", "IPL.SI.D", "IPL.Trap.pause", "IPL.WLAN.SSID" }.Select(a.GetSetting));
				a.SetSetting("IPL.Setup.MEDIA ,DARKNESS", "3");
				Run(d, "Refresh");
				p = d.UserConfig.Parameters;
				// (The SSID is written, but the command that reads it back is hidden in the code.)
				Assert.Equal(new[] { "3", "38400", "MARK", "25", "disabled,4,seconds,Paused" },
					new[] { p.Darkness.ToString(), p.Baudrate.ToString(), p.MediaType.ToString(), p.Endofprintskipdistance.ToString(), p.PauseAlert.ToString() });

				var t = (Quabedor.Delta.IPL1060.Device.IPLDevice)Add(new Quabedor.Delta.IPL1060.Device.PD41Info(), "127.0.0.187");
				t.UserConfig.Parameters.Darkness.FromString("9");
				t.AcceptConfigurationChanges();
				Run(t, "AcceptAndApplyConfiguartionChanges");
				Assert.Equal("9", b.GetSetting("IPL.Setup.MEDIA ,DARKNESS"));
				Run(t, "Refresh");
				Assert.Equal("9", Dialog(t, "mediaSubsystem")["label3"]);
				a.Stop();
				b.Stop();
			});
		}

		/// <summary>
		/// A PD41 the program saved comes back at the next start from its stored connection (the
		/// device is made without connection details, as Application does with the saved devices);
		/// its System page opens on the network it is connected to.
		/// </summary>
		[Fact]
		public void APD41ReopenedAtStartOpensItsSystemPage()
		{
			InProgram.Run(() =>
			{
				StandInPrinter a = Printer("127.0.0.193", "PD41", "IPL 10.6.0");
				StartProgram();
				var t = (Quabedor.Delta.IPL1060.Device.IPLDevice)Add(new Quabedor.Delta.IPL1060.Device.PD41Info(), "127.0.0.193");
				var again = (Quabedor.Delta.IPL1060.Device.IPLDevice)new Quabedor.Delta.IPL1060.Device.PD41Info().CreateDevice(t.WorkingDirectory, t.DeviceInfo);
				WaitIdle(again);
				Assert.Contains("127.0.0.193", Dialog(again, "systemSubsystem")["ultraLabel14"]);
				Assert.Empty(Messages);
				a.Stop();
			});
		}

		/// <summary>
		/// A PD41 that answers the configuration write with an error: Apply reports it and the
		/// change stays pending.
		/// </summary>
		[Fact]
		public void AnApplyThePrinterAnswersWithAnErrorIsReportedAndStaysPending()
		{
			InProgram.Run(() =>
			{
				StandInPrinter a = Printer("127.0.0.197", "PD41", "IPL 10.6.0");
				a.SetSetting("IPL.SetupError", "Error: setup refused");
				StartProgram();
				var t = (Quabedor.Delta.IPL1060.Device.IPLDevice)Add(new Quabedor.Delta.IPL1060.Device.PD41Info(), "127.0.0.197");
				t.UserConfig.Parameters.Darkness.FromString("9");
				t.AcceptConfigurationChanges();
				t.AcceptAndApplyConfiguartionChanges();
				WaitIdle(t);
				Assert.Contains("Error configuring printer", string.Join("\n", Messages));
				Assert.True(t.UserConfig.Parameters.Darkness.Changed);
				a.Stop();
			});
		}

		/// <summary>
		/// The font, graphic and format that the stored settings mark for upload (each the last of
		/// its list) are asked of the PD41 by the next refresh; the format's file keeps its commands.
		/// </summary>
		[Fact]
		public void ARefreshUploadsTheLastFontGraphicAndFormatMarkedForIt()
		{
			InProgram.Run(() =>
			{
				StandInPrinter a = Printer("127.0.0.196", "PD41", "IPL 10.6.0");
				a.SetSetting("IPL.Font.50", "Swiss 721,301,2048");
				a.SetSetting("IPL.Graphic.2", "logo,0,120");
				a.SetSetting("IPL.Format.7", "FORMAT7,0,80");
				a.SetSetting("IPL.Format.7.Commands", "<STX>E7;<ETX>");
				StartProgram();
				var t = (Quabedor.Delta.IPL1060.Device.IPLDevice)Add(new Quabedor.Delta.IPL1060.Device.PD41Info(), "127.0.0.196");
				var files = t.UserConfig.Files;
				files.Fonts[files.Fonts.Count - 1].FontToFile.FromString("true");
				files.Images[files.Images.Count - 1].ImageToFile.FromString("true");
				files.Formats[files.Formats.Count - 1].FormatToFile.FromString("true");
				t.UserConfig.Serialize();
				Run(t, "Refresh");
				Assert.Contains("raw: \x1bv50", a.Commands);
				Assert.Contains("raw: \x1bu2", a.Commands);
				Assert.Contains("raw: \x1bx7", a.Commands);
				Assert.Equal("<STX><ESC>P<ETX><STX>E7;<ETX><STX>R<ETX>\r\n", System.IO.File.ReadAllText(System.IO.Path.Combine(t.WorkingDirectory, "Format07.FMT")));
				a.Stop();
			});
		}

		/// <summary>
		/// A graphic added in the Add Graphic dialog and a format file are downloaded by Apply; the
		/// printer lists them on the next refresh, and the Test Print dialog prints the format and
		/// the graphic. (The font download, through the IPLConverter.dll stand-in, is DownloadsAFontAddedInTheAddFontDialog.)
		/// </summary>
		[Fact]
		public void DownloadsAGraphicAndAFormatAndTestPrintsThem()
		{
			InProgram.Run(() =>
			{
				StandInPrinter a = Printer("127.0.0.188", "PF2i", "IPL 2.70.0");
				StartProgram();
				var d = (IPL2700.Device.IPLDevice)Add(new IPL2700.Device.PF2iInfo(), "127.0.0.188");
				string picture = System.IO.Path.Combine(d.WorkingDirectory, "logo.bmp");
				using (var bmp = new System.Drawing.Bitmap(16, 2))
				{
					for (int x = 0; x < 16; x++)
						for (int y = 0; y < 2; y++)
							bmp.SetPixel(x, y, x < 8 ? System.Drawing.Color.Black : System.Drawing.Color.White);
					bmp.Save(picture, System.Drawing.Imaging.ImageFormat.Bmp);
				}
				using (var dlg = new IPL2700.UserInterface.AddGraphicDlg(d, "Add Graphic"))
				{
					Invoke(dlg, "dlg_Load", null, EventArgs.Empty);
					Field<System.Windows.Forms.TextBox>(dlg, "textBox1").Text = picture;
					Field<System.Windows.Forms.Control>(dlg, "Description").Text = "logo";
					Field<System.Windows.Forms.RadioButton>(dlg, "radioButton1").Checked = true;
					Field<System.Windows.Forms.ComboBox>(dlg, "Mag").Text = "1x";
					Field<System.Windows.Forms.RadioButton>(dlg, "degree0").Checked = true;
					Field<System.Windows.Forms.ComboBox>(dlg, "Location").SelectedIndex = 3;
					Invoke(dlg, "ultraButton4_Click", null, EventArgs.Empty);
				}
				// As subAddFormat does with the file the user picks.
				string file = System.IO.Path.Combine(d.WorkingDirectory, "ship.fmt");
				System.IO.File.WriteAllText(file, "<STX><ESC>C<ETX><STX><ESC>P<ETX><STX>E5;F5;<ETX><STX>H0;o10,10;f0;c2;d3,SHIP;<ETX><STX>R<ETX>");
				var format = new IPL2700.File.Format();
				format.FormatNumber.FromString("5");
				format.FormatFriendlyName.FromString("ship.fmt");
				format.FormatPath.FromString(file);
				d.UserConfig.Files.Formats.Add(format);
				d.AcceptConfigurationChanges();
				Run(d, "AcceptAndApplyConfiguartionChanges");
				Assert.Equal("logo,0,4", a.GetSetting("IPL.Graphic.3"));
				Assert.Equal("<STX>E5;F5;<ETX><STX>H0;o10,10;f0;c2;d3,SHIP;<ETX>", a.GetSetting("IPL.Format.5.Commands"));

				Run(d, "Refresh");
				var files = d.UserConfig.Files;
				Assert.Equal(new[] { "3 logo" }, Enumerable.Range(0, files.Images.Count).Select(i => files.Images[i].ImageNumber + " " + files.Images[i].ImageFriendlyName));
				Assert.Equal(new[] { "5" }, Enumerable.Range(0, files.Formats.Count).Select(i => files.Formats[i].FormatNumber.ToString()));
				// The format read back names no file here: applying again keeps it on the printer.
				d.AcceptConfigurationChanges();
				Run(d, "AcceptAndApplyConfiguartionChanges");
				Assert.Equal("<STX>E5;F5;<ETX><STX>H0;o10,10;f0;c2;d3,SHIP;<ETX>", a.GetSetting("IPL.Format.5.Commands"));
				using (var dlg = new IPL2700.UserInterface.TestPrintDlg(d, "Test Print"))
				{
					Invoke(dlg, "FillListview");
					Field<System.Windows.Forms.RadioButton>(dlg, "radioButton2").Checked = true;
					Invoke(dlg, "ultraButton4_Click", null, EventArgs.Empty);
					WaitIdle(d);
					Assert.Equal("format 05 x1", a.GetSetting("IPL.LastPrinted"));
					Field<System.Windows.Forms.RadioButton>(dlg, "radioButton6").Checked = true;
					Invoke(dlg, "ultraButton4_Click", null, EventArgs.Empty);
					WaitIdle(d);
				}
				Assert.Equal("format 1 x1", a.GetSetting("IPL.LastPrinted"));
				Assert.Equal("2", a.GetSetting("IPL.Printed"));
				Assert.Null(a.GetSetting("IPL.Format.1"));
				Assert.Empty(Messages);
				a.Stop();
			});
		}

		/// <summary>
		/// Factory Defaults on the wireless dialog's Security page puts the mode and the
		/// authentication back to their defaults.
		/// </summary>
		[Fact]
		public void TheWirelessSecurityPageResetsTheAuthenticationToo()
		{
			InProgram.Run(() =>
			{
				StandInPrinter a = Printer("127.0.0.196", "PF2i", "IPL 2.70.0");
				a.SetSetting("IPL.Interfaces", "eth0 wi0");
				StartProgram();
				var d = (IPL2700.Device.IPLDevice)Add(new IPL2700.Device.PF2iInfo(), "127.0.0.196");
				using (var dlg = new IPL2700.UserInterface.NetworkWirelessDlg(d, "Network"))
				{
					dlg.Show();
					Pump(50);
					Field<System.Windows.Forms.RadioButton>(dlg, "radioButtonStaticWEP").Checked = true;
					d.UserConfig.Parameters.Auth.FromString("SHARED");
					Invoke(dlg, "ultraButtonFactoryDefaults_Click", null, EventArgs.Empty);
					var p = d.UserConfig.Parameters;
					Assert.Equal(new[] { "True", "TTLS", "OFF", "OPEN" }, new[] { Field<System.Windows.Forms.RadioButton>(dlg, "radioButtonDynamicWEP").Checked.ToString(),
						p.EAPType.ToString(), p.WPA.ToString(), p.Auth.ToString() });
				}
				a.Stop();
			});
		}

		/// <summary>
		/// Diagnostics read the printer's memory, environment, system settings, kernel log and
		/// network statistics; the report written from the configuration holds them.
		/// </summary>
		[Fact]
		public void DiagnosticsAreReadAndReported()
		{
			InProgram.Run(() =>
			{
				StandInPrinter a = Printer("127.0.0.189", "PB50", "IPL 11.5.2");
				a.SetSetting("IPL.KernelLog", "kernel: media sensor calibrated\r\n");
				StartProgram();
				var d = (Quabedor.Delta.IPL1060.Device.IPLDevice)Add(new Quabedor.Carnival.IPL1152.Device.PB50Info(), "127.0.0.189");
				Run(d, "Diagnostics");
				var p = d.UserConfig.Parameters;
				Assert.Contains("media sensor calibrated", p.KernelLog.ToString());
				Assert.Contains("SETENV_OS{MAC}", p.EnvironmentInfo.ToString());
				Assert.Contains("kB free", p.MemInfo.ToString());
				Assert.Contains("127.0.0.189", p.NetworkStatistics.ToString());
				string report = System.IO.Path.Combine(d.WorkingDirectory, "report.html");
				d.Report(report);
				Assert.Contains("media sensor calibrated", System.IO.File.ReadAllText(report));
				a.Stop();
			});
		}

		/// <summary>
		/// The wizard's login is checked (a wrong password fails). The firmware file is checked
		/// (@(#)KERN header with the AX__ signature and the language name): a wrong file is refused;
		/// a right one goes up by FTP as FLASH. The wizard's Cancel then restarts the printer and
		/// waits for its Hello.
		/// </summary>
		[Fact]
		public void ChecksTheLoginAndUpgradesFirmwareFromAFileRefusingAWrongOneAndRebootsOnCancel()
		{
			InProgram.Run(() =>
			{
				StandInPrinter a = Printer("127.0.0.190", "PF4i", "IPL 2.70.0", "--ftp-port", "21");
				StartProgram();
				var d = (IPL2700.Device.IPLDevice)Add(new IPL2700.Device.PF4iInfo(), "127.0.0.190");
				var login = new List<AsyncResultEventArgs>();
				AsyncResultEventHandler onLogin = (s, e) => { lock (login) login.Add(e); };
				d.UpdateFirmwareAsyncResultEvent += onLogin;
				d.CheckFWLogin("admin", "wrong");
				Until(() => login.Count == 1);
				Assert.Equal("Login failed", login[0].Exception.Message);
				d.CheckFWLogin("admin", "pass");
				Until(() => login.Count == 2);
				Assert.True(login[1].Result);
				d.UpdateFirmwareAsyncResultEvent -= onLogin;
				string wrong = System.IO.Path.Combine(d.WorkingDirectory, "wrong.bin");
				System.IO.File.WriteAllBytes(wrong, Firmware("XX__", "IPL 2.71"));
				Assert.Throws<ArgumentException>(() => d.FirmwareFile = wrong);
				// Header bytes that are not ASCII before the marker: the file is still taken.
				string prefixed = System.IO.Path.Combine(d.WorkingDirectory, "ipl271b.bin");
				System.IO.File.WriteAllBytes(prefixed, new byte[] { 0xC3, 0xA9 }.Concat(Firmware("AX__", "IPL 2.71")).ToArray());
				d.FirmwareFile = prefixed;
				string file = System.IO.Path.Combine(d.WorkingDirectory, "ipl271.bin");
				byte[] data = Firmware("AX__", "IPL 2.71");
				System.IO.File.WriteAllBytes(file, data);
				d.FirmwareFile = file;
				d.UpdateFirmware();
				DateTime end = DateTime.Now.AddSeconds(30);
				while (!a.ReceivedFiles.ContainsKey("/FLASH"))
				{
					Assert.True(DateTime.Now < end, "no upload");
					Pump(100);
				}
				Assert.Equal(data, a.ReceivedFiles["/FLASH"]);
				// The device now waits over a minute for the new firmware to start; the wizard's Cancel ends that and reboots.
				int polls = a.Commands.Count(c => c.Contains("echo 'Hello'"));
				var results = new List<AsyncResultEventArgs>();
				d.UpdateFirmwareAsyncResultEvent += (s, e) => { lock (results) results.Add(e); };
				d.AbortFirmwareUpdate();
				// The reboot's result, once the printer said Hello (the aborted upgrade reports none).
				end = DateTime.Now.AddSeconds(90);
				while (!results.ToArray().Any(r => r.Result))
				{
					Assert.True(DateTime.Now < end, "no reboot: " + string.Join(", ", results.ToArray().Select(r => "" + r.Exception)));
					Pump(100);
				}
				Assert.True(a.Commands.Count(c => c.Contains("echo 'Hello'")) > polls);
				Assert.Empty(Messages);
				a.Stop();
			});
		}

		/// <summary>
		/// The print quality wizard prints its batch with the candidate sensitivities and applies
		/// the chosen one; the configuration is exported and imported back; the factory default
		/// wizard (keeping the connection settings) writes the defaults, waits for the printer's
		/// restart and reads it again; not keeping them, it writes the defaults and ends there (also
		/// on a PD41).
		/// </summary>
		[Fact]
		public void PrintsQualityLabelsExportsAndImportsAndRestoresFactoryDefaults()
		{
			InProgram.Run(() =>
			{
				StandInPrinter a = Printer("127.0.0.191", "PM4i", "IPL 2.70.0");
				a.SetSetting("IPL.Setup.MEDIA ,DARKNESS", "5");
				a.SetSetting("IPL.Font.8", "Swiss 721,301,2048");
				StartProgram();
				var d = (IPL2700.Device.IPLDevice)Add(new IPL2700.Device.PM4iInfo(), "127.0.0.191");
				var results = new List<AsyncResultEventArgs>();
				d.ResultEvent += (s, e) => { lock (results) results.Add(e); };
				d.PrintBatch1();
				Until(() => results.Count == 1);
				Assert.True(results[0].Result, "" + results[0].Exception);
				string[] values = Field<string[]>(d, "_SensistivityValues");
				Assert.Equal(values.Length, a.Commands.Count(c => c.StartsWith("raw: \x0fg")));
				d.SetValues(2);
				Until(() => results.Count == 2);
				Assert.Equal(values[1], a.GetSetting("IPL.Setup.MEDIA ,SENSITIVITY"));

				string exported = d.Export();
				d.UserConfig.Parameters.Darkness.FromString("9");
				d.Import(exported);
				Assert.Equal("5", d.UserConfig.Parameters.Darkness.ToString());

				var done = new List<AsyncResultEventArgs>();
				d.FactoryDefaultWizardResultEvent += (s, e) => { lock (done) done.Add(e); };
				d.KeepConnectionRelatedSettings = true;
				d.SetFactoryDefault();
				Until(() => done.Count == 1, 120);
				Assert.True(done[0].Result, "" + done[0].Exception);
				Assert.Equal("0", a.GetSetting("IPL.Setup.MEDIA ,DARKNESS"));
				Assert.Null(a.GetSetting("IPL.Font.8"));
				Assert.Equal("0", d.UserConfig.Parameters.Darkness.ToString());
				Assert.Contains("&FAMILY=fensanor", System.Text.Encoding.ASCII.GetString(a.Files.Get("/c/ADMIN/.mibconf")));
				Assert.Equal("127.0.0.191", a.GetSetting("IPL.Setup.NETWORK,IP ADDRESS") ?? "127.0.0.191");
				// Without keeping them, the printer takes its new network settings and drops the
				// connection; the device is left without one.
				d.KeepConnectionRelatedSettings = false;
				DropsItsConnectionAfterASetup(a);
				d.SetFactoryDefault();
				Until(() => done.Count == 2, 120);
				Assert.True(done[1].Result, "" + done[1].Exception);
				Assert.Null(d.Connection);
				StandInPrinter b = Printer("127.0.0.195", "PD41", "IPL 10.6.0");
				var t = (Quabedor.Delta.IPL1060.Device.IPLDevice)Add(new Quabedor.Delta.IPL1060.Device.PD41Info(), "127.0.0.195");
				t.FactoryDefaultWizardResultEvent += (s, e) => { lock (done) done.Add(e); };
				DropsItsConnectionAfterASetup(b);
				t.SetFactoryDefault();
				Until(() => done.Count == 3, 120);
				Assert.True(done[2].Result, "" + done[2].Exception);
				Assert.Null(t.Connection);
				Assert.Empty(Messages);
				a.Stop();
				b.Stop();
			});
		}

		/// <summary>
		/// In the main window the added PX4i is a device node with its Formats, Fonts and Images
		/// lists, and the list view lists its subsystems: a double click on one opens its dialog on
		/// its first page with the printer's values (the media dialog takes OK, the network dialog
		/// Cancel). Refresh on the Device menu reads the printer, and the Formats list shows the
		/// printer's formats.
		/// </summary>
		[Fact]
		public void MainWindowListsAnAddedPX4iWithItsSubsystemsToolsAndFiles()
		{
			InProgram.Run(() =>
			{
				StandInPrinter a = Printer("127.0.0.192", "PX4i", "IPL 2.60");
				a.SetSetting("IPL.Format.7", "FORMAT7,0,80");
				a.SetSetting("IPL.Setup.MEDIA ,LBL LENGTH DOTS", "900");
				a.SetSetting("IPL.SI.t (lower case)", "1");
				a.SetSetting("IPL.SI.f (lower case)", "-5");
				Quabedor.MainGUI.MainForm form = MainWindowTests.Start();
				IDevice inner = Add(new Quabedor.Fensanor.IPL260.Device.PX4iInfo(), "127.0.0.192");
				var tree = All(form).OfType<Infragistics.Win.UltraWinTree.UltraTree>().Single();
				tree.SelectedNode = tree.Nodes[0].Nodes.Cast<System.Windows.Forms.TreeNode>().Single(n => n.Text == "PX4i@127.0.0.192");
				Pump(200);
				var view = All(form).OfType<Quabedor.MainGUI.QuabedorListview>().Single();
				var list = Field<System.Windows.Forms.ListView>(view, "listView1");
				Assert.Equal(new[] { "Media", "Serial Comm", "Network", "E-Mail", "Alerts", "Avalanche", "System", "Formats", "Fonts", "Images" },
					list.Items.Cast<System.Windows.Forms.ListViewItem>().Select(i => i.Text));
				var shown = new List<string>();
				foreach (var open in new[] { Tuple.Create("Media", "LblLengthDots", "OK"), Tuple.Create("Network", "ultraLabel5", "Cancel") })
				{
					MainWindowTests.OnDialog(dialog =>
					{
						var page = All(dialog).OfType<System.Windows.Forms.TabControl>().First().SelectedTab;
						shown.Add(page.Visible + " " + All(dialog).Single(c => c.Name == open.Item2).Text);
						All(dialog).OfType<System.Windows.Forms.Button>().First(b => b.Text == open.Item3).PerformClick();
					});
					// A double click where the item is, as the list view sees it.
					System.Drawing.Rectangle at = list.Items.Cast<System.Windows.Forms.ListViewItem>().Single(i => i.Text == open.Item1).Bounds;
					Invoke(view, "listView1_MouseUp", list, new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 2, at.X + 2, at.Y + 2, 0));
					Invoke(view, "listView1_DoubleClick", list, EventArgs.Empty);
				}
				Assert.Equal(new[] { "True 900", "True Connected" }, shown);
				// OK keeps the rest adjustment of a self-strip printer.
				Assert.Equal("-5", ((IPL2700.Device.IPLDevice)inner).UserConfig.Parameters.LabelRestPoint.ToString());
				a.SetSetting("IPL.Setup.MEDIA ,DARKNESS", "6");
				// The Device menu's Refresh, as clicked.
				MainWindowTests.Click(MainWindowTests.DeviceMenu(form), "Refresh");
				WaitIdle(inner);
				Assert.Equal("6", ((IPL2700.Device.IPLDevice)inner).UserConfig.Parameters.Darkness.ToString());
				tree.SelectedNode = tree.SelectedNode.Nodes.Cast<System.Windows.Forms.TreeNode>().Single(n => n.Text == "Formats");
				Pump(200);
				var listed = list.Items.Cast<System.Windows.Forms.ListViewItem>()
					.Select(it => string.Join("/", it.SubItems.Cast<System.Windows.Forms.ListViewItem.ListViewSubItem>().Select(x => x.Text)));
				Assert.Equal(new[] { "FORMAT7/7" }, listed);
				Assert.Empty(Messages);
				form.Close();
				a.Stop();
			});
		}

		/// <summary>
		/// A font added in the Add Font dialog is converted and downloaded by Apply; the printer
		/// keeps it in the slot chosen, with the values the dialog gave.
		/// </summary>
		[Fact]
		public void DownloadsAFontAddedInTheAddFontDialog()
		{
			InProgram.Run(() =>
			{
				StandInPrinter a = Printer("127.0.0.10", "PF2i", "IPL 2.70.0");
				StartProgram();
				var d = (IPL2700.Device.IPLDevice)Add(new IPL2700.Device.PF2iInfo(), "127.0.0.10");
				string font = System.IO.Path.Combine(d.WorkingDirectory, "swiss.ttf");
				using (var dlg = new IPL2700.UserInterface.AddFontDlg(d, "Add Font"))
				{
					Invoke(dlg, "dlg_Load", null, EventArgs.Empty);
					Field<System.Windows.Forms.TextBox>(dlg, "textBoxSelected").Text = font;
					Field<System.Windows.Forms.Control>(dlg, "Description").Text = "swiss";
					Field<System.Windows.Forms.ComboBox>(dlg, "Point").SelectedIndex = 2;
					Field<System.Windows.Forms.ComboBox>(dlg, "ComboBoxLocation").SelectedIndex = 1;
					Invoke(dlg, "ultraButton4_Click", null, EventArgs.Empty);
				}
				d.AcceptConfigurationChanges();
				Run(d, "AcceptAndApplyConfiguartionChanges");
				// Access, type, storage (scalable), charset (full), size option (points), points,
				// width and height (the dialog's 42), name, path.
				string values = "0,0,2,0,1,10,42,42,," + font + ";";
				Assert.Equal(values, a.GetSetting("IPL.Font.4.Data"));
				Assert.Equal("swiss,200," + values.Length, a.GetSetting("IPL.Font.4"));
				Assert.Empty(Messages);
				a.Stop();
			});
		}

		/// <summary>
		/// A font the converter cannot write (a folder stands where its file goes) fails in the Add
		/// Font dialog and is not added, so no Apply sends it.
		/// </summary>
		[Fact]
		public void AFontTheConverterCannotWriteIsNotAdded()
		{
			InProgram.Run(() =>
			{
				StandInPrinter a = Printer("127.0.0.196", "PF2i", "IPL 2.70.0");
				StartProgram();
				var d = (IPL2700.Device.IPLDevice)Add(new IPL2700.Device.PF2iInfo(), "127.0.0.196");
				System.IO.Directory.CreateDirectory(System.IO.Path.Combine(d.WorkingDirectory, "font4.IBF"));
				using (var dlg = new IPL2700.UserInterface.AddFontDlg(d, "Add Font"))
				{
					Invoke(dlg, "dlg_Load", null, EventArgs.Empty);
					Field<System.Windows.Forms.TextBox>(dlg, "textBoxSelected").Text = System.IO.Path.Combine(d.WorkingDirectory, "swiss.ttf");
					Field<System.Windows.Forms.Control>(dlg, "Description").Text = "swiss";
					Field<System.Windows.Forms.ComboBox>(dlg, "ComboBoxLocation").SelectedIndex = 1;
					var e = Assert.Throws<TargetInvocationException>(() => Invoke(dlg, "ultraButton4_Click", null, EventArgs.Empty));
					Assert.IsType<System.IO.IOException>(e.InnerException);
				}
				Assert.Null(d.UserConfig.Files.Fonts.Locate(4));
				a.Stop();
			});
		}

		/// <summary>
		/// A fixed font sized by height and width in the Add Font dialog is converted with that
		/// width and that height.
		/// </summary>
		[Fact]
		public void DownloadsAFixedFontWithTheHeightAndWidthGiven()
		{
			InProgram.Run(() =>
			{
				StandInPrinter a = Printer("127.0.0.194", "PF2i", "IPL 2.70.0");
				StartProgram();
				var d = (IPL2700.Device.IPLDevice)Add(new IPL2700.Device.PF2iInfo(), "127.0.0.194");
				using (var dlg = new IPL2700.UserInterface.AddFontDlg(d, "Add Font"))
				{
					Invoke(dlg, "dlg_Load", null, EventArgs.Empty);
					Field<System.Windows.Forms.TextBox>(dlg, "textBoxSelected").Text = System.IO.Path.Combine(d.WorkingDirectory, "swiss.ttf");
					Field<System.Windows.Forms.Control>(dlg, "Description").Text = "swiss";
					Field<System.Windows.Forms.RadioButton>(dlg, "Fixed").Checked = true;
					Field<System.Windows.Forms.RadioButton>(dlg, "HeightWidth").Checked = true;
					Field<System.Windows.Forms.TextBox>(dlg, "TextBoxFontHeight").Text = "30";
					Field<System.Windows.Forms.TextBox>(dlg, "FontWidth").Text = "20";
					Field<System.Windows.Forms.ComboBox>(dlg, "ComboBoxLocation").SelectedIndex = 1;
					Invoke(dlg, "ultraButton4_Click", null, EventArgs.Empty);
				}
				d.AcceptConfigurationChanges();
				Run(d, "AcceptAndApplyConfiguartionChanges");
				// Storage (fixed), size option (height and width), width, height.
				string[] values = a.GetSetting("IPL.Font.4.Data").Split(',');
				Assert.Equal(new[] { "1", "2", "20", "30" }, new[] { values[2], values[4], values[6], values[7] });
				Assert.Empty(Messages);
				a.Stop();
			});
		}

		// ---- helpers ----

		static StandInPrinter Printer(string address, string model, string firmware, params string[] options)
		{
			StandInPrinter p = new StandInPrinter(PrinterOptions.Parse(new[] { "--model", model, "--language", "ipl", "--firmware", firmware,
				"--address", address, "--snmp-port", "0", "--ftp-port", "0" }.Concat(options).ToArray()));
			p.Start();
			return p;
		}

		/// <summary>
		/// Lets the printer drop its connection a moment after the command that applies a setup has
		/// ended, as a printer taking new network settings does.
		/// </summary>
		static void DropsItsConnectionAfterASetup(StandInPrinter printer)
		{
			bool applied = false;
			printer.Log += line =>
			{
				applied |= line.Contains("setup rh");
				if (applied && line.Contains("%!!'"))
					ThreadPool.QueueUserWorkItem(_ => { Thread.Sleep(100); printer.Stop(); });
			};
		}

		/// <summary>
		/// Starts the program's classes as Main does, without the main window; the messages the
		/// devices send the program (errors the main window shows) are kept in Messages.
		/// </summary>
		static void StartProgram()
		{
			Quabedor.Application app = TestProgram.StartProgram();
			app.Message += (s, e) => { lock (Messages) Messages.Add(e.Text + (e is ExceptionMessageEventArgs ? " " + ((ExceptionMessageEventArgs)e).Exception : "")); };
		}

		/// <summary>
		/// Adds the printer as the add-printer wizard does and waits for the read the device starts
		/// when it is created.
		/// </summary>
		static IDevice Add(IDeviceInfo info, string address)
		{
			Quabedor.Device device = Quabedor.Device.CreateDevice(info, new NetworkInfo(address, 9100));
			Quabedor.Application.Instance.DeviceSystem.AddDevice(device);
			IDevice inner = Inner(device);
			WaitIdle(inner);
			return inner;
		}

		/// <summary>Runs one of the device's jobs (Refresh, AcceptAndApplyConfiguartionChanges ...) and waits for its end.</summary>
		static void Run(IDevice device, string job, int seconds = 60)
		{
			device.GetType().GetMethod(job, Type.EmptyTypes).Invoke(device, null);
			WaitIdle(device, seconds);
			Assert.True(Messages.Count == 0, string.Join("\n", Messages));
		}

		/// <summary>
		/// Opens the device's page as the main window does (its UI element's Execute, which hands
		/// the dialog over through ShowForm), lets it load and gives the texts of its named controls.
		/// </summary>
		static Dictionary<string, string> Dialog(IDevice device, string element)
		{
			var texts = new Dictionary<string, string>();
			ShowFormHandler show = (s, e) =>
			{
				e.Form.Show();
				Pump(50);
				Collect(e.Form, texts);
				e.Form.Close();
			};
			EventInfo showForm = device.GetType().GetEvent("ShowForm");
			showForm.AddEventHandler(device, show);
			IUiElement page = ((IUiElement[])device.GetType().GetMethod("GetUiElements").Invoke(device, null)).Single(u => u.Name == element);
			page.Execute(device);
			showForm.RemoveEventHandler(device, show);
			return texts;
		}

		static void Collect(System.Windows.Forms.Control control, Dictionary<string, string> texts)
		{
			foreach (System.Windows.Forms.Control c in control.Controls)
			{
				if (!string.IsNullOrEmpty(c.Name))
					texts[c.Name] = c is System.Windows.Forms.CheckBox ? ((System.Windows.Forms.CheckBox)c).Checked.ToString() : c.Text;
				Collect(c, texts);
			}
		}

		static IEnumerable<System.Windows.Forms.Control> All(System.Windows.Forms.Control parent)
		{
			return parent.Controls.Cast<System.Windows.Forms.Control>().SelectMany(c => new[] { c }.Concat(All(c)));
		}

		static T Field<T>(object o, string name)
		{
			FieldInfo f = null;
			for (Type t = o.GetType(); f == null; t = t.BaseType)
				f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
			return (T)f.GetValue(o);
		}

		static void Invoke(object o, string method, params object[] args)
		{
			o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(o, args);
		}

		/// <summary>
		/// A firmware file as IPL2700's HelpMethod.IsFirmwareFile reads it: "@(#)KERN", two 16-bit
		/// and three 32-bit fields (the last two the text start and end), the signature at 0x2C and
		/// the name at (end - start).
		/// </summary>
		static byte[] Firmware(string signature, string name)
		{
			var ms = new System.IO.MemoryStream();
			var w = new System.IO.BinaryWriter(ms);
			w.Write(System.Text.Encoding.ASCII.GetBytes("\t@(#)KERN"));
			w.Write((short)1); w.Write((short)0); w.Write(0); w.Write(0x100); w.Write(0x100 + 0x40);
			while (ms.Length < 1 + 0x2C) w.Write((byte)0);
			w.Write(System.Text.Encoding.ASCII.GetBytes(signature));
			while (ms.Length < 1 + 0x40) w.Write((byte)0);
			w.Write(System.Text.Encoding.ASCII.GetBytes(name.PadRight(100)));
			w.Write(new byte[4000]);
			return ms.ToArray();
		}

		/// <summary>A value of the device's user configuration (both IPL families have a Config of their own).</summary>
		static object Config(IDevice device, string property)
		{
			object config = device.GetType().GetProperty("UserConfig").GetValue(device, null);
			return config.GetType().GetProperty(property).GetValue(config, null);
		}

		/// <summary>What the devices reported to the program through their Message event.</summary>
		static readonly List<string> Messages = new List<string>();

		/// <summary>Waits until the device's worker (one job at a time) has ended.</summary>
		static void WaitIdle(IDevice device, int seconds = 60)
		{
			FieldInfo worker = null;
			for (Type t = device.GetType(); worker == null && t != null; t = t.BaseType)
				worker = t.GetField("_workerThread", BindingFlags.NonPublic | BindingFlags.Instance);
			DateTime end = DateTime.Now.AddSeconds(seconds);
			while (worker.GetValue(device) != null)
			{
				Assert.True(DateTime.Now < end, "timed out");
				Pump(50);
			}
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

	}
}
