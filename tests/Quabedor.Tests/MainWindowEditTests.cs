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
	}
}
