using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Quabedor.Shared.AppCfg;

namespace Quabedor.MainGUI
{
	/// <summary>
	/// The About box: the program's name and version; a click or OK closes it.
	/// </summary>
	public class Splash : Form
	{
		private Label _productLabel = new Label();
		private Label _versionLabel = new Label();
		private Button _okButton = new Button();

		public Splash()
		{
			AssemblyName name = Assembly.GetExecutingAssembly().GetName();
			this.Text = Globals.GetString("MainPage_Menu_About");
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.StartPosition = FormStartPosition.CenterParent;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.ClientSize = new Size(320, 130);

			_productLabel.Text = name.Name;
			_productLabel.Font = new Font(this.Font.FontFamily, 14F, FontStyle.Bold);
			_productLabel.SetBounds(20, 15, 280, 30);
			_versionLabel.Text = Globals.GetString("About_Label_Version") + " " + name.Version;
			_versionLabel.SetBounds(20, 50, 280, 20);
			_okButton.Text = Globals.GetString("Dialog_Button_OK");
			_okButton.DialogResult = DialogResult.OK;
			_okButton.SetBounds(225, 90, 75, 25);

			this.Controls.AddRange(new Control[] { _productLabel, _versionLabel, _okButton });
			this.AcceptButton = _okButton;
			this.Click += delegate { this.Close(); };
		}
	}
}
