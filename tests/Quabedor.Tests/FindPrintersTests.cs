using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Quabedor.MainGUI;
using Quabedor.StandIn.Printer;
using Xunit;
using static Quabedor.Tests.AddPrinterTests;

namespace Quabedor.Tests
{
	/// <summary>
	/// The add-printer wizard's Find Printers dialog, reached as in AddPrinterTests. Stand-ins use
	/// 127.0.0.70 .. 127.0.0.79.
	/// </summary>
	public class FindPrintersTests
	{
		/// <summary>
		/// A range row typed into the Advanced grid as a user does (the scan type picked, Enabled
		/// ticked, the addresses typed into the editor over the cells) and edited a second time:
		/// Find Now finds the printers of three families in it, and the row is saved as typed, alone.
		/// </summary>
		[Fact]
		public void ARangeTypedIntoTheGridFindsThePrintersInIt()
		{
			InProgram.Run(() =>
			{
			StandInPrinter pf2i = Printer("--model", "PF2i", "--address", "127.0.0.70", "--name", "Front", "--ftp-port", "0");
			StandInPrinter pm43 = Printer("--model", "PM43", "--address", "127.0.0.72", "--hcd-port", "9300", "--name", "Back", "--ftp-port", "0");
			StandInPrinter pb21 = Printer("--model", "PB21", "--language", "escp", "--address", "127.0.0.73", "--name", "Side", "--ftp-port", "0");
			// The dialog keeps its rows in this folder, which OK makes.
			string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "PrintSet");
			MainForm form = StartProgram();
			string[] found = null;
			RunWizard(form, Network("rdoBtnAutomatically",
				() => Find<TabControl>("tabControl1") != null && (Find<TabControl>("tabControl1").SelectedIndex = 1) == 1,
				() => ClickCell("ScanType") && Choose("IPv4 Range Scan"),
				() => ClickCell("Enabled"),
				() => ClickCell("IPRangeFrom") && TypeAddress("127.0.0.71"),
				() => ClickCell("IPRangeTo") && TypeAddress("127.0.0.72"),
				() => ClickCell("IPRangeFrom") && TypeAddress("127.0.0.70"),
				() => ClickCell("IPRangeTo") && TypeAddress("127.0.0.73"),
				() => Press("findnowButton", "FindPrinters"),
				() => Find<Button>("findnowButton").Enabled && (found = Listed("printersListView")).Length > 0
					&& Pick("printersListView", "127.0.0.70") && Press("okButton", "FindPrinters"),
				() => Press("m_cancelButton", "FinishedPage")));
			Assert.Equal(new[] { "Back 127.0.0.72", "Front 127.0.0.70", "Side 127.0.0.73" }, found.OrderBy(f => f).ToArray());
			Assert.Equal(new[] { "true|2|127.0.0.70|127.0.0.73" }, XDocument.Load(Path.Combine(folder, "scanparams.xml")).Root.Elements("ScanParameters")
				.Select(r => (string)r.Element("Enabled") + "|" + (string)r.Element("ScanType") + "|" + (string)r.Element("IPRangeFrom") + "|" + (string)r.Element("IPRangeTo")).ToArray());
			form.Close();
			pf2i.Stop();
			pm43.Stop();
			pb21.Stop();
			});
		}

		/// <summary>
		/// A manual attempt at an address that speaks no HCD fails, its secure retry too; the
		/// Fingerprint printer then found there is still read over plain TCP (the tree shows its name).
		/// </summary>
		[Fact]
		public void AFailedManualAttemptLeavesTheNextPrinterOnPlainTcp()
		{
			InProgram.Run(() =>
			{
			StandInPrinter pf2i = Printer("--model", "PF2i", "--address", "127.0.0.75", "--name", "Counter", "--ftp-port", "0");
			ScanOnly("127.0.0.75");
			MainForm form = StartProgram();
			// A supported model whose name sorts before "Any model": the dialog still starts on "Any model", which finds every model.
			typeof(Quabedor.DeviceInfoCollector.SupportedDeviceCollection).GetMethod("Add", BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(Quabedor.Application.Instance.SupportedDevices, new object[] { "EC4420", new Quabedor.DeviceInfoCollector.SupportedDevice("EC4420", "4420") });
			RunWizard(form, Network("rdoBtnManually",
				() => Type("ipAddressControl1", "127.0.0.75") && Press("okButton", "ConfigureNetworkParameters"),
				() => Find<Label>("lblMsgBox") != null && Press("btnMsgBox2OK", "CustomMessageBox1"),
				() => Find<Control>("CustomMessageBox1") == null && Click(Find<Button>("cancelButton")),
				() => Check("rdoBtnAutomatically") && Press("m_nextButton", "PrinterDetectionMethod"),
				() => Find<ComboBox>("modelsComboBox") != null && (string)Find<ComboBox>("modelsComboBox").SelectedItem == "Any model" && Press("findnowButton", "FindPrinters"),
				() => Find<Button>("findnowButton").Enabled && Pick("printersListView", "127.0.0.75") && Press("okButton", "FindPrinters"),
				() => Press("m_finishButton", "FinishedPage")));
			AssertNodes(form, "Counter");
			form.Close();
			pf2i.Stop();
			});
		}

		/// <summary>
		/// A found HCD printer is added as an HCD printer, not called already managed for the
		/// disconnected printer (empty signature) in the tree; picked again, it is, and Yes keeps it once.
		/// </summary>
		[Fact]
		public void AFoundHcdPrinterIsAddedAndKnownAgain()
		{
			InProgram.Run(() =>
			{
			StandInPrinter pm43 = Printer("--model", "PM43", "--address", "127.0.0.76", "--hcd-port", "9300", "--name", "Gate", "--serial", "767676", "--ftp-port", "0");
			ScanOnly("127.0.0.76");
			MainForm form = StartProgram();
			RunWizard(form,
				() => Press("m_nextButton", "WelcomePage"),
				() => Check("disconnectedRadioButton") && Press("m_nextButton", "ConnectionType"),
				() => Select<TreeView>("printersTreeView", "EasyCoder PX4i") && Press("m_nextButton", "PrinterModel"),
				() => Select<TreeView>("languageTreeView", "Fingerprint") && Press("m_nextButton", "PrinterLanguage"),
				() => Press("m_finishButton", "FinishedPage"));
			Form asked = null;
			foreach (bool again in new[] { false, true })
			{
				RunWizard(form, Network("rdoBtnAutomatically",
					() => Press("findnowButton", "FindPrinters"),
					() => Find<Button>("findnowButton").Enabled && Pick("printersListView", "127.0.0.76") && Press("okButton", "FindPrinters"),
					() => !again || (asked = System.Windows.Forms.Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Printer already managed by PrintSet")) != null
						&& (asked.DialogResult = DialogResult.Yes) == DialogResult.Yes,
					() => Press("m_finishButton", "FinishedPage")));
				// The printer's first read gives it its signature, its serial number.
				MainWindowTests.Until(() => Quabedor.Application.Instance.DeviceSystem.GetDeviceFromSignature("767676") != null);
			}
			AssertNodes(form, "PX4i (offline)", "Gate");
			form.Close();
			pm43.Stop();
			});
		}

		/// <summary>The kept scan rows: one enabled range scan of the one address given.</summary>
		private static void ScanOnly(string address)
		{
			string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "PrintSet");
			Directory.CreateDirectory(folder);
			File.WriteAllText(Path.Combine(folder, "scanparams.xml"), "<test><ScanParameters><Enabled>true</Enabled>"
				+ "<ScanType>2</ScanType><IPRangeFrom>" + address + "</IPRangeFrom><IPRangeTo>" + address + "</IPRangeTo></ScanParameters></test>");
		}

		/// <summary>A click of the user on a cell of the grid's first row (the add row while the grid has no other).</summary>
		private static bool ClickCell(string column)
		{
			DataGridView grid = Find<DataGridView>("ultraGrid1");
			Rectangle cell = grid.GetCellDisplayRectangle(grid.Columns[column].Index, 0, false);
			MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0);
			foreach (string handler in new[] { "OnMouseDown", "OnMouseUp", "OnMouseClick" })
				typeof(DataGridView).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { click });
			return true;
		}

		/// <summary>Picks the item in the drop-down of the cell being edited.</summary>
		private static bool Choose(string item)
		{
			ComboBox list = Find<DataGridView>("ultraGrid1").EditingControl as ComboBox;
			if (list == null)
				return false;
			list.SelectedItem = item;
			return true;
		}

		/// <summary>Types into the address editor shown over the cell.</summary>
		private static bool TypeAddress(string address)
		{
			Control editor = Descendants(System.Windows.Forms.Application.OpenForms["FindPrinters"])
				.FirstOrDefault(c => c is Quabedor.IPAddressControl.IPAddressControl && c.Visible);
			if (editor == null)
				return false;
			editor.Text = address;
			return true;
		}
	}
}
