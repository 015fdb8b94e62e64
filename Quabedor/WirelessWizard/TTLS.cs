/*
 * Collects TTLS sign-in settings for a wizard: the user name, the password, the inner
 * authentication method, the outer name, two server names and a certificate-validation flag.
 * Values move both ways between the static Globals and the controls. Load shows or hides the outer
 * and server fields depending on Globals.Band. Enter fills the controls from Globals, rebuilds the
 * inner-auth list and records the Back target. OnWizardNext writes the values back and returns the
 * next page name ("Certificate", "Download" or "TTLS"), and the private m_LastPage and m_NextPage
 * fields link Enter to Back and Next.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Quabedor.WizardTemplate;

namespace Quabedor.WirelessWizard
{
	/// <summary>
	/// Wizard page for TTLS credentials. It reads and writes its values through Globals and returns
	/// page names from Next and Back.
	/// </summary>
	public class TTLS : InteriorWizardPage
	{
		/// <summary>
		/// Owns imageList1, so Dispose releases it through this container.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox server2TextBox;
		private System.Windows.Forms.Label server2Label;
		private System.Windows.Forms.CheckBox validateCheckBox;
		private System.Windows.Forms.TextBox server1TextBox;
		private System.Windows.Forms.Label server1Label;
		private System.Windows.Forms.TextBox outernameTextBox;
		private System.Windows.Forms.Label outernameLabel;
		private System.Windows.Forms.TextBox passwordTextBox;
		private System.Windows.Forms.Label passwordLabel;
		private System.Windows.Forms.TextBox usernameTextBox;
		private System.Windows.Forms.Label usernameLabel;
		private System.Windows.Forms.ComboBox innerauthComboBox;
		private System.Windows.Forms.Label innerauthLabel;
		private System.Windows.Forms.ImageList imageList1;

		/// <summary>
		/// Back target returned by OnWizardBack. It stays empty until Enter records a page.
		/// </summary>
		private string m_LastPage = "";
		/// <summary>
		/// Page name that Next last returned. Enter compares Globals.LastPage with it to tell a
		/// return from the next page apart from a fresh arrival.
		/// </summary>
		private string m_NextPage = "";

		public TTLS()
		{
			InitializeComponent();
		}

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
			this.server2TextBox.Location = new System.Drawing.Point(247, 217);
			this.server2TextBox.Name = "server2TextBox";
			this.server2TextBox.Size = new System.Drawing.Size(144, 20);
			this.server2TextBox.TabIndex = 32;
			// 
			// server2Label
			// 
			this.server2Label.Location = new System.Drawing.Point(107, 221);
			this.server2Label.Name = "server2Label";
			this.server2Label.Size = new System.Drawing.Size(136, 16);
			this.server2Label.TabIndex = 39;
			this.server2Label.Text = "Server Common Name 2:";
			this.server2Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// validateCheckBox
			// 
			this.validateCheckBox.Location = new System.Drawing.Point(247, 245);
			this.validateCheckBox.Name = "validateCheckBox";
			this.validateCheckBox.Size = new System.Drawing.Size(248, 20);
			this.validateCheckBox.TabIndex = 33;
			this.validateCheckBox.Text = "Validate server certificate";
			this.validateCheckBox.CheckedChanged += new System.EventHandler(this.validateCheckBox_CheckedChanaged);
			// 
			// server1TextBox
			// 
			this.server1TextBox.Location = new System.Drawing.Point(247, 193);
			this.server1TextBox.Name = "server1TextBox";
			this.server1TextBox.Size = new System.Drawing.Size(144, 20);
			this.server1TextBox.TabIndex = 31;
			// 
			// server1Label
			// 
			this.server1Label.Location = new System.Drawing.Point(107, 197);
			this.server1Label.Name = "server1Label";
			this.server1Label.Size = new System.Drawing.Size(136, 16);
			this.server1Label.TabIndex = 38;
			this.server1Label.Text = "Server Common Name 1:";
			this.server1Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// outernameTextBox
			// 
			this.outernameTextBox.Location = new System.Drawing.Point(247, 169);
			this.outernameTextBox.Name = "outernameTextBox";
			this.outernameTextBox.Size = new System.Drawing.Size(144, 20);
			this.outernameTextBox.TabIndex = 30;
			// 
			// outernameLabel
			// 
			this.outernameLabel.Location = new System.Drawing.Point(107, 169);
			this.outernameLabel.Name = "outernameLabel";
			this.outernameLabel.Size = new System.Drawing.Size(93, 20);
			this.outernameLabel.TabIndex = 37;
			this.outernameLabel.Text = "Outer Name:";
			this.outernameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// passwordTextBox
			// 
			this.passwordTextBox.Location = new System.Drawing.Point(247, 121);
			this.passwordTextBox.Name = "passwordTextBox";
			this.passwordTextBox.PasswordChar = '*';
			this.passwordTextBox.Size = new System.Drawing.Size(144, 20);
			this.passwordTextBox.TabIndex = 28;
			this.passwordTextBox.TextChanged += new System.EventHandler(this.Password_Changed);
			// 
			// passwordLabel
			// 
			this.passwordLabel.Location = new System.Drawing.Point(107, 125);
			this.passwordLabel.Name = "passwordLabel";
			this.passwordLabel.Size = new System.Drawing.Size(104, 16);
			this.passwordLabel.TabIndex = 36;
			this.passwordLabel.Text = "Password:";
			this.passwordLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// usernameTextBox
			// 
			this.usernameTextBox.Location = new System.Drawing.Point(247, 97);
			this.usernameTextBox.Name = "usernameTextBox";
			this.usernameTextBox.Size = new System.Drawing.Size(144, 20);
			this.usernameTextBox.TabIndex = 27;
			this.usernameTextBox.TextChanged += new System.EventHandler(this.UserName_Changed);
			// 
			// usernameLabel
			// 
			this.usernameLabel.Location = new System.Drawing.Point(107, 101);
			this.usernameLabel.Name = "usernameLabel";
			this.usernameLabel.Size = new System.Drawing.Size(104, 16);
			this.usernameLabel.TabIndex = 35;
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
			this.innerauthComboBox.Location = new System.Drawing.Point(247, 145);
			this.innerauthComboBox.Name = "innerauthComboBox";
			this.innerauthComboBox.Size = new System.Drawing.Size(144, 21);
			this.innerauthComboBox.TabIndex = 29;
			// 
			// innerauthLabel
			// 
			this.innerauthLabel.Location = new System.Drawing.Point(107, 145);
			this.innerauthLabel.Name = "innerauthLabel";
			this.innerauthLabel.Size = new System.Drawing.Size(112, 20);
			this.innerauthLabel.TabIndex = 34;
			this.innerauthLabel.Text = "Inner Authentication:";
			this.innerauthLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
		#endregion

		/// <summary>
		/// Enter does not repeat this layout, so it reflects Globals.Band as it stood when Load
		/// ran.
		/// </summary>
		private void TTLS_Load(object sender, System.EventArgs e)
		{
			if(Globals.Band != "")
			{
				outernameLabel.Visible = false;
				outernameTextBox.Visible = false;
				server1Label.Visible = false;
				server1TextBox.Visible = false;
				server2Label.Visible = false;
				server2TextBox.Visible = false;

				// Moves the checkbox up to fill the gap left by the hidden fields.
				validateCheckBox.Location = new System.Drawing.Point(247, 198);
			}
			else
			{
				outernameLabel.Visible = true;
				outernameTextBox.Visible = true;
				server1Label.Visible = true;
				server1TextBox.Visible = true;
				server2Label.Visible = true;
				server2TextBox.Visible = true;

				validateCheckBox.Location = new System.Drawing.Point(247, 245);
			}
		}

		protected override string OnWizardNext()
		{
			// The user name is trimmed but the password is stored exactly as typed, even though
			// the Next check uses the trimmed password length.
			Globals.EAP_Username = usernameTextBox.Text.Trim();
			Globals.EAP_Password = passwordTextBox.Text;
			// With a DropDownList combo this is the selected item's text, or empty if nothing is
			// selected.
			Globals.InnerAuthentication = innerauthComboBox.Text;
			// These fields are hidden when Band is set, so their stored Globals values are kept
			// rather than overwritten.
			if(Globals.Band == "")
			{
				Globals.OuterName = outernameTextBox.Text.Trim();
				Globals.ServerCommonName1 = server1TextBox.Text.Trim();
				Globals.ServerCommonName2 = server2TextBox.Text.Trim();
			}
			Globals.ValidateServerCertificate = validateCheckBox.Checked;

			// Tells the next page's Enter handler where it came from.
			Globals.LastPage = this.Name;

			// Example: if NewCPUBoard is true, the box is unchecked and NetworkType differs from
			// LastNetworkType, Cancel returns "TTLS" (this page's own name) and OK returns
			// "Download". A checked box leads to "Certificate" whether or not NewCPUBoard is set.
			if ( Globals.NewCPUBoard )
			{
				if ( !validateCheckBox.Checked ) 
				{
					// Changing the network type asks for confirmation. Cancel stays on this page,
					// and OK goes to Download.
					if ( Globals.NetworkType != Globals.LastNetworkType ) 
					{
						if ( MessageBox.Show("Network Type changed!\r\n\r\nYour Printer will be removed from PrintSet.\r\nYou may add it again using the new network type or a serial connection.\r\n\r\nAre you sure you want to continue?","Warning",MessageBoxButtons.OKCancel,MessageBoxIcon.Warning)
							== DialogResult.Cancel) 
						{
							m_NextPage = "TTLS";
						}
						else 
						{
							m_NextPage = "Download";
						}
					}
					else 
					{
						m_NextPage = "Download";
					}
				}
				else 
				{
					m_NextPage = "Certificate";
				}
			}
			else if ( validateCheckBox.Checked )
			{
				m_NextPage = "Certificate";
			}
			else
			{
				m_NextPage = "Download";
			}
			
			return m_NextPage;
		}

		/// <summary>
		/// Returns an empty string if Enter has not yet recorded a page.
		/// </summary>
		protected override string OnWizardBack()
		{
			return m_LastPage;
		}

		private void TTLS_Enter(object sender, System.EventArgs e)
		{
			// Arriving from another page. If that page is not the one Next last went to, it
			// becomes the Back target. Otherwise the user came back from the next page, so
			// Globals.LastPage is restored to the Back target.
			if(this.Name != Globals.LastPage)
			{
				// Example: arriving from page "A" while m_NextPage is still empty sets m_LastPage
				// to "A". After Next returns "Certificate", arriving with LastPage "Certificate"
				// matches m_NextPage, so LastPage is set back to "A".
				if(Globals.LastPage != m_NextPage)
					m_LastPage = Globals.LastPage;
				else
					Globals.LastPage = m_LastPage;
			}

			// Setting Text raises the TextChanged handlers, and the button check at the end of
			// this method settles the final state.
			usernameTextBox.Text = Globals.EAP_Username;
			passwordTextBox.Text = Globals.EAP_Password;

			// The list is rebuilt on every entry so it matches the current Band. When Band is set,
			// only PAP and MSCHAPv2 are offered.
			innerauthComboBox.Items.Clear();
			if(Globals.Band != "")
			{
				innerauthComboBox.Items.Add("PAP");
				innerauthComboBox.Items.Add("MSCHAPv2");
			}
			else
			{
				innerauthComboBox.Items.Add("PAP");
				innerauthComboBox.Items.Add("MSCHAPv2");
				innerauthComboBox.Items.Add("EAP/MSCHAPv2");
				innerauthComboBox.Items.Add("EAP/MD5");
				innerauthComboBox.Items.Add("EAP/GTC");
			}	

			// InnerChange forces MSCHAPv2 instead of the stored choice.
			if(Globals.InnerChange)
			{
				innerauthComboBox.SelectedItem = "MSCHAPv2";
				Globals.InnerAuthentication = "MSCHAPv2";
			}
			else
				innerauthComboBox.SelectedItem = Globals.InnerAuthentication;
			
			outernameTextBox.Text = Globals.OuterName;
			server1TextBox.Text = Globals.ServerCommonName1;
			server2TextBox.Text = Globals.ServerCommonName2;
			// CheckedChanged fires only when the value actually changes, so the Enabled lines
			// below are still needed when it does not.
			validateCheckBox.Checked = Globals.ValidateServerCertificate;
			// Server names can be edited only while certificate validation is on.
			server1TextBox.Enabled = validateCheckBox.Checked;
			server2TextBox.Enabled = validateCheckBox.Checked;

			// Next is enabled only when both user name and password are non-blank after trimming.
			// The two TextChanged handlers apply the same rule.
			if (usernameTextBox.Text.Trim().Length == 0 || passwordTextBox.Text.Trim().Length == 0) 
			{
				this.Wizard.SetWizardButtons(WizardButton.Back);
			}
			else 
			{
				this.Wizard.SetWizardButtons(WizardButton.Back | WizardButton.Next);
			}
		}

		/// <summary>
		/// Writes the flag to Globals at once, before Next is pressed, and locks or unlocks the two
		/// server name boxes.
		/// </summary>
		private void validateCheckBox_CheckedChanaged(object sender, System.EventArgs e)
		{
			Globals.ValidateServerCertificate = validateCheckBox.Checked;
			server1TextBox.Enabled = validateCheckBox.Checked;
			server2TextBox.Enabled = validateCheckBox.Checked;
		}

		/// <summary>
		/// Same rule as Password_Changed and the end of TTLS_Enter: blank-after-trim text in either
		/// box leaves only Back enabled.
		/// </summary>
		private void UserName_Changed(object sender, System.EventArgs e)
		{
			if (usernameTextBox.Text.Trim().Length == 0 || passwordTextBox.Text.Trim().Length == 0) 
			{
				this.Wizard.SetWizardButtons(WizardButton.Back);
			}
			else 
			{
				this.Wizard.SetWizardButtons(WizardButton.Back | WizardButton.Next);
			}
		}
		
		private void Password_Changed(object sender, System.EventArgs e)
		{
			if ( usernameTextBox.Text.Trim().Length == 0 || passwordTextBox.Text.Trim().Length == 0) 
			{
				this.Wizard.SetWizardButtons(WizardButton.Back);
			}
			else 
			{
				this.Wizard.SetWizardButtons(WizardButton.Back | WizardButton.Next);
			}
		}
	}
}
