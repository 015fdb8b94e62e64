/*
 * Shows the TCP/IP step of the wizard. On load it copies the shared Globals settings into two
 * radio buttons and four address fields, and on Next it checks the fields and writes them back.
 * The Enter handler and OnWizardNext share Globals.LastPage so the page remembers where Back
 * should lead. The page after this one depends on whether the device is wireless.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Net;

using Quabedor.WizardTemplate;

namespace Quabedor.WirelessWizard
{
	public class IPSettings : InteriorWizardPage
	{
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
		#region windows controls stuff
		private System.ComponentModel.IContainer components = null;
		#endregion

		//class fields
		private string m_LastPage = "";				// The page we came from
		/// <summary>
		/// Page name returned by the last Next; compared on Enter to tell a first arrival from a
		/// return.
		/// </summary>
		private string m_NextPage = "";

		public IPSettings()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
		#region windows controls stuff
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
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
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
			this.nameserverLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
			this.routerLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
			this.maskLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void IPSettings_Load(object sender, System.EventArgs e)
		{
			// The three automatic modes all select the automatic button; any other value only
			// raises a message and leaves both buttons as they were.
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
					MessageBox.Show(this,"Unknown IP selection: " + Globals.IPSelection,"Error");
					break;
			}
			// The address fields are filled in every mode, so switching to manual shows the stored
			// values.
			ipAddressControl.Text = Globals.IPAddress;
			maskAddressControl.Text = Globals.IPNetmask;
			routerAddressControl.Text = Globals.IPDefaultRouter;
			nameserverAddressControl.Text = Globals.IPNameServer;
		}

		protected override string OnWizardNext()
		{
			if (manualRadioButton.Checked)
			{
				// The text "..." is treated as a blank address, so IP, mask and router must be
				// filled in; the name server is not checked and may stay blank.
				if (ipAddressControl.Text.Equals("..."))
				{
					MessageBox.Show(this,"Please enter a correct IP address!","Error");
					return null;
				}
				if (maskAddressControl.Text.Equals("..."))
				{
					MessageBox.Show(this,"Please enter a correct Network mask!","Error");
					return null;
				}
				if (routerAddressControl.Text.Equals("..."))
				{
					MessageBox.Show(this,"Please enter a correct Router address!","Error");
					return null;
				}
				Globals.IPSelection = "MANUAL";
				Globals.IPAddress = ipAddressControl.Text;
				Globals.IPNetmask = maskAddressControl.Text;
				Globals.IPDefaultRouter = routerAddressControl.Text;
				Globals.IPNameServer = nameserverAddressControl.Text;
			}
			else
			{
				// Any automatic mode is stored as "DHCP+BOOTP", so a loaded "DHCP" or "BOOTP" is
				// saved back changed, and the manual addresses in Globals are left untouched.
				Globals.IPSelection = "DHCP+BOOTP";
			}
			// Set before leaving so the next page's Enter handler sees this page as the one it
			// came from.
			Globals.LastPage = Name;

			if (Globals.gobjDevice.IsWireless)
			{
				m_NextPage = "SSID";
			}
			else
			{
				m_NextPage = "Download";
			}

			return m_NextPage;
		}

		protected override string OnWizardBack()
		{
			return this.m_LastPage;
		}

		protected override bool OnSetActive()
		{
			// A refusal from the base class is passed on without changing the buttons.
			if (false == base.OnSetActive())
				return false;
			Wizard.SetWizardButtons(WizardButton.Next | WizardButton.Back);
			return true;
		}

		protected override bool OnKillActive()
		{
			return this.Validate();
		}

		private void IPSettings_Enter(object sender, System.EventArgs e)
		{
			// Example: arriving from page P sets m_LastPage to P; after Next to "SSID", if
			// LastPage is "SSID" on re-entry it equals m_NextPage, so Globals.LastPage is reset to
			// P and Back still leads to P. If LastPage is this page's own name, nothing changes.
			if (Name != Globals.LastPage)
			{
				if (Globals.LastPage != this.m_NextPage)
				{
					m_LastPage = Globals.LastPage;
				}
				else
				{
					Globals.LastPage = this.m_LastPage;
				}
			}
		}

		private void ButtonStatus(object sender, System.EventArgs e)
		{
			// Both radio buttons call this, so it runs on each change and disables or enables all
			// four fields and their labels together.
			if (autoRadioButton.Checked)
			{
				ipaddressLabel.Enabled = false;
				ipAddressControl.Enabled = false;
				maskLabel.Enabled = false;
				maskAddressControl.Enabled = false;
				routerLabel.Enabled = false;
				routerAddressControl.Enabled = false;
				nameserverLabel.Enabled = false;
				nameserverAddressControl.Enabled = false;
			}
			else
			{
				ipaddressLabel.Enabled = true;
				ipAddressControl.Enabled = true;
				maskLabel.Enabled = true;
				maskAddressControl.Enabled = true;
				routerLabel.Enabled = true;
				routerAddressControl.Enabled = true;
				nameserverLabel.Enabled = true;
				nameserverAddressControl.Enabled = true;
			}
		}
	}
}
