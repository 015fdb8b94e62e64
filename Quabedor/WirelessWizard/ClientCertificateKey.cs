/*
 * Builds a wizard page on which the user either keeps the client certificate and client key
 * already on the printer or picks files to upload, each with an optional password. On load, the
 * radio defaults come from the printer state held in Globals, and saved entries are restored.
 * SetButton and the four CheckedChanged handlers enable the path, password and browse controls
 * only for the upload choice. OnWizardNext checks paths, file existence and password needs, then
 * writes actions, paths and passwords to Globals and moves to "Download". Enter and OnWizardBack
 * use Globals.LastPage and m_LastPage to send Back to the page that led here.
 */
namespace Quabedor.WirelessWizard
{
	using System;
	using System.Drawing;
	using Quabedor.WizardTemplate;
	using Quabedor.Shared.Utilities;
	using System.IO;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// Wizard page for selecting the client certificate and client key.
	/// </summary>
	public class ClientCertificateKey : InteriorWizardPage
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.TextBox txtClientCertPath;
		private System.Windows.Forms.Label lblClientCertPath;
		private System.Windows.Forms.RadioButton rdoBtnDownloadClientCert;
		private System.Windows.Forms.RadioButton rdoBtnUseCurrentClientCert;
		private System.Windows.Forms.TextBox txtClientCertPassword;
		private System.Windows.Forms.Label lblClientCertPassword;
		private System.Windows.Forms.Button btnClientCertBrowse;
		private System.Windows.Forms.OpenFileDialog certKeyOpenFileDialog;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.RadioButton rdoBtnUseCurrentClientKey;
		private System.Windows.Forms.RadioButton rdoBtnDownloadClientKey;
		private System.Windows.Forms.TextBox txtClientKeyPassword;
		private System.Windows.Forms.Button btnClientKeyBrowse;
		private System.Windows.Forms.Label lblClientKeyPassword;
		private System.Windows.Forms.Label lblClientKeyPath;
		private System.Windows.Forms.TextBox txtClientKeyPath;
		private System.Windows.Forms.GroupBox groupBox1;
		/// <summary>
		/// Page name returned by Back. It is filled in only by the Enter handler and stays empty
		/// until Enter sees a different previous page.
		/// </summary>
		private string m_LastPage = "";
		/// <summary>
		/// Empty until the first successful Next sets it to "Download". Enter compares
		/// Globals.LastPage against it to tell a return from the next page apart from a fresh
		/// arrival.
		/// </summary>
		private string m_NextPage = "";

		public ClientCertificateKey()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components in the container, such as the image list, are released only on an
			// explicit Dispose, not from a finalizer.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClientCertificateKey));
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.txtClientCertPath = new System.Windows.Forms.TextBox();
			this.lblClientCertPath = new System.Windows.Forms.Label();
			this.rdoBtnUseCurrentClientCert = new System.Windows.Forms.RadioButton();
			this.rdoBtnDownloadClientCert = new System.Windows.Forms.RadioButton();
			this.txtClientCertPassword = new System.Windows.Forms.TextBox();
			this.lblClientCertPassword = new System.Windows.Forms.Label();
			this.btnClientCertBrowse = new System.Windows.Forms.Button();
			this.certKeyOpenFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.rdoBtnUseCurrentClientKey = new System.Windows.Forms.RadioButton();
			this.rdoBtnDownloadClientKey = new System.Windows.Forms.RadioButton();
			this.txtClientKeyPassword = new System.Windows.Forms.TextBox();
			this.btnClientKeyBrowse = new System.Windows.Forms.Button();
			this.lblClientKeyPassword = new System.Windows.Forms.Label();
			this.lblClientKeyPath = new System.Windows.Forms.Label();
			this.txtClientKeyPath = new System.Windows.Forms.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_titleLabel
			// 
			this.m_titleLabel.Text = "Select Client Certificate/Client Key";
			// 
			// m_subtitleLabel
			// 
			this.m_subtitleLabel.Size = new System.Drawing.Size(447, 26);
			this.m_subtitleLabel.Text = "Select the client certificate/client key to use.";
			// 
			// m_headerPanel
			// 
			this.m_headerPanel.Size = new System.Drawing.Size(572, 58);
			// 
			// m_headerPicture
			// 
			this.m_headerPicture.Location = new System.Drawing.Point(520, 4);
			// 
			// m_headerSeparator
			// 
			this.m_headerSeparator.Size = new System.Drawing.Size(572, 3);
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "");
			this.imageList1.Images.SetKeyName(1, "");
			this.imageList1.Images.SetKeyName(2, "");
			this.imageList1.Images.SetKeyName(3, "");
			this.imageList1.Images.SetKeyName(4, "");
			this.imageList1.Images.SetKeyName(5, "");
			this.imageList1.Images.SetKeyName(6, "");
			// 
			// txtClientCertPath
			// 
			this.txtClientCertPath.Location = new System.Drawing.Point(109, 62);
			this.txtClientCertPath.Name = "txtClientCertPath";
			this.txtClientCertPath.Size = new System.Drawing.Size(244, 20);
			this.txtClientCertPath.TabIndex = 3;
			// 
			// lblClientCertPath
			// 
			this.lblClientCertPath.Location = new System.Drawing.Point(45, 61);
			this.lblClientCertPath.Name = "lblClientCertPath";
			this.lblClientCertPath.Size = new System.Drawing.Size(41, 21);
			this.lblClientCertPath.TabIndex = 22;
			this.lblClientCertPath.Text = "Path:";
			this.lblClientCertPath.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// rdoBtnUseCurrentClientCert
			// 
			this.rdoBtnUseCurrentClientCert.Location = new System.Drawing.Point(28, 12);
			this.rdoBtnUseCurrentClientCert.Name = "rdoBtnUseCurrentClientCert";
			this.rdoBtnUseCurrentClientCert.Size = new System.Drawing.Size(452, 27);
			this.rdoBtnUseCurrentClientCert.TabIndex = 0;
			this.rdoBtnUseCurrentClientCert.Text = "Use current certificate ()";
			this.rdoBtnUseCurrentClientCert.CheckedChanged += new System.EventHandler(this.rdoBtnUseCurrentClientCert_CheckedChanged);
			// 
			// rdoBtnDownloadClientCert
			// 
			this.rdoBtnDownloadClientCert.Location = new System.Drawing.Point(28, 38);
			this.rdoBtnDownloadClientCert.Name = "rdoBtnDownloadClientCert";
			this.rdoBtnDownloadClientCert.Size = new System.Drawing.Size(452, 20);
			this.rdoBtnDownloadClientCert.TabIndex = 2;
			this.rdoBtnDownloadClientCert.Text = "Download certificate";
			this.rdoBtnDownloadClientCert.CheckedChanged += new System.EventHandler(this.rdoBtnDownloadClientCert_CheckedChanged);
			// 
			// txtClientCertPassword
			// 
			this.txtClientCertPassword.Location = new System.Drawing.Point(109, 85);
			this.txtClientCertPassword.Name = "txtClientCertPassword";
			this.txtClientCertPassword.PasswordChar = '*';
			this.txtClientCertPassword.Size = new System.Drawing.Size(244, 20);
			this.txtClientCertPassword.TabIndex = 4;
			// 
			// lblClientCertPassword
			// 
			this.lblClientCertPassword.Location = new System.Drawing.Point(45, 84);
			this.lblClientCertPassword.Name = "lblClientCertPassword";
			this.lblClientCertPassword.Size = new System.Drawing.Size(67, 21);
			this.lblClientCertPassword.TabIndex = 24;
			this.lblClientCertPassword.Text = "Password:";
			this.lblClientCertPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnClientCertBrowse
			// 
			this.btnClientCertBrowse.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnClientCertBrowse.Location = new System.Drawing.Point(373, 58);
			this.btnClientCertBrowse.Name = "btnClientCertBrowse";
			this.btnClientCertBrowse.Size = new System.Drawing.Size(76, 20);
			this.btnClientCertBrowse.TabIndex = 5;
			this.btnClientCertBrowse.Text = "Browse...";
			this.btnClientCertBrowse.Click += new System.EventHandler(this.btnClientCertBrowse_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.rdoBtnUseCurrentClientCert);
			this.groupBox1.Controls.Add(this.rdoBtnDownloadClientCert);
			this.groupBox1.Controls.Add(this.txtClientCertPassword);
			this.groupBox1.Controls.Add(this.btnClientCertBrowse);
			this.groupBox1.Controls.Add(this.lblClientCertPassword);
			this.groupBox1.Controls.Add(this.lblClientCertPath);
			this.groupBox1.Controls.Add(this.txtClientCertPath);
			this.groupBox1.Location = new System.Drawing.Point(32, 74);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(468, 114);
			this.groupBox1.TabIndex = 25;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Client Certificate";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.rdoBtnUseCurrentClientKey);
			this.groupBox2.Controls.Add(this.rdoBtnDownloadClientKey);
			this.groupBox2.Controls.Add(this.txtClientKeyPassword);
			this.groupBox2.Controls.Add(this.btnClientKeyBrowse);
			this.groupBox2.Controls.Add(this.lblClientKeyPassword);
			this.groupBox2.Controls.Add(this.lblClientKeyPath);
			this.groupBox2.Controls.Add(this.txtClientKeyPath);
			this.groupBox2.Location = new System.Drawing.Point(32, 194);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(468, 114);
			this.groupBox2.TabIndex = 26;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Client Key";
			// 
			// rdoBtnUseCurrentClientKey
			// 
			this.rdoBtnUseCurrentClientKey.Location = new System.Drawing.Point(28, 12);
			this.rdoBtnUseCurrentClientKey.Name = "rdoBtnUseCurrentClientKey";
			this.rdoBtnUseCurrentClientKey.Size = new System.Drawing.Size(452, 27);
			this.rdoBtnUseCurrentClientKey.TabIndex = 0;
			this.rdoBtnUseCurrentClientKey.Text = "Use current client key";
			this.rdoBtnUseCurrentClientKey.CheckedChanged += new System.EventHandler(this.rdoBtnUseCurrentClientKey_CheckedChanged);
			// 
			// rdoBtnDownloadClientKey
			// 
			this.rdoBtnDownloadClientKey.Location = new System.Drawing.Point(28, 38);
			this.rdoBtnDownloadClientKey.Name = "rdoBtnDownloadClientKey";
			this.rdoBtnDownloadClientKey.Size = new System.Drawing.Size(452, 20);
			this.rdoBtnDownloadClientKey.TabIndex = 2;
			this.rdoBtnDownloadClientKey.Text = "Download client key";
			this.rdoBtnDownloadClientKey.CheckedChanged += new System.EventHandler(this.rdoBtnDownloadClientKey_CheckedChanged);
			// 
			// txtClientKeyPassword
			// 
			this.txtClientKeyPassword.Location = new System.Drawing.Point(109, 85);
			this.txtClientKeyPassword.Name = "txtClientKeyPassword";
			this.txtClientKeyPassword.PasswordChar = '*';
			this.txtClientKeyPassword.Size = new System.Drawing.Size(244, 20);
			this.txtClientKeyPassword.TabIndex = 4;
			// 
			// btnClientKeyBrowse
			// 
			this.btnClientKeyBrowse.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnClientKeyBrowse.Location = new System.Drawing.Point(373, 58);
			this.btnClientKeyBrowse.Name = "btnClientKeyBrowse";
			this.btnClientKeyBrowse.Size = new System.Drawing.Size(76, 20);
			this.btnClientKeyBrowse.TabIndex = 5;
			this.btnClientKeyBrowse.Text = "Browse...";
			this.btnClientKeyBrowse.Click += new System.EventHandler(this.btnClientKeyBrowse_Click);
			// 
			// lblClientKeyPassword
			// 
			this.lblClientKeyPassword.Location = new System.Drawing.Point(45, 84);
			this.lblClientKeyPassword.Name = "lblClientKeyPassword";
			this.lblClientKeyPassword.Size = new System.Drawing.Size(67, 21);
			this.lblClientKeyPassword.TabIndex = 24;
			this.lblClientKeyPassword.Text = "Password:";
			this.lblClientKeyPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblClientKeyPath
			// 
			this.lblClientKeyPath.Location = new System.Drawing.Point(45, 61);
			this.lblClientKeyPath.Name = "lblClientKeyPath";
			this.lblClientKeyPath.Size = new System.Drawing.Size(41, 21);
			this.lblClientKeyPath.TabIndex = 22;
			this.lblClientKeyPath.Text = "Path:";
			this.lblClientKeyPath.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtClientKeyPath
			// 
			this.txtClientKeyPath.Location = new System.Drawing.Point(109, 62);
			this.txtClientKeyPath.Name = "txtClientKeyPath";
			this.txtClientKeyPath.Size = new System.Drawing.Size(244, 20);
			this.txtClientKeyPath.TabIndex = 3;
			// 
			// ClientCertificateKey
			// 
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Name = "ClientCertificateKey";
			this.Size = new System.Drawing.Size(576, 312);
			this.Load += new System.EventHandler(this.ClientCertificateKey_Load);
			this.Enter += new System.EventHandler(this.ClientCertificateKey_Enter);
			this.Controls.SetChildIndex(this.m_headerPanel, 0);
			this.Controls.SetChildIndex(this.m_headerSeparator, 0);
			this.Controls.SetChildIndex(this.m_titleLabel, 0);
			this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
			this.Controls.SetChildIndex(this.m_headerPicture, 0);
			this.Controls.SetChildIndex(this.groupBox1,0);
			this.Controls.SetChildIndex(this.groupBox2,0);

			((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Defaults follow what the printer already holds. With no client certificate on the
		/// printer, "use current" is disabled and download is forced. The same rule applies to the
		/// key below.
		/// </summary>
		private void ClientCertificateKey_Load(object sender, System.EventArgs e) {
			//disable use current client cert if no client cert is found in printer
			if (!Globals.ClientCertificateInPrinter.Equals("")) {
				// Setting Checked raises the CheckedChanged handlers, which already set the
				// controls' enabled state before SetButton runs below.
				rdoBtnUseCurrentClientCert.Checked = true;
				rdoBtnUseCurrentClientCert.Enabled = true;
				rdoBtnDownloadClientCert.Checked = false;
			}
			else {
				rdoBtnUseCurrentClientCert.Checked = false;
				rdoBtnUseCurrentClientCert.Enabled = false;
				rdoBtnDownloadClientCert.Checked = true;
			}


			//disable use current client key if no client key is found in printer
			if (!Globals.ClientKeyInPrinter.Equals("")) {
				rdoBtnUseCurrentClientKey.Checked = true;
				rdoBtnUseCurrentClientKey.Enabled = true;
				rdoBtnDownloadClientKey.Checked = false;
			}
			else {
				rdoBtnUseCurrentClientKey.Checked = false;
				rdoBtnUseCurrentClientKey.Enabled = false;
				rdoBtnDownloadClientKey.Checked = true;
			}

			// Values saved in Globals by an earlier Next or Browse are put back, so revisiting the
			// page keeps the user's entries.
			txtClientCertPath.Text = Globals.ClientCertificatePath;
			// A password is restored only if an earlier Next stored it under the download choice.
			// Paths may also come from an earlier Browse.
			txtClientCertPassword.Text = Globals.ClientCertificatePassword;
			txtClientKeyPath.Text = Globals.ClientKeyPath;
			txtClientKeyPassword.Text = Globals.ClientKeyPassword;

			// Applies the enabled state of the path, password and browse controls to match the
			// radio choices just made.
			SetButton();
		}

		/// <summary>
		/// Returns null when any check fails, otherwise the name of the next page. Path checks run
		/// first, then password checks, and Globals are written only after every check has passed.
		/// </summary>
		protected override string OnWizardNext() {

			// Trim makes a path of spaces count as empty. The certificate is checked before the
			// key, so when both are wrong only the certificate message appears.
			if (rdoBtnDownloadClientCert.Checked && txtClientCertPath.Text.Trim().Length < 1) {
				MessageBox.Show(this, "Please select client certificate file for download.", "Error");
				return null;
			}
			else if (rdoBtnDownloadClientCert.Checked && txtClientCertPath.Text.Trim() != "") {
				// The existence test uses the trimmed text, so leading or trailing spaces typed
				// around a valid path still pass.
				if (!File.Exists(txtClientCertPath.Text.Trim())) {
					MessageBox.Show(this, "The selected client certificate file does not exist.", "Error");
					return null;
				}
			}

			if (rdoBtnDownloadClientKey.Checked && txtClientKeyPath.Text.Trim().Length < 1) {
				MessageBox.Show(this, "Please select client key file for download.", "Error");
				return null;
			}
			else if (rdoBtnDownloadClientKey.Checked && txtClientKeyPath.Text.Trim() != "") {
				if (!File.Exists(txtClientKeyPath.Text.Trim())) {
					MessageBox.Show(this, "The selected client key file does not exist.", "Error");
					return null;
				}
			}

			// Check for the need to set the password
			if (rdoBtnDownloadClientCert.Checked && txtClientCertPath.Text.Trim() != "") {
				// Any exception from RequiresPassword is swallowed here, so a file it cannot
				// inspect passes this check and Next goes on.
				try {
					if ( CertificateUtil.RequiresPassword(txtClientCertPath.Text.Trim()) ) {
						if (txtClientCertPassword.Text.Trim() == "") {
							MessageBox.Show(this,
								"Please enter a Password for Client Certificate.");
							return null;
						}              
					}
				} catch {
				}
			}  
            
			// After Trim, Length != 0 is the same non-empty test that the certificate branch
			// writes as != "".
			if (rdoBtnDownloadClientKey.Checked && txtClientKeyPath.Text.Trim().Length != 0) {
				try {
					if ( CertificateUtil.RequiresPassword(txtClientKeyPath.Text.Trim())) {
						if (txtClientKeyPassword.Text.Trim() == "") {
							MessageBox.Show(this,
								"Please enter a Password for Client Key.");
							return null;
						}
					}
				} catch {
					// If inspecting the key file throws, the certificate file is tested instead.
					// Example: the key check throws, the certificate is being downloaded and needs
					// a password, and the key password is blank; the key password message shows
					// and Next returns null.
					if (rdoBtnDownloadClientCert.Checked && txtClientCertPath.Text.Trim()!="") {
						try {
							if ( CertificateUtil.RequiresPassword(txtClientCertPath.Text.Trim()) ) {
								if (txtClientKeyPassword.Text.Trim() == "") {
									MessageBox.Show(this,
										"Please enter a Password for Client Key.");
									return null;
								}
							}
						} catch {
						}
					}
				}
			}

			// Action "0" keeps what is on the printer and "1" uploads the chosen file. Path and
			// password are stored only for "1". Passwords are stored as entered.
			if (rdoBtnUseCurrentClientCert.Checked) {
				// Path and password in Globals are not written on this branch, so values from an
				// earlier Browse or Next remain there.
				Globals.ClientCertificateAction = "0";
				}
			else if (rdoBtnDownloadClientCert.Checked) {
				Globals.ClientCertificateAction = "1";
				Globals.ClientCertificatePath = txtClientCertPath.Text.Trim();
				// The password is stored untrimmed. Trim was applied above only to test whether it
				// is blank.
				Globals.ClientCertificatePassword = txtClientCertPassword.Text;
				}

			if (rdoBtnUseCurrentClientKey.Checked) {
				Globals.ClientKeyAction = "0";
				}
			else if (rdoBtnDownloadClientKey.Checked) {
				Globals.ClientKeyAction = "1";
				Globals.ClientKeyPath = txtClientKeyPath.Text.Trim();
				Globals.ClientKeyPassword = txtClientKeyPassword.Text;
				}
			// Records this page as the previous one, for the next page's Enter handler.
			Globals.LastPage = this.Name;
			// Both choices lead to "Download".
			m_NextPage = "Download";
			// A non-null name lets the wizard advance. Every earlier return gives null and keeps
			// the user on this page.
			return m_NextPage;
		}

		protected override string OnWizardBack() {
			// Gives an empty string if no Enter has recorded a previous page.
			return m_LastPage;
		}

		/// <summary>
		/// Keeps Back pointing at the page that led here. If LastPage equals m_NextPage, the user
		/// came back from the next page, so m_LastPage is kept and LastPage is reset to it.
		/// Example: TLS then here gives m_LastPage "TLS". After Next, a return from "Download"
		/// keeps "TLS" rather than storing "Download".
		/// </summary>
		private void ClientCertificateKey_Enter(object sender, System.EventArgs e)
		{
			// When LastPage already names this page, Enter changes nothing.
			if (this.Name != Globals.LastPage) {
				// Before any Next, m_NextPage is "". Any non-empty LastPage is therefore taken as
				// the previous page, while an empty LastPage falls to the else branch and copies
				// m_LastPage into it.
				if (Globals.LastPage != m_NextPage) {
					m_LastPage = Globals.LastPage;
				}
				else {
					Globals.LastPage = m_LastPage;
				}
			}

			// Replaces the designer's "()" placeholder with the name of the certificate found on
			// the printer, on every entry.
			rdoBtnUseCurrentClientCert.Text = "Use current certificate (" + Globals.ClientCertificateInPrinter + ")";
		}

		/// <summary>
		/// Must stay in step with the four CheckedChanged handlers, which set the same controls.
		/// </summary>
		private void SetButton() {

			// Back, Next
			Wizard.SetWizardButtons(Quabedor.WizardTemplate.WizardButton.Back |
				Quabedor.WizardTemplate.WizardButton.Next);

			// Certificate Textboxes
			if (rdoBtnUseCurrentClientCert.Checked) {
				// Only the two checked states are handled. With neither radio checked, the
				// controls keep whatever enabled state they had.
				lblClientCertPath.Enabled = false;
				txtClientCertPath.Enabled = false;
				lblClientCertPassword.Enabled = false;
				txtClientCertPassword.Enabled = false;
				btnClientCertBrowse.Enabled = false;
			} else if (rdoBtnDownloadClientCert.Checked) {
				lblClientCertPath.Enabled = true;
				txtClientCertPath.Enabled = true;
				lblClientCertPassword.Enabled = true;
				txtClientCertPassword.Enabled = true;
				btnClientCertBrowse.Enabled = true;
			}

			// Key Textboxes
			if (rdoBtnUseCurrentClientKey.Checked) {
				lblClientKeyPath.Enabled = false;
				txtClientKeyPath.Enabled = false;
				lblClientKeyPassword.Enabled = false;
				txtClientKeyPassword.Enabled = false;
				btnClientKeyBrowse.Enabled = false;
			} else if (rdoBtnDownloadClientKey.Checked) {
				lblClientKeyPath.Enabled = true;
				txtClientKeyPath.Enabled = true;
				lblClientKeyPassword.Enabled = true;
				txtClientKeyPassword.Enabled = true;
				btnClientKeyBrowse.Enabled = true;
			}
		}

		/// <summary>
		/// Each handler acts only when its own button becomes checked. The partner button in the
		/// same group box handles the opposite state.
		/// </summary>
		private void rdoBtnUseCurrentClientCert_CheckedChanged(object sender, System.EventArgs e) {
			// The unchecked event is ignored. The download handler enables the controls when its
			// own button becomes checked.
			if (rdoBtnUseCurrentClientCert.Checked) {
				lblClientCertPath.Enabled = false;
				txtClientCertPath.Enabled = false;
				lblClientCertPassword.Enabled = false;
				txtClientCertPassword.Enabled = false;
				btnClientCertBrowse.Enabled = false;
			}
		}
		private void rdoBtnDownloadClientCert_CheckedChanged(object sender, System.EventArgs e) {
			if (rdoBtnDownloadClientCert.Checked) {
				lblClientCertPath.Enabled = true;
				txtClientCertPath.Enabled = true;
				lblClientCertPassword.Enabled = true;
				txtClientCertPassword.Enabled = true;
				btnClientCertBrowse.Enabled = true;
			}
		}

		/// <summary>
		/// The chosen path goes into Globals at once, before Next runs its checks.
		/// </summary>
		private void btnClientCertBrowse_Click(object sender, System.EventArgs e) {
			// A single selection keeps FileName as one path.
			certKeyOpenFileDialog.Multiselect = false;
			// The certificate and key browse dialogs share one dialog and one filter, so key files
			// are offered the same extensions.
			certKeyOpenFileDialog.Filter = "All supported formats (*.cer,*.der,*.p12,*.pem,*.pfx)|*.cer;*.der;*.pem;*.p12;*.pfx|All files (*.*)|*.*";
			// Cancelling the dialog leaves both the text box and Globals unchanged.
			if (certKeyOpenFileDialog.ShowDialog(this) == DialogResult.OK) {
				txtClientCertPath.Text = certKeyOpenFileDialog.FileName;
				// If the user then edits the text box, Globals still holds the browsed path until
				// a Next with the download choice overwrites it.
				Globals.ClientCertificatePath = certKeyOpenFileDialog.FileName;
			}
		}

		/// <summary>
		/// Mirrors the certificate handler for the key group. It disables the key controls only
		/// when this button becomes checked.
		/// </summary>
		private void rdoBtnUseCurrentClientKey_CheckedChanged(object sender, System.EventArgs e) {
			if (rdoBtnUseCurrentClientKey.Checked) {
				lblClientKeyPath.Enabled = false;
				txtClientKeyPath.Enabled = false;
				lblClientKeyPassword.Enabled = false;
				txtClientKeyPassword.Enabled = false;
				btnClientKeyBrowse.Enabled = false;
			}
		}

		/// <summary>
		/// Enables the key path, password and browse controls when the download choice for the key
		/// becomes checked.
		/// </summary>
		private void rdoBtnDownloadClientKey_CheckedChanged(object sender, System.EventArgs e) {
			if (rdoBtnDownloadClientKey.Checked) {
				lblClientKeyPath.Enabled = true;
				txtClientKeyPath.Enabled = true;
				lblClientKeyPassword.Enabled = true;
				txtClientKeyPassword.Enabled = true;
				btnClientKeyBrowse.Enabled = true;
			}
		}

		private void btnClientKeyBrowse_Click(object sender, System.EventArgs e) {
			certKeyOpenFileDialog.Multiselect = false;
			// The filter is set again on each click because the dialog is shared with the
			// certificate browse.
			certKeyOpenFileDialog.Filter = "All supported formats (*.cer,*.der,*.p12,*.pem,*.pfx)|*.cer;*.der;*.pem;*.p12;*.pfx|All files (*.*)|*.*";
			if (certKeyOpenFileDialog.ShowDialog(this) == DialogResult.OK) {
				txtClientKeyPath.Text = certKeyOpenFileDialog.FileName;
				// As with the certificate, the path reaches Globals before any Next check, and a
				// later edit of the text box is stored only by Next.
				Globals.ClientKeyPath = certKeyOpenFileDialog.FileName;
			}
		}



	}
}
