using System;
using System.Drawing;
using System.Windows.Forms;
using Quabedor.Shared.Async;
using Quabedor.WizardTemplate;

namespace Quabedor.FactoryDefaultWizard
{
	/// <summary>
	/// Logs on to the printer before the settings are restored. Next starts
	/// CheckFactoryDefaultLogin on the device and keeps the wizard on this page; the device's
	/// result event reports the outcome, and a success moves on to the Restore page.
	/// </summary>
	public class Login : Quabedor.WizardTemplate.InteriorWizardPage
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox usernameTextBox;
		private System.Windows.Forms.TextBox passwordTextBox;

		private string m_LastPage = "";

		public Login()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			TaskCleanup();
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.usernameTextBox = new System.Windows.Forms.TextBox();
			this.passwordTextBox = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// m_titleLabel
			// 
			this.m_titleLabel.Text = "Log On to Your Printer";
			// 
			// m_subtitleLabel
			// 
			this.m_subtitleLabel.Text = "Enter the user name and password to log on to your printer.";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(148, 120);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(88, 16);
			this.label1.TabIndex = 9;
			this.label1.Text = "User Name:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(148, 148);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(88, 16);
			this.label2.TabIndex = 10;
			this.label2.Text = "Password:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// usernameTextBox
			// 
			this.usernameTextBox.Location = new System.Drawing.Point(240, 117);
			this.usernameTextBox.Name = "usernameTextBox";
			this.usernameTextBox.Size = new System.Drawing.Size(120, 20);
			this.usernameTextBox.TabIndex = 5;
			// 
			// passwordTextBox
			// 
			this.passwordTextBox.Location = new System.Drawing.Point(240, 145);
			this.passwordTextBox.Name = "passwordTextBox";
			this.passwordTextBox.PasswordChar = '*';
			this.passwordTextBox.Size = new System.Drawing.Size(120, 20);
			this.passwordTextBox.TabIndex = 6;
			// 
			// Login
			// 
			this.Controls.Add(this.passwordTextBox);
			this.Controls.Add(this.usernameTextBox);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Name = "Login";
			this.Load += new System.EventHandler(this.Login_Load);
			this.Enter += new System.EventHandler(this.Login_Enter);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.usernameTextBox, 0);
			this.Controls.SetChildIndex(this.passwordTextBox, 0);
			this.ResumeLayout(false);
		}
		#endregion

		private void Login_Load(object sender, System.EventArgs e)
		{
			usernameTextBox.Text = Globals.Username;
			passwordTextBox.Text = Globals.Password;
		}

		private void Login_Enter(object sender, System.EventArgs e)
		{
			if (this.Name != Globals.LastPage)
				m_LastPage = Globals.LastPage;
		}

		protected override bool OnSetActive()
		{
			if (!base.OnSetActive())
				return false;
			base.Wizard.SetWizardButtons(WizardButton.Back | WizardButton.Next);
			return true;
		}

		protected override bool OnKillActive()
		{
			TaskCleanup();
			return Validate();
		}

		protected override string OnWizardNext()
		{
			try
			{
				Cursor = Cursors.WaitCursor;
				base.Wizard.Cursor = Cursors.WaitCursor;
				base.Wizard.SetWizardButtons(WizardButton.None);

				// Cleaning up before subscribing keeps the handler from being added twice when
				// Next is pressed again.
				TaskCleanup();
				Globals.gobjDevice.FactoryDefaultWizardResultEvent += new AsyncResultEventHandler(gobjDevice_ResultEvent);
				Globals.gobjDevice.CheckFactoryDefaultLogin(usernameTextBox.Text, passwordTextBox.Text);
			}
			catch (Exception ex)
			{
				TaskCleanup();
				Cursor = Cursors.Default;
				base.Wizard.Cursor = Cursors.Default;
				base.Wizard.SetWizardButtons(WizardButton.Back | WizardButton.Next);
				MessageBox.Show(this, ex.Message, "Error");
			}

			// Stay on this page until the device reports the outcome of the check.
			return null;
		}

		protected override string OnWizardBack()
		{
			TaskCleanup();
			return m_LastPage;
		}

		private void gobjDevice_ResultEvent(object sender, AsyncResultEventArgs e)
		{
			// The device reports from its own thread.
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new AsyncResultEventHandler(gobjDevice_ResultEvent), new object[] { sender, e });
				return;
			}

			TaskCleanup();
			Cursor = Cursors.Default;
			base.Wizard.Cursor = Cursors.Default;
			if (e.Result)
			{
				Globals.Username = usernameTextBox.Text;
				Globals.Password = passwordTextBox.Text;
				Globals.LastPage = this.Name;
				base.Wizard.GotoPage("Restore");
			}
			else
			{
				base.Wizard.SetWizardButtons(WizardButton.Back | WizardButton.Next);
				MessageBox.Show(this, e.Exception != null ? e.Exception.Message : "Log on failed.", "Error");
			}
		}

		private void TaskCleanup()
		{
			if (Globals.gobjDevice != null)
				Globals.gobjDevice.FactoryDefaultWizardResultEvent -= new AsyncResultEventHandler(gobjDevice_ResultEvent);
		}
	}
}
