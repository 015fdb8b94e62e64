/*
 * Wizard page where the user keeps the printer's current certificate, reinstalls the factory one,
 * or supplies a certificate file and password. Load checks the first option. The radio buttons'
 * change events drive ButtonStatus, which enables the file and password fields only for the file
 * option. Entering the page settles the Back target through the shared Globals.LastPage and shows
 * the printer's current certificate name. Next records the chosen option in Globals.CertificateAction, saves
 * the trimmed path and the password as typed to Globals only for the file option, and always moves to the
 * Download page.
 */
namespace Quabedor.WirelessWizard
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Security;
	using System.Security.Permissions;
	using System.IO;
	using Quabedor.Shared.Utilities;
	public class Certificate : Quabedor.WizardTemplate.InteriorWizardPage {

		#region Windows Controls
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.TextBox pathTextBox;
		private System.Windows.Forms.Label pathLabel;
		private System.Windows.Forms.RadioButton downloadRadioButton;
		private System.Windows.Forms.RadioButton reinstallRadioButton;
		private System.Windows.Forms.RadioButton usecurrentRadioButton;
		private System.Windows.Forms.TextBox passwordTextBox;
		private System.Windows.Forms.Label passwordLabel;
		private System.Windows.Forms.Button browseButton;
		private System.Windows.Forms.OpenFileDialog certOpenFileDialog;
		private System.Windows.Forms.Button viewButton;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Page that Back returns to, captured in Certificate_Enter when the page is reached going
		/// forward.
		/// </summary>
		private string m_LastPage = "";
		/// <summary>
		/// Page that Next leads to, set by OnWizardNext. Certificate_Enter compares it with
		/// Globals.LastPage to tell a return via Back from a forward arrival; it is empty until
		/// Next has run once.
		/// </summary>
		private string m_NextPage = "";
		#endregion

		#region Construction, Destruction
		public Certificate() {
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion
		#region Window Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Certificate));
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.pathTextBox = new System.Windows.Forms.TextBox();
			this.pathLabel = new System.Windows.Forms.Label();
			this.reinstallRadioButton = new System.Windows.Forms.RadioButton();
			this.usecurrentRadioButton = new System.Windows.Forms.RadioButton();
			this.downloadRadioButton = new System.Windows.Forms.RadioButton();
			this.passwordTextBox = new System.Windows.Forms.TextBox();
			this.passwordLabel = new System.Windows.Forms.Label();
			this.browseButton = new System.Windows.Forms.Button();
			this.viewButton = new System.Windows.Forms.Button();
			this.certOpenFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.SuspendLayout();
			// 
			// m_titleLabel
			// 
			this.m_titleLabel.Name = "m_titleLabel";
			this.m_titleLabel.Text = "Select Certificate";
			// 
			// m_subtitleLabel
			// 
			this.m_subtitleLabel.Name = "m_subtitleLabel";
			this.m_subtitleLabel.Size = new System.Drawing.Size(447, 26);
			this.m_subtitleLabel.Text = "Select the certificate to use.";
			// 
			// m_headerPanel
			// 
			this.m_headerPanel.Name = "m_headerPanel";
			this.m_headerPanel.Size = new System.Drawing.Size(572, 58);
			// 
			// m_headerPicture
			// 
			this.m_headerPicture.Location = new System.Drawing.Point(520, 4);
			this.m_headerPicture.Name = "m_headerPicture";
			// 
			// m_headerSeparator
			// 
			this.m_headerSeparator.Name = "m_headerSeparator";
			this.m_headerSeparator.Size = new System.Drawing.Size(572, 3);
			// 
			// imageList1
			// 
			this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// pathTextBox
			// 
			this.pathTextBox.Location = new System.Drawing.Point(180, 168);
			this.pathTextBox.Name = "pathTextBox";
			this.pathTextBox.Size = new System.Drawing.Size(208, 20);
			this.pathTextBox.TabIndex = 3;
			this.pathTextBox.Text = "";
			this.pathTextBox.TextChanged += new System.EventHandler(this.pathTextBox_TextChanged);
			// 
			// pathLabel
			// 
			this.pathLabel.Location = new System.Drawing.Point(20, 172);
			this.pathLabel.Name = "pathLabel";
			this.pathLabel.Size = new System.Drawing.Size(156, 12);
			this.pathLabel.TabIndex = 22;
			this.pathLabel.Text = "Path:";
			this.pathLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// reinstallRadioButton
			// 
			this.reinstallRadioButton.Location = new System.Drawing.Point(52, 116);
			this.reinstallRadioButton.Name = "reinstallRadioButton";
			this.reinstallRadioButton.Size = new System.Drawing.Size(452, 20);
			this.reinstallRadioButton.TabIndex = 1;
			this.reinstallRadioButton.Text = "Re-install the factory default certificate (issued by Intermec)";
			this.reinstallRadioButton.CheckedChanged += new System.EventHandler(this.ButtonStatus);
			// 
			// usecurrentRadioButton
			// 
			this.usecurrentRadioButton.Location = new System.Drawing.Point(52, 92);
			this.usecurrentRadioButton.Name = "usecurrentRadioButton";
			this.usecurrentRadioButton.Size = new System.Drawing.Size(452, 20);
			this.usecurrentRadioButton.TabIndex = 0;
			this.usecurrentRadioButton.Text = "Use current certificate ()";
			this.usecurrentRadioButton.CheckedChanged += new System.EventHandler(this.ButtonStatus);
			// 
			// downloadRadioButton
			// 
			this.downloadRadioButton.Location = new System.Drawing.Point(52, 140);
			this.downloadRadioButton.Name = "downloadRadioButton";
			this.downloadRadioButton.Size = new System.Drawing.Size(452, 20);
			this.downloadRadioButton.TabIndex = 2;
			this.downloadRadioButton.Text = "Download certificate";
			// 
			// passwordTextBox
			// 
			this.passwordTextBox.Location = new System.Drawing.Point(180, 192);
			this.passwordTextBox.Name = "passwordTextBox";
			this.passwordTextBox.PasswordChar = '*';
			this.passwordTextBox.Size = new System.Drawing.Size(208, 20);
			this.passwordTextBox.TabIndex = 4;
			this.passwordTextBox.Text = "";
			// 
			// passwordLabel
			// 
			this.passwordLabel.Location = new System.Drawing.Point(12, 196);
			this.passwordLabel.Name = "passwordLabel";
			this.passwordLabel.Size = new System.Drawing.Size(164, 12);
			this.passwordLabel.TabIndex = 24;
			this.passwordLabel.Text = "Certificate Password:";
			this.passwordLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// browseButton
			// 
			this.browseButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.browseButton.Location = new System.Drawing.Point(408, 168);
			this.browseButton.Name = "browseButton";
			this.browseButton.Size = new System.Drawing.Size(76, 20);
			this.browseButton.TabIndex = 5;
			this.browseButton.Text = "Browse...";
			this.browseButton.Click += new System.EventHandler(this.browseButton_Click);
			// 
			// viewButton
			// 
			this.viewButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.viewButton.Location = new System.Drawing.Point(408, 192);
			this.viewButton.Name = "viewButton";
			this.viewButton.Size = new System.Drawing.Size(76, 20);
			this.viewButton.TabIndex = 6;
			this.viewButton.Text = "View...";
			this.viewButton.Click += new System.EventHandler(this.viewButton_Click);
			// 
			// Certificate
			// 
			this.Controls.Add(this.viewButton);
			this.Controls.Add(this.browseButton);
			this.Controls.Add(this.passwordTextBox);
			this.Controls.Add(this.passwordLabel);
			this.Controls.Add(this.pathTextBox);
			this.Controls.Add(this.pathLabel);
			this.Controls.Add(this.downloadRadioButton);
			this.Controls.Add(this.reinstallRadioButton);
			this.Controls.Add(this.usecurrentRadioButton);
			this.Name = "Certificate";
			this.Size = new System.Drawing.Size(576, 312);
			this.Load += new System.EventHandler(this.Certificate_Load);
			this.Enter += new System.EventHandler(this.Certificate_Enter);
			this.Controls.SetChildIndex(this.m_headerPanel, 0);
			this.Controls.SetChildIndex(this.m_headerSeparator, 0);
			this.Controls.SetChildIndex(this.m_titleLabel, 0);
			this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
			this.Controls.SetChildIndex(this.m_headerPicture, 0);
			this.Controls.SetChildIndex(this.usecurrentRadioButton, 0);
			this.Controls.SetChildIndex(this.reinstallRadioButton, 0);
			this.Controls.SetChildIndex(this.downloadRadioButton, 0);
			this.Controls.SetChildIndex(this.pathLabel, 0);
			this.Controls.SetChildIndex(this.pathTextBox, 0);
			this.Controls.SetChildIndex(this.passwordLabel, 0);
			this.Controls.SetChildIndex(this.passwordTextBox, 0);
			this.Controls.SetChildIndex(this.browseButton, 0);
			this.Controls.SetChildIndex(this.viewButton, 0);
			this.ResumeLayout(false);

		}
		#endregion
		#region Windows Control Event Handlers

		private void Certificate_Load(object sender, System.EventArgs e) {
			// Checking this raises CheckedChanged, so ButtonStatus runs and the file fields start
			// out disabled.
			usecurrentRadioButton.Checked = true;
		}
		#endregion
		#region Wizard Event Handlers

		protected override string OnWizardNext() {
			// The chosen option is recorded as CertificateAction "0", "1" or "2". Path and password
			// are copied only when the file option is selected; the path has surrounding spaces
			// trimmed, while the password is stored exactly as typed.
			if (usecurrentRadioButton.Checked) {
				Globals.CertificateAction = "0";
			}
			else if (reinstallRadioButton.Checked) {
				Globals.CertificateAction = "1";
			}
			else if (downloadRadioButton.Checked) {
				Globals.CertificateAction = "2";
				Globals.CertificatePath = pathTextBox.Text.Trim();
				Globals.CertificatePassword = passwordTextBox.Text;
			}
			// Storing this page's name lets the next page's Enter handler learn where its Back
			// should lead; Next goes to Download for every option.
			Globals.LastPage = Name;
			m_NextPage = "Download";
			return m_NextPage;
		}

		protected override string OnWizardBack() {
			return m_LastPage;
		}
		#endregion
		#region Windows Control Event Handlers

		private void Certificate_Enter(object sender, System.EventArgs e) {
			// Runs only when arriving from another page. If that page is not the one Next leads
			// to, the user came forward, so it becomes the Back target. If it is Download, the
			// user came back, so Globals.LastPage is reset to the stored Back target and the back
			// chain stays intact.
			if (this.Name != Globals.LastPage) {
				if (Globals.LastPage != m_NextPage) {
					m_LastPage = Globals.LastPage;
				}
				else {
					Globals.LastPage = m_LastPage;
				}
			}
			// Rebuilt on every entry, so the label shows Globals.CertificateInPrinter as it is at
			// that moment.
			usecurrentRadioButton.Text = "Use current certificate (" + Globals.CertificateInPrinter + ")";
		}
		#endregion
		#region Helper Methods

		/// <summary>
		/// Only the use-current and reinstall buttons are wired to this handler. Selecting the
		/// download button still runs it, because the button that was checked before raises
		/// CheckedChanged when it clears.
		/// </summary>
		private void ButtonStatus(object sender, System.EventArgs e) {
			if (usecurrentRadioButton.Checked) {
				pathLabel.Enabled = false;
				pathTextBox.Enabled = false;
				passwordLabel.Enabled = false;
				passwordTextBox.Enabled = false;
				browseButton.Enabled = false;
				viewButton.Enabled = false;
			}
			else if (reinstallRadioButton.Checked) {
				pathLabel.Enabled = false;
				pathTextBox.Enabled = false;
				passwordLabel.Enabled = false;
				passwordTextBox.Enabled = false;
				browseButton.Enabled = false;
				viewButton.Enabled = false;
			}
			else if (downloadRadioButton.Checked) {
				pathLabel.Enabled = true;
				pathTextBox.Enabled = true;
				passwordLabel.Enabled = true;
				passwordTextBox.Enabled = true;
				browseButton.Enabled = true;
				// The password box stays enabled only if the file at the current path needs a
				// password; any exception from the check disables it.
				try {
					if (CertificateUtil.RequiresPassword(pathTextBox.Text)) {
						passwordTextBox.Enabled = true;
					}
					else {
						passwordTextBox.Enabled = false;
					}
				}
				catch (Exception) {
					passwordTextBox.Enabled = false;
				}
				viewButton.Enabled = pathTextBox.Text.Length > 0;
			}
		}

		private void pathTextBox_TextChanged(object sender, System.EventArgs e) {
			// View needs a path, so it is disabled whenever the box is emptied.
			if (pathTextBox.Text.Length > 0) {
				viewButton.Enabled = true;
			}
			else {
				viewButton.Enabled = false;
			}
			// A changed path may need a password, so the file fields are re-evaluated.
			if (downloadRadioButton.Checked) {
				ButtonStatus(sender, e);
			}
		}

		private void viewButton_Click(object sender, System.EventArgs e) {
			// show certificate
			try {
				CertificateUtil.ShowCert(pathTextBox.Text, passwordTextBox.Text);
			}
			catch (Exception ee) {
				// Any error from showing the certificate is reported in a message box instead of
				// propagating out of the click handler.
				MessageBox.Show(this, ee.Message, "Error");
			}

		}

		private void browseButton_Click(object sender, System.EventArgs e) {
			// With single selection FileNames holds one entry, so the loop below runs once.
			this.certOpenFileDialog.Multiselect = false;
			this.certOpenFileDialog.Filter = "All supported formats (*.p12,*.pfx,*.der,*.cer)|*.p12;*.pfx;*.der;*.cer|PKCS #12 (*.p12,*.pfx)|*.p12;*.pfx|PEM (*.cer,*.der)|*.cer;*.der|All files (*.*)|*.*";
			if (this.certOpenFileDialog.ShowDialog(this) == DialogResult.OK) {
				string[] files = this.certOpenFileDialog.FileNames;
				for (int i = 0; i <= files.GetUpperBound(0); i++) {
					try {
						pathTextBox.Text = files[i].ToString();
						// A file that needs no password clears and disables the password box. If
						// the check throws, path and password are both cleared, so a failing file
						// is never left selected.
						if (CertificateUtil.RequiresPassword(files[i].ToString())) {
							passwordTextBox.Enabled = true;
						}
						else {
							passwordTextBox.Enabled = false;
							passwordTextBox.Text = "";
						}
					}
					catch {
						passwordTextBox.Enabled = false;
						passwordTextBox.Text = "";
						pathTextBox.Text = "";
					}
				}
			}
		}
		#endregion
	}
}
