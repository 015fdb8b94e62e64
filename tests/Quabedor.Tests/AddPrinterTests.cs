using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Quabedor.MainGUI;
using Quabedor.StandIn.Printer;
using Xunit;

namespace Quabedor.Tests
{
	/// <summary>
	/// The add-printer wizard, started from the main window's Add Printer button and driven page by
	/// page from a timer while its ShowDialog runs. Stand-ins use 127.0.0.60 .. 127.0.0.69.
	/// </summary>
	public class AddPrinterTests
	{
		[Fact]
		public void ADisconnectedPrinterIsAddedByModelAndLanguage()
		{
			InProgram.Run(() =>
			{
			MainForm form = StartProgram();
			RunWizard(form,
				() => Press("m_nextButton", "WelcomePage"),
				() => Check("disconnectedRadioButton") && Press("m_nextButton", "ConnectionType"),
				() => Select<TreeView>("printersTreeView", "EasyCoder PX4i") && Press("m_nextButton", "PrinterModel"),
				() => Select<TreeView>("languageTreeView", "Fingerprint") && Press("m_nextButton", "PrinterLanguage"),
				() => Press("m_finishButton", "FinishedPage"));
			AssertNodes(form, "PX4i (offline)");
			form.Close();
			});
		}

		[Fact]
		public void AnHcdPrinterIsAddedByIpAddressAndPort()
		{
			InProgram.Run(() =>
			{
			StandInPrinter printer = Printer("--model", "PM43", "--address", "127.0.0.60", "--hcd-port", "9300", "--serial", "60606060");
			MainForm form = StartProgram();
			RunWizard(form, Network("rdoBtnManually",
				() => Type("ipAddressControl1", "127.0.0.60") && Type("txtPortNumber", "9300") && Press("okButton", "ConfigureNetworkParameters"),
				() => Press("m_finishButton", "FinishedPage")));
			AssertNodes(form, "PM43");
			form.Close();
			printer.Stop();
			});
		}

		/// <summary>
		/// The address dialog's error paths: an empty address is refused at once; an address where
		/// no printer answers ends in the connection error, and the dialog stays open.
		/// </summary>
		[Fact]
		public void AnEmptyOrAWrongAddressTakesTheErrorPaths()
		{
			InProgram.Run(() =>
			{
			MainForm form = StartProgram();
			string refused = null, error = null;
			RunWizard(form, Network("rdoBtnManually",
				() => Type("ipAddressControl1", "") && Press("okButton", "ConfigureNetworkParameters"),
				() => (refused = AddressError()) != "" && Type("ipAddressControl1", "127.0.0.61") && Press("okButton", "ConfigureNetworkParameters"),
				() => (error = Find<Label>("lblMsgBox")?.Text) != null && Press("btnMsgBox2OK", "CustomMessageBox1"),
				// Cancel: the message box (disposed by its OK button) leaves the dialog disabled under Mono, so its click is raised directly.
				() => Find<Control>("CustomMessageBox1") == null && Click(Find<Button>("cancelButton")),
				() => Press("m_cancelButton", "PrinterDetectionMethod")));
			Assert.Equal(Quabedor.Shared.AppCfg.Globals.GetString("NetworkConnection_InvalidIPAddressException"), refused);
			Assert.Equal(Quabedor.Shared.AppCfg.Globals.GetString("Dialog_Message_ConnectPrinterError"), error);
			AssertNodes(form);
			form.Close();
			});
		}

		/// <summary>
		/// Find printers: the saved scan settings name a range of two stand-ins; the Fingerprint one
		/// is chosen, identified by its own queries and added.
		/// </summary>
		[Fact]
		public void FoundPrintersAreListedAndAFingerprintPrinterIsAdded()
		{
			InProgram.Run(() =>
			{
			StandInPrinter pf2i = Printer("--model", "PF2i", "--address", "127.0.0.62", "--name", "Shipping", "--serial", "626262", "--ftp-port", "0");
			StandInPrinter pm43 = Printer("--model", "PM43", "--address", "127.0.0.63", "--hcd-port", "9300", "--name", "Dock", "--ftp-port", "0");
			string folder = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "PrintSet");
			System.IO.Directory.CreateDirectory(folder);
			System.IO.File.WriteAllText(System.IO.Path.Combine(folder, "scanparams.xml"), "<test><ScanParameters><Enabled>true</Enabled>"
				+ "<Description>Stand-ins</Description><ScanType>2</ScanType><IPRangeFrom>127.0.0.61</IPRangeFrom><IPRangeTo>127.0.0.64</IPRangeTo></ScanParameters></test>");
			MainForm form = StartProgram();
			string[] found = null;
			RunWizard(form, Network("rdoBtnAutomatically",
				() => Press("findnowButton", "FindPrinters"),
				() => Find<Button>("findnowButton").Enabled && (found = Listed("printersListView")).Length > 0
					&& Pick("printersListView", "127.0.0.62") && Press("okButton", "FindPrinters"),
				() => Press("m_finishButton", "FinishedPage")));
			Assert.Equal(new[] { "Dock 127.0.0.63", "Shipping 127.0.0.62" }, found.OrderBy(f => f).ToArray());
			AssertNodes(form, "Shipping");
			Assert.Contains(pf2i.Commands, c => c.Contains("lsdev"));
			form.Close();
			pf2i.Stop();
			pm43.Stop();
			});
		}

		/// <summary>
		/// A serial printer: the COM list holds the stand-in's port, the search finds its line
		/// settings and model, and the printer is added on that port.
		/// </summary>
		[Fact]
		public void ASerialPrinterIsFoundOnItsComPortAndAdded()
		{
			InProgram.Run(() =>
			{
			string link = System.IO.Path.Combine(InProgram.NewHome(), "com5");
			StandInPrinter printer = Printer("--model", "PF2i", "--address", "127.0.0.65", "--serial", "656565", "--raw-port", "0", "--snmp-port", "0",
				"--ftp-port", "0", "--serial-link", link, "--baud", "115200");
			Environment.SetEnvironmentVariable("QUABEDOR_COM5", link);
			MainForm form = StartProgram();
			string[] ports = null;
			RunWizard(form,
				() => Press("m_nextButton", "WelcomePage"),
				() => Check("serialRadioButton") && Press("m_nextButton", "ConnectionType"),
				() => (ports = Find<ComboBox>("portComboBox")?.Items.Cast<string>().ToArray()) != null && Press("m_nextButton", "SerialParameters"),
				() => Press("m_nextButton", "AutoConnect"),
				() => Press("m_finishButton", "FinishedPage"));
			Assert.Equal(new[] { "COM5:" }, ports);
			AssertNodes(form, "PF2i");
			form.Close();
			printer.Stop();
			});
		}

		/// <summary>
		/// The serial page lists each parity once, however many printer families support serial
		/// lines, as its Next maps the parity by index. (COM5 names no device here, so the page
		/// first says that there is no port.)
		/// </summary>
		[Fact]
		public void TheSerialPageListsEachParityOnce()
		{
			InProgram.Run(() =>
			{
			Environment.SetEnvironmentVariable("QUABEDOR_COM5", System.IO.Path.Combine(InProgram.NewHome(), "none"));
			MainForm form = StartProgram();
			string[] parities = null;
			RunWizard(form,
				() => Press("m_nextButton", "WelcomePage"),
				() => Check("serialRadioButton") && Press("m_nextButton", "ConnectionType"),
				() => Press("btnMsgBox2OK", "CustomMessageBox1"),
				() => Find<Control>("CustomMessageBox1") == null && (parities = Find<ComboBox>("parityComboBox").Items.Cast<string>().ToArray()) != null
					&& Click(Find<Button>("m_cancelButton")));
			Assert.Equal(new[] { "None", "Even", "Odd" }.Select(p => Quabedor.Shared.AppCfg.Globals.GetString("AutoConnect_ConnectedEvent_Parity_" + p)).ToArray(), parities);
			form.Close();
			});
		}

		/// <summary>
		/// A USB printer: the wizard lists the printers on this machine's USB ports, reads each
		/// through the USB stand-in (HCD on the printer's endpoint) and adds the chosen one.
		/// </summary>
		[Fact]
		public void AUsbPrinterIsListedAndAdded()
		{
			InProgram.Run(() =>
			{
			StandInPrinter printer = Printer("--model", "PM43", "--address", "127.0.0.37", "--name", "Usb37", "--serial", "373737", "--hcd-port", "9300",
				"--hcd-firmware", "Fingerprint 10.2", "--raw-port", "0", "--snmp-port", "0", "--ftp-port", "0");
			Environment.SetEnvironmentVariable("QUABEDOR_USB_PM43", "127.0.0.37:9300");
			MainForm form = StartProgram();
			RunWizard(form,
				() => Press("m_nextButton", "WelcomePage"),
				() => Check("usbRadioButton") && Press("m_nextButton", "ConnectionType"),
				() => Pick("printersListView", "PM43") && Press("m_nextButton", "USBPrinterModel"),
				() => Press("m_finishButton", "FinishedPage"));
			AssertNodes(form, "Usb37");
			form.Close();
			printer.Stop();
			});
		}

		// ---- the program, its main window and the wizard ----

		internal static StandInPrinter Printer(params string[] args)
		{
			StandInPrinter printer = new StandInPrinter(PrinterOptions.Parse(args));
			printer.Start();
			return printer;
		}

		/// <summary>The steps from the welcome page to the network page's detection method and its Next, then the rest.</summary>
		internal static Func<bool>[] Network(string method, params Func<bool>[] rest)
		{
			return new Func<bool>[] {
				() => Press("m_nextButton", "WelcomePage"),
				() => Check("networkRadioButton") && Press("m_nextButton", "ConnectionType"),
				() => Check(method) && Press("m_nextButton", "PrinterDetectionMethod") }.Concat(rest).ToArray();
		}

		internal static bool Type(string field, string text)
		{
			Control c = Find<Control>(field);
			if (c == null)
				return false;
			c.Text = text;
			return true;
		}

		internal static MainForm StartProgram()
		{
			Quabedor.Application app = Quabedor.Application.Instance;
			app.Settings.EnsureDirectoriesExist();
			app.Settings.LoadSettings();
			app.SetLanguage(app.Settings.Language);
			MainForm form = new MainForm();
			app.Init();
			form.Show();
			System.Windows.Forms.Application.DoEvents();
			return form;
		}

		/// <summary>
		/// Presses Add Printer and plays the steps in turn from a timer (each is retried until it
		/// returns true); fails when the wizard is still open 90 s later or a step is left.
		/// </summary>
		internal static void RunWizard(MainForm form, params Func<bool>[] steps)
		{
			ToolStripItem add = Descendants(form).OfType<ToolStrip>().SelectMany(s => s.Items.Cast<ToolStripItem>())
				.First(i => i.Text == Quabedor.Shared.AppCfg.Globals.GetString("MainPage_Menu_AddPrinter"));
			int next = 0;
			string failure = null;
			DateTime end = DateTime.Now.AddSeconds(40);
			Timer timer = new Timer { Interval = 200 };
			bool busy = false;
			timer.Tick += delegate
			{
				if (busy)
					return;
				busy = true;
				try
				{
					if (next < steps.Length && steps[next]())
						next++;
				}
				catch (Exception e)
				{
					failure = failure ?? "step " + (next + 1) + " failed: " + e;
				}
				busy = false;
				if (DateTime.Now > end && failure == null)
					failure = "the wizard stopped before step " + (next + 1) + ": " + Messages();
				if (failure != null)
					foreach (Form f in System.Windows.Forms.Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
						f.Close();
			};
			timer.Start();
			add.PerformClick();
			timer.Stop();
			Assert.True(failure == null && next == steps.Length, failure ?? "the wizard closed before step " + (next + 1));
		}

		/// <summary>Waits (up to 20 s) for the printers in the main window's tree to show these texts.</summary>
		internal static void AssertNodes(MainForm form, params string[] expected)
		{
			TreeView tree = Descendants(form).OfType<Infragistics.Win.UltraWinTree.UltraTree>().Single();
			string[] texts = null;
			for (DateTime end = DateTime.Now.AddSeconds(20); DateTime.Now < end; System.Threading.Thread.Sleep(100))
			{
				System.Windows.Forms.Application.DoEvents();
				texts = tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
				if (texts.SequenceEqual(expected))
					break;
			}
			Assert.Equal(expected, texts);
		}

		/// <summary>The error the address dialog shows beside its address field.</summary>
		private static string AddressError()
		{
			Form dialog = System.Windows.Forms.Application.OpenForms["ConfigureNetworkParameters"];
			ErrorProvider errors = (ErrorProvider)dialog.GetType().GetField("errProviderPort", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(dialog);
			return errors.GetError(Find<Control>("ipAddressControl1"));
		}

		/// <summary>The first two columns of the list's rows.</summary>
		internal static string[] Listed(string list)
		{
			return Find<ListView>(list).Items.Cast<ListViewItem>().Select(i => i.SubItems[0].Text + " " + i.SubItems[1].Text).ToArray();
		}

		internal static bool Pick(string list, string text)
		{
			ListViewItem item = Find<ListView>(list).Items.Cast<ListViewItem>().FirstOrDefault(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Any(c => c.Text == text));
			if (item == null)
				return false;
			item.Selected = true;
			return true;
		}

		/// <summary>The open forms, with the page shown and the texts of the message boxes.</summary>
		private static string Messages()
		{
			return string.Join("; ", System.Windows.Forms.Application.OpenForms.Cast<Form>().Select(f => f.Name + " "
				+ string.Join(",", Descendants(f).Where(c => c.Visible && (c is Quabedor.WizardTemplate.WizardPage || c.Name == "lblMsgBox")).Select(c => c.Name + (c is Label ? "=" + c.Text : ""))
				.Concat(Descendants(f).OfType<TreeView>().Where(t => t.Visible).Select(t => t.Name + "[" + string.Join(",", AllNodes(t.Nodes).Select(n => n.Text)) + "]")))));
		}

		/// <summary>The control of that name in the open forms, if it is shown.</summary>
		internal static T Find<T>(string name) where T : Control
		{
			return System.Windows.Forms.Application.OpenForms.Cast<Form>().ToList()
				.SelectMany(f => new Control[] { f }.Concat(Descendants(f)))
				.OfType<T>().FirstOrDefault(c => c.Name == name && c.Visible);
		}

		/// <summary>
		/// Presses the button once it is enabled, on the named page (or form); the click is posted,
		/// so that a dialog it opens does not hold up the timer's step.
		/// </summary>
		internal static bool Press(string button, string page)
		{
			if (Find<Control>(page) == null)
				return false;
			Button b = Find<Button>(button);
			if (b == null || !b.Enabled)
				return false;
			b.BeginInvoke(new MethodInvoker(b.PerformClick));
			return true;
		}

		internal static bool Click(Button button)
		{
			button.BeginInvoke(new MethodInvoker(() => typeof(Button).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(button, new object[] { EventArgs.Empty })));
			return true;
		}

		internal static bool Check(string radio)
		{
			RadioButton r = Find<RadioButton>(radio);
			if (r == null)
				return false;
			r.Checked = true;
			return true;
		}

		/// <summary>Selects the first node (searched depth first) whose text starts with the text given.</summary>
		internal static bool Select<T>(string name, string text) where T : TreeView
		{
			T tree = Find<T>(name);
			TreeNode node = tree == null ? null : AllNodes(tree.Nodes).FirstOrDefault(n => n.Text.StartsWith(text) && n.Nodes.Count == 0);
			if (node == null)
				return false;
			tree.SelectedNode = node;
			return true;
		}

		private static IEnumerable<TreeNode> AllNodes(TreeNodeCollection nodes)
		{
			foreach (TreeNode n in nodes)
			{
				yield return n;
				foreach (TreeNode d in AllNodes(n.Nodes))
					yield return d;
			}
		}

		internal static IEnumerable<Control> Descendants(Control parent)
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
