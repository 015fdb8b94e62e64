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
	/// The wireless wizard of a Fingerprint printer with the wireless option (a PX4i), started from
	/// the device's tool as the main window starts it. Stand-ins listen on 127.0.0.6 .. 127.0.0.9.
	/// </summary>
	public class FpWirelessTests
	{
		[Fact]
		public void WirelessWizardSetsTheAddressNetworkAndKeyOfAFingerprintPrinter()
		{
			InProgram.Run(() =>
			{
				StandInPrinter p = new StandInPrinter(PrinterOptions.Parse(new[] { "--model", "PX4i", "--address", "127.0.0.6", "--snmp-port", "0", "--ftp-port", "0" }));
				p.SetSetting("Fingerprint.Interfaces", "WLAN");
				p.Start();
				Quabedor.Application app = StartProgram();
				app.ShowForm += (s, e) => e.Form.ShowDialog();
				Quabedor.Device d = Quabedor.Device.CreateDevice(new Quabedor.Fensanor.FP860.Device.PX4iInfo(), new NetworkInfo("127.0.0.6", 9100));
				app.DeviceSystem.AddDevice(d);
				DateTime end = DateTime.Now.AddSeconds(60);
				while (!d.Tools.Cast<Tool>().Any(t => t.Name == "Wireless Wizard"))
				{
					Assert.True(DateTime.Now < end, "no wireless tool");
					Pump(50);
				}
				List<string> pages = Drive(SetWireless);
				Invoke(d, "Wireless Wizard");
				Assert.Equal(new[] { "WelcomePage", "IPSettings", "SSID", "Authentication", "PresharedKey", "Download", "FinishedPage" }, pages.ToArray());
				// The stand-in keeps the setup lines the device sent (SETUP"SSID Store 12", SETUP"PSK ..." ...).
				Assert.Equal(new[] { "MANUAL", "10.1.2.3", "255.255.0.0", "10.1.0.1", "Store 12", "ON", "secret-key-12" },
					new[] { "NETWORK,IP SELECTION", "NETWORK,IP ADDRESS", "NETWORK,NETMASK", "NETWORK,DEFAULT ROUTER", "SSID", "WPA", "PSK" }.Select(p.GetSetting));
				p.Stop();
			});
		}

		/// <summary>
		/// Back from the address page to the first page and Next again: the login check's result is
		/// awaited again and the wizard goes on.
		/// </summary>
		[Fact]
		public void WirelessWizardGoesOnAfterBackToTheFirstPage()
		{
			InProgram.Run(() =>
			{
				StandInPrinter p = new StandInPrinter(PrinterOptions.Parse(new[] { "--model", "PX4i", "--address", "127.0.0.7", "--snmp-port", "0", "--ftp-port", "0" }));
				p.SetSetting("Fingerprint.Interfaces", "WLAN");
				p.Start();
				Quabedor.Application app = StartProgram();
				app.ShowForm += (s, e) => e.Form.ShowDialog();
				Quabedor.Device d = Quabedor.Device.CreateDevice(new Quabedor.Fensanor.FP860.Device.PX4iInfo(), new NetworkInfo("127.0.0.7", 9100));
				app.DeviceSystem.AddDevice(d);
				DateTime end = DateTime.Now.AddSeconds(60);
				while (!d.Tools.Cast<Tool>().Any(t => t.Name == "Wireless Wizard"))
				{
					Assert.True(DateTime.Now < end, "no wireless tool");
					Pump(50);
				}
				bool back = false;
				List<string> pages = Drive((f, page) =>
				{
					if (page.Name != "IPSettings" || back) return SetWireless(f, page);
					back = true;
					Button b = (Button)typeof(Quabedor.WizardTemplate.WizardForm).GetField("m_backButton", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(f);
					b.BeginInvoke(new Action(b.PerformClick));
					return true;
				});
				Invoke(d, "Wireless Wizard");
				Assert.Equal(new[] { "WelcomePage", "IPSettings", "WelcomePage", "IPSettings", "SSID", "Authentication", "PresharedKey", "Download", "FinishedPage" }, pages.ToArray());
				p.Stop();
			});
		}

		/// <summary>
		/// The network name cleared and typed again on a printer without ad hoc: Next comes back.
		/// </summary>
		[Fact]
		public void WirelessWizardGoesOnAfterTheNetworkNameIsTypedAgain()
		{
			InProgram.Run(() =>
			{
				StandInPrinter p = new StandInPrinter(PrinterOptions.Parse(new[] { "--model", "PX4i", "--address", "127.0.0.8", "--snmp-port", "0", "--ftp-port", "0" }));
				p.SetSetting("Fingerprint.Interfaces", "WLAN");
				p.Start();
				Quabedor.Application app = StartProgram();
				app.ShowForm += (s, e) => e.Form.ShowDialog();
				Quabedor.Device d = Quabedor.Device.CreateDevice(new Quabedor.Fensanor.FP860.Device.PX4iInfo(), new NetworkInfo("127.0.0.8", 9100));
				app.DeviceSystem.AddDevice(d);
				DateTime end = DateTime.Now.AddSeconds(60);
				while (!d.Tools.Cast<Tool>().Any(t => t.Name == "Wireless Wizard"))
				{
					Assert.True(DateTime.Now < end, "no wireless tool");
					Pump(50);
				}
				bool cleared = false;
				List<string> pages = Drive((f, page) =>
				{
					if (page.Name != "SSID" || cleared) return SetWireless(f, page);
					cleared = true;
					return Type(page, "ssidTextBox", "");
				}, 60);
				Invoke(d, "Wireless Wizard");
				Assert.Equal(new[] { "WelcomePage", "IPSettings", "SSID", "Authentication", "PresharedKey", "Download", "FinishedPage" }, pages.ToArray());
				Assert.Equal("Store 12", p.GetSetting("SSID"));
				p.Stop();
			});
		}
	}
}
