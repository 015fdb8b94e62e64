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
	/// Stand-ins listen on 127.0.0.140 .. 127.0.0.149.
	/// </summary>
	public class WizardTests
	{
		[Fact]
		public void EachWizardOfAnHcdPrinterOpens()
		{
			InProgram.Run(() =>
			{
				StandInPrinter p = Printer("127.0.0.140");
				Quabedor.Device d = StartAndAdd("127.0.0.140");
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
				foreach (Tool t in d.Tools)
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
				StandInPrinter p = Printer("127.0.0.141");
				p.SetSetting("Printer Settings,Printing,Print Quality,Darkness", "4");
				Quabedor.Device d = StartAndAdd("127.0.0.141");
				List<string> pages = Drive();
				Tool tool = d.Tools.Cast<Tool>().First(t => t.Name == "Factory Default Wizard");
				tool.GetType().GetMethod("ToolInvoke").Invoke(tool, new object[] { null });
				Assert.Contains("FinishedPage", pages);
				Assert.Equal("0", p.GetSetting("Printer Settings,Printing,Print Quality,Darkness"));
				p.Stop();
			});
		}

		/// <summary>
		/// Presses Next on the modal wizard showing, as the user does, and Finish once it is offered;
		/// gives the names of the pages passed.
		/// </summary>
		static List<string> Drive()
		{
			List<string> pages = new List<string>();
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 300 };
			timer.Tick += (s, e) =>
			{
				Form f = System.Windows.Forms.Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal);
				if (f == null) return;
				Control page = f.Controls.Cast<Control>().FirstOrDefault(c => c.Visible && c.GetType().Name.EndsWith("Page") || c.Visible && c is UserControl);
				if (page != null && (pages.Count == 0 || pages[pages.Count - 1] != page.Name)) pages.Add(page.Name);
				foreach (string name in new[] { "m_finishButton", "m_nextButton" })
				{
					Button b = (Button)f.GetType().BaseType.GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(f);
					if (b.Visible && b.Enabled) { b.PerformClick(); return; }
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
