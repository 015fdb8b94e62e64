/*
 * Drives a wizard page where the user picks the wireless security type (none, static WEP, dynamic
 * WEP, or WPA/WPA2) and, for the last two, an EAP protocol or a pre-shared key. All state is
 * shared through Globals. On each entry, Authentication_Enter restores the radio choice and
 * protocol from Globals and calls SetMode and ButtonStatus to sync control states and the wizard's
 * Back/Next buttons. OnWizardNext writes the choice back to Globals and returns the name of the
 * next page, chosen from the protocol. OnWizardBack returns the page recorded on entry.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Quabedor.WizardTemplate;

namespace Quabedor.WirelessWizard
{
	public class Authentication : InteriorWizardPage 
	{
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.RadioButton noneRadioButton;
		private System.Windows.Forms.ComboBox wpaprotocolComboBox;
		private System.Windows.Forms.RadioButton wpaRadioButton;
		private System.Windows.Forms.Label wpaprotocolLabel;
		private System.Windows.Forms.ComboBox dwprotocolComboBox;
		private System.Windows.Forms.RadioButton dynwepRadioButton;
		private System.Windows.Forms.RadioButton wepRadioButton;
		private System.Windows.Forms.Label dwprotocolLabel;
		private System.Windows.Forms.ComboBox cmbWPAopt;
		/// <summary>
		/// Page name returned by OnWizardBack; set in Authentication_Enter from Globals.LastPage,
		/// and empty until then.
		/// </summary>
		private string m_LastPage = "";
		/// <summary>
		/// Last page name returned by OnWizardNext; Authentication_Enter compares it with
		/// Globals.LastPage to tell a return from that page apart from a fresh arrival.
		/// </summary>
		private string m_NextPage = "";
		private System.Windows.Forms.GroupBox gBoxAuth;
		private System.Windows.Forms.ComboBox cmbAuth;
		private System.Windows.Forms.RadioButton auth_noneRadioButton;

		public Authentication()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();

		}

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Authentication));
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
            this.cmbWPAopt = new System.Windows.Forms.ComboBox();
            this.gBoxAuth = new System.Windows.Forms.GroupBox();
            this.cmbAuth = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).BeginInit();
            this.gBoxAuth.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_titleLabel
            // 
            this.m_titleLabel.Text = "Select Wireless Security Type";
            // 
            // m_subtitleLabel
            // 
            this.m_subtitleLabel.Size = new System.Drawing.Size(447, 26);
            this.m_subtitleLabel.Text = "Select the type of wireless security that you want to use.";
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
            // auth_noneRadioButton
            // 
            this.auth_noneRadioButton.Location = new System.Drawing.Point(0, 0);
            this.auth_noneRadioButton.Name = "auth_noneRadioButton";
            this.auth_noneRadioButton.Size = new System.Drawing.Size(104, 24);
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
            "EAP-FAST",
            "TTLS",
            "LEAP",
            "PEAP",
            "Pre-shared key (PSK)"});
            this.wpaprotocolComboBox.Location = new System.Drawing.Point(157, 209);
            this.wpaprotocolComboBox.Name = "wpaprotocolComboBox";
            this.wpaprotocolComboBox.Size = new System.Drawing.Size(151, 21);
            this.wpaprotocolComboBox.TabIndex = 24;
            this.wpaprotocolComboBox.SelectedIndexChanged += new System.EventHandler(this.wpaprotocolComboBox_SelectedIndexChanged);
            // 
            // wpaRadioButton
            // 
            this.wpaRadioButton.Location = new System.Drawing.Point(44, 184);
            this.wpaRadioButton.Name = "wpaRadioButton";
            this.wpaRadioButton.Size = new System.Drawing.Size(184, 20);
            this.wpaRadioButton.TabIndex = 22;
            this.wpaRadioButton.Text = "Wi-Fi Protected Access";
            this.wpaRadioButton.CheckedChanged += new System.EventHandler(this.ButtonStatus);
            // 
            // wpaprotocolLabel
            // 
            this.wpaprotocolLabel.Location = new System.Drawing.Point(64, 212);
            this.wpaprotocolLabel.Name = "wpaprotocolLabel";
            this.wpaprotocolLabel.Size = new System.Drawing.Size(84, 12);
            this.wpaprotocolLabel.TabIndex = 26;
            this.wpaprotocolLabel.Text = "Protocol:";
            this.wpaprotocolLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // dwprotocolComboBox
            // 
            this.dwprotocolComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dwprotocolComboBox.Enabled = false;
            this.dwprotocolComboBox.Items.AddRange(new object[] {
            "EAP-FAST",
            "TTLS",
            "LEAP",
            "PEAP"});
            this.dwprotocolComboBox.Location = new System.Drawing.Point(157, 157);
            this.dwprotocolComboBox.Name = "dwprotocolComboBox";
            this.dwprotocolComboBox.Size = new System.Drawing.Size(151, 21);
            this.dwprotocolComboBox.TabIndex = 21;
            this.dwprotocolComboBox.SelectedIndexChanged += new System.EventHandler(this.dwprotocolComboBox_SelectedIndexChanged);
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
            this.dwprotocolLabel.Location = new System.Drawing.Point(64, 160);
            this.dwprotocolLabel.Name = "dwprotocolLabel";
            this.dwprotocolLabel.Size = new System.Drawing.Size(84, 12);
            this.dwprotocolLabel.TabIndex = 25;
            this.dwprotocolLabel.Text = "Protocol:";
            this.dwprotocolLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cmbWPAopt
            // 
            this.cmbWPAopt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWPAopt.Enabled = false;
            this.cmbWPAopt.FormattingEnabled = true;
            this.cmbWPAopt.Items.AddRange(new object[] {
            "WPA",
            "WPA2"});
            this.cmbWPAopt.Location = new System.Drawing.Point(232, 183);
            this.cmbWPAopt.Name = "cmbWPAopt";
            this.cmbWPAopt.Size = new System.Drawing.Size(76, 21);
            this.cmbWPAopt.TabIndex = 23;
            this.cmbWPAopt.SelectedIndexChanged += new System.EventHandler(this.ButtonStatus);
            // 
            // gBoxAuth
            // 
            this.gBoxAuth.Controls.Add(this.cmbAuth);
            this.gBoxAuth.Location = new System.Drawing.Point(44, 236);
            this.gBoxAuth.Name = "gBoxAuth";
            this.gBoxAuth.Size = new System.Drawing.Size(410, 41);
            this.gBoxAuth.TabIndex = 27;
            this.gBoxAuth.TabStop = false;
            this.gBoxAuth.Text = "Authentication:";
            // 
            // cmbAuth
            // 
            this.cmbAuth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAuth.FormattingEnabled = true;
            this.cmbAuth.Items.AddRange(new object[] {
            "OPEN",
            "AUTO",
            "SHARED"});
            this.cmbAuth.Location = new System.Drawing.Point(113, 14);
            this.cmbAuth.Name = "cmbAuth";
            this.cmbAuth.Size = new System.Drawing.Size(151, 21);
            this.cmbAuth.TabIndex = 25;
            this.cmbAuth.SelectedIndexChanged += new System.EventHandler(this.cmbAuth_SelectedIndexChanged);
            // 
            // Authentication
            // 
            this.Controls.Add(this.gBoxAuth);
            this.Controls.Add(this.cmbWPAopt);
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
            this.Controls.SetChildIndex(this.cmbWPAopt, 0);
            this.Controls.SetChildIndex(this.gBoxAuth, 0);
            ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).EndInit();
            this.gBoxAuth.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		/// <summary>
		/// Saves the selected security settings into Globals and returns the next page name; null
		/// is returned when no page fits the selection.
		/// </summary>
		protected override string OnWizardNext()
		{
			// Recorded before branching so the next page's entry logic sees this page as its
			// predecessor.
			Globals.LastPage = this.Name;

			if (noneRadioButton.Checked) 
			{
				// AuthenticationType codes 0 to 3 stand for none, static WEP, dynamic WEP and WPA;
				// Authentication_Enter maps the same codes back to the radio buttons.
				Globals.AuthenticationType = 0;
				Globals.EAPType = "OFF";
				Globals.InnerAuthentication = "MSCHAPv2";
				Globals.Auth = "AUTO";
				Globals.WPA = "OFF";
				// WPA2 is only overwritten when non-empty, so an empty WPA2 stays empty; elsewhere
				// that empty value hides the WPA/WPA2 selector.
				if (!(Globals.WPA2.Equals("")))
				{
					Globals.WPA2 = "OFF";
				}

				Globals.ActiveWEPkey = "0";
				Globals.WepOnOff = "OFF";

				m_NextPage = "Download";
			} 
			else if (wepRadioButton.Checked) 
			{
				Globals.AuthenticationType = 1;
				Globals.EAPType = "OFF";
				Globals.Auth = cmbAuth.Text.Trim();
				Globals.WPA = "OFF";
				if (!(Globals.WPA2.Equals("")))
				{
					Globals.WPA2 = "OFF";
				}
				Globals.PresharedKey = "";
				Globals.WepOnOff = "ON";
				m_NextPage = "WEP";

			} 
			else if (dynwepRadioButton.Checked) 
			{
				Globals.AuthenticationType = 2;
				Globals.EAPType = dwprotocolComboBox.Text.Trim();
				Globals.ActiveWEPkey = "0";
				Globals.WPA = "OFF";
				if (!(Globals.WPA2.Equals("")))
				{
					Globals.WPA2 = "OFF";
				}
				Globals.WepOnOff = "ON";

				// The next page is named after the chosen protocol; an unlisted or empty protocol
				// text returns null.
				switch(Globals.EAPType) 
				{
					case "TTLS":
						Globals.Auth = cmbAuth.Text.Trim();
						m_NextPage = "TTLS";
						break;
					case "PEAP":
						Globals.Auth = cmbAuth.Text.Trim();
						m_NextPage = "PEAP";
						break;
					case "LEAP":
						Globals.Auth = cmbAuth.Text.Trim();
						m_NextPage = "LEAP";
						break;
					case "EAP-FAST":
						Globals.Auth = cmbAuth.Text.Trim();
						m_NextPage = "EAP-FAST";
						break;
					default:
						m_NextPage = null;
						break;
				}


			} 
			else if (wpaRadioButton.Checked) 
			{
				Globals.AuthenticationType = 3;
                Globals.EAPType = wpaprotocolComboBox.Text.Trim();
				Globals.ActiveWEPkey = "0";
				Globals.Auth = cmbAuth.Text.Trim();
				Globals.WepOnOff = "OFF";
				
				// WPA wins when the selector says WPA or WPA2 is empty (selector hidden). Example:
				// WPA2 "OFF" with "WPA2" selected gives WPA "OFF", WPA2 "ON".
				if (cmbWPAopt.Text.Equals("WPA") || Globals.WPA2.Equals(""))
				{
					Globals.WPA = "ON";
					if (!(Globals.WPA2.Equals("")))
					{
						Globals.WPA2 = "OFF";
					}
				}
				else
				{
					Globals.WPA = "OFF";
					Globals.WPA2 = "ON";
				}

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
					case "EAP-FAST":
						m_NextPage = "EAP-FAST";
						break;
					// The pre-shared key choice is routed to the "PresharedKey" page, not a page
					// named after the item text.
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
		} // OnWizardNext

		/// <summary>
		/// Returns the predecessor page captured in Authentication_Enter.
		/// </summary>
		protected override string OnWizardBack()
		{
				return m_LastPage;
		} // OnWizardBack

		/// <summary>
		/// Fills the protocol combo that matches the checked radio from Globals.EAPType, restores
		/// the Auth combo, and disables the dynamic WEP and WPA controls in ad hoc mode.
		/// </summary>
		private void SetMode()
		{
			if (!Globals.AdHoc.Equals("ADHOC"))
			{
				if (dynwepRadioButton.Checked) 
				{
					dwprotocolComboBox.Text = Globals.EAPType;
					wpaprotocolComboBox.Text = "";
				}
				else if (wpaRadioButton.Checked)
				{
					dwprotocolComboBox.Text = "";
					// On boards where NewCPUBoard is false, an EAPType of "OFF" is shown as the
					// pre-shared key item.
					if (Globals.EAPType.Equals("OFF") && !Globals.NewCPUBoard)
					{
						wpaprotocolComboBox.Text = "Pre-shared key (PSK)";
					}
					else
					{
						wpaprotocolComboBox.Text = Globals.EAPType;
					}
				}
			}

			cmbAuth.Text = Globals.Auth;

            if (Globals.AdHoc.Equals("ADHOC"))
            {
                dwprotocolComboBox.Enabled = false;
                dynwepRadioButton.Enabled = false;
                cmbWPAopt.Enabled = false;
                wpaRadioButton.Enabled = false;
                wpaprotocolComboBox.Enabled = false;
            }
            else
            {
                dwprotocolComboBox.Enabled = true;
                dynwepRadioButton.Enabled = true;
                cmbWPAopt.Enabled = true;
                wpaRadioButton.Enabled = true;
                wpaprotocolComboBox.Enabled = true;
            }

		}


		/// <summary>
		/// Load runs once, before the first Enter. It hides the WPA/WPA2 selector when Globals.WPA2
		/// is empty.
		/// </summary>
		private void Authentication_Load(object sender, System.EventArgs e)
		{
			SetMode();

			if (Globals.WPA2.Equals(""))
			{
				cmbWPAopt.Visible = false;
				wpaRadioButton.Text = "Wi-Fi Protected Access (WPA)";
			}


		}

		/// <summary>
		/// Runs on every entry to the page, so the page reflects Globals even after other pages
		/// have changed it.
		/// </summary>
		private void Authentication_Enter(object sender, System.EventArgs e)
		{

			// Coming from another page: if it is not the page this one sent the user to, it is the
			// predecessor and becomes the Back target. If it is that page, the user came back, so
			// Globals.LastPage is reset to this page's predecessor.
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

			// Setting Checked raises CheckedChanged, so ButtonStatus already runs here; any
			// unknown code falls back to None.
			switch(Globals.AuthenticationType) 
			{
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

			SetMode();
			// WPA is shown when Globals.WPA is "ON", or when WPA2 is empty and the WPA radio is
			// checked. An EAPType of "OFF" is shown as the pre-shared key item.
			if (Globals.WPA.Equals("ON") || (Globals.WPA2.Equals("") && wpaRadioButton.Checked))
			{
				cmbWPAopt.SelectedItem = "WPA";
				wpaRadioButton.Checked = true;
				dwprotocolComboBox.Text = "";

				if (Globals.EAPType.Equals("OFF"))
				{
					wpaprotocolComboBox.Text = "Pre-shared key (PSK)";
				}
				else
				{
					wpaprotocolComboBox.Text = Globals.EAPType;
				}


				// ButtonStatus is called below with WPA checked, so its branch then sets Auth to
				// "OPEN" after this assignment.
				Globals.Auth = "AUTO";
			}
			else if (Globals.WPA2.Equals("ON"))
			{
				cmbWPAopt.SelectedItem = "WPA2";
				wpaRadioButton.Checked = true;
				dwprotocolComboBox.Text = "";
				if (Globals.EAPType.Equals("OFF"))
				{
					wpaprotocolComboBox.Text = "Pre-shared key (PSK)";
				}
				else
				{
					wpaprotocolComboBox.Text = Globals.EAPType;
				}
				Globals.Auth = "AUTO";
			}
			else
			{
				cmbWPAopt.SelectedItem = "";
			}


			// Called directly to sync control states and wizard buttons after the combos were set
			// above.
			ButtonStatus(this,null);

			// EAP-FAST is removed on boards where NewCPUBoard is false. ButtonStatus adds it back
			// when NewCPUBoard is true and the item is missing.
			if (!Globals.NewCPUBoard)
			{
				dwprotocolComboBox.Items.Remove("EAP-FAST");
				wpaprotocolComboBox.Items.Remove("EAP-FAST");
			}
		}






		/// <summary>
		/// InnerChange is true while the selected WPA protocol differs from the stored
		/// Globals.EAPType.
		/// </summary>
		private void wpaprotocolComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (!(Globals.EAPType.ToString().Equals(wpaprotocolComboBox.Text)))
			{
				Globals.InnerChange = true;
			}
			else
			{
				Globals.InnerChange = false;
			}
			
			ButtonStatus(this,null);
		}

		/// <summary>
		/// Writes the Auth combo straight into Globals.Auth. Text assignments made in ButtonStatus
		/// and SetMode also reach here.
		/// </summary>
		private void cmbAuth_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (!(Globals.Auth.ToString().Equals(cmbAuth.Text)))
			{
				Globals.Auth = cmbAuth.Text;
			}
		}

		/// <summary>
		/// Same InnerChange logic as the WPA protocol handler, applied to the dynamic WEP protocol
		/// combo.
		/// </summary>
		private void dwprotocolComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (!(Globals.EAPType.ToString().Equals(dwprotocolComboBox.Text)))
			{
				Globals.InnerChange = true;
			}
			else
			{
				Globals.InnerChange = false;
			}

			ButtonStatus(this,null);
		}

		/// <summary>
		/// Shared handler for the radio, selector and protocol changes. It enables only the
		/// controls that belong to the checked choice and sets Next only when a required protocol
		/// or WPA mode is filled in.
		/// </summary>
		private void ButtonStatus(object sender, System.EventArgs e)
		{
			if (noneRadioButton.Checked)
			{
				this.Wizard.SetWizardButtons(WizardButton.Back|WizardButton.Next);

				dwprotocolLabel.Enabled = false;
				dwprotocolComboBox.Enabled = false;
				wpaprotocolLabel.Enabled = false;
				wpaprotocolComboBox.Enabled = false;
				wpaprotocolComboBox.Text = "";
				cmbWPAopt.Enabled = false;
				gBoxAuth.Visible = false;
				cmbAuth.Visible = false;
			}
			else
			{
				if (wepRadioButton.Checked) 
				{
					this.Wizard.SetWizardButtons(WizardButton.Back|WizardButton.Next);
					dwprotocolLabel.Enabled = false;
					dwprotocolComboBox.Enabled = false;
					dwprotocolComboBox.Text = "";
					wpaprotocolLabel.Enabled = false;
					wpaprotocolComboBox.Enabled = false;
					cmbWPAopt.Enabled = false;
					gBoxAuth.Enabled = true;
					cmbAuth.Enabled = true;
					gBoxAuth.Visible = true;
					cmbAuth.Visible = true;
					cmbAuth.Text = Globals.Auth;
					// SHARED is only offered for static WEP; it is added back here after the
					// dynamic WEP branch removed it.
					bool found = false;
					foreach(string temp in cmbAuth.Items)
					{
						if (temp == "SHARED")
						{
							found = true;
						}
					}
					if (!found){
						cmbAuth.Items.Add("SHARED");
					}
	
				}
				else if (dynwepRadioButton.Checked) 
				{

					// In ad hoc mode dynamic WEP falls back to None; the Checked changes re-enter
					// this handler through CheckedChanged.
					if (Globals.AdHoc.Equals("ADHOC"))
					{
						dynwepRadioButton.Checked = false;
						noneRadioButton.Checked = true;
					}
					else
					{
						dwprotocolLabel.Enabled = true;
						dwprotocolComboBox.Enabled = true;
						wpaprotocolLabel.Enabled = false;
						wpaprotocolComboBox.Enabled = false;
						wpaprotocolComboBox.Text = "";
						cmbWPAopt.Enabled = false;
						// Removes SHARED so it cannot be chosen for dynamic WEP.
						bool found = false;
						foreach(string temp in cmbAuth.Items)
						{
							if (temp == "SHARED")
							{
								found = true;
							}
						}
						if (found){
							cmbAuth.Items.Remove("SHARED");
						}

						// check if this is a new cpuboard or a legacy extended product
						found = false;
						foreach(string temp in dwprotocolComboBox.Items)
						{
							if (temp == "EAP-FAST")
							{
								found = true;
							}
						}
						if (Globals.NewCPUBoard && !found)
						{
							dwprotocolComboBox.Items.Add("EAP-FAST");
						}


						gBoxAuth.Enabled = false;
						cmbAuth.Enabled = false;
						gBoxAuth.Visible = true;
						cmbAuth.Visible = true;
						// With no protocol selected, TTLS is the default.
						if (dwprotocolComboBox.SelectedIndex < 0)
						{
							dwprotocolComboBox.Text = "TTLS";
							cmbAuth.Text = Globals.Auth;
						}
					
						if(dwprotocolComboBox.Text.Equals("TTLS"))
						{

							gBoxAuth.Enabled = true;
							cmbAuth.Enabled = true;
							// SHARED is not kept for 802.1x protocols. Example: Auth "SHARED" with
							// TTLS becomes "AUTO" in both Globals and the combo.
							if (Globals.Auth.Equals("SHARED"))
							{
								Globals.Auth = "AUTO";
								cmbAuth.Text = Globals.Auth;
							}
							else
							{
								cmbAuth.Text = Globals.Auth;
							}
						} 
						else if(dwprotocolComboBox.Text.Equals("LEAP"))
						{
							gBoxAuth.Enabled = true;
							cmbAuth.Enabled = true;
							if (Globals.Auth.Equals("SHARED"))
							{
								Globals.Auth = "AUTO";
								cmbAuth.Text = Globals.Auth;
							}
							else
							{
								cmbAuth.Text = Globals.Auth;
							}	
						} 
						else if((dwprotocolComboBox.Text.Equals("PEAP")) || (dwprotocolComboBox.Text.Equals("EAP-FAST")))
						{
							gBoxAuth.Enabled = true;
							cmbAuth.Enabled = true;
							if (Globals.Auth.Equals("SHARED"))
							{
								Globals.Auth = "AUTO";
								cmbAuth.Text = Globals.Auth;
							}
							else
							{
								cmbAuth.Text = Globals.Auth;
							}	
						} 
						else
						{
							dwprotocolComboBox.Text = Globals.EAPType;
						}
					}
					// Next stays disabled while the dynamic WEP protocol is empty.
					if (dwprotocolComboBox.Text.Length == 0) 
					{
						this.Wizard.SetWizardButtons(WizardButton.Back);
					}
					else
					{
						this.Wizard.SetWizardButtons(WizardButton.Back|WizardButton.Next);
					}
				} 
				else if (wpaRadioButton.Checked) 
				{
					// In ad hoc mode WPA falls back to None, as with dynamic WEP above.
					if (Globals.AdHoc.Equals("ADHOC"))
					{
						wpaRadioButton.Checked = false;
						noneRadioButton.Checked = true;
					}
					else
					{

						dwprotocolLabel.Enabled = false;
						dwprotocolComboBox.Enabled = false;
						dwprotocolComboBox.Text = "";
						wpaprotocolLabel.Enabled = true;
						wpaprotocolComboBox.Enabled = true;

						bool found = false;
						foreach(string temp in wpaprotocolComboBox.Items)
						{
							if (temp == "EAP-FAST")
							{
								found = true;
							}
						}
						if (Globals.NewCPUBoard && !found)
						{
							wpaprotocolComboBox.Items.Add("EAP-FAST");
						}

						// Defaults of TTLS and WPA are filled in when nothing is selected.
						if (wpaprotocolComboBox.SelectedIndex < 0)
						{
							wpaprotocolComboBox.Text = "TTLS";
						}
						if (cmbWPAopt.SelectedIndex < 0)
						{
							cmbWPAopt.Text = "WPA";
						}
						cmbWPAopt.Enabled = true;
						gBoxAuth.Enabled = false;
						cmbAuth.Enabled = false;
						gBoxAuth.Visible = true;
						cmbAuth.Visible = true;
						// WPA forces Auth to "OPEN" with the box disabled, overriding any earlier
						// Auth value.
						Globals.Auth = "OPEN";
						cmbAuth.Text = Globals.Auth;
					}
					// Next needs both a WPA mode and a protocol. With the selector hidden, its
					// text is "WPA" after the default is filled in above.
					if (cmbWPAopt.Text.Length == 0 || wpaprotocolComboBox.Text.Length == 0){
						this.Wizard.SetWizardButtons(WizardButton.Back);
					}
					else
					{
						this.Wizard.SetWizardButtons(WizardButton.Back|WizardButton.Next);

					}
				} 
			}
		}
	}
}
