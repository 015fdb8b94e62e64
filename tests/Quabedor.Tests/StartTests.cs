using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Quabedor.MainGUI;
using Xunit;

namespace Quabedor.Tests
{
	public class StartTests
	{
		/// <summary>
		/// Starts the program's own classes in the order Main does and looks at the window.
		/// </summary>
		[Fact]
		public void TheMainWindowOpensWithAnEmptyPrintersTreeAndSavesOnExit()
		{
			InProgram.Run(() =>
			{
			Quabedor.Application app = Quabedor.Application.Instance;
			app.Settings.EnsureDirectoriesExist();
			app.Settings.LoadSettings();
			app.SetLanguage(app.Settings.Language);
			MainForm form = new MainForm();
			// A plug-in's abstract base of its device infos cannot be created; the scan passes it by.
			System.Reflection.Emit.ModuleBuilder module = AppDomain.CurrentDomain.DefineDynamicAssembly(new System.Reflection.AssemblyName("AbstractInfo"),
				System.Reflection.Emit.AssemblyBuilderAccess.Run).DefineDynamicModule("AbstractInfo");
			module.DefineType("AbstractInfo.InfoBase", System.Reflection.TypeAttributes.Public | System.Reflection.TypeAttributes.Abstract,
				typeof(object), new[] { typeof(Quabedor.Shared.IDeviceInfo) }).CreateType();
			app.Init();
			Assert.NotEmpty(app.SupportedDevices.GetAllInnerDevices());
			form.Show();
			System.Windows.Forms.Application.DoEvents();

			TreeView tree = Descendants(form).OfType<Infragistics.Win.UltraWinTree.UltraTree>().Single();
			Assert.Equal(new[] { "Printers" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
			Assert.Empty(tree.Nodes[0].Nodes);
			Assert.Contains(Descendants(form), c => c is MenuStrip);

			form.Close();
			app.Save();
			Assert.True(File.Exists(Path.Combine(app.Settings.ApplicationDataDirectory, "settings.xml")));
			Assert.StartsWith(Environment.GetEnvironmentVariable("XDG_CONFIG_HOME"), app.Settings.ApplicationDataDirectory);
			});
		}

		private static System.Collections.Generic.IEnumerable<Control> Descendants(Control parent)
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
