using System;
using System.Windows.Forms;

namespace Quabedor.Fingerprint.Core.UserInterface
{
	/// <summary>
	/// Asks for the password of a printer user. The user name is shown but fixed; the caller reads
	/// Password and RememberPassword after OK.
	/// </summary>
	public class DeviceLoginDlg : Form
	{
		private Label lblUser;
		private TextBox txtUser;
		private Label lblPassword;
		private TextBox txtPassword;
		private CheckBox chkRemember;
		private Button btnOK;
		private Button btnCancel;

		public DeviceLoginDlg(string username, string password)
		{
			InitializeComponent();
			txtUser.Text = username;
			txtPassword.Text = password;
		}

		private void InitializeComponent()
		{
			this.lblUser = new Label();
			this.txtUser = new TextBox();
			this.lblPassword = new Label();
			this.txtPassword = new TextBox();
			this.chkRemember = new CheckBox();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			// 
			// lblUser
			// 
			this.lblUser.AutoSize = true;
			this.lblUser.Location = new System.Drawing.Point(12, 15);
			this.lblUser.Name = "lblUser";
			this.lblUser.Text = "User name:";
			// 
			// txtUser
			// 
			this.txtUser.Location = new System.Drawing.Point(100, 12);
			this.txtUser.Name = "txtUser";
			this.txtUser.ReadOnly = true;
			this.txtUser.Size = new System.Drawing.Size(200, 20);
			// 
			// lblPassword
			// 
			this.lblPassword.AutoSize = true;
			this.lblPassword.Location = new System.Drawing.Point(12, 43);
			this.lblPassword.Name = "lblPassword";
			this.lblPassword.Text = "Password:";
			// 
			// txtPassword
			// 
			this.txtPassword.Location = new System.Drawing.Point(100, 40);
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.Size = new System.Drawing.Size(200, 20);
			this.txtPassword.UseSystemPasswordChar = true;
			// 
			// chkRemember
			// 
			this.chkRemember.AutoSize = true;
			this.chkRemember.Location = new System.Drawing.Point(100, 68);
			this.chkRemember.Name = "chkRemember";
			this.chkRemember.Text = "Remember password";
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(144, 98);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.Text = "OK";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(225, 98);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.Text = "Cancel";
			// 
			// DeviceLoginDlg
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(314, 134);
			this.Controls.Add(this.lblUser);
			this.Controls.Add(this.txtUser);
			this.Controls.Add(this.lblPassword);
			this.Controls.Add(this.txtPassword);
			this.Controls.Add(this.chkRemember);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DeviceLoginDlg";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Printer Login";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		public string Password
		{
			get { return txtPassword.Text; }
		}

		public bool RememberPassword
		{
			get { return chkRemember.Checked; }
		}
	}
}
