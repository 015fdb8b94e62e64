/*
 * Collects TTLS settings (user name, password, inner authentication, outer name, two server common
 * names and a certificate-validation flag) and keeps them in Globals. Enter restores every field
 * from Globals, rebuilds the inner authentication list, and allows Next only when both user name
 * and password are non-blank; the two text handlers repeat that rule as the user types. Next
 * writes every field back, records this page as Globals.LastPage and picks the following page:
 * Certificate when validation is on, otherwise Download. On new boards a changed network type
 * brings up a warning, and cancelling it keeps the wizard on this page.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Quabedor.WizardTemplate;

namespace Quabedor.WirelessWizard
{
    /// <summary>
    /// Wizard page for the TTLS parameters.
    /// </summary>
    public class TTLS : Quabedor.WizardTemplate.InteriorWizardPage
    {
        private System.ComponentModel.IContainer components;
        private TextBox server2TextBox;
        private Label server2Label;
        private CheckBox validateCheckBox;
        private TextBox server1TextBox;
        private Label server1Label;
        private TextBox outernameTextBox;
        private Label outernameLabel;
        private TextBox passwordTextBox;
        private Label passwordLabel;
        private TextBox usernameTextBox;
        private Label usernameLabel;
        private ComboBox innerauthComboBox;
        private Label innerauthLabel;
        private ImageList imageList1;
        /// <summary>
        /// Back target, set by the Enter handler.
        /// </summary>
        private string m_LastPage = "";
        /// <summary>
        /// Last page chosen by Next; Enter compares it with Globals.LastPage to tell a return from
        /// the following page.
        /// </summary>
        private string m_NextPage = "";

        public TTLS()
        {
            InitializeComponent();
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
                components.Dispose();
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TTLS));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.server2TextBox = new System.Windows.Forms.TextBox();
            this.server2Label = new System.Windows.Forms.Label();
            this.validateCheckBox = new System.Windows.Forms.CheckBox();
            this.server1TextBox = new System.Windows.Forms.TextBox();
            this.server1Label = new System.Windows.Forms.Label();
            this.outernameTextBox = new System.Windows.Forms.TextBox();
            this.outernameLabel = new System.Windows.Forms.Label();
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
            this.m_titleLabel.Text = "Setup TTLS";
            // 
            // m_subtitleLabel
            // 
            this.m_subtitleLabel.Size = new System.Drawing.Size(447, 26);
            this.m_subtitleLabel.Text = "Enter the TTLS parameters.";
            // 
            // m_headerPanel
            // 
            this.m_headerPanel.Size = new System.Drawing.Size(572, 58);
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
            this.server2TextBox.Location = new System.Drawing.Point(172, 204);
            this.server2TextBox.Name = "server2TextBox";
            this.server2TextBox.Size = new System.Drawing.Size(144, 20);
            this.server2TextBox.TabIndex = 32;
            // 
            // server2Label
            // 
            this.server2Label.Location = new System.Drawing.Point(32, 208);
            this.server2Label.Name = "server2Label";
            this.server2Label.Size = new System.Drawing.Size(136, 16);
            this.server2Label.TabIndex = 39;
            this.server2Label.Text = "Server Common Name 2:";
            this.server2Label.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // validateCheckBox
            // 
            this.validateCheckBox.Location = new System.Drawing.Point(172, 232);
            this.validateCheckBox.Name = "validateCheckBox";
            this.validateCheckBox.Size = new System.Drawing.Size(248, 20);
            this.validateCheckBox.TabIndex = 33;
            this.validateCheckBox.Text = "Validate server certificate";
            this.validateCheckBox.CheckedChanged += new System.EventHandler(this.validateCheckBox_CheckedChanaged);
            // 
            // server1TextBox
            // 
            this.server1TextBox.Location = new System.Drawing.Point(172, 180);
            this.server1TextBox.Name = "server1TextBox";
            this.server1TextBox.Size = new System.Drawing.Size(144, 20);
            this.server1TextBox.TabIndex = 31;
            // 
            // server1Label
            // 
            this.server1Label.Location = new System.Drawing.Point(32, 184);
            this.server1Label.Name = "server1Label";
            this.server1Label.Size = new System.Drawing.Size(136, 16);
            this.server1Label.TabIndex = 38;
            this.server1Label.Text = "Server Common Name 1:";
            this.server1Label.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // outernameTextBox
            // 
            this.outernameTextBox.Location = new System.Drawing.Point(172, 156);
            this.outernameTextBox.Name = "outernameTextBox";
            this.outernameTextBox.Size = new System.Drawing.Size(144, 20);
            this.outernameTextBox.TabIndex = 30;
            // 
            // outernameLabel
            // 
            this.outernameLabel.Location = new System.Drawing.Point(32, 160);
            this.outernameLabel.Name = "outernameLabel";
            this.outernameLabel.Size = new System.Drawing.Size(136, 16);
            this.outernameLabel.TabIndex = 37;
            this.outernameLabel.Text = "Outer Name:";
            this.outernameLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // passwordTextBox
            // 
            this.passwordTextBox.Location = new System.Drawing.Point(172, 108);
            this.passwordTextBox.Name = "passwordTextBox";
            this.passwordTextBox.PasswordChar = '*';
            this.passwordTextBox.Size = new System.Drawing.Size(144, 20);
            this.passwordTextBox.TabIndex = 28;
            this.passwordTextBox.TextChanged += new System.EventHandler(this.Password_Changed);
            // 
            // passwordLabel
            // 
            this.passwordLabel.Location = new System.Drawing.Point(64, 112);
            this.passwordLabel.Name = "passwordLabel";
            this.passwordLabel.Size = new System.Drawing.Size(104, 16);
            this.passwordLabel.TabIndex = 36;
            this.passwordLabel.Text = "Password:";
            this.passwordLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // usernameTextBox
            // 
            this.usernameTextBox.Location = new System.Drawing.Point(172, 84);
            this.usernameTextBox.Name = "usernameTextBox";
            this.usernameTextBox.Size = new System.Drawing.Size(144, 20);
            this.usernameTextBox.TabIndex = 27;
            this.usernameTextBox.TextChanged += new System.EventHandler(this.UserName_Changed);
            // 
            // usernameLabel
            // 
            this.usernameLabel.Location = new System.Drawing.Point(64, 88);
            this.usernameLabel.Name = "usernameLabel";
            this.usernameLabel.Size = new System.Drawing.Size(104, 16);
            this.usernameLabel.TabIndex = 35;
            this.usernameLabel.Text = "User Name:";
            this.usernameLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // innerauthComboBox
            // 
            this.innerauthComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.innerauthComboBox.Items.AddRange(new object[] {
            "PAP",
            "MSCHAPv2",
            "EAP/MD5",
            "EAP/GTC"});
            this.innerauthComboBox.Location = new System.Drawing.Point(172, 132);
            this.innerauthComboBox.Name = "innerauthComboBox";
            this.innerauthComboBox.Size = new System.Drawing.Size(144, 21);
            this.innerauthComboBox.TabIndex = 29;
            this.innerauthComboBox.SelectedIndexChanged += new System.EventHandler(this.innerauthComboBox_SelectedIndexChanged);
            // 
            // innerauthLabel
            // 
            this.innerauthLabel.Location = new System.Drawing.Point(32, 136);
            this.innerauthLabel.Name = "innerauthLabel";
            this.innerauthLabel.Size = new System.Drawing.Size(136, 12);
            this.innerauthLabel.TabIndex = 34;
            this.innerauthLabel.Text = "Inner Authentication:";
            this.innerauthLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // TTLS
            // 
            this.Controls.Add(this.server2TextBox);
            this.Controls.Add(this.server2Label);
            this.Controls.Add(this.validateCheckBox);
            this.Controls.Add(this.server1TextBox);
            this.Controls.Add(this.server1Label);
            this.Controls.Add(this.outernameTextBox);
            this.Controls.Add(this.outernameLabel);
            this.Controls.Add(this.passwordTextBox);
            this.Controls.Add(this.passwordLabel);
            this.Controls.Add(this.usernameTextBox);
            this.Controls.Add(this.usernameLabel);
            this.Controls.Add(this.innerauthComboBox);
            this.Controls.Add(this.innerauthLabel);
            this.Name = "TTLS";
            this.Size = new System.Drawing.Size(576, 312);
            this.Load += new System.EventHandler(this.TTLS_Load);
            this.Enter += new System.EventHandler(this.TTLS_Enter);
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
            this.Controls.SetChildIndex(this.outernameLabel, 0);
            this.Controls.SetChildIndex(this.outernameTextBox, 0);
            this.Controls.SetChildIndex(this.server1Label, 0);
            this.Controls.SetChildIndex(this.server1TextBox, 0);
            this.Controls.SetChildIndex(this.validateCheckBox, 0);
            this.Controls.SetChildIndex(this.server2Label, 0);
            this.Controls.SetChildIndex(this.server2TextBox, 0);
            ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private void TTLS_Load(object sender, System.EventArgs e)
        {
            // Preselects MSCHAPv2 for TTLS; the Enter handler clears and refills the list, which
            // drops this selection whenever Enter runs.
            if(Globals.EAPType.Equals("TTLS"))
                innerauthComboBox.SelectedItem = "MSCHAPv2";
        }

        protected override string OnWizardNext()
        {
            // Every value is stored before the page is chosen, so it is kept even when the warning
            // is cancelled. Text fields but the password are trimmed; the inner authentication
            // text is stored as selected.
            Globals.EAP_Username = usernameTextBox.Text.Trim();
            Globals.EAP_Password = passwordTextBox.Text;
            Globals.InnerAuthentication = innerauthComboBox.Text;
            Globals.OuterName = outernameTextBox.Text.Trim();
            Globals.ServerCommonName1 = server1TextBox.Text.Trim();
            Globals.ServerCommonName2 = server2TextBox.Text.Trim();
            Globals.ValidateServerCertificate = validateCheckBox.Checked;
            // Recorded so that the page entered next can take this page as its Back target.
            Globals.LastPage = this.Name;

            // New boards warn only when validation is off and the network type changed; with
            // validation on, the Certificate page comes next and no warning is shown here.
            if (Globals.NewCPUBoard)
            {
                if (validateCheckBox.Checked == false)
                {
                    if (Globals.NetworkType != Globals.LastNetworkType)
                    {
                        // Cancel returns this page's own name, so the wizard stays here with the
                        // values already stored.
                        if (MessageBox.Show("Network Type changed!\r\n\r\nYour Printer will be removed from PrintSet.\r\nYou may add it again using the new network type or a serial connection.\r\n\r\nAre you sure you want to continue?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
                            m_NextPage = "TTLS";
                        else
                            m_NextPage = "Download";
                    }
                    else
                        m_NextPage = "Download";
                }
                else
                    m_NextPage = "Certificate";
            }
            else
            {
                // Other boards get no warning: validation leads to Certificate, otherwise to
                // Download.
                if (validateCheckBox.Checked == true)
                    m_NextPage = "Certificate";
                else
                    m_NextPage = "Download";
            }

            return m_NextPage;
         }

        protected override string OnWizardBack()
        {
            return m_LastPage;
        }

        private void innerauthComboBox_SelectedValueChanged(object sender, System.EventArgs e)
        {
        }

        private void innerauthComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
        }

        private void TTLS_Enter(object sender, System.EventArgs e)
        {
            // A page other than the next one stores Globals.LastPage as the Back target; a return
            // from the next page resets Globals.LastPage to that target.
            if (this.Name != Globals.LastPage)
            {
                if (Globals.LastPage != m_NextPage)
                    m_LastPage = Globals.LastPage;
                else
                    Globals.LastPage = m_LastPage;
            }

            // The list is rebuilt on every Enter, so entries are not added twice. The rebuilt list
            // also includes EAP/MSCHAPv2, which the designer list does not.
            innerauthComboBox.Items.Clear();

            usernameTextBox.Text = Globals.EAP_Username;
            passwordTextBox.Text = Globals.EAP_Password;

            innerauthComboBox.Items.Add("PAP");
            innerauthComboBox.Items.Add("MSCHAPv2");
            innerauthComboBox.Items.Add("EAP/MSCHAPv2");
            innerauthComboBox.Items.Add("EAP/MD5");
            innerauthComboBox.Items.Add("EAP/GTC");

            // When Globals.InnerChange is set and the EAP type is TTLS, PEAP or EAP-FAST, the
            // choice is reset to MSCHAPv2 in both the list and Globals. Otherwise the stored
            // method is reselected.
            if (Globals.InnerChange == true && (Globals.EAPType.Equals("TTLS") || Globals.EAPType.Equals("PEAP") || Globals.EAPType.Equals("EAP-FAST")))
            {
                innerauthComboBox.SelectedItem = "MSCHAPv2";
                Globals.InnerAuthentication = "MSCHAPv2";
            }
            else
                innerauthComboBox.SelectedItem = Globals.InnerAuthentication;

            outernameTextBox.Text = Globals.OuterName;
            server1TextBox.Text = Globals.ServerCommonName1;
            server2TextBox.Text = Globals.ServerCommonName2;
            validateCheckBox.Checked = Globals.ValidateServerCertificate;
            // The server name boxes are editable only while certificate validation is on, the same
            // rule the checkbox handler applies.
            server1TextBox.Enabled = validateCheckBox.Checked;
            server2TextBox.Enabled = validateCheckBox.Checked;

            // Lengths are taken after trimming, so a user name of only spaces counts as blank and
            // keeps Next disabled.
            if (usernameTextBox.Text.Trim().Length == 0 || passwordTextBox.Text.Trim().Length == 0)
            {
                this.Wizard.SetWizardButtons(WizardButton.Back);
            }
            else
                this.Wizard.SetWizardButtons(WizardButton.Back | WizardButton.Next);
        }

        private void validateCheckBox_CheckedChanaged(object sender, System.EventArgs e)
        {
            // The flag reaches Globals as soon as the box changes, not only on Next.
            Globals.ValidateServerCertificate = validateCheckBox.Checked;
            server1TextBox.Enabled = validateCheckBox.Checked;
            server2TextBox.Enabled = validateCheckBox.Checked;
        }

        private void UserName_Changed(object sender, System.EventArgs e)
        {
            if (usernameTextBox.Text.Trim().Length == 0 || passwordTextBox.Text.Trim().Length == 0)
            {
                this.Wizard.SetWizardButtons(WizardButton.Back);
            }
            else
                this.Wizard.SetWizardButtons(WizardButton.Back | WizardButton.Next);
        }

        private void Password_Changed(object sender, System.EventArgs e)
        {
            if (usernameTextBox.Text.Trim().Length == 0 || passwordTextBox.Text.Trim().Length == 0)
            {
                this.Wizard.SetWizardButtons(WizardButton.Back);
            }
            else
                this.Wizard.SetWizardButtons(WizardButton.Back | WizardButton.Next);
       }
    }
}
