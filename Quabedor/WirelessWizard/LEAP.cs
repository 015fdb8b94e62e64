/*
 * Wizard page for the LEAP user name and password stored in Globals. LEAP_Enter fills the boxes
 * from Globals and keeps the Back target with the same rule as the IP settings page. OnWizardNext
 * saves both values, sets Globals.LastPage and returns Download, or this page's own name when the
 * network type warning is cancelled. OnWizardBack returns the page that LEAP_Enter recorded.
 */
#region Using Directives
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Quabedor.WizardTemplate;

#endregion
namespace Quabedor.WirelessWizard
{
	/// <summary>
	/// Wizard page for the LEAP user name and password. A network type change is confirmed here
	/// before moving on.
	/// </summary>
	public class LEAP : Quabedor.WizardTemplate.InteriorWizardPage
	{
		private System.ComponentModel.IContainer components;
        private TextBox passwordTextBox;
        private Label passwordLabel;
        private TextBox usernameTextBox;
        private Label usernameLabel;
        private System.Windows.Forms.ImageList imageList1;
        /// <summary>
        /// Back target. Only LEAP_Enter sets it.
        /// </summary>
        private string m_LastPage = "";
        /// <summary>
        /// Page name that the last Next returned. LEAP_Enter compares it with Globals.LastPage.
        /// </summary>
        private string m_NextPage = "";

		public LEAP()
		{
			// This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        #region Clean up
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LEAP));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.passwordTextBox = new System.Windows.Forms.TextBox();
            this.passwordLabel = new System.Windows.Forms.Label();
            this.usernameTextBox = new System.Windows.Forms.TextBox();
            this.usernameLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).BeginInit();
            this.SuspendLayout();
            // 
            // m_titleLabel
            // 
            this.m_titleLabel.Text = "Setup LEAP";
            // 
            // m_subtitleLabel
            // 
            this.m_subtitleLabel.Size = new System.Drawing.Size(447, 26);
            this.m_subtitleLabel.Text = "Enter the LEAP parameters.";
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
            // passwordTextBox
            // 
            this.passwordTextBox.Location = new System.Drawing.Point(209, 150);
            this.passwordTextBox.Name = "passwordTextBox";
            this.passwordTextBox.PasswordChar = '*';
            this.passwordTextBox.Size = new System.Drawing.Size(144, 20);
            this.passwordTextBox.TabIndex = 21;
            // 
            // passwordLabel
            // 
            this.passwordLabel.Location = new System.Drawing.Point(134, 150);
            this.passwordLabel.Name = "passwordLabel";
            this.passwordLabel.Size = new System.Drawing.Size(69, 20);
            this.passwordLabel.TabIndex = 23;
            this.passwordLabel.Text = "Password:";
            this.passwordLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // usernameTextBox
            // 
            this.usernameTextBox.Location = new System.Drawing.Point(209, 119);
            this.usernameTextBox.Name = "usernameTextBox";
            this.usernameTextBox.Size = new System.Drawing.Size(144, 20);
            this.usernameTextBox.TabIndex = 20;
            // 
            // usernameLabel
            // 
            this.usernameLabel.Location = new System.Drawing.Point(132, 119);
            this.usernameLabel.Name = "usernameLabel";
            this.usernameLabel.Size = new System.Drawing.Size(69, 20);
            this.usernameLabel.TabIndex = 22;
            this.usernameLabel.Text = "User Name:";
            this.usernameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LEAP
            // 
            this.Controls.Add(this.passwordTextBox);
            this.Controls.Add(this.passwordLabel);
            this.Controls.Add(this.usernameTextBox);
            this.Controls.Add(this.usernameLabel);
            this.Name = "LEAP";
            this.Size = new System.Drawing.Size(576, 312);
            this.Load += new System.EventHandler(this.LEAP_Load);
            this.Enter += new System.EventHandler(this.LEAP_Enter);
            this.Controls.SetChildIndex(this.m_headerPanel, 0);
            this.Controls.SetChildIndex(this.m_headerSeparator, 0);
            this.Controls.SetChildIndex(this.m_titleLabel, 0);
            this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
            this.Controls.SetChildIndex(this.m_headerPicture, 0);
            this.Controls.SetChildIndex(this.usernameLabel, 0);
            this.Controls.SetChildIndex(this.usernameTextBox, 0);
            this.Controls.SetChildIndex(this.passwordLabel, 0);
            this.Controls.SetChildIndex(this.passwordTextBox, 0);
            ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #region Page events
        private void LEAP_Load(object sender, System.EventArgs e)
        {
        }

        protected override string OnWizardNext()
        {
            // Spaces at both ends of the user name are removed before it is saved.
            Globals.EAP_Username = usernameTextBox.Text.Trim();
            // The password is kept exactly as entered.
            Globals.EAP_Password = passwordTextBox.Text;
            m_NextPage = "Download";
            // This is set before the warning, so it is already set when Cancel keeps this page as
            // the target.
            Globals.LastPage = this.Name;
            // Warns only on a new CPU board whose network type differs from the last one. Cancel
            // names this page as the next one instead of Download.
            if ((Globals.NewCPUBoard) && (Globals.NetworkType != Globals.LastNetworkType))
            {
                if (MessageBox.Show("Network Type changed!\r\n\r\nYour Printer will be removed from PrintSet.\r\nYou may add it again using the new network type or a serial connection.\r\n\r\nAre you sure you want to continue?"
                    , "Warning"
                    , MessageBoxButtons.OKCancel
                    , MessageBoxIcon.Warning)
                    == DialogResult.Cancel)
                {
                    // The credentials saved above stay in Globals even though the user cancelled.
                    m_NextPage = "LEAP";
                }
                else
                {
                    m_NextPage = "Download";
                }
            }

            return (m_NextPage);
        }

        protected override string OnWizardBack()
        {
            return (m_LastPage);
        }
        #endregion
        /// <summary>
        /// After a cancelled warning, Globals.LastPage is "LEAP", which equals this page's name. A
        /// re-entry then leaves m_LastPage alone.
        /// </summary>
        private void LEAP_Enter(object sender, System.EventArgs e)
        {
            // Same back-tracking rule as the IP settings page. A return from the page this one
            // forwarded to restores Globals.LastPage and keeps m_LastPage.
            if (this.Name != Globals.LastPage)
            {
                if (Globals.LastPage != m_NextPage)
                {
                    m_LastPage = Globals.LastPage;
                }
                else
                {
                    Globals.LastPage = m_LastPage;
                }
            }
            // These are refilled on every Enter, so edits not yet saved by Next are replaced by
            // the stored values.
            this.usernameTextBox.Text = Globals.EAP_Username;
            this.passwordTextBox.Text = Globals.EAP_Password;
        }
    }
}
