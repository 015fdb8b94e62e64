/*
 * Wizard page for choosing the PAC: keep the current one, take the download option with a file
 * path and passphrase, or acquire it from a certificate server. Load and Enter set the controls
 * from Globals. The radio and check box handlers write PACAction and AcquirePAC as the user clicks
 * and enable or disable the path fields. OnWizardNext requires a path when one is needed, then
 * saves everything to Globals and names "Download" as the next page.
 */
using System;
using Quabedor.Shared;
using AppCfg = Quabedor.Shared.AppCfg;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Quabedor.WizardTemplate;

namespace Quabedor.WirelessWizard
{
	/// <summary>
	/// Summary description for PAC.
	/// </summary>
	public class PAC : InteriorWizardPage
	{
		private System.ComponentModel.IContainer components;
		private ImageList imageList1;
		private TextBox txtPath;
		private Label lblPath;
		private RadioButton downloadRadioButton;
		private RadioButton usecurrentRadioButton;
		private TextBox txtPassphrase;
		private Label lblPassphrase;
		private Button btnBrowse;
		private GroupBox gbxGroup;
		private CheckBox chkAcqPAC;
		String m_LastPage = "";
		String m_NextPage = "";

        public PAC()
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PAC));
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.txtPath = new System.Windows.Forms.TextBox();
			this.lblPath = new System.Windows.Forms.Label();
			this.usecurrentRadioButton = new System.Windows.Forms.RadioButton();
			this.downloadRadioButton = new System.Windows.Forms.RadioButton();
			this.txtPassphrase = new System.Windows.Forms.TextBox();
			this.lblPassphrase = new System.Windows.Forms.Label();
			this.btnBrowse = new System.Windows.Forms.Button();
			this.chkAcqPAC = new System.Windows.Forms.CheckBox();
			this.gbxGroup = new System.Windows.Forms.GroupBox();
			((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).BeginInit();
			this.gbxGroup.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_titleLabel
			// 
			this.m_titleLabel.Text = "Select PAC";
			// 
			// m_subtitleLabel
			// 
			this.m_subtitleLabel.Size = new System.Drawing.Size(447, 26);
			this.m_subtitleLabel.Text = "Select the PAC to use.";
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
			this.txtPath.Location = new System.Drawing.Point(153, 75);
			this.txtPath.Name = "txtPath";
			this.txtPath.Size = new System.Drawing.Size(200, 20);
			this.txtPath.TabIndex = 3;
			// 
			// lblPath
			// 
			this.lblPath.Location = new System.Drawing.Point(38, 79);
			this.lblPath.Name = "lblPath";
			this.lblPath.Size = new System.Drawing.Size(109, 18);
			this.lblPath.TabIndex = 22;
			this.lblPath.Text = "Path";
			// 
			// usecurrentRadioButton
			// 
			this.usecurrentRadioButton.Location = new System.Drawing.Point(39, 19);
			this.usecurrentRadioButton.Name = "usecurrentRadioButton";
			this.usecurrentRadioButton.Size = new System.Drawing.Size(452, 30);
			this.usecurrentRadioButton.TabIndex = 0;
			this.usecurrentRadioButton.Text = "Use current PAC ()";
			this.usecurrentRadioButton.CheckedChanged += new System.EventHandler(this.usecurrentRadioButton_CheckedChanged);
			// 
			// downloadRadioButton
			// 
			this.downloadRadioButton.Location = new System.Drawing.Point(39, 49);
			this.downloadRadioButton.Name = "downloadRadioButton";
			this.downloadRadioButton.Size = new System.Drawing.Size(416, 20);
			this.downloadRadioButton.TabIndex = 2;
			this.downloadRadioButton.Text = "Download PAC";
			this.downloadRadioButton.CheckedChanged += new System.EventHandler(this.downloadRadioButton_CheckedChanged);
			// 
			// txtPassphrase
			// 
			this.txtPassphrase.Location = new System.Drawing.Point(153, 99);
			this.txtPassphrase.Name = "txtPassphrase";
			this.txtPassphrase.PasswordChar = '*';
			this.txtPassphrase.Size = new System.Drawing.Size(200, 20);
			this.txtPassphrase.TabIndex = 4;
			// 
			// lblPassphrase
			// 
			this.lblPassphrase.Location = new System.Drawing.Point(38, 102);
			this.lblPassphrase.Name = "lblPassphrase";
			this.lblPassphrase.Size = new System.Drawing.Size(101, 18);
			this.lblPassphrase.TabIndex = 24;
			this.lblPassphrase.Text = "Passphrase";
			// 
			// btnBrowse
			// 
			this.btnBrowse.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnBrowse.Location = new System.Drawing.Point(360, 72);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Size = new System.Drawing.Size(96, 25);
			this.btnBrowse.TabIndex = 5;
			this.btnBrowse.Text = "Browse...";
			this.btnBrowse.Click += new System.EventHandler(this.browseButton_Click);
			// 
			// chkAcqPAC
			// 
			this.chkAcqPAC.Location = new System.Drawing.Point(44, 86);
			this.chkAcqPAC.Name = "chkAcqPAC";
			this.chkAcqPAC.Size = new System.Drawing.Size(440, 20);
			this.chkAcqPAC.TabIndex = 39;
			this.chkAcqPAC.Text = "Acquire PAC from certificate server";
			this.chkAcqPAC.CheckedChanged += new System.EventHandler(this.chkAcqPAC_Changed);
			// 
			// gbxGroup
			// 
			this.gbxGroup.Controls.Add(this.txtPath);
			this.gbxGroup.Controls.Add(this.lblPath);
			this.gbxGroup.Controls.Add(this.usecurrentRadioButton);
			this.gbxGroup.Controls.Add(this.downloadRadioButton);
			this.gbxGroup.Controls.Add(this.btnBrowse);
			this.gbxGroup.Controls.Add(this.lblPassphrase);
			this.gbxGroup.Controls.Add(this.txtPassphrase);
			this.gbxGroup.Location = new System.Drawing.Point(44, 112);
			this.gbxGroup.Name = "gbxGroup";
			this.gbxGroup.Size = new System.Drawing.Size(497, 144);
			this.gbxGroup.TabIndex = 40;
			this.gbxGroup.TabStop = false;
			this.gbxGroup.Text = "PAC";
			// 
			// PAC
			// 
			this.Controls.Add(this.gbxGroup);
			this.Controls.Add(this.chkAcqPAC);
			this.Name = "PAC";
			this.Size = new System.Drawing.Size(576, 312);
			this.Load += new System.EventHandler(this.PAC_Load);
			this.Enter += new System.EventHandler(this.PAC_Enter);
			this.Controls.SetChildIndex(this.m_headerPanel, 0);
			this.Controls.SetChildIndex(this.m_headerSeparator, 0);
			this.Controls.SetChildIndex(this.m_titleLabel, 0);
			this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
			this.Controls.SetChildIndex(this.m_headerPicture, 0);
			this.Controls.SetChildIndex(this.chkAcqPAC, 0);
			this.Controls.SetChildIndex(this.gbxGroup, 0);
			((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).EndInit();
			this.gbxGroup.ResumeLayout(false);
			this.gbxGroup.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		private void PAC_Load(object sender, System.EventArgs e)
		{
			m_titleLabel.Text = AppCfg.Globals.GetString("WSWizard_Label_PAC");
			m_subtitleLabel.Text = AppCfg.Globals.GetString("WSWizard_Label_SelectPAC");
			usecurrentRadioButton.Text = AppCfg.Globals.GetString("Wireless_RdButton_CurrentPAC") + " (" + Globals.PAC + ")";
			downloadRadioButton.Text = AppCfg.Globals.GetString("Wireless_RdButton_DownloadPAC");
			lblPath.Text = AppCfg.Globals.GetString("Wireless_Label_Path");
			lblPassphrase.Text = AppCfg.Globals.GetString("Wireless_Label_Passphrase");
			btnBrowse.Text = AppCfg.Globals.GetString("Wireless_Button_Browse");
			gbxGroup.Text = AppCfg.Globals.GetString("Wireless_Group_PAC");
			chkAcqPAC.Text = AppCfg.Globals.GetString("Wireless_CheckBox_AcqPAC");

			// With no current PAC stored, the "use current" option is disabled and download is
			// forced; otherwise PACAction "0" selects the current PAC and any other value selects
			// download. Setting Checked raises the radio handlers, which also write PACAction and
			// set the path fields' enabled state.
			if (!Globals.PAC.Equals(""))
			{
				if (Globals.PACAction == "0")
				{
					usecurrentRadioButton.Checked = true;
					usecurrentRadioButton.Enabled = true;
					downloadRadioButton.Checked = false;
				}
				else
				{
					usecurrentRadioButton.Checked = false;
					usecurrentRadioButton.Enabled = true;
					downloadRadioButton.Checked = true;
				}
			}
			else
			{
				usecurrentRadioButton.Checked = false;
				usecurrentRadioButton.Enabled = false;
				downloadRadioButton.Checked = true;
			}
			
			txtPath.Text = Globals.PACPath;
			txtPassphrase.Text = Globals.PACPassword;
			
		}

		private void chkAcqPAC_Changed(object sender, System.EventArgs e)
		{
			// AcquirePAC is written on each toggle, and Enter reloads the box from it, so the
			// value survives leaving and returning to the page.
			Globals.AcquirePAC = chkAcqPAC.Checked;
		}

		protected override string OnWizardNext()
		{
			// A blank path is rejected only for the download option when the certificate server is
			// not used.
			if (!chkAcqPAC.Checked && downloadRadioButton.Checked && txtPath.Text.Trim().Length < 1)
			{
				CustomMessageBox1.ShowBox(AppCfg.Globals.GetString("Wireless_MsgBody_SelectPAC"),AppCfg.Globals.GetString("General_String_Error"),"error",AppCfg.Globals.GetString("Dialog_Button_OK"));
				return null;
			}
			if (usecurrentRadioButton.Checked)
			{
				Globals.PACAction = "0";
			}
			else if (downloadRadioButton.Checked && txtPath.Text.Length > 1)
			{
                Globals.PACAction = "1";
				// Downloading replaces the stored PAC name with the fixed "eap-fast.pac".
				Globals.PAC = "eap-fast.pac";
			}
			else if (downloadRadioButton.Checked && txtPath.Text.Length < 1)
			{
				// This branch is reached only with an empty path and the server option ticked,
				// since the first check rejects a blank path otherwise; PACAction then becomes
				// "0".
				Globals.PACAction = "0";
			}
			// The path is stored trimmed and the passphrase as entered, even when "use current" is selected.
			Globals.PACPath = txtPath.Text.Trim();
			Globals.PACPassword = txtPassphrase.Text;
			Globals.AcquirePAC = chkAcqPAC.Checked;
			Globals.LastPage = Name;
			m_NextPage = "Download";
			return m_NextPage;
		}

		protected override string OnWizardBack()
		{
			return m_LastPage;
		}

		private void PAC_Enter(object sender, System.EventArgs e)
		{
			if (Name != Globals.LastPage)
			{
				if (Globals.LastPage == m_NextPage)
				{
					Globals.LastPage = m_LastPage;
				}
				else
				{
					m_LastPage = Globals.LastPage;
				}
			}
			// The check box is refreshed from Globals on every entry, after the navigation
			// bookkeeping that matches the other pages.
			chkAcqPAC.Checked = Globals.AcquirePAC;
			SetButton();
		}

		private void EnablePACPath(bool _enable)
		{
			// enable widgets
			txtPath.Enabled = _enable;
			btnBrowse.Enabled = _enable;
			txtPassphrase.Enabled = _enable;
		}

		private void SetButton()
		{
			// Only the "use current" case sets the wizard buttons; the download case changes just
			// the path fields.
			if (usecurrentRadioButton.Checked)
			{
				this.Wizard.SetWizardButtons(WizardButton.Back | WizardButton.Next);
				EnablePACPath(false);
			}
			else if (downloadRadioButton.Checked)
			{
				// A disabled download option clears the path and passphrase text boxes, but
				// Globals keeps its values until Next stores them.
				if (!downloadRadioButton.Enabled)
				{
					EnablePACPath(false);
					txtPath.Text = "";
					txtPassphrase.Text = "";
				}
				else
				{				
					EnablePACPath(true);
				}
			}
		}

		private void browseButton_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog openFile = new OpenFileDialog();
			openFile.Filter = "*.pac|*.pac";
			// The dialog accepts only an existing .pac file, and the chosen path is written to
			// Globals at once, before Next is pressed.
			openFile.CheckFileExists = true;

			System.Windows.Forms.DialogResult dr = openFile.ShowDialog(this);
			if (dr == System.Windows.Forms.DialogResult.OK)
			{
				string filename = openFile.FileName;
				txtPath.Text = filename;
				Globals.PACPath = filename;
			}
		}

		private void usecurrentRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			// Both radio handlers fire when the selection moves, so each acts only on the button
			// that became checked.
			if (usecurrentRadioButton.Checked)
			{
				EnablePACPath(false);
				Globals.PACAction = "0";
			}
		}

		private void downloadRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if (downloadRadioButton.Checked)
			{
				if (!downloadRadioButton.Enabled)
				{
					EnablePACPath(false);
					txtPath.Text = "";
					txtPassphrase.Text = "";
					Globals.PACAction = "0";
				}
				else
				{				
					EnablePACPath(true);
					Globals.PACAction = "1";
				}
			}
		}
	}
}
