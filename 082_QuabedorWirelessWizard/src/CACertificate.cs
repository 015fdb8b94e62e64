/*
 * A wizard page where the user chooses the CA certificate: keep the current one, use the factory
 * default, or load a certificate file with an optional passphrase. On Load, the page takes its
 * localized captions and the earlier choice from the shared Globals. Enter records which page Back
 * should return to and refreshes the controls. SetButton turns fields and the Next button on or
 * off for the selected option and the file on disk. OnWizardNext writes the choice back to Globals
 * and picks the following page from the wireless security type.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using Quabedor.Shared;
using Quabedor.Shared.FileStrings;
using Quabedor.Shared.Utilities;
using Quabedor.Shared.AppCfg;
using Quabedor.Shared.RegistryGroup;

using Quabedor.WizardTemplate;

namespace Quabedor.WirelessWizard
{
	public class CACertificate : Quabedor.WizardTemplate.InteriorWizardPage
	{
		private System.Windows.Forms.ImageList imageList1;
		/// <summary>
		/// Page name that Back returns to, captured in CACertificate_Enter when the page is reached
		/// going forward.
		/// </summary>
		private string m_LastPage = "";
		/// <summary>
		/// Page name last returned by Next, used in CACertificate_Enter to tell a return from that
		/// page apart from a forward arrival.
		/// </summary>
		private string m_NextPage = "";

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox txtPath;
		private System.Windows.Forms.Label lblPath;
		private System.Windows.Forms.RadioButton downloadRadioButton;
		private System.Windows.Forms.RadioButton reinstallRadioButton;
		private System.Windows.Forms.RadioButton usecurrentRadioButton;
		private System.Windows.Forms.TextBox txtPassphrase;
		private System.Windows.Forms.Label lblPassphrase;
		private System.Windows.Forms.Button btnBrowse;
		private System.Windows.Forms.Button btnView;
	
		public CACertificate()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CACertificate));
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.txtPath = new System.Windows.Forms.TextBox();
			this.lblPath = new System.Windows.Forms.Label();
			this.reinstallRadioButton = new System.Windows.Forms.RadioButton();
			this.usecurrentRadioButton = new System.Windows.Forms.RadioButton();
			this.downloadRadioButton = new System.Windows.Forms.RadioButton();
			this.txtPassphrase = new System.Windows.Forms.TextBox();
			this.lblPassphrase = new System.Windows.Forms.Label();
			this.btnBrowse = new System.Windows.Forms.Button();
			this.btnView = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).BeginInit();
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
			// txtPath
			// 
			this.txtPath.Location = new System.Drawing.Point(207, 168);
			this.txtPath.Name = "txtPath";
			this.txtPath.Size = new System.Drawing.Size(186, 20);
			this.txtPath.TabIndex = 3;
			this.txtPath.TextChanged += new System.EventHandler(this.pathTextBox_TextChanged);
			// 
			// lblPath
			// 
			this.lblPath.Location = new System.Drawing.Point(68, 171);
			this.lblPath.Name = "lblPath";
			this.lblPath.Size = new System.Drawing.Size(133, 18);
			this.lblPath.TabIndex = 22;
			this.lblPath.Text = "Path";
			// 
			// reinstallRadioButton
			// 
			this.reinstallRadioButton.Location = new System.Drawing.Point(52, 116);
			this.reinstallRadioButton.Name = "reinstallRadioButton";
			this.reinstallRadioButton.Size = new System.Drawing.Size(452, 20);
			this.reinstallRadioButton.TabIndex = 1;
			this.reinstallRadioButton.Text = "Use factory default certificate";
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
			// txtPassphrase
			// 
			this.txtPassphrase.Location = new System.Drawing.Point(207, 197);
			this.txtPassphrase.Name = "txtPassphrase";
			this.txtPassphrase.PasswordChar = '*';
			this.txtPassphrase.Size = new System.Drawing.Size(186, 20);
			this.txtPassphrase.TabIndex = 4;
			this.txtPassphrase.TextChanged += new System.EventHandler(this.ButtonStatus);
			// 
			// lblPassphrase
			// 
			this.lblPassphrase.Location = new System.Drawing.Point(68, 201);
			this.lblPassphrase.Name = "lblPassphrase";
			this.lblPassphrase.Size = new System.Drawing.Size(133, 18);
			this.lblPassphrase.TabIndex = 24;
			this.lblPassphrase.Text = "Passphrase";
			// 
			// btnBrowse
			// 
			this.btnBrowse.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnBrowse.Location = new System.Drawing.Point(408, 165);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Size = new System.Drawing.Size(96, 27);
			this.btnBrowse.TabIndex = 5;
			this.btnBrowse.Text = "Browse...";
			this.btnBrowse.Click += new System.EventHandler(this.browseButton_Click);
			// 
			// btnView
			// 
			this.btnView.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnView.Location = new System.Drawing.Point(408, 194);
			this.btnView.Name = "btnView";
			this.btnView.Size = new System.Drawing.Size(96, 27);
			this.btnView.TabIndex = 6;
			this.btnView.Text = "View...";
			this.btnView.Click += new System.EventHandler(this.viewButton_Click);
			// 
			// CACertificate
			// 
			this.Controls.Add(this.btnView);
			this.Controls.Add(this.btnBrowse);
			this.Controls.Add(this.txtPassphrase);
			this.Controls.Add(this.lblPassphrase);
			this.Controls.Add(this.txtPath);
			this.Controls.Add(this.lblPath);
			this.Controls.Add(this.downloadRadioButton);
			this.Controls.Add(this.reinstallRadioButton);
			this.Controls.Add(this.usecurrentRadioButton);
			this.Name = "CACertificate";
			this.Size = new System.Drawing.Size(576, 312);
			this.Load += new System.EventHandler(this.CACertificate_Load);
			this.Enter += new System.EventHandler(this.CACertificate_Enter);
			this.Controls.SetChildIndex(this.m_headerPanel, 0);
			this.Controls.SetChildIndex(this.m_headerSeparator, 0);
			this.Controls.SetChildIndex(this.m_titleLabel, 0);
			this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
			this.Controls.SetChildIndex(this.m_headerPicture, 0);
			this.Controls.SetChildIndex(this.usecurrentRadioButton, 0);
			this.Controls.SetChildIndex(this.reinstallRadioButton, 0);
			this.Controls.SetChildIndex(this.downloadRadioButton, 0);
			this.Controls.SetChildIndex(this.lblPath, 0);
			this.Controls.SetChildIndex(this.txtPath, 0);
			this.Controls.SetChildIndex(this.lblPassphrase, 0);
			this.Controls.SetChildIndex(this.txtPassphrase, 0);
			this.Controls.SetChildIndex(this.btnBrowse, 0);
			this.Controls.SetChildIndex(this.btnView, 0);
			((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Action codes "0", "1" and "2" select current, default and download; any other value
		/// leaves the radio buttons as the designer set them. Path and passphrase are restored
		/// whatever the code.
		/// </summary>
		private void CACertificate_Load(object sender, System.EventArgs e)
		{
			m_titleLabel.Text = AppCfg.Globals.GetString("WSWizard_Label_CA");
			m_subtitleLabel.Text = AppCfg.Globals.GetString("WSWizard_Label_SelectCA");
			
			usecurrentRadioButton.Text = AppCfg.Globals.GetString("Wireless_RdButton_CurrentCA") + " (" + Globals.CACertificate + ")";
			

			reinstallRadioButton.Text = AppCfg.Globals.GetString("Wireless_RdButton_DefaultCA");
			downloadRadioButton.Text = AppCfg.Globals.GetString("Wireless_RdButton_DownloadCA");
			lblPath.Text = AppCfg.Globals.GetString("Wireless_Label_Path");
			lblPassphrase.Text = AppCfg.Globals.GetString("Wireless_Label_Passphrase");
			btnBrowse.Text = AppCfg.Globals.GetString("Wireless_Button_Browse");
			btnView.Text = AppCfg.Globals.GetString("Wireless_Button_ViewInfo");
			
			if(Globals.CACertificateAction == "0")
			{
				this.usecurrentRadioButton.Checked = true;
				this.reinstallRadioButton.Checked = false;
				this.downloadRadioButton.Checked = false;
			}
			else if(Globals.CACertificateAction == "1")
			{
				this.usecurrentRadioButton.Checked = false;
				this.reinstallRadioButton.Checked = true;
				this.downloadRadioButton.Checked = false;
			}
			else if(Globals.CACertificateAction == "2")
			{
				this.usecurrentRadioButton.Checked = false;
				this.reinstallRadioButton.Checked = false;
				this.downloadRadioButton.Checked = true;
			}
			
			txtPath.Text = Globals.CACertificatePath;
			txtPassphrase.Text = Globals.CACertificatePassword;

		}

		/// <summary>
		/// Stores the chosen action code in Globals, and the certificate file name for the default
		/// and download options; the current option keeps Globals.CACertificate unchanged.
		/// </summary>
		protected override string OnWizardNext()
		{

			int pos;
			string fileName;
			string strNodeName;
			if(usecurrentRadioButton.Checked == true)
			{
				Globals.CACertificateAction = "0";
			}
			else if(reinstallRadioButton.Checked == true)
			{
				Globals.CACertificateAction = "1";
				Globals.CACertificate = "intermec.pem";
			}
			else if(downloadRadioButton.Checked == true)
			{
				Globals.CACertificateAction = "2";
				// The path is trimmed, as SetButton does when checking the file, but the
				// passphrase is kept exactly as typed.
				Globals.CACertificatePath = txtPath.Text.Trim();
				Globals.CACertificatePassword = txtPassphrase.Text;

				// Example: "C:\certs\ca.root.cer" gives "ca.root.cer", the first dot is at 2, so
				// the node name is "ca" and the certificate becomes "ca.pem". With no backslash,
				// LastIndexOf returns -1 and Substring(0) keeps the whole string; with no dot the
				// whole file name gets ".pem".
				pos = Globals.CACertificatePath.LastIndexOf("\\");
				fileName = Globals.CACertificatePath.Substring(pos+1);
				pos = fileName.IndexOf(".");
				strNodeName = pos >= 0 ? fileName.Substring(0, pos) : fileName;
				Globals.CACertificate = strNodeName + ".pem";
			
			}
			
			// Marks this page as the one just left, so the next page's Enter handler can record it
			// as its Back target.
			Globals.LastPage = this.Name;
			string strNextPage = "";
			string securityType = Globals.WirelessSecurityType;
			// The security type's index in SecurityTypePositions selects the matching entry in
			// SecurityTypeFieldNames; only "TLS" leads on to the client certificate page.
			int j = Array.IndexOf(Globals.SecurityTypePositions, securityType);
			strNextPage = Globals.SecurityTypeFieldNames[j];
			if(strNextPage == "TLS")
			m_NextPage = "ClientCertificate"; 
			
			else
			m_NextPage = "Download"; 
			
			return m_NextPage;
		}

		protected override string OnWizardBack()
		{
			return m_LastPage;
		}

		private void CACertificate_Enter(object sender, System.EventArgs e)
		{
			// Nothing is recorded when LastPage already names this page. Arriving from any page
			// but m_NextPage sets the Back target; returning from m_NextPage puts the stored Back
			// target back into Globals.LastPage.
			if(this.Name != Globals.LastPage)
			{
				if(Globals.LastPage != m_NextPage)
				{
					m_LastPage  = Globals.LastPage; 
				}
				else
				{
					Globals.LastPage = m_LastPage; 
				}
			}
			
			this.SetButton(); 
		}
	

		/// <summary>
		/// Checking the download option unchecks whichever sibling was checked, and that sibling's
		/// CheckedChanged event lands here too.
		/// </summary>
		private void ButtonStatus(object sender, System.EventArgs e)
		{
			this.SetButton();
		}

		/// <summary>
		/// The first two options always allow Back and Next with every input disabled. Download
		/// allows Next only when the file exists and either needs no password or has a non-empty
		/// passphrase.
		/// </summary>
		private void SetButton()
		{
			if(usecurrentRadioButton.Checked == true)
			{
				Wizard.SetWizardButtons(WizardButton.Back| WizardButton.Next );
				lblPath.Enabled = false;
				txtPath.Enabled = false;
				lblPassphrase.Enabled = false;
				txtPassphrase.Enabled = false;
				btnBrowse.Enabled = false;
				btnView.Enabled = false;

			}
			else if(reinstallRadioButton.Checked == true)
			{
				Wizard.SetWizardButtons(WizardButton.Back| WizardButton.Next);
				lblPath.Enabled = false;
				txtPath.Enabled = false;
				lblPassphrase.Enabled = false;
				txtPassphrase.Enabled = false;
				btnBrowse.Enabled = false;
				btnView.Enabled = false;

			}
			else if(downloadRadioButton.Checked == true)
			{
				lblPath.Enabled = true;
				txtPath.Enabled = true;
				lblPassphrase.Enabled = true;
				txtPassphrase.Enabled = true;
				btnBrowse.Enabled = true;
				try
				{
					if (File.Exists(txtPath.Text.Trim()))
					{
						if (CertificateUtil.RequiresPassword(txtPath.Text.Trim()))
						{
							txtPassphrase.Enabled = true;
							if(txtPassphrase.Text.Length == 0)
							{
								Wizard.SetWizardButtons(WizardButton.Back);
							}
							else
							{
								Wizard.SetWizardButtons(WizardButton.Back| WizardButton.Next );							
							}
						}
						else
						{
							Wizard.SetWizardButtons(WizardButton.Back| WizardButton.Next );
							txtPassphrase.Enabled = false;
						}
					}
					else
					{
						Wizard.SetWizardButtons(WizardButton.Back);
						txtPassphrase.Enabled = false;
					}
				}
				catch(Exception ex)
				{
					this.Wizard.SetWizardButtons(WizardButton.Back| WizardButton.Next );
					txtPassphrase.Enabled = true;					
				}
				btnView.Enabled = true;
			}
		}


		private void pathTextBox_TextChanged(object sender, System.EventArgs e)
		{
			if(txtPath.Text.Length > 0)
			{
				btnView.Enabled = true;
			}
			else
			{
				btnView.Enabled = false;
			}
			// Reapplies the state for the selected option after every edit, so Next follows
			// whether the typed path exists.
			SetButton();
		}


		private void viewButton_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Any failure to open or display the certificate shows a localized information box
				// instead of propagating.
				CertificateUtil.ShowCert(txtPath.Text.Trim(), txtPassphrase.Text);
			}
			catch(Exception ex)
			{
				CustomMessageBox1.ShowBox(AppCfg.Globals.GetString("WWizard_MsgBody_ViewInfoFailed"),AppCfg.Globals.GetString("HCDDevice_Update_Message"), "info",AppCfg.Globals.GetString("Dialog_Button_OK"));  
			}

		}

		private void browseButton_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog ofd = new OpenFileDialog();
			// Filter entries come in description|pattern pairs, one pair for each of the six
			// certificate extensions.
			ofd.Filter = "*.cer|*.cer|*.crt|*.crt|*.der|*.der|*.p12|*.p12|*.pem|*.pem|*.pfx|*.pfx";
			
			if (ofd.ShowDialog(this) == DialogResult.OK)
			{
				string path = ofd.FileName;
				try
				{
					// Setting the path fires pathTextBox_TextChanged, so SetButton runs before the
					// passphrase state below is decided.
					txtPath.Text = path;
					if (CertificateUtil.RequiresPassword(path))
					{
						txtPassphrase.Enabled = true;
					}
					else
					{
						// A file that needs no password has any old passphrase cleared.
						txtPassphrase.Enabled = false;
						txtPassphrase.Text = "";
					}
				}
				catch
				{
					// When the password check fails, the path is kept and an empty, enabled
					// passphrase box is left for the user.
					txtPassphrase.Enabled = true;
					txtPassphrase.Text = "";
					txtPath.Text = path;
				}
			}
		}
	}
}
