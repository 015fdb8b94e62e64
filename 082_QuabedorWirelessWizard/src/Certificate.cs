/*
 * Lets the user keep the printer's current certificate, reinstall the factory default one, or
 * download a certificate file with an optional password. The choice is kept in Globals between
 * visits. Load restores the selection from Globals.CertificateAction ("0" keep, "1" reinstall, "2"
 * download) and the stored path and password, then SetButton sets the file controls and the Next
 * button to match. Enter sets the Back target and puts Globals.CertificateInPrinter in the keep
 * label. Next writes the choice back to Globals and always goes to the "Download" page.
 */
using System;
using System.Windows.Forms;

using Quabedor.Shared;
using Quabedor.Shared.Utilities;
using Quabedor.WizardTemplate;

namespace Quabedor.WirelessWizard
{
	public class Certificate : InteriorWizardPage
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.TextBox pathTextBox;
		private System.Windows.Forms.Label pathLabel;
		private System.Windows.Forms.RadioButton downloadRadioButton;
		private System.Windows.Forms.RadioButton reinstallRadioButton;
		private System.Windows.Forms.RadioButton usecurrentRadioButton;
		private System.Windows.Forms.TextBox passwordTextBox;
		private System.Windows.Forms.Label passwordLabel;
		private System.Windows.Forms.Button browseButton;
		/// <summary>
		/// These hold the page Back returns to and the page name Next last returned. Enter compares
		/// Globals.LastPage with m_NextPage to tell a fresh arrival from a return.
		/// </summary>
		private string m_LastPage="";
		private string m_NextPage="";
		private System.Windows.Forms.OpenFileDialog certOpenFileDialog;
		private System.Windows.Forms.Button viewButton;


		public Certificate()
		{
			InitializeComponent();
		}


		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}


		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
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
			this.pathLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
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
			this.usecurrentRadioButton.Location = new System.Drawing.Point(52, 87);
			this.usecurrentRadioButton.Name = "usecurrentRadioButton";
			this.usecurrentRadioButton.Size = new System.Drawing.Size(452, 30);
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
			this.passwordTextBox.TextChanged += new System.EventHandler(this.ButtonStatus);
			// 
			// passwordLabel
			// 
			this.passwordLabel.Location = new System.Drawing.Point(12, 196);
			this.passwordLabel.Name = "passwordLabel";
			this.passwordLabel.Size = new System.Drawing.Size(164, 12);
			this.passwordLabel.TabIndex = 24;
			this.passwordLabel.Text = "Certificate Password:";
			this.passwordLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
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




		private void Certificate_Load(object sender,System.EventArgs e)
		{
				if(Globals.CertificateAction=="0")
				{
					usecurrentRadioButton.Checked=true;
					reinstallRadioButton.Checked=false;
					downloadRadioButton.Checked=false;
					// Firmware text containing "IPL" or "ESC" on a serial connection disables the
					// download option. Any other firmware or connection leaves it enabled.
					if(((Globals.gobjDevice.Firmware.ToString().IndexOf("IPL"))!=-1)||((Globals.gobjDevice.Firmware.ToString().IndexOf("ESC"))!=-1))
					{
						if(Globals.gobjDevice.ConnectionInfo.CommType==CommType.Serial)
						{
							downloadRadioButton.Enabled=false;
						}
						else
						{
							downloadRadioButton.Enabled=true;
						}
						
					}
					else
					{
						downloadRadioButton.Enabled=true;
					}
				}
				else if(Globals.CertificateAction=="1")
				{
					usecurrentRadioButton.Checked=false;
					reinstallRadioButton.Checked=true;
					downloadRadioButton.Checked=false;
					if(((Globals.gobjDevice.Firmware.ToString().IndexOf("IPL"))!=-1)||((Globals.gobjDevice.Firmware.ToString().IndexOf("ESC"))!=-1))
					{
						if(Globals.gobjDevice.ConnectionInfo.CommType==CommType.Serial)
						{
							downloadRadioButton.Enabled=false;
						}
						else
						{
							downloadRadioButton.Enabled=true;
						}
						
					}
					else
					{
						downloadRadioButton.Enabled=true;
					}
				}
				else if(Globals.CertificateAction=="2")
				{
					// For "IPL" or "ESC" firmware on a serial link, a saved download choice falls
					// back to the keep option. Otherwise download is selected again and enabled.
					if(((Globals.gobjDevice.Firmware.ToString().IndexOf("IPL"))!=-1)||((Globals.gobjDevice.Firmware.ToString().IndexOf("ESC"))!=-1))
					{
						if(Globals.gobjDevice.ConnectionInfo.CommType==CommType.Serial)
						{
							usecurrentRadioButton.Checked=true;
							reinstallRadioButton.Checked=false;
							downloadRadioButton.Checked=false;
							downloadRadioButton.Enabled=false;
						}
						else
						{
							usecurrentRadioButton.Checked=false;
							reinstallRadioButton.Checked=false;
							downloadRadioButton.Checked=true;
							downloadRadioButton.Enabled=true;
						}						
					}
					else
					{
						usecurrentRadioButton.Checked=false;
						reinstallRadioButton.Checked=false;
						downloadRadioButton.Checked=true;
						downloadRadioButton.Enabled=true;
					}

				}

			// Any other CertificateAction value leaves all three options unchecked, so SetButton
			// then changes neither the controls nor the wizard buttons.
			pathTextBox.Text=Globals.CertificatePath;
			passwordTextBox.Text=Globals.CertificatePassword;

			this.SetButton();

		}

		protected override string OnWizardNext()
		{
			if(usecurrentRadioButton.Checked)
			{
				Globals.CertificateAction = "0";
			}
			else if(reinstallRadioButton.Checked)			
			{
				Globals.CertificateAction = "1";
			}
			else if(downloadRadioButton.Checked)			
			{
				Globals.CertificateAction = "2";
				// The path and password are saved only for download, so choosing keep or reinstall
				// leaves the earlier values in Globals. The path is trimmed and the password is
				// not.
				Globals.CertificatePath=pathTextBox.Text.Trim();
				Globals.CertificatePassword=passwordTextBox.Text;
			}


			Globals.LastPage = this.Name;
			m_NextPage = "Download";
			return m_NextPage;
			
		}

		protected override string OnWizardBack()
		{
			return m_LastPage;
		}

		private void Certificate_Enter(object sender, System.EventArgs e) 
		{
			// Example: arriving from a page "A" stores "A" in m_LastPage. A later visit where
			// Globals.LastPage equals m_NextPage ("Download") counts as a return from that page,
			// so Globals.LastPage is reset to "A" and m_LastPage is kept.
			if(this.Name != Globals.LastPage)
			{
				
				if(Globals.LastPage != m_NextPage)
				{
					m_LastPage = Globals.LastPage;
				}
				else
				{
					Globals.LastPage = m_LastPage;
				}

			}
			usecurrentRadioButton.Text= "Use current certificate ("+Globals.CertificateInPrinter+")";
		}

		/// <summary>
		/// Wired to the keep and reinstall buttons and the password box. Choosing download still
		/// fires it because the previously checked button clears.
		/// </summary>
		private void ButtonStatus(object sender, System.EventArgs e)
		{
			this.SetButton();

		}
		
		/// <summary>
		/// With keep or reinstall selected, Next is always offered and every file control is
		/// disabled.
		/// </summary>
		private void SetButton()
		{
			if(usecurrentRadioButton.Checked)
			{
				this.Wizard.SetWizardButtons(WizardButton.Back | WizardButton.Next);

				pathLabel.Enabled=false;
				pathTextBox.Enabled=false;
				passwordLabel.Enabled=false;
				passwordTextBox.Enabled=false;
				browseButton.Enabled=false;
				viewButton.Enabled=false;
			}
			else if(reinstallRadioButton.Checked)
			{
				this.Wizard.SetWizardButtons(WizardButton.Back | WizardButton.Next);

				pathLabel.Enabled=false;
				pathTextBox.Enabled=false;
				passwordLabel.Enabled=false;
				passwordTextBox.Enabled=false;
				browseButton.Enabled=false;
				viewButton.Enabled=false;


			}
			else if(downloadRadioButton.Checked)
			{
				pathLabel.Enabled=true;
				pathTextBox.Enabled=true;
				passwordLabel.Enabled=true;
				passwordTextBox.Enabled=true;
				browseButton.Enabled=true;

				// Next is offered only for an existing file that needs no password or has a
				// non-empty one. For example, a protected file with an empty password box gives
				// Back only. An exception from the existence check or RequiresPassword is handled
				// like a missing file.
				try
				{
					if(System.IO.File.Exists(pathTextBox.Text))
					{
						if(CertificateUtil.RequiresPassword(pathTextBox.Text))
						{
							passwordTextBox.Enabled=true;
							if(passwordTextBox.Text.Length==0)
							{
								this.Wizard.SetWizardButtons(WizardButton.Back);
							}
							else
							{
								this.Wizard.SetWizardButtons(WizardButton.Back | WizardButton.Next);
							}
						}							
						else
						{
							this.Wizard.SetWizardButtons(WizardButton.Back | WizardButton.Next);

							passwordTextBox.Enabled=false;
						}
					}
					else
					{
						this.Wizard.SetWizardButtons(WizardButton.Back);
						passwordTextBox.Enabled=false;
					}
				}
				catch(Exception)
				{
					this.Wizard.SetWizardButtons(WizardButton.Back);
					passwordTextBox.Enabled=false;
				}
				// View depends only on the path being non-empty, not on the file existing.
				viewButton.Enabled=pathTextBox.Text.Length>0;
			}
		}	

		private void pathTextBox_TextChanged(object sender, System.EventArgs e)
		{
			// SetButton runs afterwards and disables View again under keep or reinstall. View
			// therefore ends up enabled only in download mode with a non-empty path.
			if(pathTextBox.Text.Length>0)
				viewButton.Enabled=true;
			else
				viewButton.Enabled=false;
			this.SetButton();
		}

		private void viewButton_Click(object sender, System.EventArgs e)
		{
			try
			{
				CertificateUtil.ShowCert(pathTextBox.Text,passwordTextBox.Text);
			}
			catch(System.Exception ex)
			{
				MessageBox.Show(this,ex.Message,"Error");
			}
		}

		private void browseButton_Click(object sender, System.EventArgs e)
		{
			// With Multiselect off, the loop below handles at most one file.
			certOpenFileDialog.Multiselect = false;
			certOpenFileDialog.Filter= "All supported formats (*.p12,*.pfx,*.der,*.cer)|*.p12;*.pfx;*.der;*.cer|" +
									   "PKCS #12 (*.p12,*.pfx)|*.p12;*.pfx|" +
									   "PEM (*.cer,*.der)|*.cer;*.der|" + 
									   "All files (*.*)|*.*";
			if(certOpenFileDialog.ShowDialog(this)==DialogResult.OK)
			{
				string[] fileArray = certOpenFileDialog.FileNames;
				for(int i=0; i<=fileArray.GetUpperBound(0); i++)
				{
					try
					{
						// Assigning the path fires pathTextBox_TextChanged, which runs SetButton
						// before the password box state below is set.
						pathTextBox.Text = fileArray[i].ToString();
						if(CertificateUtil.RequiresPassword(fileArray[i].ToString()))
						{
							passwordTextBox.Enabled=true;
						}
						else
						{
							passwordTextBox.Enabled=false;
							passwordTextBox.Text="";
						}
					}
					catch(Exception)
					{
						// A file that makes RequiresPassword throw clears both boxes, and the path
						// change re-runs SetButton with an empty path.
						passwordTextBox.Enabled=false;
						passwordTextBox.Text="";
						pathTextBox.Text="";
					}
				}
			}

		}
	}
}
