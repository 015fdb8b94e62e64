/*
 * Wizard page for tunnelled authentication settings. It reloads every field from Globals each time
 * it is entered, writes them back on Next (text trimmed, the password as entered) and routes to
 * "Certificate". Back follows the same predecessor tracking as the network-name page, through
 * Globals.LastPage and the page's own m_LastPage and m_NextPage. The inner method list is rebuilt
 * on entry, and MSCHAPv2 is the fallback when the saved method is not one of the five offered.
 */
namespace Quabedor.WirelessWizard
{
	using System;
	using System.Windows.Forms;
	using System.ComponentModel;
	using System.Resources;
	using Quabedor.WizardTemplate;

	public class TTLS : InteriorWizardPage
	{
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
		private System.ComponentModel.IContainer components = null;

		private string	m_LastPage = "";
		private string	m_NextPage = "";

		public TTLS()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		// Clean up any resources being used.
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

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			ResourceManager resources = new ResourceManager(typeof(TTLS));
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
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
			this.server2TextBox = new System.Windows.Forms.TextBox();
			this.server2Label = new System.Windows.Forms.Label();
			this.validateCheckBox = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// m_titleLabel
			// 
			this.m_titleLabel.Text = "Setup TTLS";
			this.m_titleLabel.Name = "m_titleLabel";
			// 
			// m_subtitleLabel
			// 
			this.m_subtitleLabel.Size = new System.Drawing.Size(447, 26);
			this.m_subtitleLabel.Text = "Enter the TTLS parameters.";
			this.m_subtitleLabel.Name = "m_subtitleLabel";
			// 
			// m_headerPanel
			// 
			this.m_headerPanel.Size = new System.Drawing.Size(572, 58);
			this.m_headerPanel.Name = "m_headerPanel";
			// 
			// m_headerPicture
			// 
			this.m_headerPicture.Location = new System.Drawing.Point(520, 4);
			this.m_headerPicture.Name = "m_headerPicture";
			// 
			// m_headerSeparator
			// 
			this.m_headerSeparator.Size = new System.Drawing.Size(572, 3);
			this.m_headerSeparator.Name = "m_headerSeparator";
			// 
			// imageList1
			// 
			this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// server1TextBox
			// 
			this.server1TextBox.Location = new System.Drawing.Point(172, 180);
			this.server1TextBox.Name = "server1TextBox";
			this.server1TextBox.Size = new System.Drawing.Size(144, 20);
			this.server1TextBox.TabIndex = 31;
			this.server1TextBox.Text = "";
			// 
			// server1Label
			// 
			this.server1Label.Location = new System.Drawing.Point(32, 184);
			this.server1Label.Name = "server1Label";
			this.server1Label.Size = new System.Drawing.Size(136, 16);
			this.server1Label.TabIndex = 38;
			this.server1Label.Text = "Server Common Name 1:";
			this.server1Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// outernameTextBox
			// 
			this.outernameTextBox.Location = new System.Drawing.Point(172, 156);
			this.outernameTextBox.Name = "outernameTextBox";
			this.outernameTextBox.Size = new System.Drawing.Size(144, 20);
			this.outernameTextBox.TabIndex = 30;
			this.outernameTextBox.Text = "";
			// 
			// outernameLabel
			// 
			this.outernameLabel.Location = new System.Drawing.Point(32, 160);
			this.outernameLabel.Name = "outernameLabel";
			this.outernameLabel.Size = new System.Drawing.Size(136, 16);
			this.outernameLabel.TabIndex = 37;
			this.outernameLabel.Text = "Outer Name:";
			this.outernameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// passwordTextBox
			// 
			this.passwordTextBox.Location = new System.Drawing.Point(172, 108);
			this.passwordTextBox.Name = "passwordTextBox";
			this.passwordTextBox.PasswordChar = '*';
			this.passwordTextBox.Size = new System.Drawing.Size(144, 20);
			this.passwordTextBox.TabIndex = 28;
			this.passwordTextBox.Text = "";
			// 
			// passwordLabel
			// 
			this.passwordLabel.Location = new System.Drawing.Point(64, 112);
			this.passwordLabel.Name = "passwordLabel";
			this.passwordLabel.Size = new System.Drawing.Size(104, 16);
			this.passwordLabel.TabIndex = 36;
			this.passwordLabel.Text = "Password:";
			this.passwordLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// usernameTextBox
			// 
			this.usernameTextBox.Location = new System.Drawing.Point(172, 84);
			this.usernameTextBox.Name = "usernameTextBox";
			this.usernameTextBox.Size = new System.Drawing.Size(144, 20);
			this.usernameTextBox.TabIndex = 27;
			this.usernameTextBox.Text = "";
			// 
			// usernameLabel
			// 
			this.usernameLabel.Location = new System.Drawing.Point(64, 88);
			this.usernameLabel.Name = "usernameLabel";
			this.usernameLabel.Size = new System.Drawing.Size(104, 16);
			this.usernameLabel.TabIndex = 35;
			this.usernameLabel.Text = "User Name:";
			this.usernameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// innerauthComboBox
			// 
			this.innerauthComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.innerauthComboBox.Items.AddRange(new object[] {
																   "PAP",
																   "MSCHAPv2",
																   "EAP/MSCHAPv2",
																   "EAP/MD5",
																   "EAP/GTC"});
			this.innerauthComboBox.Location = new System.Drawing.Point(172, 132);
			this.innerauthComboBox.Name = "innerauthComboBox";
			this.innerauthComboBox.Size = new System.Drawing.Size(144, 21);
			this.innerauthComboBox.TabIndex = 29;
			// 
			// innerauthLabel
			// 
			this.innerauthLabel.Location = new System.Drawing.Point(32, 136);
			this.innerauthLabel.Name = "innerauthLabel";
			this.innerauthLabel.Size = new System.Drawing.Size(136, 12);
			this.innerauthLabel.TabIndex = 34;
			this.innerauthLabel.Text = "Inner Authentication:";
			this.innerauthLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// server2TextBox
			// 
			this.server2TextBox.Location = new System.Drawing.Point(172, 204);
			this.server2TextBox.Name = "server2TextBox";
			this.server2TextBox.Size = new System.Drawing.Size(144, 20);
			this.server2TextBox.TabIndex = 32;
			this.server2TextBox.Text = "";
			// 
			// server2Label
			// 
			this.server2Label.Location = new System.Drawing.Point(32, 208);
			this.server2Label.Name = "server2Label";
			this.server2Label.Size = new System.Drawing.Size(136, 16);
			this.server2Label.TabIndex = 39;
			this.server2Label.Text = "Server Common Name 2:";
			this.server2Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// validateCheckBox
			// 
			this.validateCheckBox.Location = new System.Drawing.Point(172, 232);
			this.validateCheckBox.Name = "validateCheckBox";
			this.validateCheckBox.Size = new System.Drawing.Size(248, 20);
			this.validateCheckBox.TabIndex = 33;
			this.validateCheckBox.Text = "Validate server certificate";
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
			this.ResumeLayout(false);

		}
		#endregion

		private void TTLS_Load(object sender, System.EventArgs e)
		{

		}

		protected override string OnWizardNext()
		{
			Globals.EAP_Username = usernameTextBox.Text.Trim();
			Globals.EAP_Password = passwordTextBox.Text;
			// With a DropDownList this is the selected entry's text, one of the five names, or
			// empty if nothing is selected.
			Globals.InnerAuthentication = innerauthComboBox.Text;
			Globals.OuterName = outernameTextBox.Text.Trim();
			Globals.ServerCommonName1 = server1TextBox.Text.Trim();
			Globals.ServerCommonName2 = server2TextBox.Text.Trim();
			Globals.ValidateServerCertificate = validateCheckBox.Checked;

			m_NextPage = "Certificate";
			// Set after the values are saved so the next page's Enter handler sees this page as
			// its predecessor.
			Globals.LastPage = this.Name;

			return m_NextPage;
		}

		protected override string OnWizardBack()
		{
			return m_LastPage;
		}

		private void TTLS_Enter(object sender, System.EventArgs e)
		{
			if(this.Name != Globals.LastPage)
			{
				// On the first visit m_NextPage is still empty, so any predecessor is stored.
				// After Next it holds "Certificate", and coming back from there restores
				// Globals.LastPage instead.
				if(Globals.LastPage != m_NextPage)
				{
					m_LastPage = Globals.LastPage;
				}
				else
				{
					Globals.LastPage = m_LastPage;
				}
			}		

			// Cleared first so repeated entries, and the five items the designer already added, do
			// not leave duplicate methods.
			innerauthComboBox.Items.Clear();

			usernameTextBox.Text = Globals.EAP_Username;
			passwordTextBox.Text = Globals.EAP_Password;
			innerauthComboBox.Items.Add("PAP");
			innerauthComboBox.Items.Add("MSCHAPv2");
			innerauthComboBox.Items.Add("EAP/MSCHAPv2");
			innerauthComboBox.Items.Add("EAP/MD5");
			innerauthComboBox.Items.Add("EAP/GTC");
			innerauthComboBox.SelectedItem = Globals.InnerAuthentication;
			// A saved value missing from the list, such as an empty one on the first visit, leaves
			// nothing selected, so MSCHAPv2 is chosen.
			if(innerauthComboBox.SelectedIndex < 0)
			{
				innerauthComboBox.SelectedItem = "MSCHAPv2";
			}					
			outernameTextBox.Text = Globals.OuterName;
			server1TextBox.Text = Globals.ServerCommonName1;
			server2TextBox.Text = Globals.ServerCommonName2;
			validateCheckBox.Checked = Globals.ValidateServerCertificate;
		}
		
	}
}
