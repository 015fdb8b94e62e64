using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Quabedor.Fensanor.IPL2700.UserInterface
{
	/// <summary>
	/// Asks for the user name and password the printer is logged in with. Config names the
	/// configuration whose LoginUser and LoginPassword the dialog shows; OK writes the entries
	/// back to it, Cancel leaves it as it was.
	/// </summary>
	public class LoginDlg : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelInfo;
		private System.Windows.Forms.Label labelUser;
		private System.Windows.Forms.TextBox LoginUser;
		private System.Windows.Forms.Label labelPassword;
		private System.Windows.Forms.TextBox LoginPassword;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private Config _config;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public LoginDlg()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// The configuration the login is read from and written to.
		/// </summary>
		public void Config(Config config)
		{
			_config = config;
			LoginUser.Text = _config.Parameters.LoginUser.ToString();
			LoginPassword.Text = _config.Parameters.LoginPassword.ToString();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.labelInfo = new System.Windows.Forms.Label();
			this.labelUser = new System.Windows.Forms.Label();
			this.LoginUser = new System.Windows.Forms.TextBox();
			this.labelPassword = new System.Windows.Forms.Label();
			this.LoginPassword = new System.Windows.Forms.TextBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelInfo
			// 
			this.labelInfo.Location = new System.Drawing.Point(8, 8);
			this.labelInfo.Name = "labelInfo";
			this.labelInfo.Size = new System.Drawing.Size(264, 32);
			this.labelInfo.TabIndex = 0;
			this.labelInfo.Text = "The printer did not accept the login. Enter the user name and password of the printer.";
			// 
			// labelUser
			// 
			this.labelUser.Location = new System.Drawing.Point(8, 51);
			this.labelUser.Name = "labelUser";
			this.labelUser.Size = new System.Drawing.Size(80, 16);
			this.labelUser.TabIndex = 1;
			this.labelUser.Text = "User name:";
			// 
			// LoginUser
			// 
			this.LoginUser.Location = new System.Drawing.Point(96, 48);
			this.LoginUser.Name = "LoginUser";
			this.LoginUser.Size = new System.Drawing.Size(176, 20);
			this.LoginUser.TabIndex = 2;
			// 
			// labelPassword
			// 
			this.labelPassword.Location = new System.Drawing.Point(8, 79);
			this.labelPassword.Name = "labelPassword";
			this.labelPassword.Size = new System.Drawing.Size(80, 16);
			this.labelPassword.TabIndex = 3;
			this.labelPassword.Text = "Password:";
			// 
			// LoginPassword
			// 
			this.LoginPassword.Location = new System.Drawing.Point(96, 76);
			this.LoginPassword.Name = "LoginPassword";
			this.LoginPassword.PasswordChar = '*';
			this.LoginPassword.Size = new System.Drawing.Size(176, 20);
			this.LoginPassword.TabIndex = 4;
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(120, 112);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(72, 24);
			this.buttonOK.TabIndex = 5;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(200, 112);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(72, 24);
			this.buttonCancel.TabIndex = 6;
			this.buttonCancel.Text = "Cancel";
			// 
			// LoginDlg
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(282, 146);
			this.Controls.Add(this.labelInfo);
			this.Controls.Add(this.labelUser);
			this.Controls.Add(this.LoginUser);
			this.Controls.Add(this.labelPassword);
			this.Controls.Add(this.LoginPassword);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LoginDlg";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Login";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			if (_config != null)
			{
				_config.Parameters.LoginUser.FromString(LoginUser.Text);
				_config.Parameters.LoginPassword.FromString(LoginPassword.Text);
			}
		}
	}
}
