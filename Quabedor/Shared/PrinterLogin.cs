using System;
using System.Drawing;
using System.Windows.Forms;
using Quabedor.Shared.AppCfg;

namespace Quabedor.Shared
{
	/// <summary>
	/// Asks for the user name and password of a printer whose secure channel is on.
	/// </summary>
	public class PrinterLogin : Form
	{
		private Label _userLabel = new Label();
		private TextBox _userTextBox = new TextBox();
		private Label _passwordLabel = new Label();
		private TextBox _passwordTextBox = new TextBox();
		private Button _okButton = new Button();
		private Button _cancelButton = new Button();

		public PrinterLogin()
		{
			this.Text = Globals.GetString("PrinterLogin_Title");
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.StartPosition = FormStartPosition.CenterParent;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.ClientSize = new Size(300, 120);

			_userLabel.Text = Globals.GetString("PrinterLogin_Label_Username");
			_userLabel.SetBounds(12, 15, 90, 20);
			_userTextBox.SetBounds(105, 12, 180, 20);
			_passwordLabel.Text = Globals.GetString("PrinterLogin_Label_Password");
			_passwordLabel.SetBounds(12, 45, 90, 20);
			_passwordTextBox.UseSystemPasswordChar = true;
			_passwordTextBox.SetBounds(105, 42, 180, 20);
			_okButton.Text = Globals.GetString("Dialog_Button_OK");
			_okButton.DialogResult = DialogResult.OK;
			_okButton.SetBounds(129, 84, 75, 25);
			_cancelButton.Text = Globals.GetString("Dialog_Button_Cancel");
			_cancelButton.DialogResult = DialogResult.Cancel;
			_cancelButton.SetBounds(210, 84, 75, 25);

			this.Controls.AddRange(new Control[] { _userLabel, _userTextBox, _passwordLabel, _passwordTextBox, _okButton, _cancelButton });
			this.AcceptButton = _okButton;
			this.CancelButton = _cancelButton;
		}

		public string Username
		{
			get { return _userTextBox.Text; }
		}

		public string Password
		{
			get { return _passwordTextBox.Text; }
		}
	}
}
