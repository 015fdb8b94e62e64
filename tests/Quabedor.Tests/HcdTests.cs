using System;
using System.Linq;
using System.Threading;
using Quabedor.HCD.Core;
using Quabedor.HCD.Core.Configuration.Parameter;
using Quabedor.HCD.Core.Configuration.Resource;
using Image = Quabedor.HCD.Core.Configuration.Resource.Image;
using Quabedor.HCD.Core.Device;
using Quabedor.HCD.Core.Exceptions;
using Quabedor.Shared;
using Quabedor.Shared.Async;
using Quabedor.StandIn.Printer;
using Xunit;

using static Quabedor.Tests.TestProgram;

namespace Quabedor.Tests
{
	/// <summary>
	/// HCD printers (077) as the program creates them: 077's DeviceInfo and a NetworkInfo to a
	/// stand-in printer on TCP 9300, through Device.CreateDevice and the device system. Stand-ins
	/// listen on 127.0.0.110 .. 127.0.0.129.
	/// </summary>
	public class HcdTests
	{
		const string Darkness = "Printer Settings,Printing,Print Quality,Darkness";
		const string Baud = "Printer Settings,Communications,Serial,COM1,Baud Rate";
		const string SystemName = "Printer Settings,System Settings,General,System Name";

		[Fact]
		public void ReadsIdentityAndSettingsOfTwoPrinters()
		{
			InProgram.Run(() =>
			{
				StandInPrinter a = Printer("127.0.0.110", "--name", "Alpha", "--serial", "1111");
				StandInPrinter b = Printer("127.0.0.111", "--name", "Beta", "--serial", "2222", "--baud", "19200");
				a.SetSetting(Darkness, "4");
				StartProgram();
				HcdDevice da = Add("127.0.0.110"), db = Add("127.0.0.111");

				Assert.Equal(new[] { "PM43", "Fingerprint 10.0", "1111" }, new[] { da.Model, da.Firmware, da.Id });
				Assert.Equal("2222", db.Id);
				Assert.Contains("Idle", da.Status);
				// The stand-in has Ethernet and no Bluetooth.
				Assert.Equal(new[] { true, false }, new[] { da.HasEthernet, da.HasBluetooth });
				Assert.Equal("Alpha", da.Text);
				Assert.Equal("4", Value(da, Darkness));
				Assert.Equal("0", Value(db, Darkness));
				Assert.Equal("9600", Display(da, Baud));
				Assert.Equal("19200", Display(db, Baud));
				a.Stop();
				b.Stop();
			});
		}

		[Fact]
		public void SendsAcceptedSettingsDiscardsOthersAndRefusesValuesOutOfRange()
		{
			InProgram.Run(() =>
			{
				StandInPrinter a = Printer("127.0.0.112");
				StartProgram();
				HcdDevice d = Add("127.0.0.112");

				IntegerParameterBase darkness = (IntegerParameterBase)d.UserConfig.Parameters[Darkness];
				Assert.Throws<ArgumentOutOfRangeException>(() => darkness.Value = "11");
				darkness.Value = "7";
				SetDisplay(d, Baud, "19200");
				d.Accept();
				d.Apply();
				Refresh(d);
				Assert.Equal("7", a.GetSetting(Darkness));
				Assert.Equal("19200", a.GetSetting("Serial.Baudrate"));
				Assert.Equal("7", Value(d, Darkness));
				Assert.Equal("19200", Display(d, Baud));
				Assert.False(d.PendingChanges);

				((IntegerParameterBase)d.UserConfig.Parameters[Darkness]).Value = "-3";
				d.Discard();
				Assert.Equal("7", Value(d, Darkness));

				((StringParameterBase)d.UserConfig.Parameters[SystemName]).Value = "R&D";
				d.Accept();
				d.Apply();
				Refresh(d);
				Assert.Equal("R&D", Value(d, SystemName));
				a.Stop();
			});
		}

		[Fact]
		public void ListsFontsAndImagesAndUploadsAFont()
		{
			InProgram.Run(() =>
			{
				StandInPrinter a = Printer("127.0.0.113");
				a.Files.Put("/c/images/logo.bmp", new byte[300], false);
				StartProgram();
				HcdDevice d = Add("127.0.0.113");
				Assert.Contains(Resources(d), r => r.Name == "logo.bmp" && r is Image && r.Location == "Non Resident");
				Assert.Contains(Resources(d), r => r.Name == "Univers.ttf" && r is Font && r.Location == "Resident");

				byte[] data = new byte[10000];
				new Random(1).NextBytes(data);
				string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "Sans" + Guid.NewGuid().ToString("N") + ".ttf");
				System.IO.File.WriteAllBytes(file, data);
				d.UserConfig.Resources.AddFont(new Font(System.IO.Path.GetFileName(file), file, "TTF", data.Length, "Pending"));
				d.Accept();
				System.Xml.XmlDocument stored = new System.Xml.XmlDocument();
				stored.LoadXml(System.IO.File.ReadAllText(d.DataFilename));
				Assert.NotNull(stored.SelectSingleNode("//Fonts/Font[@Name='" + System.IO.Path.GetFileName(file) + "']"));
				d.Apply();
				Refresh(d);
				Assert.Equal(data, a.ReceivedFiles["/c/fonts/" + System.IO.Path.GetFileName(file)]);
				Assert.Contains(Resources(d), r => r.Name == System.IO.Path.GetFileName(file) && r.Location == "Non Resident");
				a.Stop();
			});
		}

		[Fact]
		public void UpgradesFirmwareFromAFile()
		{
			InProgram.Run(() =>
			{
				StandInPrinter a = Printer("127.0.0.114");
				StartProgram();
				HcdDevice d = Add("127.0.0.114");
				byte[] data = new byte[20000];
				new Random(2).NextBytes(data);
				string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "fw" + Guid.NewGuid().ToString("N") + ".bin");
				System.IO.File.WriteAllBytes(file, data);

				d.FirmwareFile = file;
				d.FUWizardSelectTask = "Kernel";
				d.UpdateFirmware();
				Until(() => a.GetSetting("Upgraded.Kernel") != null);
				Assert.Equal(data, a.ReceivedFiles[a.GetSetting("Upgraded.Kernel")]);
				Assert.Equal(5, a.Commands.Count(c => c.Contains("Action=\"PACKET\"")));
				// The device now waits minutes for the printer to restart; the wizard's Cancel ends that.
				d.AbortFirmwareUpdate();
				a.Stop();

				// A missing file fails with its own error; a packet answered with the previous
				// packet's OK is sent again.
				StandInPrinter b = Printer("127.0.0.124", "--serial", "2222");
				HcdDevice e = Add("127.0.0.124");
				e.FirmwareFile = file + ".missing";
				Assert.Throws<System.IO.FileNotFoundException>(() => e.UploadResourceFileToPrinter());
				b.SetSetting("Hcd.StaleAck", "2");
				e.FirmwareFile = file;
				e.FUWizardSelectTask = "Kernel";
				e.UpdateFirmware();
				Until(() => b.GetSetting("Upgraded.Kernel") != null);
				Assert.Equal(data, b.ReceivedFiles[b.GetSetting("Upgraded.Kernel")]);
				e.AbortFirmwareUpdate();
				b.Stop();
			});
		}

		[Fact]
		public void PrintsTestLabelsRunsThePrintQualityWizardAndRestoresFactoryDefaults()
		{
			InProgram.Run(() =>
			{
				StandInPrinter a = Printer("127.0.0.115");
				a.SetSetting(Darkness, "4");
				StartProgram();
				HcdDevice d = Add("127.0.0.115");

				Assert.Equal("Config;Network;Darkness", d.StoredConfig.TestLabelString);
				d.PrintTestLabels("testlabel Config Network");
				Assert.Equal("Config Network", a.GetSetting("TestLabels.Printed"));

				IPQWizard wizard = d;
				AsyncResultEventArgs result = null;
				wizard.ResultEvent += (s, e) => result = e;
				Idle(() => wizard.PrintBatch1());
				Until(() => result != null);
				Assert.True(result.Result);
				Assert.Equal(5, wizard.LabelsInBatch1);
				result = null;
				wizard.PrintBatch2(3);
				Until(() => result != null);
				Assert.Equal("3", a.GetSetting("PrintQualityWizard.Label"));
				Idle(() => wizard.SetValues(4));
				Until(() => a.GetSetting("PrintQualityWizard.Label") == "4");

				((IFactoryDefaultWizard)d).KeepConnectionRelatedSettings = true;
				Idle(() => d.SetFactoryDefault());
				Until(() => a.GetSetting(Darkness) == "0");
				Assert.Contains(a.Commands, c => c.Contains("<Option>KeepConnectionSettings</Option>"));
				// The device now waits minutes for the printer to restart; the program is closed here.
				Environment.Exit(0);
			});
		}

		[Fact]
		public void ExportsAndImportsSettings()
		{
			InProgram.Run(() =>
			{
				StandInPrinter a = Printer("127.0.0.116", "--serial", "6666");
				StandInPrinter b = Printer("127.0.0.117", "--serial", "7777");
				a.SetSetting(Darkness, "4");
				StartProgram();
				HcdDevice da = Add("127.0.0.116"), db = Add("127.0.0.117");

				string file = System.IO.Path.GetTempFileName();
				System.IO.File.Copy(Device(da).Export(), file, true);
				Device(db).Import(file);
				Assert.Equal("4", Value(db, Darkness));
				Assert.Equal("7777", db.Id);

				da.ExportGeneralSettings();
				string general = System.IO.File.ReadAllText(System.IO.Path.Combine(da.WorkDirectory, "settings.xml"));
				Assert.Contains("<Field Name=\"Darkness\">4</Field>", general);
				Assert.DoesNotContain("System Name", general);

				da.ExportSpecificSettings("some.xml", new System.Collections.Hashtable { { Darkness, "-2" }, { Baud, "19200" } });
				string specific = System.IO.File.ReadAllText(da.WorkDirectory + "\\SpecificSettingFiles\\some.xml");
				Assert.Contains("<Field Name=\"Darkness\">-2</Field>", specific);
				Assert.Contains("<Field Name=\"Baud Rate\">4</Field>", specific);

				da.ExportSpecificSettings("markup.xml", new System.Collections.Hashtable { { SystemName, "R&D" } });
				System.Xml.XmlDocument markup = new System.Xml.XmlDocument();
				markup.LoadXml(System.IO.File.ReadAllText(da.WorkDirectory + "\\SpecificSettingFiles\\markup.xml"));
				Assert.Equal("R&D", markup.SelectSingleNode("//Field[@Name='System Name']").InnerText);
				a.Stop();
				b.Stop();
			});
		}

		[Fact]
		public void ChangesItsConnectionToAnotherAddressAndToASerialPort()
		{
			InProgram.Run(() =>
			{
				string link = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "hcd-com7-" + Guid.NewGuid().ToString("N"));
				StandInPrinter a = Printer("127.0.0.118", "--name", "Here", "--serial-link", link);
				StandInPrinter b = Printer("127.0.0.119", "--name", "There");
				StandInPrinter other = Printer("127.0.0.121", "--name", "Other", "--serial", "999");
				Environment.SetEnvironmentVariable("QUABEDOR_COM7", link);
				StartProgram();
				HcdDevice d = Add("127.0.0.118");

				Assert.False(d.ChangeConnection(new NetworkInfo("127.0.0.120", 9300)));
				Assert.Equal("127.0.0.118", ((NetworkInfo)d.ConnectionInfo).IPAddress);
				Refresh(d);

				Assert.True(d.ChangeConnection(new NetworkInfo("127.0.0.121", 9300)));
				Assert.IsType<SnMismatchDeviceException>(Refresh(d, false).Exception);
				Assert.Equal("Here", Value(d, "Printer Settings,System Settings,General,System Name"));

				Assert.True(d.ChangeConnection(new NetworkInfo("127.0.0.119", 9300)));
				Refresh(d);
				Assert.Equal("There", d.Text);

				Assert.True(d.ChangeConnection(new SerialInfo(7, 9600, DataBits.Eight, StopBits.One, Parity.None, FlowControl.None)));
				Assert.Equal(CommType.Serial, d.ConnectionInfo.CommType);
				Refresh(d);
				Assert.Equal("Here", d.Text);
				a.Stop();
				b.Stop();
				other.Stop();
			});
		}

		[Fact]
		public void KeepsTheCACertificatePassphraseAsTyped()
		{
			InProgram.Run(() =>
			{
				StandInPrinter a = Printer("127.0.0.122");
				StartProgram();
				HcdDevice d = Add("127.0.0.122");
				string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ca" + Guid.NewGuid().ToString("N") + ".pem");
				System.IO.File.WriteAllText(file, "");
				using (Quabedor.HCD.Core.UserInterface.CACertificateDlg dialog = new Quabedor.HCD.Core.UserInterface.CACertificateDlg(d))
				{
					dialog.Show();
					Pump(100);
					Func<string, System.Windows.Forms.Control> c = name => dialog.Controls.Find(name, true).Single();
					((System.Windows.Forms.RadioButton)c("rdoBtnDownloadCertificate")).Checked = true;
					c("txtPathCertificate").Text = file;
					c("txtPassphraseCertificate").Text = "my pass ";
					((System.Windows.Forms.Button)c("btnOK")).PerformClick();
				}
				Assert.Equal("my pass ", d.CACertificatePassword);
				a.Stop();
			});
		}

		[Fact]
		public void RemovingAFontKeepsTheOtherLinesOfTheAliasFile()
		{
			InProgram.Run(() =>
			{
				StandInPrinter a = Printer("127.0.0.123");
				a.SetSetting("Printer Settings,System Settings,General,Command Language", "IPL");
				StartProgram();
				HcdDevice d = Add("127.0.0.123");
				Font font = new Font("Sans.ttf", "Sans.ttf", "TTF", 100, "Pending", "", "0", "0", "0", "0", "0", "0");
				d.UserConfig.Resources.AddFont(font);
				System.IO.File.WriteAllText(d.IPLAliasFileName, "My fonts\r\n");
				new Quabedor.HCD.Core.UserInterface.FontSubsystem.FontSSItem(font, new Quabedor.HCD.Core.UserInterface.FontSubsystem(d)).ContextMenu_RemoveFont(null);
				Assert.Equal("My fonts\r\n", System.IO.File.ReadAllText(d.IPLAliasFileName));
				a.Stop();
			});
		}

		// ---- helpers ----

		static StandInPrinter Printer(string address, params string[] options)
		{
			StandInPrinter p = new StandInPrinter(PrinterOptions.Parse(new[] { "--model", "PM43", "--address", address, "--hcd-port", "9300",
				"--hcd-firmware", "Fingerprint 10.0", "--raw-port", "0", "--snmp-port", "0", "--ftp-port", "0" }.Concat(options).ToArray()));
			p.Start();
			return p;
		}

		/// <summary>
		/// Starts the program's classes as Main does, without the main window: its answers to the
		/// HCD devices' events are given here (cursor changes are ignored, a refresh over pending
		/// changes goes ahead), so no progress or message dialog stops a test.
		/// </summary>
		static void StartProgram()
		{
			TestProgram.StartProgram();
			HcdDevice.OnSetCursorWait += (s, e) => { };
			HcdDevice.OnSetCursorDefault += (s, e) => { };
			HcdDevice.OnShowWarningMessage += (s, e) => "1";
		}

		/// <summary>
		/// Adds the printer at address as the add-printer wizard does, waits for the read the device
		/// starts when it is created and finds it as the main window does, by its signature.
		/// </summary>
		static HcdDevice Add(string address)
		{
			DeviceInfo info = new DeviceInfo();
			info.Model = "PM43";
			Quabedor.Device device = Quabedor.Device.CreateDevice(info, new NetworkInfo(address, 9300));
			Quabedor.Application.Instance.DeviceSystem.AddDevice(device);
			Until(() => device.Signature != "" && HCDCoreInfo.Instance().getHcdDevice(device.Signature) != null);
			HcdDevice hcd = HCDCoreInfo.Instance().getHcdDevice(device.Signature);
			Refresh(hcd);
			return hcd;
		}

		/// <summary>The device system's device around an HCD device.</summary>
		static Quabedor.Device Device(HcdDevice device)
		{
			return Quabedor.Application.Instance.DeviceSystem.GetDeviceFromSignature(device.Id);
		}

		/// <summary>Waits for the device's worker to end, then reads the printer again.</summary>
		static AsyncResultEventArgs Refresh(HcdDevice device, bool succeeds = true)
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

		static void Until(Func<bool> condition)
		{
			DateTime end = DateTime.Now.AddSeconds(60);
			while (!condition())
			{
				Assert.True(DateTime.Now < end, "timed out");
				Pump(50);
			}
		}

		static string Value(HcdDevice device, string key)
		{
			return ((IParameter)device.UserConfig.Parameters[key]).Value;
		}

		static string Display(HcdDevice device, string key)
		{
			EnumeratedParameterBase p = (EnumeratedParameterBase)device.UserConfig.Parameters[key];
			return p.EnumeratedValues[Array.IndexOf(p.Positions, p.Value)];
		}

		static ResourceBase[] Resources(HcdDevice device)
		{
			return device.UserConfig.Resources.Cast<ResourceBase>().ToArray();
		}

		static void SetDisplay(HcdDevice device, string key, string display)
		{
			EnumeratedParameterBase p = (EnumeratedParameterBase)device.UserConfig.Parameters[key];
			p.Value = p.Positions[Array.IndexOf(p.EnumeratedValues, display)];
		}
	}
}
