/*
 * Lets the user choose how the device's CA certificate is handled: keep the current one, use the
 * factory default, or take one from a local file with an optional passphrase. Load copies the
 * action code, path and passphrase from the device's UserConfig into the controls. SetControl then
 * enables the path, passphrase, browse and view controls only for the download option. Every radio
 * button change and path text change runs SetControl again. OK writes the chosen action and its
 * values back into the same UserConfig parameters, and Cancel closes without writing.
 */
namespace Quabedor.HCD.Core.UserInterface
{
    #region Using statements.
    using System;
    using System.Windows.Forms;
    using System.IO;
    using System.ComponentModel;
    using Quabedor.Shared;
    using Quabedor.Shared.AppCfg;
    using Quabedor.Shared.Utilities;
    using Quabedor.HCD.Core.Configuration;
    using Quabedor.HCD.Core.Configuration.Parameter;
    #endregion

    /// <summary>
    /// Dialog for selecting the CA certificate of the device.
    /// </summary>
    public class CACertificateDlg : Form
    {
        /// <summary>
        /// The device must be an HcdDevice, because Load and OK both cast it to reach UserConfig
        /// and a different type throws InvalidCastException.
        /// </summary>
        public CACertificateDlg(IDevice device)
        {
            //
            // Required for Windows Form Designer support
            //
            this.InitializeComponent();
            // Assigned after InitializeComponent. The designer code never reads it; only Load and
            // OK do, and each casts it again rather than caching the configset.
            _device = device;
        }

        /// <summary>
        /// The device whose UserConfig parameters Load reads and OK overwrites. It is set once, in
        /// the constructor.
        /// </summary>
        private IDevice _device;

        /// <summary>
        /// InitializeComponent does not create this container, so Dispose releases it only if it is
        /// non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnViewInfo;

        private System.Windows.Forms.RadioButton rdoBtnFactoryDefaultCertificate;
        private System.Windows.Forms.TextBox txtPathCertificate;
        private System.Windows.Forms.Label lblPathCertificate;
        private System.Windows.Forms.RadioButton rdoBtnUseCurrentCertificate;
        private System.Windows.Forms.RadioButton rdoBtnDownloadCertificate;
        private System.Windows.Forms.Button btnBrowseCertificate;
        private System.Windows.Forms.Label lblPassphraseCertificate;
        private System.Windows.Forms.TextBox txtPassphraseCertificate;


        #region The callback code.
        /// <summary>
        /// btnOK_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object	sender, EventArgs e)
        {

            // Read before the path check, so a device that is not an HcdDevice throws here even
            // when the input would be rejected anyway.
            Configset configset = ((HCD.Core.Device.HcdDevice)_device).UserConfig;
            // Only the download option needs a path. A blank or whitespace-only path shows an
            // error and keeps the dialog open without writing anything.
            if (rdoBtnDownloadCertificate.Checked && txtPathCertificate.Text.Trim().Length < 1)
            {
                CustomMessageBox1.ShowBox(Globals.GetString("Wireless_MsgBody_SelectCACertificate"), Globals.GetString("General_String_Error"), "error", Globals.GetString("Dialog_Button_OK"));
                return;
            }

            // The action codes "0", "1" and "2" must match the values Load reads back. If no
            // option is checked, nothing is written and the dialog still closes.
            if (rdoBtnUseCurrentCertificate.Checked)
            {
                ((EnumeratedParameterBase) configset.Parameters[ParamType.CACertificateAction]).Value = "0";
            }
            else if (rdoBtnFactoryDefaultCertificate.Checked)
            {
                ((EnumeratedParameterBase) configset.Parameters[ParamType.CACertificateAction]).Value = "1";
                ((StringParameterBase) configset.Parameters[ParamType.CACertificate]).Value = "intermec.pem";
            }
            else if (rdoBtnDownloadCertificate.Checked)
            {
                ((EnumeratedParameterBase) configset.Parameters[ParamType.CACertificateAction]).Value = "2";
                ((StringParameterBase) configset.Parameters[ParamType.CACertificatePath]).Value = txtPathCertificate.Text.Trim();
                ((StringParameterBase) configset.Parameters[ParamType.CACertificatePassword]).Value = txtPassphraseCertificate.Text;
                // The stored certificate name is the file name up to its first dot, plus ".pem".
                // For example, "C:\certs\root.ca.crt" becomes "root.pem". With no backslash, i is
                // -1 and the whole text is used.
                int i = txtPathCertificate.Text.Trim().LastIndexOf("\\");
                string str = txtPathCertificate.Text.Trim().Substring(i+1);

                // Edge case: a path ending in a backslash, such as "C:\certs\", leaves str empty,
                // so the stored name is just ".pem". A name with a leading dot, such as ".crt",
                // gives i = 0 and the same result.
                i = str.IndexOf(".");
                string str2 = i >= 0 ? str.Substring(0, i) : str;
                ((StringParameterBase) configset.Parameters[ParamType.CACertificate]).Value = str2 + ".pem";
            }

            // Settings are written straight into UserConfig before closing. Cancel closes without
            // touching them.
            this.Close();
        }
        
        /// <summary>
        /// btnCancel_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // No parameter is touched here, so UserConfig keeps whatever Load showed.
            this.Close();
        }

        /// <summary>
        /// Lables and radiobuttons are assigned with string resources.
        /// Control status will be updated as well. 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CACertificateDlg_Load(object sender, EventArgs e)
		{
            // This is the same configset OK writes to, so reopening the dialog shows the values
            // saved by the last OK.
            Configset configset = ((HCD.Core.Device.HcdDevice)_device).UserConfig;
			this.Text = Globals.GetString("ConfigPageName_ListLabel_Wireless");
			tabPage1.Text = Globals.GetString("Wireless_Group_CA");
			// The stored certificate name is appended in parentheses, for example "(root.pem)".
			// This replaces the designer text "Use current certificate ()", and an empty value
			// leaves "()".
			rdoBtnUseCurrentCertificate.Text = Globals.GetString("Wireless_RdButton_CurrentCA")+" ("+((StringParameterBase)configset.Parameters[ParamType.CACertificate]).Value+")";
			rdoBtnFactoryDefaultCertificate.Text = Globals.GetString("Wireless_RdButton_DefaultCA");
			rdoBtnDownloadCertificate.Text = Globals.GetString("Wireless_RdButton_DownloadCA");
            lblPathCertificate.Text = Globals.GetString("Wireless_Label_Path");
			lblPassphraseCertificate.Text = Globals.GetString("Wireless_Label_Passphrase");
			btnBrowseCertificate.Text = Globals.GetString("Wireless_Button_Browse");
			btnViewInfo.Text = Globals.GetString("Wireless_Button_ViewInfo");

			btnOK.Text = Globals.GetString("Dialog_Button_OK");
			btnCancel.Text = Globals.GetString("Dialog_Button_Cancel");
			
			// Path and passphrase are loaded whatever the action is, so switching to download
			// shows the last values used.
			txtPathCertificate.Text	  = ((StringParameterBase)configset.Parameters[ParamType.CACertificatePath]).Value;
			txtPassphraseCertificate.Text  = ((StringParameterBase)configset.Parameters[ParamType.CACertificatePassword]).Value;

            // An action value other than "0", "1" or "2" leaves every option unchecked, and
            // SetControl then changes nothing.
            if (((EnumeratedParameterBase)configset.Parameters[ParamType.CACertificateAction]).Value == "0")
                {
                    // Setting Checked raises CheckedChanged, so SetControl can run several times
                    // here before the final call below.
                    rdoBtnUseCurrentCertificate.Checked = true;
                    rdoBtnFactoryDefaultCertificate.Checked = false;
                    rdoBtnDownloadCertificate.Checked = false;
                }
            else if (((EnumeratedParameterBase)configset.Parameters[ParamType.CACertificateAction]).Value == "1")
                {
                    rdoBtnUseCurrentCertificate.Checked = false;
                    rdoBtnFactoryDefaultCertificate.Checked = true;
                    rdoBtnDownloadCertificate.Checked = false;
                }
            else if (((EnumeratedParameterBase)configset.Parameters[ParamType.CACertificateAction]).Value == "2")
                {
                    rdoBtnUseCurrentCertificate.Checked = false;
                    rdoBtnFactoryDefaultCertificate.Checked = false;
                    rdoBtnDownloadCertificate.Checked = true;
                }
            
			// Runs after all three options hold their final state. Earlier TextChanged and
			// CheckedChanged calls may have run it while the options were only partly set.
			SetControl();       
        }

        /// <summary>
        /// Set controls on dialog.
        /// </summary>
        private void SetControl()
		{
            // Only the download option enables the path, passphrase and browse controls.
            if (rdoBtnUseCurrentCertificate.Checked)
                {
                    // The first two branches are identical: with no file in use, every
                    // path-related control is disabled, including View Info.
                    lblPathCertificate.Enabled = false;
                    txtPathCertificate.Enabled = false;
                    lblPassphraseCertificate.Enabled = false;
                    txtPassphraseCertificate.Enabled = false;
                    btnBrowseCertificate.Enabled	 = false;
                    btnViewInfo.Enabled				 = false;
                }
            else if (rdoBtnFactoryDefaultCertificate.Checked)
                {
                    lblPathCertificate.Enabled = false;
                    txtPathCertificate.Enabled = false;
                    lblPassphraseCertificate.Enabled = false;
                    txtPassphraseCertificate.Enabled = false;
                    btnBrowseCertificate.Enabled	 = false;
                    btnViewInfo.Enabled				 = false;
                }
            else if (rdoBtnDownloadCertificate.Checked)
                {
                    lblPathCertificate.Enabled = true;
                    txtPathCertificate.Enabled = true;
                    lblPassphraseCertificate.Enabled = true;
                    // Enabled here and then decided again by the file check below, which may
                    // disable it.
                    txtPassphraseCertificate.Enabled = true;
                    btnBrowseCertificate.Enabled	 = true;

				    // The passphrase box is enabled only when the file exists and needs a
				    // password. If the check throws, the box stays enabled so a passphrase can
				    // still be entered.
				    try
				    {
                    // The path is trimmed first, so a blank path fails File.Exists and the
                    // passphrase box is disabled.
                    if (System.IO.File.Exists(txtPathCertificate.Text.Trim()))
					    {
						    if (CertificateUtil.RequiresPassword(txtPathCertificate.Text.Trim()))
							    txtPassphraseCertificate.Enabled = true;
						    else
							    txtPassphraseCertificate.Enabled = false;
					    }
                    else
                        txtPassphraseCertificate.Enabled = false;
				    }
				    catch(Exception)
				    {
					    txtPassphraseCertificate.Enabled = true;
				    }
				
				    // In download mode View Info is enabled whatever the path holds. This
				    // overrides the length check txtPathCertificate_TextChanged makes just before
				    // it calls SetControl.
				    btnViewInfo.Enabled = true;
			    }           
        }


        #endregion

		private void btnViewInfo_Click(object sender, System.EventArgs e)
		{
			// The path is trimmed and the passphrase is not, which matches how OK stores them.
			try
			{
				// Any failure to read or show the certificate is reported as a message instead of
				// propagating.
				CertificateUtil.ShowCert(txtPathCertificate.Text.Trim(),txtPassphraseCertificate.Text);
			}
			catch(Exception)
			{
                // The failure is shown with the "info" style, not "error", and the dialog stays
                // open.
                CustomMessageBox1.ShowBox(Globals.GetString("WWizard_MsgBody_ViewInfoFailed"), Globals.GetString("HCDDevice_Update_Message"), "info", Globals.GetString("Dialog_Button_OK") );
			}
		}

		private void btnBrowseCertificate_Click(object sender, System.EventArgs e)
		{
			// Filter patterns passed to the shared open-file dialog. Only these certificate
			// extensions are offered.
			string[] fileType = {"*.cer", "*.crt", "*.der", "*.p12", "*.pem", "*.pfx"};
			object[] fileOpenDlgResult = null;

			// The result is indexed directly, which assumes a non-null array with at least two
			// elements.
			fileOpenDlgResult = CustomOpenFileDialog.ShowOpenFileDialog(fileType);
			// Continues only when element 0 is "1" and element 1 is present. Element 1 is taken as
			// the chosen path.
			if((fileOpenDlgResult[0] != null) && (fileOpenDlgResult[0].ToString() == "1"))
			{
				if(fileOpenDlgResult[1] != null)
				{
					string fname = fileOpenDlgResult[1].ToString();
					try
					{
						// Setting the path raises TextChanged, which runs SetControl. The lines
						// that follow then set the passphrase state for this file.
						txtPathCertificate.Text = fname;
						// The untrimmed file name is checked here, while SetControl checks the
						// trimmed text box value. A dialog result normally has no surrounding
						// spaces, so both see the same file.
						if(CertificateUtil.RequiresPassword(fname))
							txtPassphraseCertificate.Enabled = true;
						else
						{
							txtPassphraseCertificate.Enabled = false;
							// A passphrase is cleared when the file does not need one, so a stale
							// value is not saved.
							txtPassphraseCertificate.Text = "";
						}
					}
					catch
					{
						// If the password check throws, the file is still selected and an empty
						// passphrase box stays open for input.
						txtPassphraseCertificate.Enabled = true;
						txtPassphraseCertificate.Text = "";
						// The path is set again in case the exception came from the earlier
						// assignment, whose TextChanged handler runs SetControl.
						txtPathCertificate.Text = fname;
					}
				}
			}
		}

		private void txtPathCertificate_TextChanged(object sender, System.EventArgs e)
		{
			// This length check only lasts when no option is checked. Otherwise SetControl below
			// sets View Info again for the current option.
			if(txtPathCertificate.Text.Length > 0)
				btnViewInfo.Enabled = true;
			else
				btnViewInfo.Enabled = false;

			SetControl();
		}

		/// <summary>
		/// CheckedChanged fires on both the button being unchecked and the one being checked, so
		/// one click runs SetControl twice; the result is the same either way.
		/// </summary>
		private void rdoBtnUseCurrentCertificate_CheckChanged(object sender, System.EventArgs e)
		{
			SetControl();
		}

		private void rdoBtnFactoryDefaultCertificate_CheckChanged(object sender, System.EventArgs e)
		{
			SetControl();
		}
		
		private void rdoBtnDownloadCertificate_CheckedChanged(object sender, System.EventArgs e)
		{
			SetControl();
		}

		#region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Contained components are released only on an explicit Dispose, not from a finalizer;
            // the base call always runs.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls with designer texts that Load overwrites with resource strings. No
        /// radio button starts checked, so SetControl changes nothing until Load picks an option.
        /// The passphrase box masks input with '*'. Each control's change event is wired here,
        /// which is how SetControl stays in step with the options and the path.
        /// </summary>
        private void InitializeComponent()
		{
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.btnViewInfo = new System.Windows.Forms.Button();
			this.rdoBtnFactoryDefaultCertificate = new System.Windows.Forms.RadioButton();
			this.txtPathCertificate = new System.Windows.Forms.TextBox();
			this.lblPathCertificate = new System.Windows.Forms.Label();
			this.rdoBtnUseCurrentCertificate = new System.Windows.Forms.RadioButton();
			this.rdoBtnDownloadCertificate = new System.Windows.Forms.RadioButton();
			this.btnBrowseCertificate = new System.Windows.Forms.Button();
			this.lblPassphraseCertificate = new System.Windows.Forms.Label();
			this.txtPassphraseCertificate = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Location = new System.Drawing.Point(12, 24);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(385, 243);
			this.tabControl1.TabIndex = 5;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.btnViewInfo);
			this.tabPage1.Controls.Add(this.rdoBtnFactoryDefaultCertificate);
			this.tabPage1.Controls.Add(this.txtPathCertificate);
			this.tabPage1.Controls.Add(this.lblPathCertificate);
			this.tabPage1.Controls.Add(this.rdoBtnUseCurrentCertificate);
			this.tabPage1.Controls.Add(this.rdoBtnDownloadCertificate);
			this.tabPage1.Controls.Add(this.btnBrowseCertificate);
			this.tabPage1.Controls.Add(this.lblPassphraseCertificate);
			this.tabPage1.Controls.Add(this.txtPassphraseCertificate);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(377, 217);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "CA Certificate";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// btnViewInfo
			// 
			this.btnViewInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnViewInfo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnViewInfo.Location = new System.Drawing.Point(276, 159);
			this.btnViewInfo.Name = "btnViewInfo";
			this.btnViewInfo.Size = new System.Drawing.Size(89, 30);
			this.btnViewInfo.TabIndex = 42;
			this.btnViewInfo.Text = "View Info...";
			this.btnViewInfo.Click += new System.EventHandler(this.btnViewInfo_Click);
			// 
			// rdoBtnFactoryDefaultCertificate
			// 
			this.rdoBtnFactoryDefaultCertificate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.rdoBtnFactoryDefaultCertificate.Location = new System.Drawing.Point(15, 57);
			this.rdoBtnFactoryDefaultCertificate.Name = "rdoBtnFactoryDefaultCertificate";
			this.rdoBtnFactoryDefaultCertificate.Size = new System.Drawing.Size(309, 30);
			this.rdoBtnFactoryDefaultCertificate.TabIndex = 41;
			this.rdoBtnFactoryDefaultCertificate.Text = "Use factory default certificate";
			this.rdoBtnFactoryDefaultCertificate.CheckedChanged += new System.EventHandler(this.rdoBtnFactoryDefaultCertificate_CheckChanged);
			// 
			// txtPathCertificate
			// 
			this.txtPathCertificate.Location = new System.Drawing.Point(99, 130);
			this.txtPathCertificate.Name = "txtPathCertificate";
			this.txtPathCertificate.Size = new System.Drawing.Size(171, 20);
			this.txtPathCertificate.TabIndex = 36;
			this.txtPathCertificate.TextChanged += new System.EventHandler(this.txtPathCertificate_TextChanged);
			// 
			// lblPathCertificate
			// 
			this.lblPathCertificate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblPathCertificate.Location = new System.Drawing.Point(14, 130);
			this.lblPathCertificate.Name = "lblPathCertificate";
			this.lblPathCertificate.Size = new System.Drawing.Size(77, 25);
			this.lblPathCertificate.TabIndex = 39;
			this.lblPathCertificate.Text = "Path";
			this.lblPathCertificate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// rdoBtnUseCurrentCertificate
			// 
			this.rdoBtnUseCurrentCertificate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.rdoBtnUseCurrentCertificate.Location = new System.Drawing.Point(15, 23);
			this.rdoBtnUseCurrentCertificate.Name = "rdoBtnUseCurrentCertificate";
			this.rdoBtnUseCurrentCertificate.Size = new System.Drawing.Size(309, 30);
			this.rdoBtnUseCurrentCertificate.TabIndex = 34;
			this.rdoBtnUseCurrentCertificate.Text = "Use current certificate ()";
			this.rdoBtnUseCurrentCertificate.CheckedChanged += new System.EventHandler(this.rdoBtnUseCurrentCertificate_CheckChanged);
			// 
			// rdoBtnDownloadCertificate
			// 
			this.rdoBtnDownloadCertificate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.rdoBtnDownloadCertificate.Location = new System.Drawing.Point(15, 96);
			this.rdoBtnDownloadCertificate.Name = "rdoBtnDownloadCertificate";
			this.rdoBtnDownloadCertificate.Size = new System.Drawing.Size(273, 20);
			this.rdoBtnDownloadCertificate.TabIndex = 35;
			this.rdoBtnDownloadCertificate.Text = "Download certificate";
			this.rdoBtnDownloadCertificate.CheckedChanged += new System.EventHandler(this.rdoBtnDownloadCertificate_CheckedChanged);
			// 
			// btnBrowseCertificate
			// 
			this.btnBrowseCertificate.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnBrowseCertificate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnBrowseCertificate.Location = new System.Drawing.Point(276, 125);
			this.btnBrowseCertificate.Name = "btnBrowseCertificate";
			this.btnBrowseCertificate.Size = new System.Drawing.Size(89, 30);
			this.btnBrowseCertificate.TabIndex = 38;
			this.btnBrowseCertificate.Text = "Browse...";
			this.btnBrowseCertificate.Click += new System.EventHandler(this.btnBrowseCertificate_Click);
			// 
			// lblPassphraseCertificate
			// 
			this.lblPassphraseCertificate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblPassphraseCertificate.Location = new System.Drawing.Point(14, 160);
			this.lblPassphraseCertificate.Name = "lblPassphraseCertificate";
			this.lblPassphraseCertificate.Size = new System.Drawing.Size(80, 25);
			this.lblPassphraseCertificate.TabIndex = 40;
			this.lblPassphraseCertificate.Text = "Passphrase";
			this.lblPassphraseCertificate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtPassphraseCertificate
			// 
			this.txtPassphraseCertificate.Location = new System.Drawing.Point(99, 164);
			this.txtPassphraseCertificate.Name = "txtPassphraseCertificate";
			this.txtPassphraseCertificate.PasswordChar = '*';
			this.txtPassphraseCertificate.Size = new System.Drawing.Size(171, 20);
			this.txtPassphraseCertificate.TabIndex = 37;
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(228, 278);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(80, 25);
			this.btnOK.TabIndex = 6;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(314, 278);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 25);
			this.btnCancel.TabIndex = 7;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// CACertificateDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(414, 318);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.tabControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CACertificateDlg";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Wireless Network";
			this.Load += new System.EventHandler(this.CACertificateDlg_Load);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
