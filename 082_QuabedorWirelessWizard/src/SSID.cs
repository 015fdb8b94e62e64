/*
 * Wizard page where the user enters the wireless network name and picks network type, channel,
 * band, roaming, power mode and hidden-SSID settings. On each Enter the combo boxes are refilled
 * from display arrays in Globals, and each stored Wireless* value is found in its matching
 * *Positions array to preselect an item. On Next the selected indexes are mapped back through
 * those Positions arrays into Globals, after ad hoc channels are checked against the band. Next is
 * enabled only while the trimmed name is non-empty and the device's ValidateSSID call does not
 * throw. Globals.LastPage and the two page fields decide where Back leads.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Quabedor.Shared;
using Jx = Quabedor.Shared;
using Quabedor.Shared.AppCfg;
using Quabedor.WizardTemplate;
using Quabedor.DeviceInfoCollector;

namespace Quabedor.WirelessWizard
{
	/// <summary>
	/// Summary description for SSID.
	/// </summary>
	public class SSID : Quabedor.WizardTemplate.InteriorWizardPage
	{ 
        private Label lblNetworkName;
        private System.ComponentModel.IContainer components;
        private ImageList imageList1;
        private TextBox txtSSID;
        private Label lblChannel;
        private ComboBox cmbChannel;
        private Label lblNetworkType;
        private ComboBox cmbNetworkType;
        private Label lblRoaming;
        private ComboBox cmbRoaming;
        private Label lblPowerMode;
        private ComboBox cmbPowerMode;
        private Label lblHiddenSSID;
        private ComboBox cmbHiddenSSID;
        private Label lblBand;
        private ComboBox cmbBand;
        private RadioButton auth_noneRadioButton;

        /// <summary>
        /// Page that Back returns to. SSID_Enter captures it from Globals.LastPage.
        /// </summary>
        private string m_LastPage = "";
        /// <summary>
        /// Page name last returned by OnWizardNext. SSID_Enter compares it with Globals.LastPage to
        /// tell a return by Back from a fresh arrival.
        /// </summary>
        private string m_NextPage = "";

        public SSID()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

		}
 
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SSID));
            this.lblNetworkName = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.txtSSID = new System.Windows.Forms.TextBox();
            this.auth_noneRadioButton = new System.Windows.Forms.RadioButton();
            this.lblChannel = new System.Windows.Forms.Label();
            this.cmbChannel = new System.Windows.Forms.ComboBox();
            this.lblNetworkType = new System.Windows.Forms.Label();
            this.cmbNetworkType = new System.Windows.Forms.ComboBox();
            this.lblRoaming = new System.Windows.Forms.Label();
            this.cmbRoaming = new System.Windows.Forms.ComboBox();
            this.lblPowerMode = new System.Windows.Forms.Label();
            this.cmbPowerMode = new System.Windows.Forms.ComboBox();
            this.lblHiddenSSID = new System.Windows.Forms.Label();
            this.cmbHiddenSSID = new System.Windows.Forms.ComboBox();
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
            // lblNetworkName
            // 
            resources.ApplyResources(this.lblNetworkName, "lblNetworkName");
            this.lblNetworkName.Name = "lblNetworkName";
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
            // txtSSID
            // 
            resources.ApplyResources(this.txtSSID, "txtSSID");
            this.txtSSID.Name = "txtSSID";
            this.txtSSID.TextChanged += new System.EventHandler(this.ButtonStatus);
            // 
            // auth_noneRadioButton
            // 
            resources.ApplyResources(this.auth_noneRadioButton, "auth_noneRadioButton");
            this.auth_noneRadioButton.Name = "auth_noneRadioButton";
            // 
            // lblChannel
            // 
            resources.ApplyResources(this.lblChannel, "lblChannel");
            this.lblChannel.Name = "lblChannel";
            // 
            // cmbChannel
            // 
            this.cmbChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChannel.FormattingEnabled = true;
            resources.ApplyResources(this.cmbChannel, "cmbChannel");
            this.cmbChannel.Name = "cmbChannel";
            // 
            // lblNetworkType
            // 
            resources.ApplyResources(this.lblNetworkType, "lblNetworkType");
            this.lblNetworkType.Name = "lblNetworkType";
            // 
            // cmbNetworkType
            // 
            this.cmbNetworkType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNetworkType.FormattingEnabled = true;
            resources.ApplyResources(this.cmbNetworkType, "cmbNetworkType");
            this.cmbNetworkType.Name = "cmbNetworkType";
            this.cmbNetworkType.SelectedIndexChanged += new System.EventHandler(this.cmbNetworkType_SelectedIndexChanged);
            // 
            // lblRoaming
            // 
            resources.ApplyResources(this.lblRoaming, "lblRoaming");
            this.lblRoaming.Name = "lblRoaming";
            // 
            // cmbRoaming
            // 
            this.cmbRoaming.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRoaming.FormattingEnabled = true;
            resources.ApplyResources(this.cmbRoaming, "cmbRoaming");
            this.cmbRoaming.Name = "cmbRoaming";
            // 
            // lblPowerMode
            // 
            resources.ApplyResources(this.lblPowerMode, "lblPowerMode");
            this.lblPowerMode.Name = "lblPowerMode";
            // 
            // cmbPowerMode
            // 
            this.cmbPowerMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPowerMode.FormattingEnabled = true;
            resources.ApplyResources(this.cmbPowerMode, "cmbPowerMode");
            this.cmbPowerMode.Name = "cmbPowerMode";
            // 
            // lblHiddenSSID
            // 
            resources.ApplyResources(this.lblHiddenSSID, "lblHiddenSSID");
            this.lblHiddenSSID.Name = "lblHiddenSSID";
            // 
            // cmbHiddenSSID
            // 
            this.cmbHiddenSSID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHiddenSSID.FormattingEnabled = true;
            resources.ApplyResources(this.cmbHiddenSSID, "cmbHiddenSSID");
            this.cmbHiddenSSID.Name = "cmbHiddenSSID";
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
            // 
            // SSID
            // 
            this.Controls.Add(this.cmbBand);
            this.Controls.Add(this.lblBand);
            this.Controls.Add(this.lblHiddenSSID);
            this.Controls.Add(this.cmbHiddenSSID);
            this.Controls.Add(this.lblPowerMode);
            this.Controls.Add(this.cmbPowerMode);
            this.Controls.Add(this.lblRoaming);
            this.Controls.Add(this.cmbRoaming);
            this.Controls.Add(this.cmbNetworkType);
            this.Controls.Add(this.lblNetworkType);
            this.Controls.Add(this.lblNetworkName);
            this.Controls.Add(this.txtSSID);
            this.Controls.Add(this.lblChannel);
            this.Controls.Add(this.cmbChannel);
            this.Name = "SSID";
            resources.ApplyResources(this, "$this");
            this.Load += new System.EventHandler(this.SSID_Load);
            this.Enter += new System.EventHandler(this.SSID_Enter);
            this.Controls.SetChildIndex(this.cmbChannel, 0);
            this.Controls.SetChildIndex(this.lblChannel, 0);
            this.Controls.SetChildIndex(this.txtSSID, 0);
            this.Controls.SetChildIndex(this.lblNetworkName, 0);
            this.Controls.SetChildIndex(this.m_headerPanel, 0);
            this.Controls.SetChildIndex(this.m_headerSeparator, 0);
            this.Controls.SetChildIndex(this.m_titleLabel, 0);
            this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
            this.Controls.SetChildIndex(this.m_headerPicture, 0);
            this.Controls.SetChildIndex(this.lblNetworkType, 0);
            this.Controls.SetChildIndex(this.cmbNetworkType, 0);
            this.Controls.SetChildIndex(this.cmbRoaming, 0);
            this.Controls.SetChildIndex(this.lblRoaming, 0);
            this.Controls.SetChildIndex(this.cmbPowerMode, 0);
            this.Controls.SetChildIndex(this.lblPowerMode, 0);
            this.Controls.SetChildIndex(this.cmbHiddenSSID, 0);
            this.Controls.SetChildIndex(this.lblHiddenSSID, 0);
            this.Controls.SetChildIndex(this.lblBand, 0);
            this.Controls.SetChildIndex(this.cmbBand, 0);
            ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

        #endregion
        




        /// <summary>
        /// Returns the name of the page to show next. "SSID" keeps this page open after a failed
        /// check, and "Security" moves on after the selections are saved into Globals. The band
        /// branch is taken when the band combo is visible, which SSID_Enter sets whenever
        /// Globals.Band is not null.
        /// </summary>
        protected override string OnWizardNext()
        {
			if (cmbBand.Visible)
			{
				// Without a network type or band no position can be looked up, so the page stays open.
				if (cmbNetworkType.SelectedIndex == -1 || cmbBand.SelectedIndex == -1)
				{
					m_NextPage = "SSID";
					return m_NextPage;
				}
				// The combo index also indexes the parallel field-name and position arrays, so all
				// of them must keep the same length and order as the displayed list.
				string networkType = Globals.NetworkTypeFieldNames[cmbNetworkType.SelectedIndex];
				if (networkType == "Ad Hoc" || networkType == "Ad-hoc")
				{
					string band = Globals.BandFieldNames[cmbBand.SelectedIndex];
					// The channel comes from the displayed text. For example, "14" on the 2.4 GHz
					// band gives 14, which is above 13, so the page stays open with an error box.
					int channel = Convert.ToInt16(cmbChannel.Text);
					if (band == "2.4 GHz")
					{
						if (channel < 1 || channel > 13)
						{
							CustomMessageBox1.ShowBox(this, AppCfg.Globals.GetString("Dialog_Message_InvalidChannel"), AppCfg.Globals.GetString("Dialog_Title_InvalidChannel"), "error", AppCfg.Globals.GetString("Dialog_Button_OK"));
							m_NextPage = "SSID";
							return m_NextPage;
						}
					}
					else if (band == "5 GHz")
					{
						// For 5 GHz only a lower bound is checked: 36 passes and 11 is rejected.
						if (channel < 36)
						{
							CustomMessageBox1.ShowBox(this, AppCfg.Globals.GetString("Dialog_Message_InvalidChannel"), AppCfg.Globals.GetString("Dialog_Title_InvalidChannel"), "error", AppCfg.Globals.GetString("Dialog_Button_OK"));
							m_NextPage = "SSID";
							return m_NextPage;
						}
					}
				}
				// Recorded so the page entered next can read where it came from, as SSID_Enter
				// does with the same value.
				Globals.LastPage = this.Name;
				Globals.WirelessBand = Globals.BandPositions[cmbBand.SelectedIndex];
				Globals.SSID = txtSSID.Text.Trim();
				Globals.WirelessNetworkType = Globals.NetworkTypePositions[cmbNetworkType.SelectedIndex];
				// Optional selections are stored only when an item is chosen; otherwise the
				// earlier Globals value stays.
				if (cmbChannel.SelectedIndex > -1)
				{
					Globals.WirelessChannel = Globals.ChannelPositions[cmbChannel.SelectedIndex];
				}
				if (cmbRoaming.SelectedIndex > -1)
				{
					Globals.WirelessRoaming = Globals.RoamingPositions[cmbRoaming.SelectedIndex];
				}
				if (cmbPowerMode.SelectedIndex > -1)
				{
					Globals.WirelessPowerMode = Globals.PowerModePositions[cmbPowerMode.SelectedIndex];
				}
				// The hidden-SSID choice is saved only when the device offers the option and a
				// position list exists.
				if (Globals.HiddenSSID != null)
				{
					if (Globals.HiddenSSIDPositions != null && cmbHiddenSSID.SelectedIndex > -1)
					{
						Globals.WirelessHiddenSSID = Globals.HiddenSSIDPositions[cmbHiddenSSID.SelectedIndex];
					}
				}
			}
			else
			{
				// Without a band combo, type and channel may be unselected. Each index is checked
				// against its Positions array before lookup, so a shorter array leaves the old
				// value in place.
				Globals.LastPage = this.Name;
				Globals.SSID = txtSSID.Text.Trim();
				if (cmbNetworkType.SelectedIndex > -1)
				{
					// Length >= index + 1 means index < Length; for example, index 2 needs at
					// least 3 entries.
					if (Globals.NetworkTypePositions.Length >= cmbNetworkType.SelectedIndex + 1)
					{
						Globals.WirelessNetworkType = Globals.NetworkTypePositions[cmbNetworkType.SelectedIndex];
					}
				}
				if (cmbChannel.SelectedIndex > -1)
				{
					if (Globals.ChannelPositions.Length >= cmbChannel.SelectedIndex + 1)
					{
						Globals.WirelessChannel = Globals.ChannelPositions[cmbChannel.SelectedIndex];
					}
				}
				// Roaming and power mode are skipped for the new wifi module, whose controls
				// SSID_Load hides.
				if (!Globals.isNewWifiModule)
				{
					if (cmbRoaming.SelectedIndex > -1)
					{
						if (Globals.RoamingPositions.Length >= cmbRoaming.SelectedIndex + 1)
						{
							Globals.WirelessRoaming = Globals.RoamingPositions[cmbRoaming.SelectedIndex];
						}
					}
					if (cmbPowerMode.SelectedIndex > -1)
					{
						if (Globals.PowerModePositions.Length >= cmbPowerMode.SelectedIndex + 1)
						{
							Globals.WirelessPowerMode = Globals.PowerModePositions[cmbPowerMode.SelectedIndex];
						}
					}
				}
				if (Globals.HiddenSSID != null)
				{
					if (Globals.HiddenSSIDPositions != null)
					{
						if (cmbHiddenSSID.SelectedIndex > -1)
						{
							if (Globals.HiddenSSIDPositions.Length >= cmbHiddenSSID.SelectedIndex + 1)
							{
								Globals.WirelessHiddenSSID = Globals.HiddenSSIDPositions[cmbHiddenSSID.SelectedIndex];
							}
						}
					}
				}
			}
            // make sure the next page is set
            m_NextPage = "Security";
            return m_NextPage;
        }

        /// <summary>
        /// Returns the page captured in SSID_Enter, so Back goes to wherever the user came from
        /// rather than to a fixed page.
        /// </summary>
        protected override string OnWizardBack()
        {
            return m_LastPage;
        }

        /// <summary>
        /// Recomputes the Next/Back buttons each time the page becomes active, because the name box
        /// may already hold a value restored from Globals.
        /// </summary>
        protected override bool OnSetActive()
        {
            // call the default implementation
            if (!base.OnSetActive())
                return false;
            ButtonStatus(this, null);
            return true;
        }

        /// <summary>
        /// Sets the labels from Globals strings and hides controls the device lacks. The values for
        /// each visit are filled in SSID_Enter.
        /// </summary>
        private void SSID_Load(object sender, EventArgs e)
        {
            m_titleLabel.Text = AppCfg.Globals.GetString("WSWizard_Label_SSID");
            m_subtitleLabel.Text = AppCfg.Globals.GetString("WSWizard_Label_EnterSSID");

            // An empty band string hides only the label; SSID_Enter decides separately whether the
            // band combo is shown.
            if (Globals.BandString != "")
            {
                lblBand.Visible = true;
                lblBand.Text = Globals.BandString;
            }
            else
            {
                lblBand.Visible = false;
            }

            lblNetworkName.Text = Globals.SSIDString;
            // When this changes the text, TextChanged raises ButtonStatus as well.
            txtSSID.Text = Globals.SSID;

            lblNetworkType.Text = Globals.NetworkTypeString;

            lblChannel.Text = Globals.ChannelString;

            lblRoaming.Text = Globals.RoamingString;
            lblPowerMode.Text = Globals.PowerModeString;
          

            if (Globals.isNewWifiModule)
            {
                lblRoaming.Visible = false;
                lblPowerMode.Visible = false;
                cmbRoaming.Visible = false;
                cmbPowerMode.Visible = false;
            }

            // A null or empty channel string hides the channel combo but leaves its label as set
            // above.
            if(Globals.ChannelString == null || Globals.ChannelString.Length == 0)
            {
               cmbChannel.Visible = false;
               
            }
        }

		/// <summary>
		/// Runs on every visit. It decides where Back leads and reloads each combo from Globals so
		/// earlier choices reappear.
		/// </summary>
		private void SSID_Enter(object sender, EventArgs e)
		{
			int index = 0;
			string value = "";

			// Say the user came from page A: m_LastPage becomes A. After Next to "Security", a
			// later return with LastPage "Security" matches m_NextPage, so Globals.LastPage is
			// reset to A and Back still leads to A.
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
			if (Globals.Band != null)
			{
				cmbBand.Visible = true;
				cmbBand.Items.Clear();
				cmbBand.Items.AddRange(Globals.Band);
				value = Globals.WirelessBand;
				// IndexOf gives -1 when the stored value is not in the list, and a SelectedIndex
				// of -1 leaves no item chosen.
				index = Array.IndexOf(Globals.BandPositions, value);
				cmbBand.SelectedIndex = index;
			}
			else
			{
				cmbBand.Visible = false;
			}
			cmbNetworkType.Items.Clear();
			cmbNetworkType.Items.AddRange(Globals.NetworkType);
			value = Globals.WirelessNetworkType;
			index = Array.IndexOf(Globals.NetworkTypePositions, value);
			cmbNetworkType.SelectedIndex = index;
			if (index > -1)
			{
				// Same rule as cmbNetworkType_SelectedIndexChanged, but read from
				// Globals.NetworkTypeFieldNames rather than the device's array: the channel is
				// editable only for ad hoc types.
				string networkType = Globals.NetworkTypeFieldNames[index];
				if (networkType == "Ad Hoc" || networkType == "Ad-hoc")
				{
					lblChannel.Enabled = true;
					cmbChannel.Enabled = true;
				}
				else
				{
					lblChannel.Enabled = false;
					cmbChannel.Enabled = false;
				}
			}
			else
			{
				lblChannel.Enabled = false;
				cmbChannel.Enabled = false;
			}
			cmbChannel.Items.Clear();
			cmbChannel.Items.AddRange(Globals.Channel);
			value = Globals.WirelessChannel;
			index = Array.IndexOf(Globals.ChannelPositions, value);
			// An unknown stored channel falls back to the first item; with an empty list the index
			// stays -1.
			if (index == -1)
			{
				if (cmbChannel.Items.Count > 0)
				{
					index = 0;
				}
			}
			cmbChannel.SelectedIndex = index;
			if (!Globals.isNewWifiModule)
			{
				cmbRoaming.Items.Clear();
				cmbRoaming.Items.AddRange(Globals.Roaming);
				value = Globals.WirelessRoaming;
				index = Array.IndexOf(Globals.RoamingPositions, value);
				cmbRoaming.SelectedIndex = index;
				cmbPowerMode.Items.Clear();
				cmbPowerMode.Items.AddRange(Globals.PowerMode);
				value = Globals.WirelessPowerMode;
				index = Array.IndexOf(Globals.PowerModePositions, value);
				cmbPowerMode.SelectedIndex = index;
			}
			if (Globals.HiddenSSID != null)
			{
				if (Globals.HiddenSSIDPositions != null)
				{
					lblHiddenSSID.Text = Globals.HiddenSSIDString;
					cmbHiddenSSID.Items.Clear();
					cmbHiddenSSID.Items.AddRange(Globals.HiddenSSID);
					value = Globals.WirelessHiddenSSID;
					index = Array.IndexOf(Globals.HiddenSSIDPositions, value);
					cmbHiddenSSID.SelectedIndex = index;
					// Every branch below returns, so the hidden-SSID controls are shown only when
					// both arrays exist and the list has at least one item.
					if (cmbHiddenSSID.Items.Count > 0)
					{
						lblHiddenSSID.Visible = true;
						cmbHiddenSSID.Visible = true;
						return;
					}
					lblHiddenSSID.Visible = false;
					cmbHiddenSSID.Visible = false;
					return;
				}
				else
				{
					lblHiddenSSID.Visible = false;
					cmbHiddenSSID.Visible = false;
					return;
				}
			}
			else
			{
				lblHiddenSSID.Visible = false;
				cmbHiddenSSID.Visible = false;
				return;
			}
		}


        /// <summary>
        /// An empty or blank name allows only Back. Otherwise the untrimmed text goes to
        /// ValidateSSID, and any exception from it counts as invalid.
        /// </summary>
        private void ButtonStatus(object sender, EventArgs e)
        {
            if (txtSSID.Text.Trim().Length == 0)
            {
                Wizard.SetWizardButtons(Quabedor.WizardTemplate.WizardButton.Back);
                return;
            }
            try
            {
                Globals.gobjDevice.ValidateSSID(txtSSID.Text);
                Wizard.SetWizardButtons(Quabedor.WizardTemplate.WizardButton.Next | Quabedor.WizardTemplate.WizardButton.Back);
            }
            catch (Exception)
            {
                Wizard.SetWizardButtons(Quabedor.WizardTemplate.WizardButton.Back);
            }
        }




        /// <summary>
        /// the network type changed, determine whether the channel combo is enabled
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbNetworkType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores an empty selection or an index beyond the device's field-name list, leaving
            // the channel controls as they were.
            if (cmbNetworkType.SelectedIndex < 0 || Globals.gobjDevice.NetworkTypeFieldNames.Length < cmbNetworkType.SelectedIndex + 1)
            {
                return;
            }
            string networkType = Globals.gobjDevice.NetworkTypeFieldNames[cmbNetworkType.SelectedIndex];
            if (networkType == "Ad Hoc" || networkType == "Ad-hoc")
            {
                lblChannel.Enabled = true;
                cmbChannel.Enabled = true;
            }
            else
            {
                lblChannel.Enabled = false;
                cmbChannel.Enabled = false;
            }
        }

    }

    /// <summary>
    /// Carries a SupportedDeviceCollection in an event. The property is a plain get/set over one
    /// field and stays null until set.
    /// </summary>
    public class SupportedDevicesEventArgs : EventArgs
    {
        private SupportedDeviceCollection _devices;

        public SupportedDevicesEventArgs() { }

        public SupportedDeviceCollection SupportedDevices
        {
            get { return _devices; }
            set { _devices = value; }
        }
    }
}
