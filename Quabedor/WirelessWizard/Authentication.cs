/*
 * Wizard page that picks the wireless security mode (none, static WEP, dynamic WEP or WPA), writes
 * the choice into shared Globals fields and names the next page to show. On Enter it restores the
 * radio button from Globals.AuthenticationType, calls SetMode to fill protocol text and lay out
 * the controls, rebuilds the cmbWPAopt choices and calls ButtonStatus. ButtonStatus is also wired
 * to the radio buttons' CheckedChanged events and to cmbWPAopt; it enables the controls for the
 * checked option and turns the wizard's Next button on or off. A non-empty Globals.Band selects
 * the branches marked 5G in the code, and an empty one the 2G branches. OnWizardNext reads the
 * controls back into Globals and returns a page name, or null when no known protocol is picked.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Quabedor.WirelessWizard
{
	/// <summary>
	/// Summary description for Authentication.
	/// </summary>
	public class Authentication : Quabedor.WizardTemplate.InteriorWizardPage
	{
		/// <summary>
		/// Page name returned by the last OnWizardNext; Authentication_Enter compares
		/// Globals.LastPage with it to tell a return from that page apart from a forward arrival.
		/// </summary>
		private string m_NextPage = "";
		/// <summary>
		/// Page that Back leads to; set only in Authentication_Enter and empty until then.
		/// </summary>
		private string m_LastPage = "";

		/// <summary> 
		/// Required designer variable.
		/// </summary>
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
		private System.Windows.Forms.GroupBox gBoxAuth;
		private System.Windows.Forms.ComboBox cmbAuth;
		private System.Windows.Forms.RadioButton auth_noneRadioButton;

		public Authentication()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// components owns the designer-created image list, so disposing it releases that
				// list; this runs only on the managed path where disposing is true.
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
			this.noneRadioButton.Location = new System.Drawing.Point(96, 85);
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
																	 "Pre-shared key (PSK)",
																	 "TLS"});
			this.wpaprotocolComboBox.Location = new System.Drawing.Point(253, 210);
			this.wpaprotocolComboBox.Name = "wpaprotocolComboBox";
			this.wpaprotocolComboBox.Size = new System.Drawing.Size(151, 21);
			this.wpaprotocolComboBox.TabIndex = 24;
			this.wpaprotocolComboBox.SelectedIndexChanged += new System.EventHandler(this.wpaprotocolComboBox_SelectedIndexChanged);
			// 
			// wpaRadioButton
			// 
			this.wpaRadioButton.Location = new System.Drawing.Point(96, 185);
			this.wpaRadioButton.Name = "wpaRadioButton";
			this.wpaRadioButton.Size = new System.Drawing.Size(151, 20);
			this.wpaRadioButton.TabIndex = 22;
			this.wpaRadioButton.Text = "Wi-Fi Protected Access";
			this.wpaRadioButton.CheckedChanged += new System.EventHandler(this.ButtonStatus);
			// 
			// wpaprotocolLabel
			// 
			this.wpaprotocolLabel.Location = new System.Drawing.Point(116, 213);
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
			this.dwprotocolComboBox.Location = new System.Drawing.Point(253, 158);
			this.dwprotocolComboBox.Name = "dwprotocolComboBox";
			this.dwprotocolComboBox.Size = new System.Drawing.Size(151, 21);
			this.dwprotocolComboBox.TabIndex = 21;
			this.dwprotocolComboBox.SelectedIndexChanged += new System.EventHandler(this.dwprotocolComboBox_SelectedIndexChanged);
			// 
			// dynwepRadioButton
			// 
			this.dynwepRadioButton.Location = new System.Drawing.Point(96, 133);
			this.dynwepRadioButton.Name = "dynwepRadioButton";
			this.dynwepRadioButton.Size = new System.Drawing.Size(196, 20);
			this.dynwepRadioButton.TabIndex = 20;
			this.dynwepRadioButton.Text = "Dynamic WEP (802.1x)";
			this.dynwepRadioButton.CheckedChanged += new System.EventHandler(this.ButtonStatus);
			// 
			// wepRadioButton
			// 
			this.wepRadioButton.Location = new System.Drawing.Point(96, 109);
			this.wepRadioButton.Name = "wepRadioButton";
			this.wepRadioButton.Size = new System.Drawing.Size(196, 20);
			this.wepRadioButton.TabIndex = 19;
			this.wepRadioButton.Text = "Static WEP";
			this.wepRadioButton.CheckedChanged += new System.EventHandler(this.ButtonStatus);
			// 
			// dwprotocolLabel
			// 
			this.dwprotocolLabel.Location = new System.Drawing.Point(116, 161);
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
			this.cmbWPAopt.Location = new System.Drawing.Point(253, 184);
			this.cmbWPAopt.Name = "cmbWPAopt";
			this.cmbWPAopt.Size = new System.Drawing.Size(151, 21);
			this.cmbWPAopt.TabIndex = 23;
			this.cmbWPAopt.SelectedIndexChanged += new System.EventHandler(this.ButtonStatus);
			// 
			// gBoxAuth
			// 
			this.gBoxAuth.Controls.Add(this.cmbAuth);
			this.gBoxAuth.Location = new System.Drawing.Point(96, 237);
			this.gBoxAuth.Name = "gBoxAuth";
			this.gBoxAuth.Size = new System.Drawing.Size(318, 41);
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
			this.cmbAuth.Location = new System.Drawing.Point(157, 14);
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
	
		#endregion

		protected override string OnWizardNext()
		{
            // Authentication_Enter reads this same shared field on the next visit to decide where
            // Back should lead.
            Globals.LastPage = this.Name;

            if (this.noneRadioButton.Checked)
            {
                // Type codes 0 to 3 match the switch in Authentication_Enter that checks the radio
                // button again on a later visit.
                Globals.AuthenticationType = 0;
                Globals.EAPType = "OFF";
                Globals.InnerAuthentication = "MSCHAPv2";
                // With a non-empty Band the mode is forced to OPEN; otherwise AUTO is used.
                if (Globals.Band != "") //5G		
                {
                    Globals.Auth = "OPEN";
                }
                else
                {
                    Globals.Auth = "AUTO";
                }
                Globals.WPA = "OFF";
                // An empty WPA2 stays empty; elsewhere on this page empty means there is no WPA2
                // choice, for example Load hides cmbWPAopt then.
                if (!Globals.WPA2.Equals(""))
                {
                    Globals.WPA2 = "OFF";
                }
                if (Globals.Band != "") //5G
                {
                    Globals.WPAWPA2Mixed = "OFF";
                }
                Globals.ActiveWEPkey = "0";
                Globals.WepOnOff = "OFF";

                // With no security, the flow skips every key or credential page and goes straight
                // to Download.
                m_NextPage = "Download";
            }

            else if (this.wepRadioButton.Checked)
            {
                Globals.AuthenticationType = 1;
                Globals.EAPType = "OFF";
                if (Globals.Band != "") //5G
                {
                    Globals.Auth = "OPEN";
                }
                else
                {
                    // On the 2G path the mode comes from cmbAuth, which may hold OPEN, AUTO or
                    // SHARED here.
                    Globals.Auth = cmbAuth.Text.Trim();
                }
                Globals.WPA = "OFF";
                if (!Globals.WPA2.Equals(""))
                {
                    Globals.WPA2 = "OFF";
                }
                if (Globals.Band != "") //5G
                {
                    Globals.WPAWPA2Mixed = "OFF";
                }
                // Static WEP clears any stored pre-shared key before moving on to the WEP key
                // page.
                Globals.PresharedKey = "";
                Globals.WepOnOff = "ON";

                m_NextPage = "WEP";
            }

            else if (this.dynwepRadioButton.Checked)
            {
                Globals.AuthenticationType = 2;
                // The protocol text drives the switch below. An empty or unlisted value leaves
                // Globals.Auth unchanged and returns null.
                Globals.EAPType = dwprotocolComboBox.Text.Trim();
                Globals.ActiveWEPkey = "0";
                Globals.WPA = "OFF";
                if (!Globals.WPA2.Equals(""))
                {
                    Globals.WPA2 = "OFF";
                }
                Globals.WepOnOff = "ON";

                // The page names mirror the protocol names, except that EAP-FAST maps to EAPFAST.
                switch (Globals.EAPType)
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
                        m_NextPage = "EAPFAST";
                        break;
                    default:
                        m_NextPage = null;
                        break;
                }
            }

            else if (this.wpaRadioButton.Checked)
            {
                Globals.AuthenticationType = 3;
                // The protocol text may also be the PSK or TLS entry, which only the WPA list
                // offers.
                Globals.EAPType = wpaprotocolComboBox.Text.Trim();
                Globals.ActiveWEPkey = "0";
                if (Globals.Band != "") //5G
                {
                    Globals.Auth = "OPEN";
                }
                else
                {
                    Globals.Auth = cmbAuth.Text.Trim();
                }
                Globals.WepOnOff = "OFF";

                // For 5G, Globals.WPA is left as it was, and the choice is stored as either Mixed
                // on or WPA2 on. Example: "WPA2" sets WPAWPA2Mixed=OFF and WPA2=ON.
                if (Globals.Band != "") //5G
                {
                    if (cmbWPAopt.Text.Equals("WPA/WPA2 Mixed"))
                    {
                        Globals.WPAWPA2Mixed = "ON";
                        Globals.WPA2 = "OFF";
                    }
                    else
                    {
                        Globals.WPAWPA2Mixed = "OFF";
                        Globals.WPA2 = "ON";
                    }
                }
                else
                {
                    // An empty WPA2 always means plain WPA. Example: WPA2="" with cmbWPAopt hidden
                    // gives WPA=ON and leaves WPA2 as "".
                    if ((cmbWPAopt.Text.Equals("WPA")) || (Globals.WPA2.Equals("")))
                    {
                        Globals.WPA = "ON";
                        if (!Globals.WPA2.Equals(""))
                        {
                            Globals.WPA2 = "OFF";
                        }
                    }
                    else
                    {
                        Globals.WPA = "OFF";
                        Globals.WPA2 = "ON";
                    }
                }

                switch (Globals.EAPType)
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
                        m_NextPage = "EAPFAST";
                        break;
                    // PSK goes to the page that asks for the shared key instead of an EAP
                    // credential page.
                    case "Pre-shared key (PSK)":
                        m_NextPage = "PresharedKey";
                        break;
                    case "TLS":
                        // On the 5G path TLS goes to the Certificate page and turns on server
                        // certificate validation; on 2G it goes to the TLS page.
                        if (Globals.Band != "") //5G
                        {
                            m_NextPage = "Certificate";
                            Globals.ValidateServerCertificate = true;
                        }
                        else
                        {
                            m_NextPage = "TLS";
                        }
                        break;
                    default:
                        m_NextPage = null;
                        break;
                }
            }
            else
            {
                // Reached only when no radio button is checked.
                m_NextPage = null;
            }
            return m_NextPage;
		}

		protected override string OnWizardBack()
		{
			// This returns the page recorded in Authentication_Enter, not a fixed predecessor.
			return m_LastPage;
		}

		/// <summary>
		/// Fills the protocol combo text from Globals.EAPType and cmbAuth from Globals.Auth, then
		/// shows, hides, moves and enables rows for the band and ad hoc mode. It reads the checked
		/// radio button, so Enter calls it after restoring that button.
		/// </summary>
		private  void SetMode()
		{
            if (Globals.Band != "") //5G
            {
                if (wpaRadioButton.Checked)
                {
                    // EAPType "OFF" means no EAP, so the WPA list shows the PSK entry.
                    if (Globals.EAPType.Equals("OFF"))
                    {
                        wpaprotocolComboBox.Text = "Pre-shared key (PSK)";
                    }
                    else
                    {
                        wpaprotocolComboBox.Text = Globals.EAPType;
                    }
                }
            }
            else
            {
                // In 2G ad hoc mode the protocol boxes keep whatever text they have.
                if (Globals.AdHoc.Equals("ADHOC"))
                {
                }
                else
                {
                    if (dynwepRadioButton.Checked)
                    {
                        dwprotocolComboBox.Text = Globals.EAPType;
                        wpaprotocolComboBox.Text = "";
                    }
                    else if (wpaRadioButton.Checked)
                    {
                        dwprotocolComboBox.Text = "";
                        if (Globals.EAPType.Equals("OFF"))
                        {
                            // With NewCPUBoard set, the raw EAPType is copied into the box instead
                            // of the PSK entry.
                            if (!Globals.NewCPUBoard)
                            {
                                wpaprotocolComboBox.Text = "Pre-shared key (PSK)";
                            }
                            else
                            {
                                wpaprotocolComboBox.Text = Globals.EAPType;
                            }
                        }
                        else
                        {
                            wpaprotocolComboBox.Text = Globals.EAPType;
                        }
                    }
                }
            }

            cmbAuth.Text = Globals.Auth;
			
            if (Globals.Band != "") //5G
            {
                gBoxAuth.Visible = false;
            }
            else
            {
                gBoxAuth.Visible = true;
            }
            // The dynamic WEP row is hidden, and the WPA row moves up into its slot. The WPA radio
            // goes from y 185 to 133, the designer position of the dynamic WEP radio.
            if (Globals.Band != "") //5G			
            {
                dwprotocolComboBox.Visible = false;	
                dynwepRadioButton.Visible = false;			
                dwprotocolLabel.Visible = false;			
                cmbWPAopt.Location = new System.Drawing.Point(253, 133);
                wpaRadioButton.Location = new System.Drawing.Point(96, 133);
                wpaprotocolComboBox.Location = new System.Drawing.Point(253, 158);
                wpaprotocolLabel.Location = new System.Drawing.Point(116, 164);
            }
            else //2G
            {
                // These are the designer positions, restored in case an earlier visit used the 5G
                // layout.
                dwprotocolComboBox.Visible = true;		
                dynwepRadioButton.Visible = true;			
                dwprotocolLabel.Visible = true;			
                cmbWPAopt.Location = new System.Drawing.Point(253, 184);
                wpaRadioButton.Location = new System.Drawing.Point(96, 185);
                wpaprotocolComboBox.Location = new System.Drawing.Point(253, 210);
                wpaprotocolLabel.Location = new System.Drawing.Point(116, 213);
			
                // Ad hoc mode disables the dynamic WEP and WPA rows, leaving only None and Static
                // WEP usable.
                if (Globals.AdHoc.Equals("ADHOC"))
                {
                    dwprotocolComboBox.Enabled = false;			
                    dynwepRadioButton.Enabled = false;			
                    cmbWPAopt.Enabled = false;			
                    wpaRadioButton.Enabled = false;			
                    wpaprotocolComboBox.Enabled = false;			
                    dwprotocolLabel.Enabled = false;	
                    wpaprotocolLabel.Enabled = false;		
                }
                else
                {
                    dwprotocolComboBox.Enabled = true;			
                    dynwepRadioButton.Enabled = true;			
                    cmbWPAopt.Enabled = true;			
                    wpaRadioButton.Enabled = true;			
                    wpaprotocolComboBox.Enabled = true;			
                    dwprotocolLabel.Enabled = true;	
                    wpaprotocolLabel.Enabled = true;		
                }
            }
		}

		private void Authentication_Load(object sender, System.EventArgs e)
		{
			// Load runs once, before the first display; Enter repeats SetMode on every visit.
			SetMode();
            // With no band and no WPA2 value there is only one WPA kind, so its picker is hidden
            // and the radio label names it.
            if (Globals.Band == "" && Globals.WPA2 == "") //2G
            {
                cmbWPAopt.Visible = false;
                wpaRadioButton.Text = "Wi-Fi Protected Access (WPA)";
            }
		}

		private void Authentication_Enter(object sender, System.EventArgs e)
		{
			// Example: arriving from page X gives LastPage="X", which differs from m_NextPage, so
			// Back will lead to X. If LastPage equals m_NextPage, the user came back from the page
			// this one sent them to, so the stored Back target is written back into
			// Globals.LastPage.
			if(this.Name != Globals.LastPage)
			{
				if(Globals.LastPage != m_NextPage)
				{
					m_LastPage = Globals.LastPage;
				}
				else
				{
					Globals.LastPage = m_LastPage;
				}
			}

			// Setting Checked raises CheckedChanged, which runs ButtonStatus. Any unknown type
			// code falls back to None.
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

			// This runs after the radio is restored because SetMode chooses the protocol text by
			// which radio is checked.
			SetMode();

            // The WPA choices are rebuilt on every Enter because they differ by band. Clearing
            // also drops the selection, so the code below picks it again.
            cmbWPAopt.Items.Clear();
            if (Globals.Band != "") //5G
            {
                cmbWPAopt.Items.Add("WPA/WPA2 Mixed");
                cmbWPAopt.Items.Add("WPA2");
            }
            else
            {
                cmbWPAopt.Items.Add("WPA");
                cmbWPAopt.Items.Add("WPA2");
            }

			if(Globals.Band != "") //5G
			{
				// Mixed is tested before WPA2. If both flags are ON, Mixed wins.
				if(Globals.WPAWPA2Mixed.Equals("ON"))
				{
					cmbWPAopt.SelectedItem = "WPA/WPA2 Mixed";
					wpaRadioButton.Checked = true;
					if(Globals.EAPType.Equals("OFF"))
					{
						wpaprotocolComboBox.Text = "Pre-shared key (PSK)";
					}
					else
					{
						wpaprotocolComboBox.Text = Globals.EAPType;
					}
				}
				else if(Globals.WPA2.Equals("ON"))
				{
					cmbWPAopt.SelectedItem = "WPA2";
					wpaRadioButton.Checked = true;
					if(Globals.EAPType.Equals("OFF"))
					{
						wpaprotocolComboBox.Text = "Pre-shared key (PSK)";
					}
					else
					{
						wpaprotocolComboBox.Text = Globals.EAPType;
					}
				}
				else
				{
					// Neither flag is ON, so no WPA option is chosen; "" is not in the list.
					cmbWPAopt.SelectedItem = "";
				}
				// The 5G path always uses OPEN authentication.
				Globals.Auth = "OPEN";
			}
			else
			{
				// WPA is chosen when its flag is ON, or when WPA2 is empty and the WPA radio is
				// already checked. This matches the empty-WPA2 rule in OnWizardNext.
				if((Globals.WPA.Equals("ON")) || ((Globals.WPA2.Equals("")) && (wpaRadioButton.Checked)))
				{
					cmbWPAopt.SelectedItem = "WPA";
					wpaRadioButton.Checked = true;
					dwprotocolComboBox.Text = "";
					if(Globals.EAPType.Equals("OFF"))
					{
						wpaprotocolComboBox.Text = "Pre-shared key (PSK)";
					}
					else
					{
						wpaprotocolComboBox.Text = Globals.EAPType;
					}
					Globals.Auth = "AUTO";
				}
				else if(Globals.WPA2.Equals("ON"))
				{
					cmbWPAopt.SelectedItem = "WPA2";
					wpaRadioButton.Checked = true;
					dwprotocolComboBox.Text = "";
					if(Globals.EAPType.Equals("OFF"))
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
			}
	
			// When the WPA radio is checked outside 2G ad hoc mode, this call sets Globals.Auth to
			// OPEN, replacing the AUTO written just above.
			ButtonStatus(this, null);

			// Old boards lacking EAP-FAST support lose that entry in both lists. Removing an
			// absent item does nothing, and ButtonStatus adds it back only when NewCPUBoard is
			// set.
			if (!Globals.NewCPUBoard)
			{
				if (!Globals.SupportEAPFAST)
				{
					dwprotocolComboBox.Items.Remove("EAP-FAST");
					wpaprotocolComboBox.Items.Remove("EAP-FAST");
				}
			}

			// TLS is offered only when the EAP-TLS support flag is set.
			if (!Globals.SupportEAPTLS)
			{
				wpaprotocolComboBox.Items.Remove("TLS");
			}
		}

		private void wpaprotocolComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// InnerChange records whether the picked protocol differs from the saved one. Example:
			// saved "PEAP" and picked "TTLS" gives true; picking "PEAP" again gives false.
			if (!(Globals.EAPType.ToString().Equals(wpaprotocolComboBox.Text)))
			{
				Globals.InnerChange = true;
			}
			else
			{
				Globals.InnerChange = false;
			}

			ButtonStatus(this, null);
		}

		private void cmbAuth_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            // Only the 2G path copies the choice into Globals at once; the 5G paths force OPEN
            // elsewhere.
            if (Globals.Band == "") //2G
            {
                if (!Globals.Auth.ToString().Equals(cmbAuth.Text))
                {
                    Globals.Auth = cmbAuth.Text;
                }
            }
		}

		private void dwprotocolComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// This works the same way as the WPA protocol handler, but compares the dynamic WEP
			// list.
			if (!(Globals.EAPType.ToString().Equals(dwprotocolComboBox.Text)))
			{
				Globals.InnerChange = true;
			}
			else
			{
				Globals.InnerChange = false;
			}

			ButtonStatus(this, null);
		}

        /// <summary>
        /// Shared handler for radio and combo changes, also called directly with a null EventArgs.
        /// Switching radios raises CheckedChanged on both the old and the new button, so it can run
        /// twice per click; each run reads only the current Checked states.
        /// </summary>
        private void ButtonStatus(object sender, System.EventArgs e)
        {
            if (this.noneRadioButton.Checked)
            {
                Wizard.SetWizardButtons(WizardTemplate.WizardButton.Back | WizardTemplate.WizardButton.Next);
                dwprotocolLabel.Enabled = false;
                dwprotocolComboBox.Enabled = false;
                wpaprotocolLabel.Enabled = false;
                wpaprotocolComboBox.Enabled = false;
                wpaprotocolComboBox.Text = "";
                cmbWPAopt.Enabled = false;
                // No security needs no authentication mode, so the whole group is hidden.
                gBoxAuth.Visible = false;
                cmbAuth.Visible = false;
            }
            else if (this.wepRadioButton.Checked)
            {
                Wizard.SetWizardButtons(WizardTemplate.WizardButton.Back | WizardTemplate.WizardButton.Next);
                dwprotocolLabel.Enabled = false;
                dwprotocolComboBox.Enabled = false;
                dwprotocolComboBox.Text = "";
                wpaprotocolLabel.Enabled = false;
                wpaprotocolComboBox.Enabled = false;
                cmbWPAopt.Enabled = false;
                gBoxAuth.Enabled = true;
                cmbAuth.Enabled = true;

                // On the 5G path static WEP uses OPEN, and the picker is hidden.
                if (Globals.Band != "") //5G
                {
                    gBoxAuth.Visible = false;
                    cmbAuth.Visible = false;
                    cmbAuth.Text = "OPEN";
                }
                else
                {
                    gBoxAuth.Visible = true;
                    cmbAuth.Visible = true;
                    cmbAuth.Text = Globals.Auth;
                    // SHARED is put back if missing, because the dynamic WEP branch below removes
                    // it.
                    bool bnewShared = false;
                    foreach (string str in cmbAuth.Items)
                    {
                        if (str == "SHARED")
                        {
                            bnewShared = true;
                        }
                    }
                    if (bnewShared == false)
                    {
                        cmbAuth.Items.Add("SHARED");
                    }
                }
            }
            else if (this.dynwepRadioButton.Checked)
            {
                // Dynamic WEP is not allowed in ad hoc mode, so the choice moves to None. That
                // raises CheckedChanged and runs this method again for the None branch.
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
                    // Dynamic WEP offers only OPEN and AUTO, so SHARED is removed.
                    bool isShare = false;
                    foreach (string str in cmbAuth.Items)
                    {
                        if (str == "SHARED")
                        {
                            isShare = true;
                        }
                    }
                    if (isShare == true)
                    {
                        cmbAuth.Items.Remove("SHARED");
                    }

                    bool isEAPFAST = false;
                    foreach (string str in dwprotocolComboBox.Items)
                    {
                        if (str == "EAP-FAST")
                        {
                            isEAPFAST = true;
                            break;
                        }
                    }
                    // On new boards EAP-FAST is added back at the end of the list if Enter or the
                    // designer list lacks it, so its position may differ from the designer order.
                    if (Globals.NewCPUBoard && (isEAPFAST == false))
                    {
                        dwprotocolComboBox.Items.Add("EAP-FAST");
                    }

                    gBoxAuth.Enabled = false;
                    cmbAuth.Enabled = false;
                    gBoxAuth.Visible = true;
                    cmbAuth.Visible = true;

                    // With nothing selected, TTLS is chosen by default and the box shows the
                    // stored mode.
                    if (dwprotocolComboBox.SelectedIndex < 0)
                    {
                        dwprotocolComboBox.Text = "TTLS";
                        cmbAuth.Text = Globals.Auth;
                    }

                    if (dwprotocolComboBox.Text.Equals("TTLS"))
                    {
                        gBoxAuth.Enabled = true;
                        cmbAuth.Enabled = true;
                        // A SHARED mode left over from static WEP becomes AUTO. Example:
                        // Auth="SHARED", then picking TTLS stores and shows "AUTO".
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
                    else if ((dwprotocolComboBox.Text.Equals("LEAP")) ||
                             (dwprotocolComboBox.Text.Equals("PEAP")) ||
                             (dwprotocolComboBox.Text.Equals("EAP-FAST")) ||
                             (dwprotocolComboBox.Text.Equals("TLS")))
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
                        // Any other text is replaced by the saved EAPType.
                        dwprotocolComboBox.Text = Globals.EAPType;
                    }
                }
                // Next stays off until a dynamic WEP protocol is shown.
                if (dwprotocolComboBox.Text.Length == 0)
                {
                    Wizard.SetWizardButtons(WizardTemplate.WizardButton.Back);
                }
                else
                {
                    Wizard.SetWizardButtons(WizardTemplate.WizardButton.Back |
                                            WizardTemplate.WizardButton.Next);
                }
            }


            else if (this.wpaRadioButton.Checked)
            {
                if (Globals.Band != "") //5G
                {
                    wpaprotocolLabel.Enabled = true;
                    wpaprotocolComboBox.Enabled = true;
                    // The 5G defaults are TTLS and WPA/WPA2 Mixed when nothing is selected. The
                    // auth group is hidden, and the mode is forced to OPEN.
                    if (wpaprotocolComboBox.SelectedIndex < 0)
                    {
                        wpaprotocolComboBox.Text = "TTLS";
                    }
                    if (cmbWPAopt.SelectedIndex < 0)
                    {
                    	cmbWPAopt.Text = "WPA/WPA2 Mixed";
                    }
                    cmbWPAopt.Enabled = true;
                    gBoxAuth.Visible = false;
                    cmbAuth.Visible = true;
                    Globals.Auth = "OPEN";
                    cmbAuth.Text = Globals.Auth;
                }
                else //2G
                {
                    // WPA is not allowed in ad hoc mode, so the choice moves to None, which runs
                    // this method again through CheckedChanged.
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
                        bool isEAPFAST = false;
                        foreach (string str in wpaprotocolComboBox.Items)
                        {
                            if (str == "EAP-FAST")
                            {
                                isEAPFAST = true;
                                break;
                            }
                        }
                        // As in the dynamic WEP branch, new boards get EAP-FAST appended if it is
                        // missing.
                        if (Globals.NewCPUBoard && (isEAPFAST == false))
                        {
                            wpaprotocolComboBox.Items.Add("EAP-FAST");
                        }
                        if (wpaprotocolComboBox.SelectedIndex < 0)
                        {
                            wpaprotocolComboBox.Text = "TTLS";
                        }
                        // This default also applies when Load hid cmbWPAopt, so the Next check
                        // below can still pass.
                        if (cmbWPAopt.SelectedIndex < 0)
                        {
                            cmbWPAopt.Text = "WPA";
                        }
                        cmbWPAopt.Enabled = true;
                        gBoxAuth.Enabled = false;
                        cmbAuth.Enabled = false;
                        gBoxAuth.Visible = true;
                        cmbAuth.Visible = true;
                        // The 2G WPA path shows the mode as a disabled OPEN.
                        Globals.Auth = "OPEN";
                        cmbAuth.Text = Globals.Auth;
                    }
                }
                // Next needs both a WPA kind and a protocol; otherwise only Back is offered.
                if (cmbWPAopt.Text.Length == 0 || wpaprotocolComboBox.Text.Length == 0)
                {
                    Wizard.SetWizardButtons(WizardTemplate.WizardButton.Back);
                }
                else
                {
                    Wizard.SetWizardButtons(WizardTemplate.WizardButton.Back |
                        WizardTemplate.WizardButton.Next);
                }
            }
        }
    }
}
