/*
 * Lets the user keep the printer's current CA certificate, reinstall the factory default, or
 * download a certificate file that may need a password. Certificate_Load copies the stored choice,
 * path and password from Globals into the controls, and OnWizardNext writes them back, coding the
 * three choices as "0", "1" and "2". OnWizardNext also picks the next page by name. SetButton
 * keeps the file controls and the wizard's Back/Next buttons matched to the chosen option and the
 * file on disk, and it runs on load and on each radio, path or password change.
 */
using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Quabedor.Shared.Utilities;
using Quabedor.WizardTemplate;

namespace Quabedor.WirelessWizard
{
	public class Certificate : InteriorWizardPage
	{
		private IContainer components;
		private ImageList imageList1;
		private TextBox pathTextBox;
		private Label pathLabel;
		private RadioButton downloadRadioButton;
		private RadioButton reinstallRadioButton;
		private RadioButton usecurrentRadioButton;
		private TextBox passwordTextBox;
		private Label passwordLabel;
		private Button browseButton;
		private OpenFileDialog certOpenFileDialog;
		/// <summary>
		/// Page name returned by Back, recorded in Certificate_Enter when the user arrives from an
		/// earlier page.
		/// </summary>
		private string m_LastPage = "";
		/// <summary>
		/// Page name OnWizardNext last chose. Certificate_Enter compares it with Globals.LastPage
		/// to tell a return from that page.
		/// </summary>
		private string m_NextPage = "";
		private Button viewButton;

		public Certificate()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Certificate));
			imageList1 = new System.Windows.Forms.ImageList(components);
			pathTextBox = new System.Windows.Forms.TextBox();
			pathLabel = new System.Windows.Forms.Label();
			reinstallRadioButton = new System.Windows.Forms.RadioButton();
			usecurrentRadioButton = new System.Windows.Forms.RadioButton();
			downloadRadioButton = new System.Windows.Forms.RadioButton();
			passwordTextBox = new System.Windows.Forms.TextBox();
			passwordLabel = new System.Windows.Forms.Label();
			browseButton = new System.Windows.Forms.Button();
			viewButton = new System.Windows.Forms.Button();
			certOpenFileDialog = new System.Windows.Forms.OpenFileDialog();
			((System.ComponentModel.ISupportInitialize)(m_headerPicture)).BeginInit();
			this.SuspendLayout();
			//
			// m_titleLabel
			//
			this.m_titleLabel.Text = "Select CA Certificate";
			//
			// m_subtitleLabel
			//
			this.m_subtitleLabel.Size = new System.Drawing.Size(447, 26);
			this.m_subtitleLabel.Text = "Select the CA certificate to use.";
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
			imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			imageList1.TransparentColor = System.Drawing.Color.Transparent;
			imageList1.Images.SetKeyName(0, "");
			imageList1.Images.SetKeyName(1, "");
			imageList1.Images.SetKeyName(2, "");
			imageList1.Images.SetKeyName(3, "");
			imageList1.Images.SetKeyName(4, "");
			imageList1.Images.SetKeyName(5, "");
			imageList1.Images.SetKeyName(6, "");
			//
			// pathTextBox
			//
			pathTextBox.Location = new System.Drawing.Point(180, 168);
			pathTextBox.Name = "pathTextBox";
			pathTextBox.Size = new System.Drawing.Size(208, 20);
			pathTextBox.TabIndex = 3;
			pathTextBox.TextChanged += new System.EventHandler(this.pathTextBox_TextChanged);
			//
			// pathLabel
			//
			pathLabel.Location = new System.Drawing.Point(69, 170);
			pathLabel.Name = "pathLabel";
			pathLabel.Size = new System.Drawing.Size(32, 21);
			pathLabel.TabIndex = 22;
			pathLabel.Text = "Path:";
			pathLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// reinstallRadioButton
			//
			reinstallRadioButton.Location = new System.Drawing.Point(52, 116);
			reinstallRadioButton.Name = "reinstallRadioButton";
			reinstallRadioButton.Size = new System.Drawing.Size(452, 20);
			reinstallRadioButton.TabIndex = 1;
			reinstallRadioButton.Text = "Re-install the factory default certificate";
			reinstallRadioButton.CheckedChanged += new System.EventHandler(this.ButtonStatus);
			//
			// usecurrentRadioButton
			//
			usecurrentRadioButton.Location = new System.Drawing.Point(52, 87);
			usecurrentRadioButton.Name = "usecurrentRadioButton";
			usecurrentRadioButton.Size = new System.Drawing.Size(452, 30);
			usecurrentRadioButton.TabIndex = 0;
			usecurrentRadioButton.Text = "Use current certificate ()";
			usecurrentRadioButton.CheckedChanged += new System.EventHandler(this.ButtonStatus);
			//
			// downloadRadioButton
			//
			downloadRadioButton.Location = new System.Drawing.Point(52, 140);
			downloadRadioButton.Name = "downloadRadioButton";
			downloadRadioButton.Size = new System.Drawing.Size(452, 20);
			downloadRadioButton.TabIndex = 2;
			downloadRadioButton.Text = "Download certificate";
			//
			// passwordTextBox
			//
			passwordTextBox.Location = new System.Drawing.Point(180, 192);
			passwordTextBox.Name = "passwordTextBox";
			passwordTextBox.PasswordChar = '*';
			passwordTextBox.Size = new System.Drawing.Size(208, 20);
			passwordTextBox.TabIndex = 4;
			passwordTextBox.TextChanged += new System.EventHandler(this.passwordTextBox_TextChanged);
			//
			// passwordLabel
			//
			passwordLabel.Location = new System.Drawing.Point(69, 195);
			passwordLabel.Name = "passwordLabel";
			passwordLabel.Size = new System.Drawing.Size(57, 16);
			passwordLabel.TabIndex = 24;
			passwordLabel.Text = "Password:";
			passwordLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// browseButton
			//
			browseButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			browseButton.Location = new System.Drawing.Point(408, 168);
			browseButton.Name = "browseButton";
			browseButton.Size = new System.Drawing.Size(76, 20);
			browseButton.TabIndex = 5;
			browseButton.Text = "Browse...";
			browseButton.Click += new System.EventHandler(this.browseButton_Click);
			//
			// viewButton
			//
			viewButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			viewButton.Location = new System.Drawing.Point(408, 192);
			viewButton.Name = "viewButton";
			viewButton.Size = new System.Drawing.Size(76, 20);
			viewButton.TabIndex = 6;
			viewButton.Text = "View...";
			viewButton.Click += new System.EventHandler(this.viewButton_Click);
			//
			// Certificate
			//
			this.Controls.Add(viewButton);
			this.Controls.Add(browseButton);
			this.Controls.Add(passwordTextBox);
			this.Controls.Add(passwordLabel);
			this.Controls.Add(pathTextBox);
			this.Controls.Add(pathLabel);
			this.Controls.Add(downloadRadioButton);
			this.Controls.Add(reinstallRadioButton);
			this.Controls.Add(usecurrentRadioButton);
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
			((System.ComponentModel.ISupportInitialize)(m_headerPicture)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// If CertificateAction is not "0", "1" or "2", no radio is checked, so SetButton changes
		/// no control or wizard button.
		/// </summary>
		private void Certificate_Load(object sender, System.EventArgs e)
		{
			// Update controls with value on Globals
			if (Globals.CertificateAction == "0") 
			{
				usecurrentRadioButton.Checked = true;
				reinstallRadioButton.Checked = false;
				downloadRadioButton.Checked = false;
			}
			else if (Globals.CertificateAction == "1") 
			{
				usecurrentRadioButton.Checked = false;
				reinstallRadioButton.Checked = true;
				downloadRadioButton.Checked = false;
			}
			else if (Globals.CertificateAction == "2") 
			{
				usecurrentRadioButton.Checked = false;
				reinstallRadioButton.Checked = false;
				downloadRadioButton.Checked = true;
			}
			pathTextBox.Text = Globals.CertificatePath;
			passwordTextBox.Text = Globals.CertificatePassword;
			SetButton();
		}

		/// <summary>
		/// Returning "Certificate" keeps the wizard on this page. Path and password are saved to
		/// Globals only for the download choice.
		/// </summary>
		protected override string OnWizardNext()
		{
			// If we are using current, then do nothing (certificate will stay as is)
			if (usecurrentRadioButton.Checked)
			{
				Globals.CertificateAction = "0";
			}
				// Set globals to indicate what to do
			else if (reinstallRadioButton.Checked)
			{
				Globals.CertificateAction = "1";
			}
			else if (downloadRadioButton.Checked)
			{
				Globals.CertificateAction = "2";
				// Save path to Globals
				Globals.CertificatePath = pathTextBox.Text.Trim();
				Globals.CertificatePassword = passwordTextBox.Text;
			}

			// Lets Certificate_Enter, on a later visit, tell whether the user came through this
			// page.
			Globals.LastPage = this.Name;
			m_NextPage = "Download";

			// Check that password works
			if (downloadRadioButton.Checked && passwordTextBox.Enabled && passwordTextBox.Text.Length != 0 && pathTextBox.Text.Trim().Length != 0 && !CertificateUtil.IsValidPassword(pathTextBox.Text.Trim(), passwordTextBox.Text))
			{
				// This check runs only for a download where the password box is enabled and both
				// fields are filled, so a file needing no password skips it. On failure the
				// password is cleared and the page stays.
				MessageBox.Show("Certificate Password is not correct", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				m_NextPage = "Certificate";
				passwordTextBox.Text="";
				return m_NextPage;
			}

			// TLS always leads to ClientCertificateKey. Otherwise, a new CPU board with a changed
			// network type asks for confirmation, and Cancel stays here. In every other case the
			// "Download" set above is kept.
			if (Globals.EAPType == "TLS")
				m_NextPage = "ClientCertificateKey";
			else if ((Globals.NewCPUBoard) && (Globals.NetworkType != Globals.LastNetworkType) )
			{
				if (MessageBox.Show(
					"Network Type changed!\r\n\r\nYour Printer will be removed from PrintSet.\r\nYou may add it again using the new network type or a serial connection.\r\n\r\nAre you sure you want to continue?","Warning",MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
					m_NextPage = "Certificate";
				else
					m_NextPage="Download";
			}
			return m_NextPage;
		}

		protected override string OnWizardBack()
		{
			// Stays "" until Certificate_Enter has recorded a page the user came from.
			return m_LastPage;
		}

		private void Certificate_Enter(object sender, System.EventArgs e)
		{
			// Suppose the user came from page A. Globals.LastPage is A, which is not m_NextPage,
			// so m_LastPage becomes A. On returning from Download, LastPage equals m_NextPage, so
			// LastPage is reset to A.
			if (this.Name != Globals.LastPage)
			{
				// We are not in our process, so we are going back or refreshed so do default action
				if (Globals.LastPage != m_NextPage)
					m_LastPage = Globals.LastPage;
				else
					Globals.LastPage = m_LastPage;
			}

			// Show current certificate name
			usecurrentRadioButton.Text = "Use current certificate (" + Globals.CertificateInPrinter + ")";
		}

		private void ButtonStatus(object sender, System.EventArgs e)
		{
			SetButton();
		}

		/// <summary>
		/// Next is enabled for a download only when the file exists and either needs no password or
		/// one has been typed. If File.Exists or RequiresPassword throws, only Back is offered.
		/// </summary>
		private void SetButton()
		{
			// Both non-download choices allow Back and Next and disable every file control.
			if (usecurrentRadioButton.Checked)
			{
				Wizard.SetWizardButtons(WizardButton.Back | WizardButton.Next);
				pathLabel.Enabled = false;
				pathTextBox.Enabled = false;
				passwordLabel.Enabled = false;
				passwordTextBox.Enabled = false;
				browseButton.Enabled = false; 
				viewButton.Enabled = false;
			}
			else if (reinstallRadioButton.Checked)
			{
				Wizard.SetWizardButtons(WizardButton.Back | WizardButton.Next);
				pathLabel.Enabled = false;
				pathTextBox.Enabled = false;
				passwordLabel.Enabled = false;
				passwordTextBox.Enabled = false;
				browseButton.Enabled = false;
				viewButton.Enabled = false;
			}
			else if (downloadRadioButton.Checked)
			{
				pathLabel.Enabled = true;
				pathTextBox.Enabled = true;
				passwordLabel.Enabled = true;
				passwordTextBox.Enabled = true;
				browseButton.Enabled = true;

				// If File.Exists or RequiresPassword throws, only Back is offered.
				try
				{
					// Check that the certificate file exists
					if (File.Exists(pathTextBox.Text))
					{
						//Check if password needed
						if (CertificateUtil.RequiresPassword(pathTextBox.Text))
						{
							passwordTextBox.Enabled = true;
							if (passwordTextBox.Text.Length == 0)
							{
								Wizard.SetWizardButtons(WizardButton.Back);
							}
							else
							{
								Wizard.SetWizardButtons(WizardButton.Back | WizardButton.Next);
							}
						}
						else
						{
							Wizard.SetWizardButtons(WizardButton.Back | WizardButton.Next);
							passwordTextBox.Enabled = false;
						}
					}
					else
					{
						Wizard.SetWizardButtons(WizardButton.Back);
						passwordTextBox.Enabled = false;
					}
				}
				catch (Exception)
				{
					Wizard.SetWizardButtons(WizardButton.Back);
					passwordTextBox.Enabled = false;
				}
				// View follows only whether a path is typed, even if the file is missing.
				viewButton.Enabled = pathTextBox.Text.Length > 0;
			}
		}

		private void pathTextBox_TextChanged(object sender, System.EventArgs e)
		{
			if (pathTextBox.Text.Length > 0)
				viewButton.Enabled = true;
			else
				viewButton.Enabled = false;
			SetButton();
		}

		private void viewButton_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The typed password is passed even when the box is disabled. Any exception is
				// reported in a message box instead of leaving the handler.
				CertificateUtil.ShowCert(pathTextBox.Text,passwordTextBox.Text);
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, ex.Message, "Error");
			}
		}

		private void browseButton_Click(object sender, System.EventArgs e)
		{
			// Configure open file dialog box
			certOpenFileDialog.Multiselect = false;
			// Four filter entries: all certificate types, PKCS #12, PEM, and any file.
			certOpenFileDialog.Filter = "All supported formats (*.p12,*.pfx,*.der,*.cer)|*.p12;*.pfx;*.der;*.cer|PKCS #12 (*.p12,*.pfx)|*.p12;*.pfx|PEM (*.cer,*.der)|*.cer;*.der|All files (*.*)|*.*";

			// Show open file dialog box

			if (certOpenFileDialog.ShowDialog(this) == DialogResult.OK)
			{
				// Get the selected file name and display in a TextBox 
				string[] fN = certOpenFileDialog.FileNames;
				
				// Multiselect is off, so the loop runs at most once. Setting the path raises
				// TextChanged, which runs SetButton before the password state below is changed.
				for (int i = 0;i<=fN.GetUpperBound(0);i++)
				{
					try
					{
						pathTextBox.Text = fN[i].ToString();

						// Check if password needed
						if (CertificateUtil.RequiresPassword(fN[i].ToString()))
						{
							passwordTextBox.Enabled = true;
						}
						else
						{
							passwordTextBox.Enabled = false;
							passwordTextBox.Text ="";
						}

					}
					catch
					{
						// Clearing both fields leaves SetButton offering only Back for the
						// download choice.
						passwordTextBox.Enabled = false;
						passwordTextBox.Text ="";
						pathTextBox.Text = "";
						MessageBox.Show(this,"Could not load certificate", "Load certificate error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}

		}

		private void passwordTextBox_TextChanged(object sender, System.EventArgs e)
		{
			// Typing the first character of a required password is what turns Next on.
			SetButton();
		}
	}
}
