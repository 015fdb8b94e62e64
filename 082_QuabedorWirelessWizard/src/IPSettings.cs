/*
 * Lets the user choose automatic or manual TCP/IP settings, with Globals as the shared store.
 * IPSettings_Load picks a radio button from Globals.IPSelection and fills the four address
 * controls. ButtonStatus, wired to both buttons, enables or disables the manual fields.
 * OnWizardNext checks and saves the values, sets Globals.LastPage and names the next page.
 * IPSettings_Enter works out which page Back should lead to.
 */
namespace Quabedor.WirelessWizard {
	using System.Windows.Forms;
	using Quabedor.WizardTemplate;

	public class IPSettings : InteriorWizardPage {
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.RadioButton autoRadioButton;
		private System.Windows.Forms.GroupBox groupBox1;
		private Quabedor.IPAddressControl.IPAddressControl nameserverAddressControl;
		private System.Windows.Forms.Label nameserverLabel;
		private Quabedor.IPAddressControl.IPAddressControl routerAddressControl;
		private System.Windows.Forms.Label routerLabel;
		private Quabedor.IPAddressControl.IPAddressControl maskAddressControl;
		private System.Windows.Forms.Label maskLabel;
		private Quabedor.IPAddressControl.IPAddressControl ipAddressControl;
		private System.Windows.Forms.Label ipaddressLabel;
		private System.Windows.Forms.RadioButton manualRadioButton;

		/// <summary>
		/// Page name that OnWizardBack returns; IPSettings_Enter sets it from Globals.LastPage.
		/// </summary>
		private string m_LastPage = "";
		/// <summary>
		/// Name last returned by OnWizardNext; IPSettings_Enter compares Globals.LastPage with it
		/// to tell a return from a first arrival.
		/// </summary>
		private string m_NextPage = "";

		public IPSettings() {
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(IPSettings));
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.autoRadioButton = new System.Windows.Forms.RadioButton();
			this.manualRadioButton = new System.Windows.Forms.RadioButton();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.nameserverAddressControl = new Quabedor.IPAddressControl.IPAddressControl();
			this.nameserverLabel = new System.Windows.Forms.Label();
			this.routerAddressControl = new Quabedor.IPAddressControl.IPAddressControl();
			this.routerLabel = new System.Windows.Forms.Label();
			this.maskAddressControl = new Quabedor.IPAddressControl.IPAddressControl();
			this.maskLabel = new System.Windows.Forms.Label();
			this.ipAddressControl = new Quabedor.IPAddressControl.IPAddressControl();
			this.ipaddressLabel = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_titleLabel
			// 
			this.m_titleLabel.Name = "m_titleLabel";
			this.m_titleLabel.Text = "Set TCP/IP Parameters";
			// 
			// m_subtitleLabel
			// 
			this.m_subtitleLabel.Name = "m_subtitleLabel";
			this.m_subtitleLabel.Size = new System.Drawing.Size(447, 26);
			this.m_subtitleLabel.Text = "Set the basic TCP/IP configuration parameters for your printer.";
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
			// autoRadioButton
			// 
			this.autoRadioButton.Location = new System.Drawing.Point(124, 92);
			this.autoRadioButton.Name = "autoRadioButton";
			this.autoRadioButton.Size = new System.Drawing.Size(308, 16);
			this.autoRadioButton.TabIndex = 0;
			this.autoRadioButton.Text = "Get TCP/IP parameters automatically";
			this.autoRadioButton.CheckedChanged += new System.EventHandler(this.ButtonStatus);
			// 
			// manualRadioButton
			// 
			this.manualRadioButton.Location = new System.Drawing.Point(124, 119);
			this.manualRadioButton.Name = "manualRadioButton";
			this.manualRadioButton.Size = new System.Drawing.Size(216, 16);
			this.manualRadioButton.TabIndex = 1;
			this.manualRadioButton.Text = "Use the following TCP/IP parameters";
			this.manualRadioButton.CheckedChanged += new System.EventHandler(this.ButtonStatus);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.nameserverAddressControl);
			this.groupBox1.Controls.Add(this.nameserverLabel);
			this.groupBox1.Controls.Add(this.routerAddressControl);
			this.groupBox1.Controls.Add(this.routerLabel);
			this.groupBox1.Controls.Add(this.maskAddressControl);
			this.groupBox1.Controls.Add(this.maskLabel);
			this.groupBox1.Controls.Add(this.ipAddressControl);
			this.groupBox1.Controls.Add(this.ipaddressLabel);
			this.groupBox1.Location = new System.Drawing.Point(116, 120);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(312, 132);
			this.groupBox1.TabIndex = 37;
			this.groupBox1.TabStop = false;
			// 
			// nameserverAddressControl
			// 
			this.nameserverAddressControl.AutoSize = false;
			this.nameserverAddressControl.BackColor = System.Drawing.SystemColors.Window;
			this.nameserverAddressControl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.nameserverAddressControl.Location = new System.Drawing.Point(100, 96);
			this.nameserverAddressControl.Name = "nameserverAddressControl";
			this.nameserverAddressControl.ReadOnly = false;
			this.nameserverAddressControl.Size = new System.Drawing.Size(116, 20);
			this.nameserverAddressControl.TabIndex = 40;
			// 
			// nameserverLabel
			// 
			this.nameserverLabel.Location = new System.Drawing.Point(12, 100);
			this.nameserverLabel.Name = "nameserverLabel";
			this.nameserverLabel.Size = new System.Drawing.Size(84, 16);
			this.nameserverLabel.TabIndex = 44;
			this.nameserverLabel.Text = "Name Server:";
			this.nameserverLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// routerAddressControl
			// 
			this.routerAddressControl.AutoSize = false;
			this.routerAddressControl.BackColor = System.Drawing.SystemColors.Window;
			this.routerAddressControl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.routerAddressControl.Location = new System.Drawing.Point(100, 72);
			this.routerAddressControl.Name = "routerAddressControl";
			this.routerAddressControl.ReadOnly = false;
			this.routerAddressControl.Size = new System.Drawing.Size(116, 20);
			this.routerAddressControl.TabIndex = 39;
			// 
			// routerLabel
			// 
			this.routerLabel.Location = new System.Drawing.Point(12, 76);
			this.routerLabel.Name = "routerLabel";
			this.routerLabel.Size = new System.Drawing.Size(84, 16);
			this.routerLabel.TabIndex = 43;
			this.routerLabel.Text = "Default Router:";
			this.routerLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// maskAddressControl
			// 
			this.maskAddressControl.AutoSize = false;
			this.maskAddressControl.BackColor = System.Drawing.SystemColors.Window;
			this.maskAddressControl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.maskAddressControl.Location = new System.Drawing.Point(100, 48);
			this.maskAddressControl.Name = "maskAddressControl";
			this.maskAddressControl.ReadOnly = false;
			this.maskAddressControl.Size = new System.Drawing.Size(116, 20);
			this.maskAddressControl.TabIndex = 38;
			// 
			// maskLabel
			// 
			this.maskLabel.Location = new System.Drawing.Point(12, 52);
			this.maskLabel.Name = "maskLabel";
			this.maskLabel.Size = new System.Drawing.Size(84, 16);
			this.maskLabel.TabIndex = 42;
			this.maskLabel.Text = "Network Mask:";
			this.maskLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// ipAddressControl
			// 
			this.ipAddressControl.AutoSize = false;
			this.ipAddressControl.BackColor = System.Drawing.SystemColors.Window;
			this.ipAddressControl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.ipAddressControl.Location = new System.Drawing.Point(100, 24);
			this.ipAddressControl.Name = "ipAddressControl";
			this.ipAddressControl.ReadOnly = false;
			this.ipAddressControl.Size = new System.Drawing.Size(116, 20);
			this.ipAddressControl.TabIndex = 37;
			// 
			// ipaddressLabel
			// 
			this.ipaddressLabel.Location = new System.Drawing.Point(12, 28);
			this.ipaddressLabel.Name = "ipaddressLabel";
			this.ipaddressLabel.Size = new System.Drawing.Size(84, 16);
			this.ipaddressLabel.TabIndex = 0;
			this.ipaddressLabel.Text = "IP Address:";
			this.ipaddressLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// IPSettings
			// 
			this.Controls.Add(this.manualRadioButton);
			this.Controls.Add(this.autoRadioButton);
			this.Controls.Add(this.groupBox1);
			this.Name = "IPSettings";
			this.Size = new System.Drawing.Size(576, 312);
			this.Load += new System.EventHandler(this.IPSettings_Load);
			this.Enter += new System.EventHandler(this.IPSettings_Enter);
			this.Controls.SetChildIndex(this.groupBox1, 0);
			this.Controls.SetChildIndex(this.m_headerPanel, 0);
			this.Controls.SetChildIndex(this.m_headerSeparator, 0);
			this.Controls.SetChildIndex(this.m_titleLabel, 0);
			this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
			this.Controls.SetChildIndex(this.m_headerPicture, 0);
			this.Controls.SetChildIndex(this.autoRadioButton, 0);
			this.Controls.SetChildIndex(this.manualRadioButton, 0);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		private void IPSettings_Load(System.Object sender, System.EventArgs e) {
			// All three automatic values check the auto button, and OnWizardNext writes back
			// "DHCP+BOOTP", so a stored "BOOTP" becomes "DHCP+BOOTP" after Next. An unknown value
			// shows a message and leaves both buttons unchecked, which OnWizardNext treats as
			// automatic.
			switch (Globals.IPSelection) {
				case "DHCP": //DHCP (or DHCP+BOOTP)
				case "DHCP+BOOTP":
				case "BOOTP":
					this.autoRadioButton.Checked = true;
					break;
				case "MANUAL": //User-configured (manual)
					this.manualRadioButton.Checked = true;
					break;
				default:
					System.Windows.Forms.MessageBox.Show(this, Quabedor.Shared.AppCfg.Globals.GetString("IPSettings_Load_UnknownIPAddress")+ 
						" "+Globals.IPSelection, Quabedor.Shared.AppCfg.Globals.GetString("General_String_Error"));
					break;
			}

			this.ipAddressControl.Text = Globals.IPAddress;
			this.maskAddressControl.Text = Globals.IPNetmask;
			this.routerAddressControl.Text = Globals.IPDefaultRouter;
			this.nameserverAddressControl.Text = Globals.IPNameServer;

		}

		protected override string OnWizardNext() {
			if (this.manualRadioButton.Checked) {
				// A field counts as empty when its text is exactly "...". The name server is not
				// checked and is saved as it stands.
				if (this.ipAddressControl.Text == "...") {
					System.Windows.Forms.MessageBox.Show(this, "Please enter a correct IP address!", "Error");
					return null;
				}
				if (this.maskAddressControl.Text == "...") {
					System.Windows.Forms.MessageBox.Show(this, "Please enter a correct Network mask!", "Error");
					return null;
				}
				if (this.routerAddressControl.Text == "...") {
					System.Windows.Forms.MessageBox.Show(this, "Please enter a correct Router address!", "Error");
					return null;
				}

				Globals.IPSelection = "MANUAL";
				Globals.IPAddress = this.ipAddressControl.Text;
				Globals.IPNetmask = this.maskAddressControl.Text;
				Globals.IPDefaultRouter = this.routerAddressControl.Text;
				Globals.IPNameServer = this.nameserverAddressControl.Text;
			}
			else
				Globals.IPSelection = "DHCP+BOOTP";

			Globals.LastPage = this.Name;

			// An empty Globals.IPv6Selection skips "IPv6Settings" and goes to "SSID".
			if (Globals.IPv6Selection.Length == 0)
				m_NextPage = "SSID";
			else
				m_NextPage = "IPv6Settings";

			return m_NextPage;
		}

		protected override string OnWizardBack() {
			return m_LastPage;
		}

		protected override bool OnSetActive() {
			if (!base.OnSetActive())
				return false;

			base.Wizard.SetWizardButtons(WizardButton.Back|WizardButton.Next);
			return true;
		}

		protected override bool OnKillActive() {
			// The page can be left only when Validate returns true.
			return this.Validate();
		}

		private void IPSettings_Enter(System.Object sender, System.EventArgs e) {
			// Nothing changes when Globals.LastPage already names this page. Arriving from a page
			// "X" sets m_LastPage to "X". If Globals.LastPage equals the name Next last returned,
			// this counts as a return, and Globals.LastPage is restored to m_LastPage so that Back
			// still reaches the earlier page.
			if (this.Name != Globals.LastPage) {
				if (Globals.LastPage != m_NextPage) {
					m_LastPage = Globals.LastPage;
				} else
					Globals.LastPage = m_LastPage;
			}
		}

		private void ButtonStatus(System.Object sender, System.EventArgs e) {
			if (this.autoRadioButton.Checked) {
				this.ipaddressLabel.Enabled = false;
				this.ipAddressControl.Enabled = false;
				this.maskLabel.Enabled = false;
				this.maskAddressControl.Enabled = false;
				this.routerLabel.Enabled = false;
				this.routerAddressControl.Enabled = false;
				this.nameserverLabel.Enabled = false;
				this.nameserverAddressControl.Enabled = false;
			}
			else {
				this.ipaddressLabel.Enabled = true;
				this.ipAddressControl.Enabled = true;
				this.maskLabel.Enabled = true;
				this.maskAddressControl.Enabled = true;
				this.routerLabel.Enabled = true;
				this.routerAddressControl.Enabled = true;
				this.nameserverLabel.Enabled = true;
				this.nameserverAddressControl.Enabled = true;
			}
		}
	}
}
