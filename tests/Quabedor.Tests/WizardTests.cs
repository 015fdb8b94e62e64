using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Quabedor.HCD.Core;
using Quabedor.HCD.Core.Device;
using Quabedor.Shared;
using Quabedor.StandIn.Printer;
using Xunit;

namespace Quabedor.Tests
{
	/// <summary>
	/// The device wizards, started from the tools of an HCD printer as the main window starts them.
	/// Stand-ins listen on 127.0.0.240, .243, .244, .247 .. .250 (IdentifyTests and FileTransferTests hold .241, .242, .245, .246).
	/// </summary>
	public class WizardTests
	{
		[Fact]
		public void EachWizardOfAnHcdPrinterOpens()
		{
			InProgram.Run(() =>
			{
				StandInPrinter p = Printer("127.0.0.240");
				Quabedor.Device d = StartAndAdd("127.0.0.240");
				List<string> seen = new List<string>();
				System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 700 };
				timer.Tick += (s, e) =>
				{
					Form f = System.Windows.Forms.Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal);
					if (f == null) return;
					seen.Add(f.GetType().FullName);
					string shot = Environment.GetEnvironmentVariable("WIZARD_SHOTS");
					if (shot != null)
						System.Diagnostics.Process.Start("import", "-window root " + shot + "/" + f.GetType().FullName + ".png").WaitForExit();
					f.Close();
				};
				timer.Start();
				List<string> tools = new List<string>();
				foreach (Tool t in d.Tools.Cast<Tool>().ToList()) // the menu is built from the tools once; a device change rebuilds them
					if (t.Name.IndexOf("iz", StringComparison.OrdinalIgnoreCase) >= 0)
					{
						tools.Add(t.Name);
						t.GetType().GetMethod("ToolInvoke").Invoke(t, new object[] { null });
					}
				timer.Stop();
				Assert.True(seen.Count >= tools.Count, string.Join(",", tools) + " / " + string.Join(",", seen));
				p.Stop();
			});
		}

		[Fact]
		public void FactoryDefaultWizardRestoresThePrintersDefaults()
		{
			InProgram.Run(() =>
			{
				StandInPrinter p = Printer("127.0.0.243");
				p.SetSetting("Printer Settings,Printing,Print Quality,Darkness", "4");
				Quabedor.Device d = StartAndAdd("127.0.0.243");
				// The device waits 150 s for the printer to restart before it reports.
				List<string> pages = Drive(null, 240);
				Invoke(d, "Factory Default Wizard");
				Assert.Contains("FinishedPage", pages);
				Assert.Equal("0", p.GetSetting("Printer Settings,Printing,Print Quality,Darkness"));
				p.Stop();
			});
		}

		[Fact]
		public void FirmwareWizardSendsTheChosenFileToThePrinter()
		{
			InProgram.Run(() =>
			{
				StandInPrinter p = Printer("127.0.0.244", "--ftp-user", "admin", "--ftp-password", "pass");
				Quabedor.Device d = StartAndAdd("127.0.0.244");
				// A firmware image as FirmwareInfo reads it; the HCD device's PlatformID is UNKNOWN (its
				// DeviceInfo's platform is "Generic"), as is a tag FirmwareInfo does not know.
				byte[] data = FpFirmwareTests.Firmware("PM43", "Fingerprint 10.1.0", 20000);
				string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "fw" + Guid.NewGuid().ToString("N"));
				System.IO.Directory.CreateDirectory(folder);
				System.IO.File.WriteAllBytes(System.IO.Path.Combine(folder, "PM43.bin"), data);
				System.IO.File.WriteAllBytes(System.IO.Path.Combine(folder, "LOGO.bin"), new byte[3000]);
				Quabedor.Application.Instance.Settings.FirmwaresDirectory = folder;
				int listed = -1;
				List<string> pages = Drive((f, page) =>
				{
					if (page.Name == "Login") return Type(page, "usernameTextBox", "admin") | Type(page, "passwordTextBox", "pass");
					if (page.Name == "FirmwareFile") { listed = ((ListView)page.Controls.Find("listView1", true)[0]).Items.Count; return Select(page, 0); }
					if (page.Name == "Download" && p.GetSetting("Upgraded.Kernel") != null)
					{
						Control stop = page.Controls.Find("abortButton", true)[0];
						if (stop.Enabled) ((Button)stop).PerformClick();
						else f.Close();
					}
					return page.Name == "Download";
				});
				Invoke(d, "Firmware wizard");
				Assert.Equal(new[] { "WelcomePage", "Login", "FirmwareFile", "!Warning", "FirmwareFile", "Download" }, pages.ToArray());
				Assert.Equal(1, listed);
				Assert.Equal(data, p.ReceivedFiles[p.GetSetting("Upgraded.Kernel")]);
				p.Stop();
			});
		}

		[Fact]
		public void FirmwareWizardStaysAtTheLogOnWhenThePrinterRefusesIt()
		{
			InProgram.Run(() =>
			{
				StandInPrinter p = Printer("127.0.0.247", "--ftp-user", "admin", "--ftp-password", "pass");
				Quabedor.Device d = StartAndAdd("127.0.0.247");
				List<string> pages = null;
				pages = Drive((f, page) =>
				{
					if (page.Name == "Login" && pages.Contains("!Error")) { f.Close(); return true; }
					if (page.Name == "Login") return Type(page, "usernameTextBox", "admin") | Type(page, "passwordTextBox", "wrong");
					return false;
				});
				Invoke(d, "Firmware wizard");
				Assert.Equal(new[] { "WelcomePage", "Login", "!Error", "Login" }, pages.ToArray());
				Assert.Contains(p.Commands, c => c.Contains("UserAuthentication") && c.Contains("wrong"));
				p.Stop();
			});
		}

		[Fact]
		public void PrintQualityWizardPrintsTwoBatchesAndKeepsTheBestLabel()
		{
			InProgram.Run(() =>
			{
				StandInPrinter p = Printer("127.0.0.248");
				Quabedor.Device d = StartAndAdd("127.0.0.248");
				HashSet<string> printed = new HashSet<string>();
				List<string> pages = Drive((f, page) =>
				{
					// Print once; the page goes on by itself when the labels are printed.
					if (page.Name.StartsWith("TestPrintPage"))
					{
						if (!printed.Contains(page.Name) && Click(page, "cmdTestPrint")) printed.Add(page.Name);
						return true;
					}
					if (page.Name == "SelectPage1") return Choose(page, 3);
					if (page.Name == "SelectPage2") return Choose(page, 4);
					return false;
				});
				Invoke(d, "Print Quality Wizard");
				Assert.Equal(new[] { "WelcomePage", "TestPrintPage1", "SelectPage1", "TestPrintPage2", "SelectPage2", "FinishedPage" }, pages.ToArray());
				Assert.Equal(2, p.Commands.Count(c => c.Contains("Option=\"Continue\"") || c.Contains("Option=\"Start\"")));
				Assert.Equal("4", p.GetSetting("PrintQualityWizard.Label"));
				p.Stop();
			});
		}

		[Fact]
		public void WirelessWizardAppliesTheAddressNetworkAndKeyToThePrinter()
		{
			InProgram.Run(() =>
			{
				StandInPrinter p = Printer("127.0.0.249");
				Quabedor.Device d = StartAndAdd("127.0.0.249");
				List<string> pages = Drive(SetWireless);
				Invoke(d, "Wireless Wizard");
				Assert.Equal(new[] { "WelcomePage", "IPSettings", "SSID", "Authentication", "PresharedKey", "Download", "FinishedPage" }, pages.ToArray());
				const string Wlan = "Printer Settings,Communications,Wireless 802.11,";
				Assert.Equal("Store 12", p.GetSetting(Wlan + "General,Network Name (SSID)"));
				Assert.Equal("secret-key-12", p.GetSetting(Wlan + "Security,Pre-Shared Key"));
				Assert.Equal("WPA", p.GetSetting(Wlan + "Security,Security Type"));
				// The IP settings reach the wireless interface; the wired one keeps its own.
				Assert.Equal(new[] { "Manual", "10.1.2.3", "255.255.0.0", "10.1.0.1" }, new[] { "IP Assignment Method", "IP Address", "Subnet Mask", "Default Router" }.Select(k => p.GetSetting(Wlan + "Network,IPv4," + k)));
				Assert.NotEqual("10.1.2.3", p.GetSetting("Printer Settings,Communications,Ethernet,IPv4,IP Address"));
				p.Stop();
			});
		}

		/// <summary>A LEAP password that ends with a space reaches the printer as typed.</summary>
		[Fact]
		public void WirelessWizardKeepsTheLeapPasswordAsTyped()
		{
			InProgram.Run(() =>
			{
				StandInPrinter p = Printer("127.0.0.250");
				Quabedor.Device d = StartAndAdd("127.0.0.250");
				List<string> pages = Drive((f, page) =>
				{
					if (page.Name == "LEAP") return Type(page, "usernameTextBox", "store") | Type(page, "passwordTextBox", "leap pass ");
					if (page.Name != "Authentication") return SetWireless(f, page);
					if (((RadioButton)page.Controls.Find("wpaRadioButton", true)[0]).Checked) return false;
					((RadioButton)page.Controls.Find("wpaRadioButton", true)[0]).Checked = true;
					((ComboBox)page.Controls.Find("wpaprotocolComboBox", true)[0]).SelectedItem = "LEAP";
					return true;
				});
				Invoke(d, "Wireless Wizard");
				Assert.Equal(new[] { "WelcomePage", "IPSettings", "SSID", "Authentication", "LEAP", "Download", "FinishedPage" }, pages.ToArray());
				Assert.Equal("leap pass ", p.GetSetting("Printer Settings,Communications,Wireless 802.11,Security,Password"));
				p.Stop();
			});
		}

		/// <summary>The wireless wizard's answers: manual 10.1.2.3/16 via 10.1.0.1, SSID "Store 12", WPA with a pre-shared key.</summary>
		internal static bool SetWireless(Form f, Control page)
		{
			switch (page.Name)
			{
				case "IPSettings":
					((RadioButton)page.Controls.Find("manualRadioButton", true)[0]).Checked = true;
					return Type(page, "ipAddressControl", "10.1.2.3") | Type(page, "maskAddressControl", "255.255.0.0") | Type(page, "routerAddressControl", "10.1.0.1");
				case "SSID":
					return Type(page, "ssidTextBox", "Store 12");
				case "Authentication":
					if (((RadioButton)page.Controls.Find("wpaRadioButton", true)[0]).Checked) return false;
					((RadioButton)page.Controls.Find("wpaRadioButton", true)[0]).Checked = true;
					((ComboBox)page.Controls.Find("wpaprotocolComboBox", true)[0]).SelectedItem = "Pre-shared key (PSK)";
					return true;
				case "PresharedKey":
					return Type(page, "presharedkeyTextBox", "secret-key-12");
			}
			return false;
		}

		/// <summary>Runs the tool of the device's tool collection as the main window's menu does, once the device offers it.</summary>
		internal static void Invoke(Quabedor.Device d, string name)
		{
			DateTime end = DateTime.Now.AddSeconds(60);
			Tool tool;
			while ((tool = d.Tools.Cast<Tool>().FirstOrDefault(t => t.Name == name)) == null)
			{
				Assert.True(DateTime.Now < end, "no tool " + name);
				System.Windows.Forms.Application.DoEvents();
				Thread.Sleep(50);
			}
			tool.GetType().GetMethod("ToolInvoke").Invoke(tool, new object[] { null });
		}

		internal static bool Type(Control page, string box, string text)
		{
			Control c = page.Controls.Find(box, true)[0];
			if (c.Text == text) return false;
			c.Text = text;
			return true;
		}

		internal static bool Click(Control page, string button)
		{
			Button b = (Button)page.Controls.Find(button, true)[0];
			if (!b.Enabled) return false;
			b.BeginInvoke(new Action(b.PerformClick));
			return true;
		}

		internal static bool Choose(Control page, int index)
		{
			ComboBox box = (ComboBox)page.Controls.Find("cboSelection", true)[0];
			if (box.SelectedIndex == index) return false;
			box.SelectedIndex = index;
			return true;
		}

		static bool Select(Control page, int index)
		{
			ListView list = (ListView)page.Controls.Find("listView1", true)[0];
			if (list.SelectedItems.Count > 0) return false;
			if (list.Items.Count > index) list.BeginInvoke(new Action(() => list.Items[index].Selected = true));
			return true;
		}

		/// <summary>
		/// Presses Next (once on each page shown) on the modal wizard showing, as the user does, and
		/// Finish once it is offered, unless act takes the turn; closes a message box the wizard
		/// shows. Gives the names of the pages passed, and "!caption" for each message box.
		/// </summary>
		internal static List<string> Drive(Func<Form, Control, bool> act = null, int seconds = 90)
		{
			List<string> pages = new List<string>();
			bool pressed = false;
			DateTime end = DateTime.Now.AddSeconds(seconds);
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 300 };
			timer.Tick += (s, e) =>
			{
				Form f = System.Windows.Forms.Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal);
				if (f == null) return;
				if (!(f is Quabedor.WizardTemplate.WizardForm))
				{
					System.Reflection.FieldInfo text = f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
					pages.Add("!" + f.Text);
					Console.WriteLine("message: " + f.Text + ": " + (text == null ? "" : text.GetValue(f)));
					f.Close();
					return;
				}
				Control page = f.Controls.Cast<Control>().FirstOrDefault(c => c.Visible && c is Quabedor.WizardTemplate.WizardPage);
				if (page == null) return;
				if (pages.Count == 0 || pages[pages.Count - 1] != page.Name)
				{
					pages.Add(page.Name);
					pressed = false;
				}
				if (DateTime.Now > end)
				{
					pages.Add("!timed out");
					f.Close();
					return;
				}
				if (act != null && act(f, page)) return;
				foreach (string name in new[] { "m_finishButton", "m_nextButton" })
				{
					Button b = (Button)typeof(Quabedor.WizardTemplate.WizardForm).GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(f);
					if (b.Visible && b.Enabled && !pressed) { pressed = true; b.BeginInvoke(new Action(b.PerformClick)); return; }
				}
			};
			timer.Start();
			return pages;
		}

		static StandInPrinter Printer(string address, params string[] options)
		{
			StandInPrinter p = new StandInPrinter(PrinterOptions.Parse(new[] { "--model", "PM43", "--address", address, "--hcd-port", "9300",
				"--hcd-firmware", "Fingerprint 10.0", "--raw-port", "0", "--snmp-port", "0", "--ftp-port", "0" }.Concat(options).ToArray()));
			p.Start();
			return p;
		}

		/// <summary>Starts the program's classes as Main does and adds the HCD printer at address as the add-printer wizard does; its forms are shown modally, as the main window shows them.</summary>
		static Quabedor.Device StartAndAdd(string address)
		{
			Quabedor.Application app = Quabedor.Application.Instance;
			app.Settings.EnsureDirectoriesExist();
			app.Settings.LoadSettings();
			app.SetLanguage(app.Settings.Language);
			app.Init();
			HcdDevice.OnSetCursorWait += (s, e) => { };
			HcdDevice.OnSetCursorDefault += (s, e) => { };
			HcdDevice.OnShowWarningMessage += (s, e) => "1";
			app.ShowForm += (s, e) => e.Form.ShowDialog();
			DeviceInfo info = new DeviceInfo();
			info.Model = "PM43";
			Quabedor.Device device = Quabedor.Device.CreateDevice(info, new NetworkInfo(address, 9300));
			app.DeviceSystem.AddDevice(device);
			DateTime end = DateTime.Now.AddSeconds(60);
			while (device.Signature == "" || HCDCoreInfo.Instance().getHcdDevice(device.Signature) == null || device.Tools.Count < 3)
			{
				Assert.True(DateTime.Now < end, "timed out");
				System.Windows.Forms.Application.DoEvents();
				Thread.Sleep(50);
			}
			return device;
		}
	}
}
