using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Quabedor.MainGUI;
using Quabedor.Shared;
using Quabedor.StandIn.Printer;
using Xunit;

using static Quabedor.Tests.TestProgram;

namespace Quabedor.Tests
{
	/// <summary>
	/// The device wizards of a plug-in printer, a Fingerprint printer (a PF2i stand-in),
	/// each started from the device's tool on the main window's device toolbar, the wizard's window
	/// shown through ShowForm and driven page by page as a user does. Stand-ins listen on
	/// 127.0.0.207 .. 127.0.0.214.
	/// </summary>
	public class FpToolTests
	{
		[Fact]
		public void RestoresFactoryDefaultsFromTheDevicesTool()
		{
			InProgram.Run(() =>
			{
				StandInPrinter a = Printer("127.0.0.207");
				a.SetSetting("MEDIA,MEDIA SIZE,XSTART", "40");
				a.Files.Put("/c/LABEL.PRG", new byte[] { 65 }, false);
				// A manual IP address is a connection setting the wizard keeps.
				a.SetSetting("NETWORK,IP SELECTION", "MANUAL");
				a.SetSetting("NETWORK,DEFAULT ROUTER", "127.0.0.1");
				MainForm form = Start("127.0.0.207", "Factory Default Wizard");

				// The welcome page keeps the connection settings (its box is ticked).
				string[] pages = RunWizard(form, "Factory Default Wizard", new Dictionary<string, Action<Control>>
				{
					{ "Login", page => { Find<TextBox>(page, "usernameTextBox").Text = "admin"; Find<TextBox>(page, "passwordTextBox").Text = "pass"; } },
				}, 120);
				Assert.Equal(new[] { "WelcomePage", "Login", "Restore", "FinishedPage" }, pages);
				Assert.Null(a.GetSetting("MEDIA,MEDIA SIZE,XSTART"));
				Assert.False(a.ReceivedFiles.ContainsKey("/c/LABEL.PRG"));
				// The program saved PRESERVECOMM.PRG; the restarted printer's startup file ran it
				// (putting the manual IP settings back) and removed both files.
				Assert.Contains("raw: SAVE\"PRESERVECOMM.PRG\",P", a.Commands);
				Assert.Contains("startup: SETUP\"NETWORK,IP SELECTION,MANUAL\"", a.Commands);
				Assert.False(a.ReceivedFiles.ContainsKey("/c/PRESERVECOMM.PRG"));
				Assert.False(a.ReceivedFiles.ContainsKey("/c/AUTOEXEC.BAT"));
				Assert.Equal("MANUAL", a.GetSetting("NETWORK,IP SELECTION"));
				Assert.Equal("127.0.0.207", a.GetSetting("NETWORK,IP ADDRESS"));
				Assert.Equal("127.0.0.1", a.GetSetting("NETWORK,DEFAULT ROUTER"));
				Assert.Equal("1", a.GetSetting("Fingerprint.Restarts"));
				Stop(form);
				a.Stop();
			});
		}

		[Fact]
		public void ChangesThePrintersLanguageFromTheDevicesTool()
		{
			InProgram.Run(() =>
			{
				// A PF2i with Fingerprint 8.70 lists the languages it can be switched to.
				StandInPrinter a = Printer("127.0.0.209", "--firmware", "Fingerprint 8.70");
				a.SetSetting("Fingerprint.Languages", "FP,IPL");
				MainForm form = Start("127.0.0.209", "Language Wizard", new Quabedor.Fensanor.FP8770.Device.PF2iInfo());

				string[] pages = RunWizard(form, "Language Wizard", new Dictionary<string, Action<Control>>
				{
					{ "Login", page => { Find<TextBox>(page, "usernameTextBox").Text = "admin"; Find<TextBox>(page, "passwordTextBox").Text = "pass"; } },
					{ "SelectLanguage", page => { ComboBox box = Find<ComboBox>(page, "comboBoxSelectLanguage"); box.SelectedIndex = box.Items.IndexOf("IPL"); } },
				}, 120);
				Assert.Equal(new[] { "WelcomePage", "Login", "SelectLanguage", "Download", "FinishedPage" }, pages);
				Assert.Equal("IPL", a.GetSetting("Fingerprint.Language"));
				Assert.Equal("1", a.GetSetting("Fingerprint.Restarts"));
				Stop(form);
				a.Stop();
			});
		}

		/// <summary>
		/// With the printer selected the list view lists its subsystems, and the first tool
		/// of one (what a double click runs) opens its dialog with the printer's values.
		/// </summary>
		[Fact]
		public void ListsTheSubsystemsAndOpensTheMediaDialog()
		{
			InProgram.Run(() =>
			{
				StandInPrinter a = Printer("127.0.0.210");
				a.SetSetting("MEDIA,MEDIA SIZE,WIDTH", "440");
				MainForm form = Start("127.0.0.210", "Apply");
				TreeView tree = MainWindowTests.Tree(form);
				TreeNode node = MainWindowTests.All(tree.Nodes).First(n => n.Tag is Quabedor.DeviceSystem.DeviceNode);
				// The subsystems follow the options the device's read detects.
				FingerprintTests.Refresh((Quabedor.Fingerprint.Core.Device.FpDevice)Inner(((Quabedor.DeviceSystem.DeviceNode)node.Tag).Device));
				tree.SelectedNode = node;
				Pump(200);
				ListView list = Descendants(form).OfType<ListView>().First(l => l.Visible);
				Assert.Equal(new[] { "Media", "Serial Communications", "Network", "E-Mail", "Alerts", "Avalanche", "System", "Files", "Fonts", "Images" },
					list.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray());

				Form shown = null;
				string width = null;
				// Closed with its Cancel button, as a user does.
				MainWindowTests.OnDialog(f => { shown = f; width = Descendants(f).First(c => c.Name == "LabelWidth").Text; Descendants(f).OfType<Button>().First(b => b.Text == "Cancel").PerformClick(); });
				((Quabedor.DeviceTool)((Quabedor.Subsystem)list.Items[0].Tag).Tools[0]).ToolInvoke(list);
				Assert.IsType<Quabedor.Fingerprint.Core.UserInterface.MediaSubsystemDlg>(shown);
				Assert.Equal("440", width);
				Stop(form);
				a.Stop();
			});
		}

		// ---- helpers ----

		static StandInPrinter Printer(string address, params string[] options)
		{
			StandInPrinter p = new StandInPrinter(PrinterOptions.Parse(new[] { "--model", "PF2i", "--address", address, "--snmp-port", "0" }.Concat(options).ToArray()));
			p.Start();
			return p;
		}

		/// <summary>
		/// The main window with a PF2i on the address added, once the device has read the printer
		/// and its toolbar offers the tool.
		/// </summary>
		internal static MainForm Start(string address, string tool, IDeviceInfo info = null)
		{
			Quabedor.Application app = Quabedor.Application.Instance;
			app.Settings.EnsureDirectoriesExist();
			app.Settings.LoadSettings();
			app.SetLanguage(app.Settings.Language);
			MainForm form = new MainForm();
			app.Init();
			form.Show();
			System.Windows.Forms.Application.DoEvents();
			Quabedor.Device device = Quabedor.Device.CreateDevice(info ?? new Quabedor.Fensanor.FP860.Device.PF2iInfo(), new NetworkInfo(address, 9100));
			app.DeviceSystem.AddDevice(device);
			DateTime end = DateTime.Now.AddSeconds(60);
			while (Toolbar(form).FirstOrDefault(i => i.Text == tool) == null)
			{
				Assert.True(DateTime.Now < end, "no '" + tool + "' in " + string.Join(", ", Toolbar(form).Select(i => i.Text)));
				Pump(200);
			}
			return form;
		}

		internal static void Stop(MainForm form)
		{
			form.Close();
			Quabedor.Application.Instance.Save();
		}

		static IEnumerable<ToolStripItem> Toolbar(MainForm form)
		{
			ToolStrip bar = Descendants(form).OfType<ToolStrip>().Single(t => t.Name == "DeviceTools");
			return bar.Items.Cast<ToolStripItem>();
		}

		/// <summary>
		/// Clicks the tool and drives the wizard window it shows: on each page first the page's
		/// action (once a visit), then Next, or Finish on the last page, as they become enabled.
		/// A message box fails the test with its text. Returns the pages seen, in order.
		/// </summary>
		internal static string[] RunWizard(MainForm form, string tool, Dictionary<string, Action<Control>> actions, int seconds)
		{
			var pages = new List<string>();
			var messages = new List<string>();
			Form wizard = null;
			bool finished = false;
			DateTime clicked = DateTime.MinValue;
			Timer timer = new Timer { Interval = 300 };
			DateTime end = DateTime.Now.AddSeconds(seconds);
			timer.Tick += delegate
			{
				// The main window's progress window comes and goes by itself while the device works.
				Form other = System.Windows.Forms.Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && !(f is Quabedor.WizardTemplate.WizardForm) && !(f is ProgressForm));
				if (other != null)
				{
					messages.Add(other.Text + ": " + string.Join(" ", Descendants(other).Where(c => c is Label || c is TextBox).Select(c => c.Text)));
					other.Close();
					return;
				}
				Form dialog = System.Windows.Forms.Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f is Quabedor.WizardTemplate.WizardForm);
				if (dialog == null)
					return;
				if (DateTime.Now > end)
				{
					messages.Add("timed out");
					dialog.Close();
					return;
				}
				wizard = dialog;
				Control page = dialog.Controls.OfType<Quabedor.WizardTemplate.WizardPage>().FirstOrDefault(p => p.Visible);
				if (page == null)
					return;
				if (pages.Count == 0 || pages[pages.Count - 1] != page.Name)
				{
					pages.Add(page.Name);
					Action<Control> act;
					if (actions.TryGetValue(page.Name, out act))
						act(page);
					clicked = DateTime.MinValue;
				}
				if (DateTime.Now - clicked < TimeSpan.FromSeconds(1))
					return;
				Button finish = Descendants(dialog).OfType<Button>().Single(b => b.Name == "m_finishButton");
				Button next = Descendants(dialog).OfType<Button>().Single(b => b.Name == "m_nextButton");
				if (finish.Visible && finish.Enabled)
				{
					finished = true;
					finish.PerformClick();
				}
				else if (next.Visible && next.Enabled)
				{
					clicked = DateTime.Now;
					next.PerformClick();
				}
			};
			timer.Start();
			// The tool shows its window modally; the click returns when the window closes.
			ToolStripItem item = Toolbar(form).First(i => i.Text == tool);
			Timer start = new Timer { Interval = 50 };
			start.Tick += delegate { start.Stop(); item.PerformClick(); };
			start.Start();
			while (!finished || System.Windows.Forms.Application.OpenForms.Cast<Form>().Any(f => f.Modal))
			{
				if (DateTime.Now > end.AddSeconds(30) || messages.Count > 0)
				{
					timer.Stop();
					if (wizard != null)
						wizard.Close();
					Assert.True(false, "pages " + string.Join(", ", pages) + "; messages: " + string.Join(" | ", messages));
				}
				Pump(100);
			}
			timer.Stop();
			return pages.ToArray();
		}

		internal static T Find<T>(Control parent, string name) where T : Control
		{
			return Descendants(parent).OfType<T>().Single(c => c.Name == name);
		}

		static IEnumerable<Control> Descendants(Control parent)
		{
			foreach (Control c in parent.Controls)
			{
				yield return c;
				foreach (Control d in Descendants(c))
					yield return d;
			}
		}

	}
}
