using System.Windows.Forms;
using Quabedor.MainGUI;
using Xunit;

using static Quabedor.Tests.MainWindowTests;

namespace Quabedor.Tests
{
	/// <summary>The main window's Edit menu. No stand-in printer.</summary>
	public class MainWindowEditTests
	{
		/// <summary>Edit, Paste with nothing cut (Mono gives no data object for an empty clipboard) leaves the tree as it is.</summary>
		[Fact]
		public void PasteWithNothingCutLeavesTheTree()
		{
			InProgram.Run(() =>
			{
				MainForm form = Start();
				TreeView tree = Tree(form);
				tree.SelectedNode = tree.Nodes[0];
				Clipboard.Clear();
				form.ActiveControl = TreeControl(form);
				Click(Menu(form, "popEdit"), Text("MainPage_Menu_Paste"));
				Assert.Equal(new[] { "Printers" }, Lines(tree.Nodes));
				Stop(form);
			});
		}

		/// <summary>A printer that cannot export its settings (the DP device), dragged onto another printer, leaves the tree as it is.</summary>
		[Fact]
		public void APrinterThatCannotExportDroppedOnAnotherLeavesTheTree()
		{
			InProgram.Run(() =>
			{
				MainForm form = Start();
				TreeView tree = Tree(form);
				tree.SelectedNode = tree.Nodes[0];
				Assert.False(AddDevice(new Quabedor.Delta.DALDEBEX1060.Device.PD42Info()).CanExport());
				AddDevice(new Quabedor.Fensanor.FP860.Device.PF2iInfo());
				string[] before = Lines(tree.Nodes);
				// As the tree's drag of a device sets it: its export file, none here.
				DataObject data = Dragged(Node(tree, "EasyCoder PD42 (offline)"));
				data.SetData(DataFormats.FileDrop, new string[0]);
				DragOnto(tree, data, Node(tree, "PF2i (offline)"));
				Assert.Equal(before, Lines(tree.Nodes));
				Stop(form);
			});
		}
	}
}
