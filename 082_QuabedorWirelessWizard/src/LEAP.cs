/*
 * Collects a LEAP user name and password into Globals.EAP_Username and Globals.EAP_Password.
 * LEAP_Enter reloads both boxes from Globals and records the previous page, which OnWizardBack
 * returns. OnWizardNext stores the entries and normally moves on to "Download". When the network
 * type has changed, it asks the user to confirm first.
 */
namespace Quabedor.WirelessWizard
{
	using System.Windows.Forms;
	using Quabedor.WizardTemplate;

	public class LEAP : InteriorWizardPage {
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox passwordTextBox;
		private System.Windows.Forms.Label passwordLabel;
		private System.Windows.Forms.TextBox usernameTextBox;
		private System.Windows.Forms.Label usernameLabel;
		private System.Windows.Forms.ImageList imageList1;

		/// <summary>
		/// Page name that OnWizardBack returns, taken from Globals.LastPage in LEAP_Enter.
		/// </summary>
		private string m_LastPage = "";
		private string m_NextPage = "";

		public LEAP() {
			InitializeComponent();
		}

		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);

		}

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(LEAP));
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.passwordTextBox = new System.Windows.Forms.TextBox();
			this.passwordLabel = new System.Windows.Forms.Label();
			this.usernameTextBox = new System.Windows.Forms.TextBox();
			this.usernameLabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// m_titleLabel
			// 
			this.m_titleLabel.Name = "m_titleLabel";
			this.m_titleLabel.Text = "Set Up LEAP";
			// 
			// m_subtitleLabel
			// 
			this.m_subtitleLabel.Name = "m_subtitleLabel";
			this.m_subtitleLabel.Size = new System.Drawing.Size(447, 26);
			this.m_subtitleLabel.Text = "Enter the LEAP parameters.";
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
			// passwordTextBox
			// 
			this.passwordTextBox.Location = new System.Drawing.Point(128, 116);
			this.passwordTextBox.Name = "passwordTextBox";
			this.passwordTextBox.PasswordChar = '*';
			this.passwordTextBox.Size = new System.Drawing.Size(144, 20);
			this.passwordTextBox.TabIndex = 21;
			this.passwordTextBox.Text = "";
			// 
			// passwordLabel
			// 
			this.passwordLabel.Location = new System.Drawing.Point(20, 120);
			this.passwordLabel.Name = "passwordLabel";
			this.passwordLabel.Size = new System.Drawing.Size(104, 16);
			this.passwordLabel.TabIndex = 23;
			this.passwordLabel.Text = "Password:";
			this.passwordLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// usernameTextBox
			// 
			this.usernameTextBox.Location = new System.Drawing.Point(128, 92);
			this.usernameTextBox.Name = "usernameTextBox";
			this.usernameTextBox.Size = new System.Drawing.Size(144, 20);
			this.usernameTextBox.TabIndex = 20;
			this.usernameTextBox.Text = "";
			// 
			// usernameLabel
			// 
			this.usernameLabel.Location = new System.Drawing.Point(20, 96);
			this.usernameLabel.Name = "usernameLabel";
			this.usernameLabel.Size = new System.Drawing.Size(104, 16);
			this.usernameLabel.TabIndex = 22;
			this.usernameLabel.Text = "User Name:";
			this.usernameLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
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
			this.ResumeLayout(false);

		}

		private void LEAP_Load(System.Object sender, System.EventArgs e) {
		}

		protected override string OnWizardNext() {
			Globals.EAP_Username = this.usernameTextBox.Text.Trim();
			// The user name is trimmed; the password is kept exactly as entered.
			Globals.EAP_Password = this.passwordTextBox.Text;
			m_NextPage = "Download";
			Globals.LastPage = this.Name;

			// The warning appears only when Globals.NewCPUBoard is set and Globals.NetworkType
			// differs from Globals.LastNetworkType. Cancel returns "LEAP" to stay on this page,
			// but the credentials and Globals.LastPage are already updated.
			if (Globals.NewCPUBoard) {
				if (Globals.NetworkType != Globals.LastNetworkType) {
					if (System.Windows.Forms.MessageBox.Show("Network Type changed!\r\n\r\nYour Printer will be removed from PrintSet.\r\nYou may add it again using the new network type or a serial connection.\r\n\r\nAre you sure you want to continue?",
						"Warning", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Warning) == DialogResult.Cancel) {
						m_NextPage = "LEAP";
					}
					else {
						m_NextPage = "Download";
					}
				}
			}
		
			return m_NextPage;
		}

		protected override string OnWizardBack() {
			return m_LastPage;
		}

		private void LEAP_Enter(System.Object sender, System.EventArgs e) {
			if (this.Name != Globals.LastPage) {
				if (Globals.LastPage != m_NextPage) {
					m_LastPage = Globals.LastPage;
				} else
					Globals.LastPage = m_LastPage;
			}

			// The boxes are refilled from Globals on each Enter, so any text not saved through
			// OnWizardNext is replaced.
			this.usernameTextBox.Text = Globals.EAP_Username;
			this.passwordTextBox.Text = Globals.EAP_Password;
		}
	}
}
