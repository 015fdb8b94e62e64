/*
 * Collects PEAP credentials and server-certificate options for the wireless setup. When
 * Globals.Band is non-empty, Load hides the inner-authentication and server-name fields and moves
 * the validate check box up; OnWizardNext then forces inner authentication to "EAP/MSCHAPv2" and
 * leaves the stored server names alone. Each time the page is entered it reloads its fields from
 * Globals and enables Next only when both user name and password hold non-blank text; the
 * text-change handlers keep that rule live. OnWizardNext writes the fields back to Globals and
 * picks the next page from NewCPUBoard, the validate check box and any network-type change.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Quabedor.Shared;

namespace Quabedor.WirelessWizard
{
	/// <summary>
	/// Summary description for PEAP.
	/// </summary>
	public class PEAP : Quabedor.WizardTemplate.InteriorWizardPage
	{
        private System.ComponentModel.IContainer components;
        private TextBox server2TextBox;
        private Label server2Label;
        private CheckBox validateCheckBox;
        private TextBox server1TextBox;
        private Label server1Label;
        private TextBox passwordTextBox;
        private Label passwordLabel;
        private TextBox usernameTextBox;
        private Label usernameLabel;
        private ComboBox innerauthComboBox;
        private Label innerauthLabel;
        private ImageList imageList1;

		/// <summary>
		/// Page name used by Back, captured in PEAP_Enter.
		/// </summary>
		private string m_LastPage = "";
		/// <summary>
		/// Page chosen by the last OnWizardNext. PEAP_Enter compares it with Globals.LastPage to
		/// detect a return from that page.
		/// </summary>
		private string m_NextPage = "";
		#region Initialization and Cleanup
		public PEAP()
		{
			InitializeComponent();
		}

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

        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PEAP));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.server2TextBox = new System.Windows.Forms.TextBox();
            this.server2Label = new System.Windows.Forms.Label();
            this.validateCheckBox = new System.Windows.Forms.CheckBox();
            this.server1TextBox = new System.Windows.Forms.TextBox();
            this.server1Label = new System.Windows.Forms.Label();
            this.passwordTextBox = new System.Windows.Forms.TextBox();
            this.passwordLabel = new System.Windows.Forms.Label();
            this.usernameTextBox = new System.Windows.Forms.TextBox();
            this.usernameLabel = new System.Windows.Forms.Label();
            this.innerauthComboBox = new System.Windows.Forms.ComboBox();
            this.innerauthLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).BeginInit();
            this.SuspendLayout();
            // 
            // m_titleLabel
            // 
            this.m_titleLabel.Text = "Setup PEAP";
            // 
            // m_subtitleLabel
            // 
            this.m_subtitleLabel.Size = new System.Drawing.Size(447, 26);
            this.m_subtitleLabel.Text = "Enter the PEAP parameters.";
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
            // server2TextBox
            // 
            this.server2TextBox.Location = new System.Drawing.Point(222, 206);
            this.server2TextBox.Name = "server2TextBox";
            this.server2TextBox.Size = new System.Drawing.Size(144, 20);
            this.server2TextBox.TabIndex = 31;
            // 
            // server2Label
            // 
            this.server2Label.Location = new System.Drawing.Point(86, 210);
            this.server2Label.Name = "server2Label";
            this.server2Label.Size = new System.Drawing.Size(136, 16);
            this.server2Label.TabIndex = 37;
            this.server2Label.Text = "Server Common Name 2:";
            this.server2Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // validateCheckBox
            // 
            this.validateCheckBox.Location = new System.Drawing.Point(222, 234);
            this.validateCheckBox.Name = "validateCheckBox";
            this.validateCheckBox.Size = new System.Drawing.Size(248, 20);
            this.validateCheckBox.TabIndex = 32;
            this.validateCheckBox.Text = "Validate server certificate";
            this.validateCheckBox.CheckedChanged += new System.EventHandler(this.validateCheckBox_Changed);
            // 
            // server1TextBox
            // 
            this.server1TextBox.Location = new System.Drawing.Point(222, 182);
            this.server1TextBox.Name = "server1TextBox";
            this.server1TextBox.Size = new System.Drawing.Size(144, 20);
            this.server1TextBox.TabIndex = 30;
            // 
            // server1Label
            // 
            this.server1Label.Location = new System.Drawing.Point(86, 186);
            this.server1Label.Name = "server1Label";
            this.server1Label.Size = new System.Drawing.Size(136, 16);
            this.server1Label.TabIndex = 36;
            this.server1Label.Text = "Server Common Name 1:";
            this.server1Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // passwordTextBox
            // 
            this.passwordTextBox.Location = new System.Drawing.Point(222, 134);
            this.passwordTextBox.Name = "passwordTextBox";
            this.passwordTextBox.PasswordChar = '*';
            this.passwordTextBox.Size = new System.Drawing.Size(144, 20);
            this.passwordTextBox.TabIndex = 28;
            this.passwordTextBox.TextChanged += new System.EventHandler(this.Password_Changed);
            // 
            // passwordLabel
            // 
            this.passwordLabel.Location = new System.Drawing.Point(86, 138);
            this.passwordLabel.Name = "passwordLabel";
            this.passwordLabel.Size = new System.Drawing.Size(104, 16);
            this.passwordLabel.TabIndex = 35;
            this.passwordLabel.Text = "Password:";
            this.passwordLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // usernameTextBox
            // 
            this.usernameTextBox.Location = new System.Drawing.Point(222, 110);
            this.usernameTextBox.Name = "usernameTextBox";
            this.usernameTextBox.Size = new System.Drawing.Size(144, 20);
            this.usernameTextBox.TabIndex = 27;
            this.usernameTextBox.TextChanged += new System.EventHandler(this.UserName_Changed);
            // 
            // usernameLabel
            // 
            this.usernameLabel.Location = new System.Drawing.Point(86, 114);
            this.usernameLabel.Name = "usernameLabel";
            this.usernameLabel.Size = new System.Drawing.Size(104, 16);
            this.usernameLabel.TabIndex = 34;
            this.usernameLabel.Text = "User Name:";
            this.usernameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // innerauthComboBox
            // 
            this.innerauthComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.innerauthComboBox.Items.AddRange(new object[] {
            "PAP",
            "MSCHAPv2",
            "EAP/MD5",
            "EAP/GTC"});
            this.innerauthComboBox.Location = new System.Drawing.Point(222, 158);
            this.innerauthComboBox.Name = "innerauthComboBox";
            this.innerauthComboBox.Size = new System.Drawing.Size(144, 21);
            this.innerauthComboBox.TabIndex = 29;
            // 
            // innerauthLabel
            // 
            this.innerauthLabel.Location = new System.Drawing.Point(86, 159);
            this.innerauthLabel.Name = "innerauthLabel";
            this.innerauthLabel.Size = new System.Drawing.Size(108, 20);
            this.innerauthLabel.TabIndex = 33;
            this.innerauthLabel.Text = "Inner Authentication:";
            this.innerauthLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PEAP
            // 
            this.Controls.Add(this.server2TextBox);
            this.Controls.Add(this.server2Label);
            this.Controls.Add(this.validateCheckBox);
            this.Controls.Add(this.server1TextBox);
            this.Controls.Add(this.server1Label);
            this.Controls.Add(this.passwordTextBox);
            this.Controls.Add(this.passwordLabel);
            this.Controls.Add(this.usernameTextBox);
            this.Controls.Add(this.usernameLabel);
            this.Controls.Add(this.innerauthComboBox);
            this.Controls.Add(this.innerauthLabel);
            this.Name = "PEAP";
            this.Size = new System.Drawing.Size(576, 312);
            this.Load += new System.EventHandler(this.PEAP_Load);
            this.Enter += new System.EventHandler(this.PEAP_Enter);
            this.Controls.SetChildIndex(this.m_headerPanel, 0);
            this.Controls.SetChildIndex(this.m_headerSeparator, 0);
            this.Controls.SetChildIndex(this.m_titleLabel, 0);
            this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
            this.Controls.SetChildIndex(this.m_headerPicture, 0);
            this.Controls.SetChildIndex(this.innerauthLabel, 0);
            this.Controls.SetChildIndex(this.innerauthComboBox, 0);
            this.Controls.SetChildIndex(this.usernameLabel, 0);
            this.Controls.SetChildIndex(this.usernameTextBox, 0);
            this.Controls.SetChildIndex(this.passwordLabel, 0);
            this.Controls.SetChildIndex(this.passwordTextBox, 0);
            this.Controls.SetChildIndex(this.server1Label, 0);
            this.Controls.SetChildIndex(this.server1TextBox, 0);
            this.Controls.SetChildIndex(this.validateCheckBox, 0);
            this.Controls.SetChildIndex(this.server2Label, 0);
            this.Controls.SetChildIndex(this.server2TextBox, 0);
            ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

		#region Event Handlers
		/// <summary>
		/// Runs when the control first loads. In the hidden case the check box moves up into the
		/// space left by the removed rows; otherwise it goes back to its designer position.
		/// </summary>
		private void PEAP_Load(object sender, System.EventArgs e)
		{
			if (Globals.Band != "")
			{  //Hide InnerAuth for 3G
				innerauthLabel.Visible = false;
				innerauthComboBox.Visible = false;
				server1Label.Visible = false;
				server1TextBox.Visible = false;
				server2Label.Visible = false;
				server2TextBox.Visible = false;
				validateCheckBox.Location = new System.Drawing.Point(222, 165);
			}
			else
			{  //Single band
				innerauthLabel.Visible = true;
				innerauthComboBox.Visible = true;
				server1Label.Visible = true;
				server1TextBox.Visible = true;
				server2Label.Visible = true;
				server2TextBox.Visible = true;
				validateCheckBox.Location = new System.Drawing.Point(222, 234);
			}
		}

		protected override string OnWizardNext()
		{
			// The user name is trimmed, but the password is stored as typed, including surrounding
			// spaces.
			Globals.EAP_Username = usernameTextBox.Text.Trim();
			Globals.EAP_Password = passwordTextBox.Text;
			if (Globals.Band != "")
			{
				Globals.InnerAuthentication = "EAP/MSCHAPv2";
			}
			else
			{
				Globals.InnerAuthentication = innerauthComboBox.Text;
				Globals.ServerCommonName1 = server1TextBox.Text.Trim();
				Globals.ServerCommonName2 = server2TextBox.Text.Trim();
			}
			Globals.ValidateServerCertificate = validateCheckBox.Checked;
			// All values, including LastPage, are written before the inner-authentication check
			// below, so they are already stored even when that check keeps the user on this page.
			Globals.LastPage = this.Name;

            // In single-band mode, an empty selection shows an error and returns null instead of a
            // page name.
            if ((Globals.Band == "") && (innerauthComboBox.Text == "")) 
			{  //New Dialog appears after Wizard Dialog
                MessageBox.Show(this, "Please select Inner Authentication.", "Error");
                return null;
            }

			//SSID check - for new CPU board
			if (Globals.NewCPUBoard)
			{  //if the authentication has changed we must warn the user
				if (!validateCheckBox.Checked)
				{  //only check this if we aren't going to a certificate page
					// Only a changed network type asks for confirmation, and Cancel returns this
					// page's own name. Example: NewCPUBoard true, check box cleared and
					// NetworkType different gives "PEAP" on Cancel and "Download" on OK.
					if (Globals.NetworkType != Globals.LastNetworkType) 
					{
						if (MessageBox.Show("Network Type changed!\r\n\r\nYour Printer will be removed from PrintSet.\r\nYou may add it again using the new network type or a serial connection.\r\n\r\nAre you sure you want to continue?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel) 
						{  //go back to PEAP
							m_NextPage = "PEAP";
						}
						else
						{  //SSID check - NewCPUBoard
							m_NextPage = "Download";
						}
					}
					else
					{  //SSID check - NewCPUBoard
						m_NextPage = "Download";
					}
				}
				else
				{  //go to Certificate page
					m_NextPage = "Certificate";
				}
			}
			else
			{  //SSID check - NOT NewCPUBoard
				// Without the new CPU board no confirmation is asked: checked goes to Certificate,
				// cleared goes to Download.
				if (validateCheckBox.Checked)
				{  //go to Certificate page
					m_NextPage = "Certificate";
				}
				else
				{  //SSID check - NOT NewCPUBoard
					m_NextPage = "Download";
				}
			}
			return m_NextPage;
		}

		protected override string OnWizardBack()
		{
			return m_LastPage;
		}
		#endregion

		/// <summary>
		/// Same previous-page tracking as Login. A return from the page held in m_NextPage restores
		/// Globals.LastPage, any other arrival becomes the Back target, and re-entry from this page
		/// changes nothing.
		/// </summary>
		private void PEAP_Enter(object sender, System.EventArgs e)
		{
			if (this.Name != Globals.LastPage) 
			{
				//check for a bounceback
				if (Globals.LastPage != m_NextPage)
				{
					m_LastPage = Globals.LastPage;
				}
				else 
				{
					//bounceback - reset last page variable
					Globals.LastPage = m_LastPage;
				}

			}
			usernameTextBox.Text = Globals.EAP_Username;
			passwordTextBox.Text = Globals.EAP_Password;
			if (Globals.Band == "")
			{  //no 3G, so need innerauth
                // The list is rebuilt on every entry and leaves out the designer's PAP entry, so
                // only these three choices can be picked.
                innerauthComboBox.Items.Clear();
                innerauthComboBox.Items.Add("MSCHAPv2");
                innerauthComboBox.Items.Add("EAP/MD5");
                innerauthComboBox.Items.Add("EAP/GTC");
                if (Globals.InnerChange)
                {
                    innerauthComboBox.SelectedItem = "MSCHAPv2";
                    Globals.InnerAuthentication = "MSCHAPv2";
                }
                else
                {
					innerauthComboBox.SelectedItem = Globals.InnerAuthentication;
                }
				// The value stored in multi-band mode is "EAP/MSCHAPv2", which is not in the list,
				// so it maps to the "MSCHAPv2" item. This block runs after the InnerChange choice
				// above; Globals.InnerAuthentication already holds that choice, so the same item
				// ends up selected.
				if (Globals.InnerAuthentication.Equals("EAP/MSCHAPv2"))
				{
					innerauthComboBox.SelectedItem = "MSCHAPv2";
				}
				else
				{
					innerauthComboBox.SelectedItem = Globals.InnerAuthentication;
				}
			}
			server1TextBox.Text = Globals.ServerCommonName1;
			server2TextBox.Text = Globals.ServerCommonName2;
			validateCheckBox.Enabled = true;
			// Setting Checked raises validateCheckBox_Changed only when the value actually
			// changes, so the server boxes are set again explicitly below.
			validateCheckBox.Checked = Globals.ValidateServerCertificate;
			server1TextBox.Enabled = validateCheckBox.Checked;
			server2TextBox.Enabled = validateCheckBox.Checked;
			// Example: user name "bob" with a password of three spaces trims to length 0, so only
			// Back is enabled.
			if ((usernameTextBox.Text.Trim().Length == 0) || (passwordTextBox.Text.Trim().Length == 0))
			{
				this.Wizard.SetWizardButtons(Quabedor.WizardTemplate.WizardButton.Back);
			} 
			else 
			{
				this.Wizard.SetWizardButtons(Quabedor.WizardTemplate.WizardButton.Back |
					Quabedor.WizardTemplate.WizardButton.Next);
			}
		}

		/// <summary>
		/// Unlike the text fields, the check box writes to Globals at once, so its state is kept
		/// even if the user leaves with Back.
		/// </summary>
		private void validateCheckBox_Changed(object sender, System.EventArgs e)
		{
			Globals.ValidateServerCertificate = validateCheckBox.Checked;
			server1TextBox.Enabled = validateCheckBox.Checked;
			server2TextBox.Enabled = validateCheckBox.Checked;
		}

		/// <summary>
		/// Same rule as PEAP_Enter, applied on every edit in either box; Password_Changed repeats
		/// it for the password box.
		/// </summary>
		private void UserName_Changed(object sender, System.EventArgs e)
		{
			if ((usernameTextBox.Text.Trim().Length == 0) || (passwordTextBox.Text.Trim().Length == 0))
			{
				this.Wizard.SetWizardButtons(Quabedor.WizardTemplate.WizardButton.Back);
			} 
			else 
			{
				this.Wizard.SetWizardButtons(Quabedor.WizardTemplate.WizardButton.Back |
					Quabedor.WizardTemplate.WizardButton.Next);
			}
		}

		private void Password_Changed(object sender, System.EventArgs e)
		{
			if ((usernameTextBox.Text.Trim().Length == 0) || (passwordTextBox.Text.Trim().Length == 0))
			{
				this.Wizard.SetWizardButtons(Quabedor.WizardTemplate.WizardButton.Back);
			} 
			else 
			{
				this.Wizard.SetWizardButtons(Quabedor.WizardTemplate.WizardButton.Back |
					Quabedor.WizardTemplate.WizardButton.Next);
			}
		}

	}
}
