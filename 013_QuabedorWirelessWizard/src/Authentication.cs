/*
 * Lets the user pick a wireless security mode, saves the choice into shared Globals fields and
 * names the wizard page that follows. OnWizardNext writes AuthenticationType (0 none, 1 static
 * WEP, 2 dynamic WEP, 3 WPA), EAPType, WPA and key fields, then returns a page name built from the
 * mode and protocol text. Authentication_Enter reads those same fields back to restore the
 * controls, and compares Globals.LastPage with m_NextPage to keep the Back target. ButtonStatus
 * runs on every radio CheckedChanged and enables only the protocol box that fits the checked mode.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Quabedor.WirelessWizard
{
	public class Authentication : Quabedor.WizardTemplate.InteriorWizardPage
	{
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.RadioButton noneRadioButton;
		private System.Windows.Forms.ComboBox wpaprotocolComboBox;
		private System.Windows.Forms.RadioButton wpaRadioButton;
		private System.Windows.Forms.Label wpaprotocolLabel;
		private System.Windows.Forms.ComboBox dwprotocolComboBox;
		private System.Windows.Forms.RadioButton dynwepRadioButton;
		private System.Windows.Forms.RadioButton wepRadioButton;
		private System.Windows.Forms.Label dwprotocolLabel;
		private System.Windows.Forms.RadioButton auth_noneRadioButton;

		// Declarations
		string m_LastPage = "";
		/// <summary>
		/// Page name last returned by OnWizardNext, which Authentication_Enter uses to tell a
		/// return from that page apart from a fresh arrival.
		/// </summary>
		string m_NextPage = "";

		private System.ComponentModel.IContainer components = null;

		// Constructor
		public Authentication()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		// Clean up resources
		protected override void Dispose(bool disposing)
		{
			// Disposing the container also disposes imageList1, which InitializeComponent created
			// inside it.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		// wizard presentation specifics
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Authentication));
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.auth_noneRadioButton = new System.Windows.Forms.RadioButton();
			this.noneRadioButton = new System.Windows.Forms.RadioButton();
			this.wpaprotocolComboBox = new System.Windows.Forms.ComboBox();
			this.wpaRadioButton = new System.Windows.Forms.RadioButton();
			this.wpaprotocolLabel = new System.Windows.Forms.Label();
			this.dwprotocolComboBox = new System.Windows.Forms.ComboBox();
			this.dynwepRadioButton = new System.Windows.Forms.RadioButton();
			this.wepRadioButton = new System.Windows.Forms.RadioButton();
			this.dwprotocolLabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// m_titleLabel
			// 
			this.m_titleLabel.Name = "m_titleLabel";
			this.m_titleLabel.Text = "Select Wireless Security Type";
			// 
			// m_subtitleLabel
			// 
			this.m_subtitleLabel.Name = "m_subtitleLabel";
			this.m_subtitleLabel.Size = new System.Drawing.Size(447, 26);
			this.m_subtitleLabel.Text = "Select the type of wireless security that you want to use.";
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
			// auth_noneRadioButton
			// 
			this.auth_noneRadioButton.Location = new System.Drawing.Point(0, 0);
			this.auth_noneRadioButton.Name = "auth_noneRadioButton";
			this.auth_noneRadioButton.TabIndex = 0;
			// 
			// noneRadioButton
			// 
			this.noneRadioButton.Location = new System.Drawing.Point(44, 84);
			this.noneRadioButton.Name = "noneRadioButton";
			this.noneRadioButton.Size = new System.Drawing.Size(196, 20);
			this.noneRadioButton.TabIndex = 18;
			this.noneRadioButton.Text = "None";
			this.noneRadioButton.CheckedChanged += new System.EventHandler(this.ButtonStatus);
			// 
			// wpaprotocolComboBox
			// 
			this.wpaprotocolComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.wpaprotocolComboBox.Items.AddRange(new object[] {
																	 "TTLS",
																	 "LEAP",
																	 "PEAP",
																	 "Pre-shared key (PSK)"});
			this.wpaprotocolComboBox.Location = new System.Drawing.Point(128, 208);
			this.wpaprotocolComboBox.Name = "wpaprotocolComboBox";
			this.wpaprotocolComboBox.Size = new System.Drawing.Size(140, 21);
			this.wpaprotocolComboBox.TabIndex = 23;
			// 
			// wpaRadioButton
			// 
			this.wpaRadioButton.Location = new System.Drawing.Point(44, 184);
			this.wpaRadioButton.Name = "wpaRadioButton";
			this.wpaRadioButton.Size = new System.Drawing.Size(196, 20);
			this.wpaRadioButton.TabIndex = 22;
			this.wpaRadioButton.Text = "Wi-Fi Protected Access (WPA)";
			this.wpaRadioButton.CheckedChanged += new System.EventHandler(this.ButtonStatus);
			// 
			// wpaprotocolLabel
			// 
			this.wpaprotocolLabel.Location = new System.Drawing.Point(40, 212);
			this.wpaprotocolLabel.Name = "wpaprotocolLabel";
			this.wpaprotocolLabel.Size = new System.Drawing.Size(84, 12);
			this.wpaprotocolLabel.TabIndex = 26;
			this.wpaprotocolLabel.Text = "Protocol:";
			this.wpaprotocolLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// dwprotocolComboBox
			// 
			this.dwprotocolComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.dwprotocolComboBox.Items.AddRange(new object[] {
																	"TTLS",
																	"LEAP",
																	"PEAP"});
			this.dwprotocolComboBox.Location = new System.Drawing.Point(128, 156);
			this.dwprotocolComboBox.Name = "dwprotocolComboBox";
			this.dwprotocolComboBox.Size = new System.Drawing.Size(140, 21);
			this.dwprotocolComboBox.TabIndex = 21;
			// 
			// dynwepRadioButton
			// 
			this.dynwepRadioButton.Location = new System.Drawing.Point(44, 132);
			this.dynwepRadioButton.Name = "dynwepRadioButton";
			this.dynwepRadioButton.Size = new System.Drawing.Size(196, 20);
			this.dynwepRadioButton.TabIndex = 20;
			this.dynwepRadioButton.Text = "Dynamic WEP (802.1x)";
			this.dynwepRadioButton.CheckedChanged += new System.EventHandler(this.ButtonStatus);
			// 
			// wepRadioButton
			// 
			this.wepRadioButton.Location = new System.Drawing.Point(44, 108);
			this.wepRadioButton.Name = "wepRadioButton";
			this.wepRadioButton.Size = new System.Drawing.Size(196, 20);
			this.wepRadioButton.TabIndex = 19;
			this.wepRadioButton.Text = "Static WEP";
			this.wepRadioButton.CheckedChanged += new System.EventHandler(this.ButtonStatus);
			// 
			// dwprotocolLabel
			// 
			this.dwprotocolLabel.Location = new System.Drawing.Point(40, 160);
			this.dwprotocolLabel.Name = "dwprotocolLabel";
			this.dwprotocolLabel.Size = new System.Drawing.Size(84, 12);
			this.dwprotocolLabel.TabIndex = 25;
			this.dwprotocolLabel.Text = "Protocol:";
			this.dwprotocolLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Authentication
			// 
			this.Controls.Add(this.noneRadioButton);
			this.Controls.Add(this.wpaprotocolComboBox);
			this.Controls.Add(this.wpaRadioButton);
			this.Controls.Add(this.wpaprotocolLabel);
			this.Controls.Add(this.dwprotocolComboBox);
			this.Controls.Add(this.dynwepRadioButton);
			this.Controls.Add(this.wepRadioButton);
			this.Controls.Add(this.dwprotocolLabel);
			this.Name = "Authentication";
			this.Size = new System.Drawing.Size(596, 312);
			this.Load += new System.EventHandler(this.Authentication_Load);
			this.Enter += new System.EventHandler(this.Authentication_Enter);
			this.Controls.SetChildIndex(this.m_headerPanel, 0);
			this.Controls.SetChildIndex(this.m_headerSeparator, 0);
			this.Controls.SetChildIndex(this.m_titleLabel, 0);
			this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
			this.Controls.SetChildIndex(this.m_headerPicture, 0);
			this.Controls.SetChildIndex(this.dwprotocolLabel, 0);
			this.Controls.SetChildIndex(this.wepRadioButton, 0);
			this.Controls.SetChildIndex(this.dynwepRadioButton, 0);
			this.Controls.SetChildIndex(this.dwprotocolComboBox, 0);
			this.Controls.SetChildIndex(this.wpaprotocolLabel, 0);
			this.Controls.SetChildIndex(this.wpaRadioButton, 0);
			this.Controls.SetChildIndex(this.wpaprotocolComboBox, 0);
			this.Controls.SetChildIndex(this.noneRadioButton, 0);
			this.ResumeLayout(false);

		}

		// Wizard behavior
		protected override string OnWizardNext()
		{
			// Recorded before branching so that on re-entry Authentication_Enter sees Name here
			// and keeps its Back target unchanged.
			Globals.LastPage = Name;
			// Which authentication type?
			if (noneRadioButton.Checked) 
			{
				Globals.AuthenticationType = 0; // no security
				Globals.EAPType = "OFF";
				Globals.WPA = "OFF";
				Globals.ActiveWEPkey = "0";
				m_NextPage = "Download";
			}
			else if (wepRadioButton.Checked) 
			{
				Globals.AuthenticationType = 1; // static wep
				Globals.EAPType = "OFF";
				Globals.WPA = "OFF";
				Globals.PresharedKey = ""; 
				m_NextPage = "WEP";
			}
			else if (dynwepRadioButton.Checked) 
			{
				Globals.AuthenticationType = 2; // dynamic wep requires 802.1x
				// With no item selected the trimmed text is empty, so the switch below takes its
				// default branch.
				Globals.EAPType = this.dwprotocolComboBox.Text.Trim(); // one of the supported EAP types
				Globals.ActiveWEPkey = "0";
				Globals.WPA = "OFF";

				switch(Globals.EAPType)
				{
					case "TTLS":
						m_NextPage = "TTLS";
						break;

					case "PEAP":
						m_NextPage = "PEAP";
						break;

					case "LEAP":
						m_NextPage = "LEAP";
						break;

					default:
						m_NextPage = null; 
						break;
				}

			}
			else if (wpaRadioButton.Checked)
			{
				Globals.AuthenticationType = 3; // WPA
				Globals.EAPType = this.wpaprotocolComboBox.Text.Trim(); // one of the supported EAP types
				Globals.ActiveWEPkey = "0";
				Globals.WPA = "ON";

				switch(Globals.EAPType)
				{
					case "TTLS":
						m_NextPage = "TTLS";
						break;

					case "PEAP":
						m_NextPage = "PEAP";
						break;

					case "LEAP":
						m_NextPage = "LEAP";
						break;

					// PSK is offered only for WPA, and the match is on the full item text, so
					// renaming that item in InitializeComponent needs the same change here.
					case "Pre-shared key (PSK)":
						m_NextPage = "PresharedKey";
						break;

					default: 
						m_NextPage = null;
						break;
				}
			}
			else
			{
				m_NextPage = null;
			}
			return m_NextPage;
		}

		// Wizard behavior
		protected override string OnWizardBack()
		{
			// Back goes to the page saved in Authentication_Enter, never to the page this one
			// forwarded to.
			return m_LastPage;		
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
		
		}

		private void Authentication_Load(object sender, System.EventArgs e)
		{

		}

		// Entering the Page
		private void Authentication_Enter(object sender, System.EventArgs e)
		{
			// If not coming from next page, previous page was last page.
			if (Name != Globals.LastPage) 
			{
				// not returning from the page this one forwarded to
				if (Globals.LastPage != m_NextPage)
				{
					// Arrived from a page other than the one last forwarded to, so that page
					// becomes the Back target.
					m_LastPage = Globals.LastPage;
				}
				// returning from the forwarded page, ignore it for the Back button.
				else
				{
					// Returning from the forwarded page (LastPage "WEP" equals m_NextPage "WEP"):
					// the saved earlier page goes back into Globals.LastPage, so that page drops
					// out of the Back chain.
					Globals.LastPage = m_LastPage;
				}
			}

			// restore values
			switch (Globals.AuthenticationType)
			{
				// A change of Checked raises CheckedChanged, so ButtonStatus re-enables the
				// matching protocol box; unknown values fall back to None.
				case 0:
					noneRadioButton.Checked = true;
					break;
				case 1:
					wepRadioButton.Checked = true;
					break;
				case 2:
					dynwepRadioButton.Checked = true;
					break;
				case 3:
					wpaRadioButton.Checked = true;
					break;
				default:
					noneRadioButton.Checked = true;
					break;
			}

			// Both boxes take the same saved EAPType; only a box whose list holds that text can
			// select it, e.g. the PSK item exists only in the WPA box.
			dwprotocolComboBox.SelectedItem = Globals.EAPType;
			wpaprotocolComboBox.SelectedItem = Globals.EAPType;
		}


		// Set the button activity and identify the focus window.
		void ButtonStatus(object sender, System.EventArgs e)
		{
			// No Security

			if (noneRadioButton.Checked)
			{
				// Protocol Box
				dwprotocolLabel.Enabled = false;
				dwprotocolComboBox.Enabled = false;

				wpaprotocolLabel.Enabled = false;
				wpaprotocolComboBox.Enabled = false;
			}

			// Static Wep

			else if (wepRadioButton.Checked)
			{
				// Static WEP takes no protocol here; its settings belong to the WEP page that
				// OnWizardNext returns.
				dwprotocolLabel.Enabled = false;
				dwprotocolComboBox.Enabled = false;

				wpaprotocolLabel.Enabled = false;
				wpaprotocolComboBox.Enabled = false;
			}

			// Dynamic Wep

			else if (dynwepRadioButton.Checked)
			{
				// Protocol Box
				dwprotocolLabel.Enabled = true;
				// Every branch sets all four controls, so the result depends only on the checked
				// mode, not on which button raised the event.
				dwprotocolComboBox.Enabled = true;

				wpaprotocolLabel.Enabled = false;
				wpaprotocolComboBox.Enabled = false;
			}

			// WPA

			else if (wpaRadioButton.Checked)
			{
				// Protocol Box
				dwprotocolLabel.Enabled = false;
				dwprotocolComboBox.Enabled = false;

				wpaprotocolLabel.Enabled = true;
				wpaprotocolComboBox.Enabled = true;
			}


		}
	}
}
