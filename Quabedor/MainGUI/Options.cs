using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Quabedor.Shared;
using Quabedor.Shared.AppCfg;

namespace Quabedor.MainGUI
{
	/// <summary>
	/// Chooses the folder that holds the devices' working data. The setting refuses a folder that
	/// does not exist, and the choice is saved with the other settings.
	/// </summary>
	public class Options : Form
	{
		private Label _folderLabel = new Label();
		private TextBox _folderTextBox = new TextBox();
		private Button _browseButton = new Button();
		private Button _okButton = new Button();
		private Button _cancelButton = new Button();

		public Options()
		{
			this.Text = Globals.GetString("Options_Title");
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.StartPosition = FormStartPosition.CenterParent;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.ClientSize = new Size(430, 110);

			_folderLabel.Text = Globals.GetString("Options_Label_DevicesWorkingDirectory");
			_folderLabel.SetBounds(12, 12, 400, 18);
			_folderTextBox.Text = Application.Instance.Settings.DevicesWorkingDirectory;
			_folderTextBox.SetBounds(12, 34, 320, 20);
			_browseButton.Text = Globals.GetString("Dialog_Button_Browse");
			_browseButton.SetBounds(340, 32, 75, 24);
			_browseButton.Click += new EventHandler(BrowseButton_Click);
			_okButton.Text = Globals.GetString("Dialog_Button_OK");
			_okButton.SetBounds(259, 74, 75, 25);
			_okButton.Click += new EventHandler(OkButton_Click);
			_cancelButton.Text = Globals.GetString("Dialog_Button_Cancel");
			_cancelButton.DialogResult = DialogResult.Cancel;
			_cancelButton.SetBounds(340, 74, 75, 25);

			this.Controls.AddRange(new Control[] { _folderLabel, _folderTextBox, _browseButton, _okButton, _cancelButton });
			this.AcceptButton = _okButton;
			this.CancelButton = _cancelButton;
		}

		private void BrowseButton_Click(object sender, EventArgs e)
		{
			using (FolderBrowserDialog dialog = new FolderBrowserDialog())
			{
				dialog.SelectedPath = _folderTextBox.Text;
				if (dialog.ShowDialog(this) == DialogResult.OK)
					_folderTextBox.Text = dialog.SelectedPath;
			}
		}

		private void OkButton_Click(object sender, EventArgs e)
		{
			try
			{
				Application.Instance.Settings.DevicesWorkingDirectory = _folderTextBox.Text;
				Application.Instance.Settings.SaveSettings();
				this.DialogResult = DialogResult.OK;
			}
			catch (DirectoryNotFoundException ex)
			{
				CustomMessageBox1.ShowBox(this, ex.Message, Globals.GetString("General_String_Error"), "error", Globals.GetString("Dialog_Button_OK"));
			}
		}
	}
}
