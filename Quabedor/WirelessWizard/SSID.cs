/*
 * Wizard page that collects the wireless network name and, where offered, an ad hoc or direct
 * network mode with its channel and radio band, keeping every choice in shared Globals fields. A
 * non-empty Globals.Band turns on a band-aware "direct network" mode with a band selector; an
 * empty one keeps the plain ad hoc mode. SSID_Load fills the controls from Globals, the control
 * handlers write changes back and rebuild the channel list through SetChannels, and ButtonStatus
 * decides whether Next is enabled. OnWizardNext commits the SSID, band and channel and names the
 * next page, while SSID_Enter and OnWizardBack keep track of the page to return to.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Quabedor.Shared;
using Quabedor.DeviceInfoCollector;
using Quabedor.WizardTemplate;

namespace Quabedor.WirelessWizard 
{
	public class SSID : InteriorWizardPage
	{
		private System.Windows.Forms.Label label1;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.TextBox ssidTextBox;

        private System.Windows.Forms.CheckBox chkAdHoc;
        private System.Windows.Forms.Label lblChannel;
        private System.Windows.Forms.ComboBox cmbChannel;
        private TextBox channelTextBox;
        private Label lblBand;
        private ComboBox cmbBand;
        private RadioButton auth_noneRadioButton;
        /// <summary>
        /// True once the channel combo has fired a selection change; SetChannels then keeps the
        /// combo's current pick instead of reloading Globals.Channel.
        /// </summary>
        private bool channelChange;
		/// <summary>
		/// Page reached before this one, recorded by SSID_Enter and returned by OnWizardBack.
		/// </summary>
		private string m_LastPage = string.Empty;
		/// <summary>
		/// Page chosen by the last OnWizardNext; SSID_Enter compares against it to tell a return
		/// from that page apart from a fresh arrival.
		/// </summary>
		private string m_NextPage = string.Empty;

		public SSID()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
            // Starts false so the first SetChannels call selects the channel stored in
            // Globals.Channel.
            channelChange = false;            
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) 
		{
			// Managed components are released only on an explicit dispose, not from a finalizer.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SSID));
            this.label1 = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.ssidTextBox = new System.Windows.Forms.TextBox();
            this.auth_noneRadioButton = new System.Windows.Forms.RadioButton();
            this.chkAdHoc = new System.Windows.Forms.CheckBox();
            this.lblChannel = new System.Windows.Forms.Label();
            this.cmbChannel = new System.Windows.Forms.ComboBox();
            this.channelTextBox = new System.Windows.Forms.TextBox();
            this.lblBand = new System.Windows.Forms.Label();
            this.cmbBand = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).BeginInit();
            this.SuspendLayout();
            // 
            // m_titleLabel
            // 
            resources.ApplyResources(this.m_titleLabel, "m_titleLabel");
            // 
            // m_subtitleLabel
            // 
            resources.ApplyResources(this.m_subtitleLabel, "m_subtitleLabel");
            // 
            // m_headerPanel
            // 
            resources.ApplyResources(this.m_headerPanel, "m_headerPanel");
            // 
            // m_headerPicture
            // 
            resources.ApplyResources(this.m_headerPicture, "m_headerPicture");
            // 
            // m_headerSeparator
            // 
            resources.ApplyResources(this.m_headerSeparator, "m_headerSeparator");
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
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
            // ssidTextBox
            // 
            resources.ApplyResources(this.ssidTextBox, "ssidTextBox");
            this.ssidTextBox.Name = "ssidTextBox";
            this.ssidTextBox.TextChanged += new System.EventHandler(this.ButtonStatus);
            // 
            // auth_noneRadioButton
            // 
            resources.ApplyResources(this.auth_noneRadioButton, "auth_noneRadioButton");
            this.auth_noneRadioButton.Name = "auth_noneRadioButton";
            // 
            // chkAdHoc
            // 
            resources.ApplyResources(this.chkAdHoc, "chkAdHoc");
            this.chkAdHoc.Name = "chkAdHoc";
            this.chkAdHoc.UseVisualStyleBackColor = true;
            this.chkAdHoc.CheckedChanged += new System.EventHandler(this.chkAdHoc_CheckedChanged);
            this.chkAdHoc.EnabledChanged += new System.EventHandler(this.chkAdHoc_EnabledChanged);
            // 
            // lblChannel
            // 
            resources.ApplyResources(this.lblChannel, "lblChannel");
            this.lblChannel.Name = "lblChannel";
            // 
            // cmbChannel
            // 
            this.cmbChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbChannel, "cmbChannel");
            this.cmbChannel.FormattingEnabled = true;
            this.cmbChannel.Items.AddRange(new object[] {
            resources.GetString("cmbChannel.Items"),
            resources.GetString("cmbChannel.Items1"),
            resources.GetString("cmbChannel.Items2"),
            resources.GetString("cmbChannel.Items3"),
            resources.GetString("cmbChannel.Items4"),
            resources.GetString("cmbChannel.Items5"),
            resources.GetString("cmbChannel.Items6"),
            resources.GetString("cmbChannel.Items7"),
            resources.GetString("cmbChannel.Items8"),
            resources.GetString("cmbChannel.Items9"),
            resources.GetString("cmbChannel.Items10")});
            this.cmbChannel.Name = "cmbChannel";
            this.cmbChannel.SelectedIndexChanged += new System.EventHandler(this.cmbChannel_SelectedIndexChanged);
            // 
            // channelTextBox
            // 
            resources.ApplyResources(this.channelTextBox, "channelTextBox");
            this.channelTextBox.Name = "channelTextBox";
            // 
            // lblBand
            // 
            resources.ApplyResources(this.lblBand, "lblBand");
            this.lblBand.Name = "lblBand";
            // 
            // cmbBand
            // 
            this.cmbBand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBand.FormattingEnabled = true;
            resources.ApplyResources(this.cmbBand, "cmbBand");
            this.cmbBand.Name = "cmbBand";
            this.cmbBand.SelectedIndexChanged += new System.EventHandler(this.cmbBand_SelectedIndexChanged);
            // 
            // SSID
            // 
            this.Controls.Add(this.cmbBand);
            this.Controls.Add(this.lblBand);
            this.Controls.Add(this.channelTextBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.chkAdHoc);
            this.Controls.Add(this.ssidTextBox);
            this.Controls.Add(this.lblChannel);
            this.Controls.Add(this.cmbChannel);
            this.Name = "SSID";
            resources.ApplyResources(this, "$this");
            this.Load += new System.EventHandler(this.SSID_Load);
            this.Enter += new System.EventHandler(this.SSID_Enter);
            this.Controls.SetChildIndex(this.cmbChannel, 0);
            this.Controls.SetChildIndex(this.lblChannel, 0);
            this.Controls.SetChildIndex(this.ssidTextBox, 0);
            this.Controls.SetChildIndex(this.chkAdHoc, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.m_headerPanel, 0);
            this.Controls.SetChildIndex(this.m_headerSeparator, 0);
            this.Controls.SetChildIndex(this.m_titleLabel, 0);
            this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
            this.Controls.SetChildIndex(this.m_headerPicture, 0);
            this.Controls.SetChildIndex(this.channelTextBox, 0);
            this.Controls.SetChildIndex(this.lblBand, 0);
            this.Controls.SetChildIndex(this.cmbBand, 0);
            ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
        #region Public Methods
		protected override string OnWizardNext()
		{
			// Recorded before returning so the following page's Enter logic can see that it came
			// from here.
			Globals.LastPage = this.Name;
            
            // Surrounding spaces are dropped here, matching the trimmed emptiness test in
            // ButtonStatus.
            Globals.SSID = this.ssidTextBox.Text.Trim();

            if(Globals.Band != "")
	        {
                // Maps the displayed label to the stored form, e.g. "2.4 GHz" becomes "2.4GHz";
                // SSID_Load performs the reverse mapping.
                if (this.cmbBand.SelectedItem.ToString() == "2.4 GHz")
                {
                    Globals.Band = "2.4GHz";
                }
                else if (this.cmbBand.SelectedItem.ToString() == "5 GHz")
                {
                    Globals.Band = "5GHz";
                }   
            }
            
            
            // The channel comes from whichever control SSID_Load made visible for the board type.
            Globals.Channel = Globals.NewCPUBoard ? this.channelTextBox.Text : this.cmbChannel.Text;
            
            if (Globals.Band != "")
	        {
                // A direct network skips the authentication page and forces fixed security
                // settings: WPA2 on, WPA and mixed mode off, no EAP, open auth, WEP off.
                if(this.chkAdHoc.Checked)
		        {    
                    m_NextPage = "PresharedKey";
                    Globals.WPA = "OFF";
                    Globals.WPA2 = "ON";
                    Globals.WPAWPA2Mixed = "OFF";
                    Globals.EAPType = "OFF";
                    Globals.Auth = "OPEN";
                    Globals.ActiveWEPkey = "0";
                    Globals.WepOnOff = "OFF";
                }
                else
                {
                    m_NextPage = "Authentication";
                }
            }else
            {
                m_NextPage = "Authentication";
            }
            
            return m_NextPage;
		}

		/// <summary>
		/// Returns the page recorded by SSID_Enter, so Back follows the path actually taken.
		/// </summary>
		protected override string OnWizardBack()
		{
			return m_LastPage;
		}

        protected override bool OnSetActive()
        {
            // Buttons are refreshed only when the base page agrees to become active, so Next
            // reflects the SSID already typed.
            if (!base.OnSetActive())
                return false;
            ButtonStatus(this, null);
            return true;
        }

		#endregion
		#region Event Handlers
        private void SSID_Load(object sender, System.EventArgs e)
        {
            // Setting the text raises TextChanged, which runs ButtonStatus.
            this.ssidTextBox.Text = Globals.SSID;
            /*add string to cmbBand*/
            this.cmbBand.Items.Clear();
            this.cmbBand.Items.Add("2.4 GHz");
            this.cmbBand.Items.Add("5 GHz");


            if(Globals.Band != "")
	        {
	            this.lblBand.Visible = true;
                this.cmbBand.Visible = true;
                this.chkAdHoc.Text = "This is a direct network";
                if (Globals.Band == "5GHz")
                {
                    // Setting the selection raises cmbBand_SelectedIndexChanged, which in band
                    // mode rewrites Globals.Band and rebuilds the channel list.
                    this.cmbBand.SelectedItem = "5 GHz";
                }
                else
                {
                    this.cmbBand.SelectedItem = "2.4 GHz";
                }
            }
            else
            {
                this.lblBand.Visible = false;
                this.cmbBand.Visible = false;
                this.chkAdHoc.Text = "This is an ad hoc network";
                // In ad hoc mode the band handler ignores this selection because Globals.Band is
                // empty.
                this.cmbBand.SelectedItem = "2.4 GHz";
            }
            
            // On this board the channel is typed free-form; otherwise it is picked from the
            // region-dependent list built by SetChannels.
            if (Globals.NewCPUBoard)
            {
                this.channelTextBox.Text = Globals.Channel;
                this.channelTextBox.Visible = true;
                this.cmbChannel.Visible = false;
            }
            else
            {
                this.channelTextBox.Visible = false;
                this.cmbChannel.Visible = true;
                SetChannels();
            }

            if (Globals.Band != "")
            {
                this.chkAdHoc.Enabled = true;
                if (Globals.Mode.Equals("DIRECT"))
                {
                    // Changing Checked raises chkAdHoc_CheckedChanged, which rewrites Globals.Mode
                    // and enables the channel controls to match.
                    this.chkAdHoc.Checked = true;
                }
                else
                {
                    this.chkAdHoc.Checked = false;
                }
            }
            else
            {
	            // In ad hoc mode the check box is enabled only with no EAP on the older board, or
	            // with EAP-FAST on either board.
	            if ((Globals.EAPType.Equals("OFF") && (!Globals.NewCPUBoard))
	                || (Globals.EAPType.Equals("EAP-FAST")))
                {
                    this.chkAdHoc.Enabled = true;
                    if (Globals.AdHoc.Equals("ADHOC"))
                    {
                        // The stored channel is restored before checking the box so the combo
                        // shows it once enabled.
                        this.cmbChannel.Text = Globals.Channel;
                        this.chkAdHoc.Checked = true;
                    }
                }    
            }
            // Conditionally display the ad hoc check box and channel controls
            if (Globals.AdHoc.ToString().Equals(""))
            {
                this.chkAdHoc.Visible = false;
                this.lblChannel.Visible = false;
                this.cmbChannel.Visible = false;
                this.channelTextBox.Visible = false;

            }
            // The channel can be chosen only while the network is marked ad hoc or direct.
            this.cmbChannel.Enabled = this.chkAdHoc.Checked;
            this.lblChannel.Enabled = this.chkAdHoc.Checked;

        }

		private void SSID_Enter(object sender, System.EventArgs e)
		{
			// Only arrivals from another page are handled; if the previous page is the one this
			// page last advanced to, the user came back, so Globals.LastPage is reset to the
			// recorded predecessor, otherwise the new predecessor is recorded.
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
		}

        private void chkAdHoc_EnabledChanged(object sender, System.EventArgs e)
        {
            // A disabled check box always disables the channel controls; an enabled one follows
            // its checked state.
            if (!this.chkAdHoc.Enabled)
            {
                this.cmbChannel.Enabled = false;
                this.lblChannel.Enabled = false;
            }
            else
            {
                this.cmbChannel.Enabled = this.chkAdHoc.Checked;
                this.lblChannel.Enabled = this.chkAdHoc.Checked;
            }
        }
        private void chkAdHoc_CheckedChanged(object sender, System.EventArgs e)
        {
	        // The Tag and the Globals field written depend on the mode: band mode stores DIRECT or
	        // INFRA in Globals.Mode, ad hoc mode stores ADHOC or INFRA in Globals.AdHoc.
	        if(Globals.Band != "")
            {
                this.chkAdHoc.Tag = ((CheckBox)sender).Checked ? "DIRECT" : "INFRA";
            }else
            {
                this.chkAdHoc.Tag = ((CheckBox)sender).Checked ? "ADHOC" : "INFRA";    
            } 
            
            this.cmbChannel.Enabled = this.chkAdHoc.Checked;
            this.lblChannel.Enabled = this.chkAdHoc.Checked;

	        if(this.chkAdHoc.Checked)
            {
                if (Globals.Band != "")
                {
                    Globals.Mode = "DIRECT";
                }
		        else
		        {
                    Globals.AdHoc = "ADHOC";
		        }
            }
            else
            {
	            if(Globals.Band != "")
                {
                    Globals.Mode = "INFRA";
                }
		        else
		        {
                    Globals.AdHoc = "INFRA";
		        }
                // Unchecking drops the chosen channel text, since an infrastructure network takes
                // no channel from this page.
                if(this.cmbChannel.Text != "")
                {
                    this.cmbChannel.Text = "";
                }
            }
            ButtonStatus(this, null);
        }
        #endregion

        /// <summary>
        /// Rebuilds the channel combo for the current band and region and reselects a channel,
        /// falling back to the first entry when none matches; e.g. channel "6" on 2.4 GHz switched
        /// to 5 GHz finds no "6" and selects "36".
        /// </summary>
        private void SetChannels()
        {
            string[] items = null;
            if (Globals.Band.ToString() != "")
            {
                bool bFiveChnSelected;
                // After a user channel change the combo's band selection is trusted; before it,
                // the stored Globals.Band decides.
                if (channelChange)
                {
                    if (this.cmbBand.SelectedItem.ToString() == "5 GHz")
                    {
                        bFiveChnSelected = true;
                    }
                    else
                    {
                        bFiveChnSelected = false;
                    }
                }
                else
                {
                    if (Globals.Band.ToString() == "5GHz")
                    {
                        bFiveChnSelected = true;
                    }
                    else
                    {
                        bFiveChnSelected = false;
                    }
                }

                string strChannelToBeSet = "";
                if (channelChange && this.cmbChannel.SelectedItem != null)
                {
                    strChannelToBeSet = this.cmbChannel.SelectedItem.ToString();
                }
                else
                {
                    strChannelToBeSet = Globals.Channel.ToString();
                }

                if (bFiveChnSelected)
                {
                    // Band mode matches the region by case-insensitive substring, so any region
                    // text containing "EU" or "JAPAN" counts.
                    if (((Globals.Region.ToUpper().IndexOf("EU")) >= 0) ||
                        ((Globals.Region.ToUpper().IndexOf("JAPAN")) >= 0))
                    {
                        items = new string[19] {"36","40","44","48","52","56","60","64",
								    "100","104","108","112",
								    "116","120","124","128","132","136","140"};
                    }
                    else
                    {
                        items = new string[21] {"36","40","44","48","52","56","60","64",
								    "100","104","108","112","116",
								    "132","136","140","149",
								    "153","157","161","165"};
                    }
                }
                else
                {
                    if ((Globals.Region.ToUpper().IndexOf("EU")) >= 0)
                    {
                        items = new string[13] {"1","2","3","4","5","6","7","8","9",
									"10","11","12","13"};
                    }
                    else if ((Globals.Region.ToUpper().IndexOf("JAPAN")) >= 0)
                    {
                        items = new string[14] {"1","2","3","4","5","6","7","8","9",
									"10","11","12","13","14"};
                    }
                    else
                    {
                        items = new string[11] {"1","2","3","4","5","6","7","8","9",
									"10","11"};
                    }
                }

                this.cmbChannel.Items.Clear();
                this.cmbChannel.Items.AddRange(items);

                int selectedIndex = 0;
                // Stops at the first item equal to the wanted channel; selectedIndex stays 0 when
                // nothing matches.
                for (int i = 0; i < items.Length; i++)
                {
                    if (this.cmbChannel.Items[i].ToString() == strChannelToBeSet)
                    {
                        selectedIndex = i;
                        break;
                    }
                }
                // Assigning the index raises cmbChannel_SelectedIndexChanged, which sets
                // channelChange, so later rebuilds keep the combo's selection.
                this.cmbChannel.SelectedIndex = selectedIndex;
            }
            else
            {
                string strChannelToBeSet = "";
                if (channelChange)
                {
                    strChannelToBeSet = this.cmbChannel.SelectedItem.ToString();
                }
                else
                {
                    strChannelToBeSet = Globals.Channel.ToString();
                }

                // Ad hoc mode matches the region by exact string instead, so only "EU (ETSI)" and
                // "Japan (MKK)" get the longer lists.
                if ((Globals.Region.Equals("EU (ETSI)")))
                {
                    items = new string[13] {"1","2","3","4","5","6","7","8","9",
									"10","11","12","13"};
                }
                else if ((Globals.Region.Equals("Japan (MKK)")))
                {
                    items = new string[14] {"1","2","3","4","5","6","7","8","9",
									"10","11","12","13","14"};
                }
                else
                {
                    items = new string[11] {"1","2","3","4","5","6","7","8","9",
									"10","11"};
                }
                this.cmbChannel.Items.Clear();
                this.cmbChannel.Items.AddRange(items);

                int selectedIndex = 0;
                for (int i = 0; i < items.Length; i++)
                {
                    if (this.cmbChannel.Items[i].ToString() == strChannelToBeSet)
                    {
                        selectedIndex = i;
                        break;
                    }
                }

                this.cmbChannel.SelectedIndex = selectedIndex;
            }
            // In band mode with the box checked, the reselected channel is written back at once.
            if (Globals.Band.ToString() != "" && this.chkAdHoc.Checked)
            {
                Globals.Channel = this.cmbChannel.SelectedItem.ToString();
            }
        }

        private void ButtonStatus(object sender, System.EventArgs e)
        {
            // Next is enabled only when the trimmed SSID is non-empty, the device accepts the
            // untrimmed text, and any visible checked mode box has a channel selected.
            if (this.ssidTextBox.Text.Trim().Length == 0)
            {
                Wizard.SetWizardButtons(WizardButton.Back);
            }
            else
            {
                try
                {
                    Globals.gobjDevice.ValidateSSID(this.ssidTextBox.Text);
                    if (this.chkAdHoc.Visible && this.chkAdHoc.Checked && (this.cmbChannel.SelectedIndex < 0))
                    {
                        Wizard.SetWizardButtons(WizardButton.Back);
                    }
                    else
                    {
                        Wizard.SetWizardButtons(WizardButton.Back | WizardButton.Next);
                    }
                }
                catch
                {
                    Wizard.SetWizardButtons(WizardButton.Back);
                }
            }
        }

        private void cmbBand_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The band combo has an effect only in band mode; otherwise it is hidden and its
            // selection is ignored.
            if (Globals.Band.ToString() != "")
            {
                if (this.cmbBand.SelectedItem.ToString() == "2.4 GHz")
                {
                    Globals.Band = "2.4GHz";
                }
                else
                {
                    Globals.Band = "5GHz";
                }
                SetChannels();
            }
        }

        private void cmbChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.chkAdHoc.Checked)
            {
                // The channel is saved only while the mode box is checked; the flag is set on
                // every change.
                Globals.Channel = this.cmbChannel.SelectedItem.ToString();
            }
            channelChange = true;
            ButtonStatus(this, null);
        }


	}
}
