/*
 * Wizard page for the printer's TCP/IP settings, chosen as automatic or manual with four address
 * fields. Load fills the radio choice and fields from Globals. ButtonStatus enables or disables
 * the fields as the choice changes. OnWizardNext checks and stores the values, sets
 * Globals.LastPage and picks the next page from the device type and IPv6 selection.
 * IPSettings_Enter uses Globals.LastPage and m_NextPage to keep the page that Back returns to, and
 * ipAddress_SizeChanged widens the group box to follow the IP control.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Quabedor.WizardTemplate;

namespace Quabedor.WirelessWizard
{
	/// <summary>
	/// Wizard page that chooses automatic or manual TCP/IP settings. The manual addresses are
	/// copied to Globals only when Next passes the checks.
	/// </summary>
	public class IPSettings : Quabedor.WizardTemplate.InteriorWizardPage
	{
		/// <summary>
		/// Owns imageList1 and is released in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList imageList1;
        private RadioButton autoRadioButton;
        private GroupBox groupBox1;
        private Quabedor.IPAddressControl.IPAddressControl nameserverAddressControl;
        private Label nameserverLabel;
        private Quabedor.IPAddressControl.IPAddressControl routerAddressControl;
        private Label routerLabel;
        private Quabedor.IPAddressControl.IPAddressControl maskAddressControl;
        private Label maskLabel;
        private Quabedor.IPAddressControl.IPAddressControl ipAddressControl;
        private Label ipaddressLabel;
        private RadioButton manualRadioButton;
        /// <summary>
        /// Page that Back returns to. Only IPSettings_Enter sets it.
        /// </summary>
        private string m_LastPage = "";
        /// <summary>
        /// Page name that the last Next returned. IPSettings_Enter compares it with
        /// Globals.LastPage.
        /// </summary>
        private string m_NextPage = "";
        /// <summary>
        /// Running total of width already added to groupBox1. It starts at 0, so the first resize
        /// adds the whole excess over the minimum width.
        /// </summary>
        private int _appliedGrowth = 0;

        public IPSettings()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}        

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The components are released only on an explicit Dispose, not from a finalizer.
			if( disposing )
			{
				if( components != null )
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IPSettings));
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
			((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_titleLabel
			// 
			this.m_titleLabel.Text = "Set TCP/IP Parameters";
			// 
			// m_subtitleLabel
			// 
			this.m_subtitleLabel.Size = new System.Drawing.Size(447, 26);
			this.m_subtitleLabel.Text = "Set the basic TCP/IP configuration parameters for your printer.";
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
			this.nameserverAddressControl.BackColor = System.Drawing.SystemColors.Window;
			this.nameserverAddressControl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.nameserverAddressControl.Location = new System.Drawing.Point(115, 96);
			this.nameserverAddressControl.MinimumSize = new System.Drawing.Size(108, 20);
			this.nameserverAddressControl.Name = "nameserverAddressControl";
			this.nameserverAddressControl.ReadOnly = false;
			this.nameserverAddressControl.Size = new System.Drawing.Size(108, 20);
			this.nameserverAddressControl.TabIndex = 40;
			// 
			// nameserverLabel
			// 
			this.nameserverLabel.Location = new System.Drawing.Point(27, 100);
			this.nameserverLabel.Name = "nameserverLabel";
			this.nameserverLabel.Size = new System.Drawing.Size(84, 16);
			this.nameserverLabel.TabIndex = 44;
			this.nameserverLabel.Text = "Name Server:";
			this.nameserverLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// routerAddressControl
			// 
			this.routerAddressControl.BackColor = System.Drawing.SystemColors.Window;
			this.routerAddressControl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.routerAddressControl.Location = new System.Drawing.Point(115, 72);
			this.routerAddressControl.MinimumSize = new System.Drawing.Size(108, 20);
			this.routerAddressControl.Name = "routerAddressControl";
			this.routerAddressControl.ReadOnly = false;
			this.routerAddressControl.Size = new System.Drawing.Size(108, 20);
			this.routerAddressControl.TabIndex = 39;
			// 
			// routerLabel
			// 
			this.routerLabel.Location = new System.Drawing.Point(27, 76);
			this.routerLabel.Name = "routerLabel";
			this.routerLabel.Size = new System.Drawing.Size(84, 16);
			this.routerLabel.TabIndex = 43;
			this.routerLabel.Text = "Default Router:";
			this.routerLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// maskAddressControl
			// 
			this.maskAddressControl.BackColor = System.Drawing.SystemColors.Window;
			this.maskAddressControl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.maskAddressControl.Location = new System.Drawing.Point(115, 48);
			this.maskAddressControl.MinimumSize = new System.Drawing.Size(108, 20);
			this.maskAddressControl.Name = "maskAddressControl";
			this.maskAddressControl.ReadOnly = false;
			this.maskAddressControl.Size = new System.Drawing.Size(108, 20);
			this.maskAddressControl.TabIndex = 38;
			// 
			// maskLabel
			// 
			this.maskLabel.Location = new System.Drawing.Point(27, 52);
			this.maskLabel.Name = "maskLabel";
			this.maskLabel.Size = new System.Drawing.Size(84, 16);
			this.maskLabel.TabIndex = 42;
			this.maskLabel.Text = "Network Mask:";
			this.maskLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ipAddressControl
			// 
			this.ipAddressControl.BackColor = System.Drawing.SystemColors.Window;
			this.ipAddressControl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.ipAddressControl.Location = new System.Drawing.Point(115, 24);
			this.ipAddressControl.MinimumSize = new System.Drawing.Size(108, 20);
			this.ipAddressControl.Name = "ipAddressControl";
			this.ipAddressControl.ReadOnly = false;
			this.ipAddressControl.Size = new System.Drawing.Size(108, 20);
			this.ipAddressControl.TabIndex = 37;
			this.ipAddressControl.SizeChanged += new System.EventHandler(this.ipAddress_SizeChanged);
			// 
			// ipaddressLabel
			// 
			this.ipaddressLabel.Location = new System.Drawing.Point(27, 28);
			this.ipaddressLabel.Name = "ipaddressLabel";
			this.ipaddressLabel.Size = new System.Drawing.Size(84, 16);
			this.ipaddressLabel.TabIndex = 0;
			this.ipaddressLabel.Text = "IP Address:";
			this.ipaddressLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
			((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
        #region Page Events 
        /// <summary>
        /// Setting Checked raises CheckedChanged, so ButtonStatus enables or disables the fields to
        /// match. Later visits to the page do not run this again, so values held in Globals are not
        /// reloaded.
        /// </summary>
        private void IPSettings_Load(object sender, System.EventArgs e)
        {
            // The three automatic modes share one radio button. An unknown value checks neither
            // button, so the address fields keep their designer state.
            switch (Globals.IPSelection)
            {
                case "DHCP":
                case "DHCP+BOOTP":
                case "BOOTP":
                    autoRadioButton.Checked = true;
                    break;
                case "MANUAL":
                    manualRadioButton.Checked = true;
                    break;
                default:
                    MessageBox.Show(this, "Unknown IP selection: " + Globals.IPSelection, "Error");
                    break;
            }

            // The fields are filled whatever the choice, so switching to manual shows the stored
            // addresses.
            ipAddressControl.Text = Globals.IPAddress;
            maskAddressControl.Text = Globals.IPNetmask;
            routerAddressControl.Text = Globals.IPDefaultRouter;
            nameserverAddressControl.Text = Globals.IPNameServer;
        }

        /// <summary>
        /// The checks run in order: IP, then mask, then router. The first one that fails shows its
        /// message and returns null, and nothing is written to Globals.
        /// </summary>
        protected override string OnWizardNext()
        {
            if (manualRadioButton.Checked)
            {
                // The check treats "..." as an address control with nothing entered. The name
                // server is not checked and may be saved blank.
                if (ipAddressControl.Text == "...")
                {
                    MessageBox.Show(this, "Please enter a correct IP address!", "Error");
                    return (null);
                }
                else if (maskAddressControl.Text == "...")
                {
                    MessageBox.Show(this, "Please enter a correct Network mask!", "Error");
                    return (null);
                }
                else if (routerAddressControl.Text == "...")
                {
                    MessageBox.Show(this, "Please enter a correct Router address!", "Error");
                    return (null);
                }
                else
                {
                    // All four values are written together, and only after all three checks pass.
                    Globals.IPSelection = "MANUAL";
                    Globals.IPAddress = ipAddressControl.Text;
                    Globals.IPNetmask = maskAddressControl.Text;
                    Globals.IPDefaultRouter = routerAddressControl.Text;
                    Globals.IPNameServer = nameserverAddressControl.Text;
                }
            }
            else // DHCP
            {
                // Any automatic choice is saved as "DHCP+BOOTP", even when the page loaded "DHCP"
                // or "BOOTP". The stored manual addresses are left unchanged.
                Globals.IPSelection = "DHCP+BOOTP";
            }

            // Set before returning so the next page's Enter handler sees this page as its
            // predecessor.
            Globals.LastPage = this.Name;
            // Only wireless devices with an IPv6 selection reach the IPv6 page. Wired devices
            // always go to Download.
            if (Globals.IPv6Selection.Length == 0)
            {
                // Wireless with no IPv6 selection goes to SSID, and wireless with one goes to
                // IPv6Settings. Wired goes to Download in both branches.
                if (Globals.gobjDevice.IsWireless)
                {
                    m_NextPage = "SSID";
                }
                else
                {
                    m_NextPage = "Download";
                }
            }
            else
            {
                if (Globals.gobjDevice.IsWireless)
                {
                    m_NextPage = "IPv6Settings";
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

        /// <summary>
        /// If the base refuses activation, the buttons are left unchanged.
        /// </summary>
        protected override bool OnSetActive()
        {
            if (!base.OnSetActive())
                return (false);

            // Back and Next are the only buttons enabled.
            Wizard.SetWizardButtons(WizardButton.Back | WizardButton.Next);

            return (true);
        }

        protected override bool OnKillActive()
        {
            // The page may be left only when Validate returns true.
            bool status = Validate();
            return (status);
        }
        #endregion
        /// <summary>
        /// Runs each time focus enters the page. If Globals.LastPage already equals this page's
        /// name, both values stay as they are.
        /// </summary>
        private void IPSettings_Enter(object sender, System.EventArgs e)
        {
            // This tells a forward arrival from a return via Back. If the page we came from is the
            // one this page last sent the user to, Globals.LastPage is set back to our own
            // predecessor and m_LastPage is kept.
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
        }

        private void ButtonStatus(object sender, System.EventArgs e)
        {
            // Both radio buttons raise this on every switch. It reads only autoRadioButton, so
            // which one fires first does not matter.
            if (autoRadioButton.Checked)
            {
                // Disabling keeps what was typed. OnWizardNext ignores it while automatic is
                // checked.
                this.ipaddressLabel.Enabled = false;
                this.ipAddressControl.Enabled = false;
                this.maskLabel.Enabled = false;
                this.maskAddressControl.Enabled = false;
                this.routerLabel.Enabled = false;
                this.routerAddressControl.Enabled = false;
                this.nameserverLabel.Enabled = false;
                this.nameserverAddressControl.Enabled = false;
            }
            else
            {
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

        private void ipAddress_SizeChanged(object sender, System.EventArgs e)
        {
            System.Drawing.Size size = ipAddressControl.Size;
            // The group box grows by however much the IP control exceeds its minimum width, less the
            // growth already applied. For example, a width of 130 against 108 adds 22 once.
            int widthAdj = size.Width - ipAddressControl.MinimumSize.Width - _appliedGrowth;
            // With the running total, a repeat event at the same width adds 0, and shrinking gives
            // a negative step. For example, a width of 130 and then 120 adds 22 and then -10.
            _appliedGrowth += widthAdj;
            // Only the width is adjusted. The height stays as it is.
            this.groupBox1.Size = new Size(groupBox1.Size.Width + widthAdj, groupBox1.Size.Height);
        }
	}
}
