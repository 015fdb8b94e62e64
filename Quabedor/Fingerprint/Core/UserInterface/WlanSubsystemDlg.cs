using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Infragistics.Win.UltraWinEditors;
using Quabedor.Shared.Utilities;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Configuration;
using Quabedor.Fingerprint.Core.Device;
using Quabedor.Fingerprint.Core.Discovery;


namespace Quabedor.Fingerprint.Core.UserInterface
{
    /// <summary>
    /// Inherits the dialog shell from SubsystemDlgBase; _device, _relations, TabControl,
    /// BackButton, ApplyButton, AcceptButton, errorProvider and FactoryDefault_Click are used below
    /// but declared in that base. Every method casts _device to FpDevice, reading UserConfig for
    /// editable values and DeviceConfig for values reported by the device.
    /// </summary>
    public class WlanSubsystemDlg : SubsystemDlgBase
    {
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel46;
        private Infragistics.Win.Misc.UltraLabel ultraLabel51;
        private Infragistics.Win.Misc.UltraLabel ultraLabel30;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
        private Infragistics.Win.Misc.UltraButton WirelessFactoryDefaultButton;
        private Infragistics.Win.Misc.UltraButton AuthenitacionFactoryDefaultButton;
        private Infragistics.Win.Misc.UltraButton SettingsFactoryDefaultButton;
        private Infragistics.Win.Misc.UltraButton CertificateFactoryDefaultButton;
        /// <summary>
        /// Free-text network name bound to the Ssid parameter; ValidateControls rejects it on tab 2
        /// when it is blank after trimming.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor Ssid;
        /// <summary>
        /// Region list used on boards other than the FensanorUpgrade and DeltaUpgrade revisions;
        /// SetChannels reads its selected text to size the channel list, and
        /// RegionUnlockCode_ValueChanged disables it while an unlock code is typed.
        /// </summary>
        private System.Windows.Forms.ComboBox RegionCode;
        /// <summary>
        /// One open-file dialog is shared by the certificate, PAC, client certificate and client
        /// key browse buttons; each click handler sets Multiselect and Filter again before showing
        /// it, so none depends on the settings left by another.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.Misc.UltraLabel lblDNSName;
        private Infragistics.Win.Misc.UltraLabel ultraLabel17;
        private Infragistics.Win.Misc.UltraLabel lblNetmask;
        private Infragistics.Win.Misc.UltraLabel lblDefaultRouter;
        private Infragistics.Win.Misc.UltraLabel lblIPAddress;
        private Infragistics.Win.Misc.UltraLabel lblIPSelection;
        private Infragistics.Win.Misc.UltraLabel ultraLabel11;
        private Infragistics.Win.Misc.UltraLabel ultraLabel12;
        private Infragistics.Win.Misc.UltraLabel ultraLabel13;
        private Infragistics.Win.Misc.UltraLabel ultraLabel14;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private Infragistics.Win.Misc.UltraLabel lblSignalStrength;
        /// <summary>
        /// Shows the bar image that SetSignalImage picks from the signal strength percentage.
        /// </summary>
        private System.Windows.Forms.PictureBox picSignalStrengthValue;
        private Infragistics.Win.Misc.UltraLabel lblAuthenticated;
        private Infragistics.Win.Misc.UltraLabel lblSpeed;
        private Infragistics.Win.Misc.UltraLabel lblConnected;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox3;
        private Infragistics.Win.Misc.UltraGroupBox authenticationGroup;
        /// <summary>
        /// Protocol list for the WPA option, filled in the constructor with optional EAP-FAST and
        /// TLS entries, the shared TTLS/PEAP/LEAP list and a final preshared-key entry. Its Text is
        /// compared by exact string in UpdateAuthenticationOptions, SetFlowButtons and both
        /// navigation handlers.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbProtocolWpa;
        /// <summary>
        /// Protocol list for the dynamic WEP option; when that option is chosen, its text becomes
        /// the EapType parameter value.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbProtocolDwep;
        private System.Windows.Forms.RadioButton AuthenticationWPA;
        private System.Windows.Forms.RadioButton AuthenticationDWEP;
        private System.Windows.Forms.RadioButton AuthenticationSWEP;
        private System.Windows.Forms.RadioButton AuthenticationNone;
        private Infragistics.Win.Misc.UltraLabel ultraLabel25;
        private Infragistics.Win.Misc.UltraLabel ultraLabel45;
        private Infragistics.Win.Misc.UltraGroupBox protocolGroup;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ServerCommonName2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel24;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ServerCommonName1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel23;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor OuterName;
        private Infragistics.Win.Misc.UltraLabel ultraLabel21;
        private Infragistics.Win.Misc.UltraLabel ultraLabel20;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor EapPassword;
        private Infragistics.Win.Misc.UltraLabel ultraLabel19;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor EapUser;
        private Infragistics.Win.Misc.UltraLabel ultraLabel33;
        private System.Windows.Forms.ComboBox InnerAuthentication;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkValidateServerCert;
        private Infragistics.Win.Misc.UltraGroupBox wpapskGroup;
        private Infragistics.Win.Misc.UltraLabel ultraLabel49;
        private Infragistics.Win.Misc.UltraGroupBox swepGroup;
        private Infragistics.Win.Misc.UltraLabel ultraLabel31;
        private Infragistics.Win.Misc.UltraLabel ultraLabel27;
        private Infragistics.Win.Misc.UltraLabel ultraLabel28;
        private Infragistics.Win.Misc.UltraLabel ultraLabel29;
        private Infragistics.Win.Misc.UltraLabel ultraLabel32;
        private System.Windows.Forms.ComboBox WepActiveKey;
        private Infragistics.Win.Misc.UltraGroupBox CertificateGroup;
        private Infragistics.Win.Misc.UltraButton btnShowCertInfo;
        private Infragistics.Win.Misc.UltraButton CertBrowseButton;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor CertificatePath;
        private System.Windows.Forms.RadioButton rbCertUpload;
        private System.Windows.Forms.RadioButton rbCertDefault;
        private System.Windows.Forms.RadioButton rbCertCurrent;
        private Infragistics.Win.Misc.UltraLabel ultraLabel22;
        private Infragistics.Win.Misc.UltraLabel ultraLabel26;
        private Infragistics.Win.Misc.UltraLabel lblSupplicantNote;
        private Infragistics.Win.Misc.UltraLabel lblNote;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private System.Windows.Forms.ComboBox AuthenticationMode;
        private System.Windows.Forms.ComboBox PowerMode;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private System.Windows.Forms.ComboBox Roaming;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        /// <summary>
        /// WPA version list whose entries depend on Band, Wpa2Enable and CPUBoardRev; its selected
        /// text decides which of WpaEnable, Wpa2Enable and WpaWpa2Mixed are switched on.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbWPA;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkAdhoc;
        private System.Windows.Forms.ComboBox cmbChannel;
        private System.Windows.Forms.TextBox WepKey3;
        private System.Windows.Forms.TextBox WepKey2;
        private System.Windows.Forms.TextBox WepKey1;
        private System.Windows.Forms.TextBox WepKey4;
        /// <summary>
        /// Any text typed here disables the RegionCode list. The box is hidden on the two upgrade
        /// board revisions and disabled when the RegionUnlockCode parameter is inactive.
        /// </summary>
        private System.Windows.Forms.TextBox RegionUnlockCode;
        private System.Windows.Forms.TextBox PresharedKey;
        private System.Windows.Forms.TextBox CertPassword;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// One-based number of the visible tab, written only by DisplayTab. Tab 1 holds the status
        /// groups, 2 the SSID and region, 3 the authentication choice, 4 the WEP, preshared-key or
        /// EAP settings, 5 the server certificate, 6 the PAC file, and 7 the client certificate and
        /// key.
        /// </summary>
        int _currTabPage;
        /// <summary>
        /// Message from the last ValidateControls call; it is empty when validation passed and is
        /// shown in a message box by the Accept and Apply handlers when it failed.
        /// </summary>
        string _strError;
        private System.Windows.Forms.TextBox RegionCode2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl7;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkAcqPAC;
        private Infragistics.Win.Misc.UltraGroupBox PACGroup;
        private System.Windows.Forms.TextBox PACPassword;
        private Infragistics.Win.Misc.UltraButton PACBrowseButton;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor PACPath;
        private System.Windows.Forms.RadioButton rbPACUpload;
        private System.Windows.Forms.RadioButton rbPACCurrent;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl8;
        private Infragistics.Win.Misc.UltraGroupBox gpClientCertificate;
        private System.Windows.Forms.TextBox txtClientCertPassword;
        private Infragistics.Win.Misc.UltraButton btnClientCertBrowse;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtClientCertificatePath;
        private System.Windows.Forms.RadioButton rbClientCertUpload;
        private System.Windows.Forms.RadioButton rbClientCertCurrent;
        private Infragistics.Win.Misc.UltraLabel ultraLabel10;
        private Infragistics.Win.Misc.UltraLabel ultraLabel15;
        private Infragistics.Win.Misc.UltraGroupBox gpClientKey;
        private System.Windows.Forms.TextBox txtClientKeyPassword;
        private Infragistics.Win.Misc.UltraButton btnClientKeyBrowse;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtClientKeyPath;
        private System.Windows.Forms.RadioButton rbClientKeyUpload;
        private System.Windows.Forms.RadioButton rbClientKeyCurrent;
        private Infragistics.Win.Misc.UltraLabel ultraLabel16;
        private Infragistics.Win.Misc.UltraLabel ultraLabel18;
        private System.Windows.Forms.ComboBox cmbBand;
        private Infragistics.Win.Misc.UltraLabel lblBand;
        private Infragistics.Win.Misc.UltraLabel lblChannel;
        /// <summary>
        /// Set to true by Authentication_Changed and cleared only in the constructor. While it is
        /// true, UpdateAuthenticationOptions resets the inner authentication for tunneled protocols
        /// instead of showing the stored value.
        /// </summary>
        private bool InnerChange_Main;
        /// <summary>
        /// Becomes true on the first channel selection change. From then on SetChannels takes the
        /// band and channel from the on-screen lists rather than from the stored parameters, so the
        /// user's pick survives a region or band change.
        /// </summary>
        private bool channelChange;
        /// <summary>
        /// True while LoadDataToControls copies parameters into controls, so Authentication_Changed
        /// ignores the selection events that copying raises; that method resets it in its finally
        /// block.
        /// </summary>
        private bool loadData;

        #region Windows Form Designer generated code
        /// <summary>
        /// Builds the controls and shows tab 1, but skips SetFlowButtons while _device is null,
        /// because that method reads the device configuration.
        /// </summary>
        public WlanSubsystemDlg() 
        { 
            this.InitializeComponent();
			
            this.DisplayTab(1);
            if (this._device != null)
            {
                this.SetFlowButtons();
            }

            // Back stays visible for the wizard flow; SetFlowButtons decides whether it is
            // enabled.
            this.BackButton.Visible = true;
        }

        /// <summary>
        /// Shapes the form for the device before any data is loaded, then fills the protocol and
        /// WPA lists so that LoadDataToControls can later select entries by text. The test "Band is
        /// Active and its text is not empty" recurs throughout the class and marks the dual-band
        /// layout.
        /// </summary>
        public WlanSubsystemDlg(Quabedor.Shared.IDevice device, string title)
            : base(device, title)
        {
            this.InitializeComponent();
            // A drop-down list style lets users pick only list entries, so the combo's Text is
            // either empty or one of the protocol strings compared elsewhere.
            this.cmbProtocolDwep.DropDownStyle = ComboBoxStyle.DropDownList;
            Quabedor.Fingerprint.Core.Configuration.Configset config = ((FpDevice)_device).UserConfig;
            // Dual-band layout. The speed row is hidden and the signal and authentication rows
            // move up 20 pixels (the signal label from y 68 to 48), and the ad hoc box is worded
            // as a direct network. The band picker appears, and the dynamic WEP option is hidden
            // with the WPA row moved up into its place (y 114 to 66).
            if (config.Parameters.Band.Active && config.Parameters.Band.ToString() != "")
            {
                this.ultraLabel2.Visible = false;
                this.lblSpeed.Visible = false;
                this.ultraLabel3.Location = new Point(20, 48);
                this.picSignalStrengthValue.Location = new Point(156, 44);
                this.lblSignalStrength.Location = new Point(204, 48);
                this.ultraLabel4.Location = new Point(20, 68);
                this.lblAuthenticated.Location = new Point(156, 68);
                this.chkAdhoc.Text = "This is a direct network";
                this.lblBand.Visible = true;
                this.cmbBand.Visible = true;
                this.AuthenticationDWEP.Visible = false;
                this.ultraLabel45.Visible = false;
                this.cmbProtocolDwep.Visible = false;
                this.AuthenticationWPA.Location = new Point(16, 66);
                this.cmbWPA.Location = new Point(157, 66);
                this.ultraLabel25.Location = new Point(93, 97);
                this.cmbProtocolWpa.Location = new Point(157, 93);
            }
            else
            {
                // Single-band layout. Every position is set explicitly, so the final layout does
                // not depend on where the resource file placed these controls.
                this.ultraLabel2.Visible = true;
                this.lblSpeed.Visible = true;
			    this.ultraLabel2.Location = new Point(20, 48);
			    this.lblSpeed.Location = new Point(156, 48);
			    this.ultraLabel3.Location = new Point(20, 68);
			    this.picSignalStrengthValue.Location = new Point(156, 64); 
			    this.lblSignalStrength.Location = new Point(204, 68);
			    this.ultraLabel4.Location = new Point(20, 88);
			    this.lblAuthenticated.Location = new Point(156, 88);
			    this.chkAdhoc.Text = "This is an ad hoc network";
                this.lblBand.Visible = false;
                this.cmbBand.Visible = false;
                this.AuthenticationDWEP.Visible = true;
                this.ultraLabel45.Visible = true;
                this.cmbProtocolDwep.Visible = true;
			    this.AuthenticationWPA.Location = new Point(16, 114);
			    this.cmbWPA.Location = new Point(157, 114);
			    this.ultraLabel25.Location = new Point(93, 145);
			    this.cmbProtocolWpa.Location = new Point(157, 141);
            }

            // EAP protocols appended to both protocol lists after any device-specific entries.
            string[] items = {                  "TTLS",
                                                "PEAP",
                                                "LEAP"};

            // On the FensanorUpgrade and DeltaUpgrade board revisions, EAP-FAST is added first, so
            // it sits at index 0 and becomes the default selection; the region unlock row is
            // hidden on those boards.
            if ((config.Parameters.CPUBoardRev.Active && config.Parameters.CPUBoardRev.Value == (int)CPUBoardRevParameter.enumedValueList.FensanorUpgrade) || (config.Parameters.CPUBoardRev.Active && config.Parameters.CPUBoardRev.Value == (int)CPUBoardRevParameter.enumedValueList.DeltaUpgrade))
            {
                this.cmbProtocolDwep.Items.Add("EAP-FAST");
                this.cmbProtocolWpa.Items.Add("EAP-FAST");
                this.ultraLabel51.Visible = false;
                this.RegionUnlockCode.Visible = false;
            }
            else if (config.Parameters.PACName.Active && config.Parameters.PACValidation.Active && ((FpDevice)this._device).Model.Contains("PB"))
            {
                // PAC-capable devices whose model text contains "PB" also get EAP-FAST first but
                // keep the unlock row.
                this.cmbProtocolDwep.Items.Add("EAP-FAST");
                this.cmbProtocolWpa.Items.Add("EAP-FAST");
                this.ultraLabel51.Visible = true;
                this.RegionUnlockCode.Visible = true;
            }
            else
            {
                this.ultraLabel51.Visible = true;
                this.RegionUnlockCode.Visible = true;
            }

            // TLS goes only into the WPA list, and only when both the client certificate and
            // client key names are active. With EAP-FAST and TLS present, the WPA list reads
            // EAP-FAST, TLS, TTLS, PEAP, LEAP, then the preshared-key entry.
            if(config.Parameters.ClientCertificateName.Active && config.Parameters.ClientKeyName.Active)
            {
                this.cmbProtocolWpa.Items.Add("TLS");
            }

            this.cmbProtocolDwep.Items.AddRange(items);
            // Index 0 is selected before the handler is attached, so this initial selection does
            // not run Authentication_Changed.
            this.cmbProtocolDwep.SelectedIndex = 0;
            this.cmbProtocolDwep.SelectedIndexChanged += new EventHandler(this.Authentication_Changed);

            this.cmbProtocolWpa.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbProtocolWpa.Items.AddRange(items);
            // The preshared-key entry goes last; UpdateAuthenticationOptions treats any WPA
            // protocol text that matches no EAP name as this choice.
            this.cmbProtocolWpa.Items.Add("Preshared Key (PSK)");
            this.cmbProtocolWpa.SelectedIndex = 0;
            this.cmbProtocolWpa.SelectedIndexChanged += new EventHandler(this.Authentication_Changed);

            this.cmbWPA.DropDownStyle = ComboBoxStyle.DropDownList;
            // Band devices choose between mixed WPA/WPA2 and WPA2. Other devices get WPA2 as a
            // second entry when Wpa2Enable is active and the board is an upgrade revision or
            // reports no CPUBoardRev; otherwise WPA is the only entry.
            if (config.Parameters.Band.Active && config.Parameters.Band.ToString() != "")
            {
                string[] items_2 = { "WPA/WPA2 Mixed", "WPA2" };

                this.cmbWPA.Items.AddRange(items_2);
            }
            else
            {
                if (config.Parameters.Wpa2Enable.Active && ((config.Parameters.CPUBoardRev.Active && config.Parameters.CPUBoardRev.Value == (int)CPUBoardRevParameter.enumedValueList.FensanorUpgrade) || (config.Parameters.CPUBoardRev.Active && config.Parameters.CPUBoardRev.Value == (int)CPUBoardRevParameter.enumedValueList.DeltaUpgrade) || (!config.Parameters.CPUBoardRev.Active)))
                {
                    string[] itmes_1 = { "WPA", "WPA2" };

                    this.cmbWPA.Items.AddRange(itmes_1);
                }
                else
                {
                    string[] items_1 = { "WPA" };

                    this.cmbWPA.Items.AddRange(items_1);
                }
            }
            this.cmbWPA.SelectedIndex = 0;
            // Attached after the default selection, for the same reason as on the protocol lists.
            this.cmbWPA.SelectedIndexChanged += new EventHandler(this.Authentication_Changed);
			
            // Runs before SetFlowButtons, so options disabled for low memory are already disabled
            // when the flow buttons are computed.
            this.SupplicantDependent();
            this.DisplayTab(1);
            this.SetFlowButtons();
            // Both flags start false, so the first LoadDataToControls keeps the stored inner
            // authentication and channel values.
            this.InnerChange_Main = false;
            this.channelChange = false;
			
            this.BackButton.Visible = true;
        }

        /// <summary>
        /// Enables dynamic WEP, WPA and the WPA version list only when
        /// UserConfig.Options.GetRamSize() returns at least 9000, and shows the two note labels
        /// otherwise; for example, a result of 8192 disables all three. chkAdhoc_CheckedChanged
        /// calls this again when ad hoc mode is switched off, to restore those options.
        /// </summary>
        private void SupplicantDependent()
        {
            Quabedor.Fingerprint.Core.Configuration.Configset config = ((FpDevice)_device).UserConfig;

            if (config.Options.GetRamSize() < 9000)
            {
                this.AuthenticationDWEP.Enabled = false;
                this.AuthenticationWPA.Enabled = false;
                this.cmbWPA.Enabled = false;
                this.lblSupplicantNote.Visible = true;
                this.lblNote.Visible = true;
            }
            else
            {
                this.AuthenticationDWEP.Enabled = true;
                this.AuthenticationWPA.Enabled = true;
                this.cmbWPA.Enabled = true;
                this.lblSupplicantNote.Visible = false;
                this.lblNote.Visible = false;
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Disposes the component container only when called with disposing true; the base
            // Dispose runs in both cases.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Designer generated code
        /// <summary>
        /// Creates every control from the resource file and wires most event handlers; the protocol
        /// and WPA version combos get their handler later, in the constructor. ultraTab3 carries
        /// ultraTabPageControl6 (WEP, preshared key and EAP settings) and ultraTab4 carries
        /// ultraTabPageControl5 (server certificate), so the page names do not follow the tab
        /// order.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WlanSubsystemDlg));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.lblChannel = new Infragistics.Win.Misc.UltraLabel();
            this.cmbBand = new System.Windows.Forms.ComboBox();
            this.lblBand = new Infragistics.Win.Misc.UltraLabel();
            this.cmbChannel = new System.Windows.Forms.ComboBox();
            this.chkAdhoc = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.PowerMode = new System.Windows.Forms.ComboBox();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.Roaming = new System.Windows.Forms.ComboBox();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox3 = new Infragistics.Win.Misc.UltraGroupBox();
            this.RegionCode2 = new System.Windows.Forms.TextBox();
            this.RegionUnlockCode = new System.Windows.Forms.TextBox();
            this.ultraLabel46 = new Infragistics.Win.Misc.UltraLabel();
            this.RegionCode = new System.Windows.Forms.ComboBox();
            this.ultraLabel51 = new Infragistics.Win.Misc.UltraLabel();
            this.WirelessFactoryDefaultButton = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel30 = new Infragistics.Win.Misc.UltraLabel();
            this.Ssid = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.AuthenticationMode = new System.Windows.Forms.ComboBox();
            this.lblNote = new Infragistics.Win.Misc.UltraLabel();
            this.lblSupplicantNote = new Infragistics.Win.Misc.UltraLabel();
            this.authenticationGroup = new Infragistics.Win.Misc.UltraGroupBox();
            this.cmbWPA = new System.Windows.Forms.ComboBox();
            this.cmbProtocolWpa = new System.Windows.Forms.ComboBox();
            this.cmbProtocolDwep = new System.Windows.Forms.ComboBox();
            this.AuthenticationWPA = new System.Windows.Forms.RadioButton();
            this.AuthenticationDWEP = new System.Windows.Forms.RadioButton();
            this.AuthenticationSWEP = new System.Windows.Forms.RadioButton();
            this.AuthenticationNone = new System.Windows.Forms.RadioButton();
            this.ultraLabel25 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel45 = new Infragistics.Win.Misc.UltraLabel();
            this.AuthenitacionFactoryDefaultButton = new Infragistics.Win.Misc.UltraButton();
            this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.SettingsFactoryDefaultButton = new Infragistics.Win.Misc.UltraButton();
            this.wpapskGroup = new Infragistics.Win.Misc.UltraGroupBox();
            this.PresharedKey = new System.Windows.Forms.TextBox();
            this.ultraLabel49 = new Infragistics.Win.Misc.UltraLabel();
            this.swepGroup = new Infragistics.Win.Misc.UltraGroupBox();
            this.WepKey4 = new System.Windows.Forms.TextBox();
            this.WepKey3 = new System.Windows.Forms.TextBox();
            this.WepKey2 = new System.Windows.Forms.TextBox();
            this.WepKey1 = new System.Windows.Forms.TextBox();
            this.ultraLabel31 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel27 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel28 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel29 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel32 = new Infragistics.Win.Misc.UltraLabel();
            this.WepActiveKey = new System.Windows.Forms.ComboBox();
            this.protocolGroup = new Infragistics.Win.Misc.UltraGroupBox();
            this.ServerCommonName2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel24 = new Infragistics.Win.Misc.UltraLabel();
            this.ServerCommonName1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel23 = new Infragistics.Win.Misc.UltraLabel();
            this.OuterName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel21 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel20 = new Infragistics.Win.Misc.UltraLabel();
            this.EapPassword = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel19 = new Infragistics.Win.Misc.UltraLabel();
            this.EapUser = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel33 = new Infragistics.Win.Misc.UltraLabel();
            this.InnerAuthentication = new System.Windows.Forms.ComboBox();
            this.chkValidateServerCert = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.CertificateGroup = new Infragistics.Win.Misc.UltraGroupBox();
            this.CertPassword = new System.Windows.Forms.TextBox();
            this.btnShowCertInfo = new Infragistics.Win.Misc.UltraButton();
            this.CertBrowseButton = new Infragistics.Win.Misc.UltraButton();
            this.CertificatePath = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.rbCertUpload = new System.Windows.Forms.RadioButton();
            this.rbCertDefault = new System.Windows.Forms.RadioButton();
            this.rbCertCurrent = new System.Windows.Forms.RadioButton();
            this.ultraLabel22 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel26 = new Infragistics.Win.Misc.UltraLabel();
            this.CertificateFactoryDefaultButton = new Infragistics.Win.Misc.UltraButton();
            this.ultraTabPageControl7 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.PACGroup = new Infragistics.Win.Misc.UltraGroupBox();
            this.PACPassword = new System.Windows.Forms.TextBox();
            this.PACBrowseButton = new Infragistics.Win.Misc.UltraButton();
            this.PACPath = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.rbPACUpload = new System.Windows.Forms.RadioButton();
            this.rbPACCurrent = new System.Windows.Forms.RadioButton();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.chkAcqPAC = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraTabPageControl8 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gpClientKey = new Infragistics.Win.Misc.UltraGroupBox();
            this.txtClientKeyPassword = new System.Windows.Forms.TextBox();
            this.btnClientKeyBrowse = new Infragistics.Win.Misc.UltraButton();
            this.txtClientKeyPath = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.rbClientKeyUpload = new System.Windows.Forms.RadioButton();
            this.rbClientKeyCurrent = new System.Windows.Forms.RadioButton();
            this.ultraLabel16 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel18 = new Infragistics.Win.Misc.UltraLabel();
            this.gpClientCertificate = new Infragistics.Win.Misc.UltraGroupBox();
            this.txtClientCertPassword = new System.Windows.Forms.TextBox();
            this.btnClientCertBrowse = new Infragistics.Win.Misc.UltraButton();
            this.txtClientCertificatePath = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.rbClientCertUpload = new System.Windows.Forms.RadioButton();
            this.rbClientCertCurrent = new System.Windows.Forms.RadioButton();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.lblDNSName = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel17 = new Infragistics.Win.Misc.UltraLabel();
            this.lblNetmask = new Infragistics.Win.Misc.UltraLabel();
            this.lblDefaultRouter = new Infragistics.Win.Misc.UltraLabel();
            this.lblIPAddress = new Infragistics.Win.Misc.UltraLabel();
            this.lblIPSelection = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.lblSignalStrength = new Infragistics.Win.Misc.UltraLabel();
            this.picSignalStrengthValue = new System.Windows.Forms.PictureBox();
            this.lblAuthenticated = new Infragistics.Win.Misc.UltraLabel();
            this.lblSpeed = new Infragistics.Win.Misc.UltraLabel();
            this.lblConnected = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.TabControl)).BeginInit();
            this.TabControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).BeginInit();
            this.ultraGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Ssid)).BeginInit();
            this.ultraTabPageControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.authenticationGroup)).BeginInit();
            this.authenticationGroup.SuspendLayout();
            this.ultraTabPageControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wpapskGroup)).BeginInit();
            this.wpapskGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.swepGroup)).BeginInit();
            this.swepGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.protocolGroup)).BeginInit();
            this.protocolGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ServerCommonName2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ServerCommonName1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OuterName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EapPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EapUser)).BeginInit();
            this.ultraTabPageControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CertificateGroup)).BeginInit();
            this.CertificateGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CertificatePath)).BeginInit();
            this.ultraTabPageControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PACGroup)).BeginInit();
            this.PACGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PACPath)).BeginInit();
            this.ultraTabPageControl8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gpClientKey)).BeginInit();
            this.gpClientKey.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtClientKeyPath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gpClientCertificate)).BeginInit();
            this.gpClientCertificate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtClientCertificatePath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSignalStrengthValue)).BeginInit();
            this.SuspendLayout();
            // 
            // TabControl
            // 
            this.TabControl.Controls.Add(this.ultraTabPageControl3);
            this.TabControl.Controls.Add(this.ultraTabPageControl4);
            this.TabControl.Controls.Add(this.ultraTabPageControl5);
            this.TabControl.Controls.Add(this.ultraTabPageControl6);
            this.TabControl.Controls.Add(this.ultraTabPageControl7);
            this.TabControl.Controls.Add(this.ultraTabPageControl8);
            resources.ApplyResources(this.TabControl, "TabControl");
            // 
            // TabControl.SharedControlsPage
            // 
			this.TabControl.TabPageMargins.ForceSerialization = true;
			ultraTab1.TabPage = this.ultraTabPageControl3;
			resources.ApplyResources(ultraTab1, "ultraTab1");
			ultraTab2.TabPage = this.ultraTabPageControl4;
			resources.ApplyResources(ultraTab2, "ultraTab2");
			ultraTab3.TabPage = this.ultraTabPageControl6;
			resources.ApplyResources(ultraTab3, "ultraTab3");
			ultraTab4.TabPage = this.ultraTabPageControl5;
			resources.ApplyResources(ultraTab4, "ultraTab4");
			ultraTab5.TabPage = this.ultraTabPageControl7;
			resources.ApplyResources(ultraTab5, "ultraTab5");
			ultraTab6.TabPage = this.ultraTabPageControl8;
			resources.ApplyResources(ultraTab6, "ultraTab6");
			this.TabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5,
            ultraTab6});
            this.TabControl.Controls.SetChildIndex(this.ultraTabPageControl8, 0);
            this.TabControl.Controls.SetChildIndex(this.ultraTabPageControl7, 0);
            this.TabControl.Controls.SetChildIndex(this.ultraTabPageControl6, 0);
            this.TabControl.Controls.SetChildIndex(this.ultraTabPageControl5, 0);
            this.TabControl.Controls.SetChildIndex(this.ultraTabPageControl4, 0);
            this.TabControl.Controls.SetChildIndex(this.ultraTabPageControl3, 0);
            this.TabControl.Controls.SetChildIndex(this.ultraTabPageControl2, 0);
            this.TabControl.Controls.SetChildIndex(this.ultraTabSharedControlsPage2, 0);
            // 
            // AcceptButton
            // 
            resources.ApplyResources(this.AcceptButton, "AcceptButton");
            // 
            // ApplyButton
            // 
            resources.ApplyResources(this.ApplyButton, "ApplyButton");
            // 
            // DiscardButton
            // 
            resources.ApplyResources(this.DiscardButton, "DiscardButton");
            // 
            // ultraTabSharedControlsPage2
            // 
            resources.ApplyResources(this.ultraTabSharedControlsPage2, "ultraTabSharedControlsPage2");
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.ultraGroupBox2);
            this.ultraTabPageControl2.Controls.Add(this.ultraGroupBox1);
            resources.ApplyResources(this.ultraTabPageControl2, "ultraTabPageControl2");
            // 
            // BackButton
            // 
            resources.ApplyResources(this.BackButton, "BackButton");
            this.BackButton.Click += new System.EventHandler(this.BackButton_Click);
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.lblChannel);
            this.ultraTabPageControl3.Controls.Add(this.cmbBand);
            this.ultraTabPageControl3.Controls.Add(this.lblBand);
            this.ultraTabPageControl3.Controls.Add(this.cmbChannel);
            this.ultraTabPageControl3.Controls.Add(this.chkAdhoc);
            this.ultraTabPageControl3.Controls.Add(this.PowerMode);
            this.ultraTabPageControl3.Controls.Add(this.ultraLabel6);
            this.ultraTabPageControl3.Controls.Add(this.Roaming);
            this.ultraTabPageControl3.Controls.Add(this.ultraLabel5);
            this.ultraTabPageControl3.Controls.Add(this.ultraGroupBox3);
            this.ultraTabPageControl3.Controls.Add(this.WirelessFactoryDefaultButton);
            this.ultraTabPageControl3.Controls.Add(this.ultraLabel30);
            this.ultraTabPageControl3.Controls.Add(this.Ssid);
            resources.ApplyResources(this.ultraTabPageControl3, "ultraTabPageControl3");
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            // 
            // lblChannel
            // 
            this.lblChannel.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblChannel, "lblChannel");
            this.lblChannel.Name = "lblChannel";
            // 
            // cmbBand
            // 
            this.cmbBand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbBand, "cmbBand");
            this.cmbBand.Items.AddRange(new object[] {
            resources.GetString("cmbBand.Items"),
            resources.GetString("cmbBand.Items1")});
            this.cmbBand.Name = "cmbBand";
            this.cmbBand.SelectedIndexChanged += new System.EventHandler(this.cmbBand_SelectedIndexChanged);
            // 
            // lblBand
            // 
            this.lblBand.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblBand, "lblBand");
            this.lblBand.Name = "lblBand";
            // 
            // cmbChannel
            // 
            this.cmbChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbChannel, "cmbChannel");
            this.cmbChannel.Items.AddRange(new object[] {
            resources.GetString("cmbChannel.Items"),
            resources.GetString("cmbChannel.Items1"),
            resources.GetString("cmbChannel.Items2"),
            resources.GetString("cmbChannel.Items3")});
            this.cmbChannel.Name = "cmbChannel";
            this.cmbChannel.SelectedIndexChanged += new System.EventHandler(this.cmbChannel_SelectedIndexChanged);
            // 
            // chkAdhoc
            // 
            this.chkAdhoc.BackColor = System.Drawing.Color.Transparent;
            this.chkAdhoc.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.chkAdhoc, "chkAdhoc");
            this.chkAdhoc.Name = "chkAdhoc";
            this.chkAdhoc.CheckedChanged += new System.EventHandler(this.chkAdhoc_CheckedChanged);
            this.chkAdhoc.EnabledChanged += new System.EventHandler(this.chkAdhoc_EnabledChanged);
            // 
            // PowerMode
            // 
            this.PowerMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.PowerMode, "PowerMode");
            this.PowerMode.Items.AddRange(new object[] {
            resources.GetString("PowerMode.Items"),
            resources.GetString("PowerMode.Items1"),
            resources.GetString("PowerMode.Items2"),
            resources.GetString("PowerMode.Items3")});
            this.PowerMode.Name = "PowerMode";
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel6, "ultraLabel6");
            this.ultraLabel6.Name = "ultraLabel6";
            // 
            // Roaming
            // 
            this.Roaming.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.Roaming, "Roaming");
            this.Roaming.Items.AddRange(new object[] {
            resources.GetString("Roaming.Items"),
            resources.GetString("Roaming.Items1"),
            resources.GetString("Roaming.Items2"),
            resources.GetString("Roaming.Items3")});
            this.Roaming.Name = "Roaming";
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel5, "ultraLabel5");
            this.ultraLabel5.Name = "ultraLabel5";
            // 
            // ultraGroupBox3
            // 
            this.ultraGroupBox3.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraGroupBox3.Controls.Add(this.RegionCode2);
            this.ultraGroupBox3.Controls.Add(this.RegionUnlockCode);
            this.ultraGroupBox3.Controls.Add(this.ultraLabel46);
            this.ultraGroupBox3.Controls.Add(this.RegionCode);
            this.ultraGroupBox3.Controls.Add(this.ultraLabel51);
            resources.ApplyResources(this.ultraGroupBox3, "ultraGroupBox3");
            this.ultraGroupBox3.Name = "ultraGroupBox3";
            // 
            // RegionCode2
            // 
            resources.ApplyResources(this.RegionCode2, "RegionCode2");
            this.RegionCode2.Name = "RegionCode2";
            // 
            // RegionUnlockCode
            // 
            resources.ApplyResources(this.RegionUnlockCode, "RegionUnlockCode");
            this.RegionUnlockCode.Name = "RegionUnlockCode";
            this.RegionUnlockCode.TextChanged += new System.EventHandler(this.RegionUnlockCode_ValueChanged);
            // 
            // ultraLabel46
            // 
            this.ultraLabel46.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel46, "ultraLabel46");
            this.ultraLabel46.Name = "ultraLabel46";
            // 
            // RegionCode
            // 
            this.RegionCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.RegionCode, "RegionCode");
            this.RegionCode.Items.AddRange(new object[] {
            resources.GetString("RegionCode.Items"),
            resources.GetString("RegionCode.Items1"),
            resources.GetString("RegionCode.Items2"),
            resources.GetString("RegionCode.Items3")});
            this.RegionCode.Name = "RegionCode";
            this.RegionCode.SelectedIndexChanged += new System.EventHandler(this.RegionCode_SelectedIndexChanged);
            // 
            // ultraLabel51
            // 
            resources.ApplyResources(this.ultraLabel51, "ultraLabel51");
            this.ultraLabel51.Name = "ultraLabel51";
            // 
            // WirelessFactoryDefaultButton
            // 
            this.WirelessFactoryDefaultButton.CausesValidation = false;
            resources.ApplyResources(this.WirelessFactoryDefaultButton, "WirelessFactoryDefaultButton");
            this.WirelessFactoryDefaultButton.Name = "WirelessFactoryDefaultButton";
            this.WirelessFactoryDefaultButton.Click += new System.EventHandler(this.WirelessFactoryDefaultButton_Click);
            // 
            // ultraLabel30
            // 
            this.ultraLabel30.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel30, "ultraLabel30");
            this.ultraLabel30.Name = "ultraLabel30";
            // 
            // Ssid
            // 
            resources.ApplyResources(this.Ssid, "Ssid");
            this.Ssid.Name = "Ssid";
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.ultraLabel8);
            this.ultraTabPageControl4.Controls.Add(this.AuthenticationMode);
            this.ultraTabPageControl4.Controls.Add(this.lblNote);
            this.ultraTabPageControl4.Controls.Add(this.lblSupplicantNote);
            this.ultraTabPageControl4.Controls.Add(this.authenticationGroup);
            this.ultraTabPageControl4.Controls.Add(this.AuthenitacionFactoryDefaultButton);
            resources.ApplyResources(this.ultraTabPageControl4, "ultraTabPageControl4");
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            // 
            // ultraLabel8
            // 
            resources.ApplyResources(appearance1, "appearance1");
            this.ultraLabel8.Appearance = appearance1;
            this.ultraLabel8.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel8, "ultraLabel8");
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.WrapText = false;
            // 
            // AuthenticationMode
            // 
            this.AuthenticationMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.AuthenticationMode, "AuthenticationMode");
            this.AuthenticationMode.Name = "AuthenticationMode";
            // 
            // lblNote
            // 
            this.lblNote.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblNote, "lblNote");
            this.lblNote.Name = "lblNote";
            // 
            // lblSupplicantNote
            // 
            this.lblSupplicantNote.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblSupplicantNote, "lblSupplicantNote");
            this.lblSupplicantNote.Name = "lblSupplicantNote";
            // 
            // authenticationGroup
            // 
            this.authenticationGroup.BackColorInternal = System.Drawing.Color.Transparent;
            this.authenticationGroup.Controls.Add(this.cmbWPA);
            this.authenticationGroup.Controls.Add(this.cmbProtocolWpa);
            this.authenticationGroup.Controls.Add(this.cmbProtocolDwep);
            this.authenticationGroup.Controls.Add(this.AuthenticationWPA);
            this.authenticationGroup.Controls.Add(this.AuthenticationDWEP);
            this.authenticationGroup.Controls.Add(this.AuthenticationSWEP);
            this.authenticationGroup.Controls.Add(this.AuthenticationNone);
            this.authenticationGroup.Controls.Add(this.ultraLabel25);
            this.authenticationGroup.Controls.Add(this.ultraLabel45);
            resources.ApplyResources(this.authenticationGroup, "authenticationGroup");
            this.authenticationGroup.Name = "authenticationGroup";
            // 
            // cmbWPA
            // 
            resources.ApplyResources(this.cmbWPA, "cmbWPA");
            this.cmbWPA.Name = "cmbWPA";
            // 
            // cmbProtocolWpa
            // 
            resources.ApplyResources(this.cmbProtocolWpa, "cmbProtocolWpa");
            this.cmbProtocolWpa.Name = "cmbProtocolWpa";
            // 
            // cmbProtocolDwep
            // 
            resources.ApplyResources(this.cmbProtocolDwep, "cmbProtocolDwep");
            this.cmbProtocolDwep.Name = "cmbProtocolDwep";
            // 
            // AuthenticationWPA
            // 
            resources.ApplyResources(this.AuthenticationWPA, "AuthenticationWPA");
            this.AuthenticationWPA.Name = "AuthenticationWPA";
            this.AuthenticationWPA.Click += new System.EventHandler(this.Authentication_Changed);
            // 
            // AuthenticationDWEP
            // 
            resources.ApplyResources(this.AuthenticationDWEP, "AuthenticationDWEP");
            this.AuthenticationDWEP.Name = "AuthenticationDWEP";
            this.AuthenticationDWEP.Click += new System.EventHandler(this.Authentication_Changed);
            // 
            // AuthenticationSWEP
            // 
            resources.ApplyResources(this.AuthenticationSWEP, "AuthenticationSWEP");
            this.AuthenticationSWEP.Name = "AuthenticationSWEP";
            this.AuthenticationSWEP.Click += new System.EventHandler(this.Authentication_Changed);
            // 
            // AuthenticationNone
            // 
            this.AuthenticationNone.Checked = true;
            resources.ApplyResources(this.AuthenticationNone, "AuthenticationNone");
            this.AuthenticationNone.Name = "AuthenticationNone";
            this.AuthenticationNone.TabStop = true;
            this.AuthenticationNone.Click += new System.EventHandler(this.Authentication_Changed);
            // 
            // ultraLabel25
            // 
            this.ultraLabel25.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel25, "ultraLabel25");
            this.ultraLabel25.Name = "ultraLabel25";
            // 
            // ultraLabel45
            // 
            this.ultraLabel45.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel45, "ultraLabel45");
            this.ultraLabel45.Name = "ultraLabel45";
            // 
            // AuthenitacionFactoryDefaultButton
            // 
            this.AuthenitacionFactoryDefaultButton.CausesValidation = false;
            resources.ApplyResources(this.AuthenitacionFactoryDefaultButton, "AuthenitacionFactoryDefaultButton");
            this.AuthenitacionFactoryDefaultButton.Name = "AuthenitacionFactoryDefaultButton";
            this.AuthenitacionFactoryDefaultButton.Click += new System.EventHandler(this.SecurityTabFactoryDefault_Click);
            // 
            // ultraTabPageControl6
            // 
            this.ultraTabPageControl6.Controls.Add(this.SettingsFactoryDefaultButton);
            this.ultraTabPageControl6.Controls.Add(this.wpapskGroup);
            this.ultraTabPageControl6.Controls.Add(this.swepGroup);
            this.ultraTabPageControl6.Controls.Add(this.protocolGroup);
            resources.ApplyResources(this.ultraTabPageControl6, "ultraTabPageControl6");
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            // 
            // SettingsFactoryDefaultButton
            // 
            this.SettingsFactoryDefaultButton.CausesValidation = false;
            resources.ApplyResources(this.SettingsFactoryDefaultButton, "SettingsFactoryDefaultButton");
            this.SettingsFactoryDefaultButton.Name = "SettingsFactoryDefaultButton";
            this.SettingsFactoryDefaultButton.Click += new System.EventHandler(this.SettingsFactoryDefaultButton_Click);
            // 
            // wpapskGroup
            // 
            this.wpapskGroup.BackColorInternal = System.Drawing.Color.Transparent;
            this.wpapskGroup.Controls.Add(this.PresharedKey);
            this.wpapskGroup.Controls.Add(this.ultraLabel49);
            resources.ApplyResources(this.wpapskGroup, "wpapskGroup");
            this.wpapskGroup.Name = "wpapskGroup";
            // 
            // PresharedKey
            // 
            resources.ApplyResources(this.PresharedKey, "PresharedKey");
            this.PresharedKey.Name = "PresharedKey";
            // 
            // ultraLabel49
            // 
            resources.ApplyResources(this.ultraLabel49, "ultraLabel49");
            this.ultraLabel49.Name = "ultraLabel49";
            // 
            // swepGroup
            // 
            this.swepGroup.BackColorInternal = System.Drawing.Color.Transparent;
            this.swepGroup.Controls.Add(this.WepKey4);
            this.swepGroup.Controls.Add(this.WepKey3);
            this.swepGroup.Controls.Add(this.WepKey2);
            this.swepGroup.Controls.Add(this.WepKey1);
            this.swepGroup.Controls.Add(this.ultraLabel31);
            this.swepGroup.Controls.Add(this.ultraLabel27);
            this.swepGroup.Controls.Add(this.ultraLabel28);
            this.swepGroup.Controls.Add(this.ultraLabel29);
            this.swepGroup.Controls.Add(this.ultraLabel32);
            this.swepGroup.Controls.Add(this.WepActiveKey);
            resources.ApplyResources(this.swepGroup, "swepGroup");
            this.swepGroup.Name = "swepGroup";
            // 
            // WepKey4
            // 
            resources.ApplyResources(this.WepKey4, "WepKey4");
            this.WepKey4.Name = "WepKey4";
            // 
            // WepKey3
            // 
            resources.ApplyResources(this.WepKey3, "WepKey3");
            this.WepKey3.Name = "WepKey3";
            // 
            // WepKey2
            // 
            resources.ApplyResources(this.WepKey2, "WepKey2");
            this.WepKey2.Name = "WepKey2";
            // 
            // WepKey1
            // 
            resources.ApplyResources(this.WepKey1, "WepKey1");
            this.WepKey1.Name = "WepKey1";
            // 
            // ultraLabel31
            // 
            resources.ApplyResources(this.ultraLabel31, "ultraLabel31");
            this.ultraLabel31.Name = "ultraLabel31";
            // 
            // ultraLabel27
            // 
            resources.ApplyResources(this.ultraLabel27, "ultraLabel27");
            this.ultraLabel27.Name = "ultraLabel27";
            // 
            // ultraLabel28
            // 
            resources.ApplyResources(this.ultraLabel28, "ultraLabel28");
            this.ultraLabel28.Name = "ultraLabel28";
            // 
            // ultraLabel29
            // 
            resources.ApplyResources(this.ultraLabel29, "ultraLabel29");
            this.ultraLabel29.Name = "ultraLabel29";
            // 
            // ultraLabel32
            // 
            this.ultraLabel32.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel32, "ultraLabel32");
            this.ultraLabel32.Name = "ultraLabel32";
            // 
            // WepActiveKey
            // 
            this.WepActiveKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.WepActiveKey, "WepActiveKey");
            this.WepActiveKey.Items.AddRange(new object[] {
            resources.GetString("WepActiveKey.Items"),
            resources.GetString("WepActiveKey.Items1"),
            resources.GetString("WepActiveKey.Items2"),
            resources.GetString("WepActiveKey.Items3"),
            resources.GetString("WepActiveKey.Items4")});
            this.WepActiveKey.Name = "WepActiveKey";
            // 
            // protocolGroup
            // 
            this.protocolGroup.BackColorInternal = System.Drawing.Color.Transparent;
            this.protocolGroup.Controls.Add(this.ServerCommonName2);
            this.protocolGroup.Controls.Add(this.ultraLabel24);
            this.protocolGroup.Controls.Add(this.ServerCommonName1);
            this.protocolGroup.Controls.Add(this.ultraLabel23);
            this.protocolGroup.Controls.Add(this.OuterName);
            this.protocolGroup.Controls.Add(this.ultraLabel21);
            this.protocolGroup.Controls.Add(this.ultraLabel20);
            this.protocolGroup.Controls.Add(this.EapPassword);
            this.protocolGroup.Controls.Add(this.ultraLabel19);
            this.protocolGroup.Controls.Add(this.EapUser);
            this.protocolGroup.Controls.Add(this.ultraLabel33);
            this.protocolGroup.Controls.Add(this.InnerAuthentication);
            this.protocolGroup.Controls.Add(this.chkValidateServerCert);
            resources.ApplyResources(this.protocolGroup, "protocolGroup");
            this.protocolGroup.Name = "protocolGroup";
            // 
            // ServerCommonName2
            // 
            resources.ApplyResources(this.ServerCommonName2, "ServerCommonName2");
            this.ServerCommonName2.Name = "ServerCommonName2";
            // 
            // ultraLabel24
            // 
            this.ultraLabel24.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel24, "ultraLabel24");
            this.ultraLabel24.Name = "ultraLabel24";
            // 
            // ServerCommonName1
            // 
            resources.ApplyResources(this.ServerCommonName1, "ServerCommonName1");
            this.ServerCommonName1.Name = "ServerCommonName1";
            // 
            // ultraLabel23
            // 
            this.ultraLabel23.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel23, "ultraLabel23");
            this.ultraLabel23.Name = "ultraLabel23";
            // 
            // OuterName
            // 
            resources.ApplyResources(this.OuterName, "OuterName");
            this.OuterName.Name = "OuterName";
            // 
            // ultraLabel21
            // 
            this.ultraLabel21.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel21, "ultraLabel21");
            this.ultraLabel21.Name = "ultraLabel21";
            // 
            // ultraLabel20
            // 
            this.ultraLabel20.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel20, "ultraLabel20");
            this.ultraLabel20.Name = "ultraLabel20";
            // 
            // EapPassword
            // 
            resources.ApplyResources(this.EapPassword, "EapPassword");
            this.EapPassword.Name = "EapPassword";
            this.EapPassword.PasswordChar = '*';
            // 
            // ultraLabel19
            // 
            this.ultraLabel19.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel19, "ultraLabel19");
            this.ultraLabel19.Name = "ultraLabel19";
            // 
            // EapUser
            // 
            resources.ApplyResources(this.EapUser, "EapUser");
            this.EapUser.Name = "EapUser";
            // 
            // ultraLabel33
            // 
            this.ultraLabel33.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel33, "ultraLabel33");
            this.ultraLabel33.Name = "ultraLabel33";
            // 
            // InnerAuthentication
            // 
            this.InnerAuthentication.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.InnerAuthentication, "InnerAuthentication");
            this.InnerAuthentication.Name = "InnerAuthentication";
            // 
            // chkValidateServerCert
            // 
            resources.ApplyResources(this.chkValidateServerCert, "chkValidateServerCert");
            this.chkValidateServerCert.Name = "chkValidateServerCert";
            this.chkValidateServerCert.CheckedChanged += new System.EventHandler(this.chkValidateServerCert_CheckedChanged);
            // 
            // ultraTabPageControl5
            // 
            this.ultraTabPageControl5.Controls.Add(this.CertificateGroup);
            this.ultraTabPageControl5.Controls.Add(this.CertificateFactoryDefaultButton);
            resources.ApplyResources(this.ultraTabPageControl5, "ultraTabPageControl5");
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            // 
            // CertificateGroup
            // 
            this.CertificateGroup.BackColorInternal = System.Drawing.Color.Transparent;
            this.CertificateGroup.Controls.Add(this.CertPassword);
            this.CertificateGroup.Controls.Add(this.btnShowCertInfo);
            this.CertificateGroup.Controls.Add(this.CertBrowseButton);
            this.CertificateGroup.Controls.Add(this.CertificatePath);
            this.CertificateGroup.Controls.Add(this.rbCertUpload);
            this.CertificateGroup.Controls.Add(this.rbCertDefault);
            this.CertificateGroup.Controls.Add(this.rbCertCurrent);
            this.CertificateGroup.Controls.Add(this.ultraLabel22);
            this.CertificateGroup.Controls.Add(this.ultraLabel26);
            resources.ApplyResources(this.CertificateGroup, "CertificateGroup");
            this.CertificateGroup.Name = "CertificateGroup";
            // 
            // CertPassword
            // 
            resources.ApplyResources(this.CertPassword, "CertPassword");
            this.CertPassword.Name = "CertPassword";
            // 
            // btnShowCertInfo
            // 
            resources.ApplyResources(this.btnShowCertInfo, "btnShowCertInfo");
            this.btnShowCertInfo.Name = "btnShowCertInfo";
            this.btnShowCertInfo.Click += new System.EventHandler(this.btnShowCertInfo_Click);
            // 
            // CertBrowseButton
            // 
            resources.ApplyResources(this.CertBrowseButton, "CertBrowseButton");
            this.CertBrowseButton.Name = "CertBrowseButton";
            this.CertBrowseButton.Click += new System.EventHandler(this.CertBrowseButton_Click);
            // 
            // CertificatePath
            // 
            resources.ApplyResources(this.CertificatePath, "CertificatePath");
            this.CertificatePath.Name = "CertificatePath";
            this.CertificatePath.ValueChanged += new System.EventHandler(this.CertificatePath_ValueChanged);
            // 
            // rbCertUpload
            // 
            resources.ApplyResources(this.rbCertUpload, "rbCertUpload");
            this.rbCertUpload.Name = "rbCertUpload";
            this.rbCertUpload.CheckedChanged += new System.EventHandler(this.rbCertUpload_CheckedChanged);
            // 
            // rbCertDefault
            // 
            resources.ApplyResources(this.rbCertDefault, "rbCertDefault");
            this.rbCertDefault.Name = "rbCertDefault";
            this.rbCertDefault.CheckedChanged += new System.EventHandler(this.rbCertDefault_CheckedChanged);
            // 
            // rbCertCurrent
            // 
            this.rbCertCurrent.Checked = true;
            resources.ApplyResources(this.rbCertCurrent, "rbCertCurrent");
            this.rbCertCurrent.Name = "rbCertCurrent";
            this.rbCertCurrent.TabStop = true;
            this.rbCertCurrent.CheckedChanged += new System.EventHandler(this.rbCertCurrent_CheckedChanged);
            // 
            // ultraLabel22
            // 
            this.ultraLabel22.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel22, "ultraLabel22");
            this.ultraLabel22.Name = "ultraLabel22";
            // 
            // ultraLabel26
            // 
            this.ultraLabel26.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel26, "ultraLabel26");
            this.ultraLabel26.Name = "ultraLabel26";
            // 
            // CertificateFactoryDefaultButton
            // 
            this.CertificateFactoryDefaultButton.CausesValidation = false;
            resources.ApplyResources(this.CertificateFactoryDefaultButton, "CertificateFactoryDefaultButton");
            this.CertificateFactoryDefaultButton.Name = "CertificateFactoryDefaultButton";
            this.CertificateFactoryDefaultButton.Click += new System.EventHandler(this.CertificateFactoryDefaultButton_Click);
            // 
            // ultraTabPageControl7
            // 
            this.ultraTabPageControl7.Controls.Add(this.PACGroup);
            this.ultraTabPageControl7.Controls.Add(this.chkAcqPAC);
            resources.ApplyResources(this.ultraTabPageControl7, "ultraTabPageControl7");
            this.ultraTabPageControl7.Name = "ultraTabPageControl7";
            // 
            // PACGroup
            // 
            this.PACGroup.BackColorInternal = System.Drawing.Color.Transparent;
            this.PACGroup.Controls.Add(this.PACPassword);
            this.PACGroup.Controls.Add(this.PACBrowseButton);
            this.PACGroup.Controls.Add(this.PACPath);
            this.PACGroup.Controls.Add(this.rbPACUpload);
            this.PACGroup.Controls.Add(this.rbPACCurrent);
            this.PACGroup.Controls.Add(this.ultraLabel7);
            this.PACGroup.Controls.Add(this.ultraLabel9);
            resources.ApplyResources(this.PACGroup, "PACGroup");
            this.PACGroup.Name = "PACGroup";
            // 
            // PACPassword
            // 
            resources.ApplyResources(this.PACPassword, "PACPassword");
            this.PACPassword.Name = "PACPassword";
            // 
            // PACBrowseButton
            // 
            resources.ApplyResources(this.PACBrowseButton, "PACBrowseButton");
            this.PACBrowseButton.Name = "PACBrowseButton";
            this.PACBrowseButton.Click += new System.EventHandler(this.PACBrowseButton_Click);
            // 
            // PACPath
            // 
            resources.ApplyResources(this.PACPath, "PACPath");
            this.PACPath.Name = "PACPath";
            // 
            // rbPACUpload
            // 
            resources.ApplyResources(this.rbPACUpload, "rbPACUpload");
            this.rbPACUpload.Name = "rbPACUpload";
            this.rbPACUpload.CheckedChanged += new System.EventHandler(this.rbPACUpload_CheckedChanged);
            // 
            // rbPACCurrent
            // 
            this.rbPACCurrent.Checked = true;
            resources.ApplyResources(this.rbPACCurrent, "rbPACCurrent");
            this.rbPACCurrent.Name = "rbPACCurrent";
            this.rbPACCurrent.TabStop = true;
            this.rbPACCurrent.CheckedChanged += new System.EventHandler(this.rbPACCurrent_CheckedChanged);
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel7, "ultraLabel7");
            this.ultraLabel7.Name = "ultraLabel7";
            // 
            // ultraLabel9
            // 
            this.ultraLabel9.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel9, "ultraLabel9");
            this.ultraLabel9.Name = "ultraLabel9";
            // 
            // chkAcqPAC
            // 
            resources.ApplyResources(this.chkAcqPAC, "chkAcqPAC");
            this.chkAcqPAC.Name = "chkAcqPAC";
            this.chkAcqPAC.CheckedChanged += new System.EventHandler(this.chkAcqPAC_CheckedChanged);
            // 
            // ultraTabPageControl8
            // 
            this.ultraTabPageControl8.Controls.Add(this.gpClientKey);
            this.ultraTabPageControl8.Controls.Add(this.gpClientCertificate);
            resources.ApplyResources(this.ultraTabPageControl8, "ultraTabPageControl8");
            this.ultraTabPageControl8.Name = "ultraTabPageControl8";
            // 
            // gpClientKey
            // 
            this.gpClientKey.BackColorInternal = System.Drawing.Color.Transparent;
            this.gpClientKey.Controls.Add(this.txtClientKeyPassword);
            this.gpClientKey.Controls.Add(this.btnClientKeyBrowse);
            this.gpClientKey.Controls.Add(this.txtClientKeyPath);
            this.gpClientKey.Controls.Add(this.rbClientKeyUpload);
            this.gpClientKey.Controls.Add(this.rbClientKeyCurrent);
            this.gpClientKey.Controls.Add(this.ultraLabel16);
            this.gpClientKey.Controls.Add(this.ultraLabel18);
            resources.ApplyResources(this.gpClientKey, "gpClientKey");
            this.gpClientKey.Name = "gpClientKey";
            // 
            // txtClientKeyPassword
            // 
            resources.ApplyResources(this.txtClientKeyPassword, "txtClientKeyPassword");
            this.txtClientKeyPassword.Name = "txtClientKeyPassword";
            // 
            // btnClientKeyBrowse
            // 
            resources.ApplyResources(this.btnClientKeyBrowse, "btnClientKeyBrowse");
            this.btnClientKeyBrowse.Name = "btnClientKeyBrowse";
            this.btnClientKeyBrowse.Click += new System.EventHandler(this.btnClientKeyBrowse_Click);
            // 
            // txtClientKeyPath
            // 
            resources.ApplyResources(this.txtClientKeyPath, "txtClientKeyPath");
            this.txtClientKeyPath.Name = "txtClientKeyPath";
            // 
            // rbClientKeyUpload
            // 
            resources.ApplyResources(this.rbClientKeyUpload, "rbClientKeyUpload");
            this.rbClientKeyUpload.Name = "rbClientKeyUpload";
            this.rbClientKeyUpload.CheckedChanged += new System.EventHandler(this.rbClientKeyUpload_CheckedChanged);
            // 
            // rbClientKeyCurrent
            // 
            this.rbClientKeyCurrent.Checked = true;
            resources.ApplyResources(this.rbClientKeyCurrent, "rbClientKeyCurrent");
            this.rbClientKeyCurrent.Name = "rbClientKeyCurrent";
            this.rbClientKeyCurrent.TabStop = true;
            this.rbClientKeyCurrent.CheckedChanged += new System.EventHandler(this.rbClientKeyCurrent_CheckedChanged);
            // 
            // ultraLabel16
            // 
            this.ultraLabel16.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel16, "ultraLabel16");
            this.ultraLabel16.Name = "ultraLabel16";
            // 
            // ultraLabel18
            // 
            this.ultraLabel18.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel18, "ultraLabel18");
            this.ultraLabel18.Name = "ultraLabel18";
            // 
            // gpClientCertificate
            // 
            this.gpClientCertificate.BackColorInternal = System.Drawing.Color.Transparent;
            this.gpClientCertificate.Controls.Add(this.txtClientCertPassword);
            this.gpClientCertificate.Controls.Add(this.btnClientCertBrowse);
            this.gpClientCertificate.Controls.Add(this.txtClientCertificatePath);
            this.gpClientCertificate.Controls.Add(this.rbClientCertUpload);
            this.gpClientCertificate.Controls.Add(this.rbClientCertCurrent);
            this.gpClientCertificate.Controls.Add(this.ultraLabel10);
            this.gpClientCertificate.Controls.Add(this.ultraLabel15);
            resources.ApplyResources(this.gpClientCertificate, "gpClientCertificate");
            this.gpClientCertificate.Name = "gpClientCertificate";
            // 
            // txtClientCertPassword
            // 
            resources.ApplyResources(this.txtClientCertPassword, "txtClientCertPassword");
            this.txtClientCertPassword.Name = "txtClientCertPassword";
            // 
            // btnClientCertBrowse
            // 
            resources.ApplyResources(this.btnClientCertBrowse, "btnClientCertBrowse");
            this.btnClientCertBrowse.Name = "btnClientCertBrowse";
            this.btnClientCertBrowse.Click += new System.EventHandler(this.btnClientCertBrowse_Click);
            // 
            // txtClientCertificatePath
            // 
            resources.ApplyResources(this.txtClientCertificatePath, "txtClientCertificatePath");
            this.txtClientCertificatePath.Name = "txtClientCertificatePath";
            // 
            // rbClientCertUpload
            // 
            resources.ApplyResources(this.rbClientCertUpload, "rbClientCertUpload");
            this.rbClientCertUpload.Name = "rbClientCertUpload";
            this.rbClientCertUpload.CheckedChanged += new System.EventHandler(this.rbClientCertUpload_CheckedChanged);
            // 
            // rbClientCertCurrent
            // 
            this.rbClientCertCurrent.Checked = true;
            resources.ApplyResources(this.rbClientCertCurrent, "rbClientCertCurrent");
            this.rbClientCertCurrent.Name = "rbClientCertCurrent";
            this.rbClientCertCurrent.TabStop = true;
            this.rbClientCertCurrent.CheckedChanged += new System.EventHandler(this.rbClientCertCurrent_CheckedChanged);
            // 
            // ultraLabel10
            // 
            this.ultraLabel10.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel10, "ultraLabel10");
            this.ultraLabel10.Name = "ultraLabel10";
            // 
            // ultraLabel15
            // 
            this.ultraLabel15.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel15, "ultraLabel15");
            this.ultraLabel15.Name = "ultraLabel15";
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraGroupBox1.Controls.Add(this.lblDNSName);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel17);
            this.ultraGroupBox1.Controls.Add(this.lblNetmask);
            this.ultraGroupBox1.Controls.Add(this.lblDefaultRouter);
            this.ultraGroupBox1.Controls.Add(this.lblIPAddress);
            this.ultraGroupBox1.Controls.Add(this.lblIPSelection);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel11);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel12);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel13);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel14);
            resources.ApplyResources(this.ultraGroupBox1, "ultraGroupBox1");
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            // 
            // lblDNSName
            // 
            resources.ApplyResources(this.lblDNSName, "lblDNSName");
            this.lblDNSName.Name = "lblDNSName";
            // 
            // ultraLabel17
            // 
            resources.ApplyResources(this.ultraLabel17, "ultraLabel17");
            this.ultraLabel17.Name = "ultraLabel17";
            // 
            // lblNetmask
            // 
            resources.ApplyResources(this.lblNetmask, "lblNetmask");
            this.lblNetmask.Name = "lblNetmask";
            // 
            // lblDefaultRouter
            // 
            resources.ApplyResources(this.lblDefaultRouter, "lblDefaultRouter");
            this.lblDefaultRouter.Name = "lblDefaultRouter";
            // 
            // lblIPAddress
            // 
            resources.ApplyResources(this.lblIPAddress, "lblIPAddress");
            this.lblIPAddress.Name = "lblIPAddress";
            // 
            // lblIPSelection
            // 
            resources.ApplyResources(this.lblIPSelection, "lblIPSelection");
            this.lblIPSelection.Name = "lblIPSelection";
            // 
            // ultraLabel11
            // 
            resources.ApplyResources(this.ultraLabel11, "ultraLabel11");
            this.ultraLabel11.Name = "ultraLabel11";
            // 
            // ultraLabel12
            // 
            resources.ApplyResources(this.ultraLabel12, "ultraLabel12");
            this.ultraLabel12.Name = "ultraLabel12";
            // 
            // ultraLabel13
            // 
            resources.ApplyResources(this.ultraLabel13, "ultraLabel13");
            this.ultraLabel13.Name = "ultraLabel13";
            // 
            // ultraLabel14
            // 
            resources.ApplyResources(this.ultraLabel14, "ultraLabel14");
            this.ultraLabel14.Name = "ultraLabel14";
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraGroupBox2.Controls.Add(this.lblSignalStrength);
            this.ultraGroupBox2.Controls.Add(this.picSignalStrengthValue);
            this.ultraGroupBox2.Controls.Add(this.lblAuthenticated);
            this.ultraGroupBox2.Controls.Add(this.lblSpeed);
            this.ultraGroupBox2.Controls.Add(this.lblConnected);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel4);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel3);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel1);
            resources.ApplyResources(this.ultraGroupBox2, "ultraGroupBox2");
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            // 
            // lblSignalStrength
            // 
            resources.ApplyResources(this.lblSignalStrength, "lblSignalStrength");
            this.lblSignalStrength.Name = "lblSignalStrength";
            // 
            // picSignalStrengthValue
            // 
            resources.ApplyResources(this.picSignalStrengthValue, "picSignalStrengthValue");
            this.picSignalStrengthValue.Name = "picSignalStrengthValue";
            this.picSignalStrengthValue.TabStop = false;
            // 
            // lblAuthenticated
            // 
            resources.ApplyResources(this.lblAuthenticated, "lblAuthenticated");
            this.lblAuthenticated.Name = "lblAuthenticated";
            // 
            // lblSpeed
            // 
            resources.ApplyResources(this.lblSpeed, "lblSpeed");
            this.lblSpeed.Name = "lblSpeed";
            // 
            // lblConnected
            // 
            resources.ApplyResources(this.lblConnected, "lblConnected");
            this.lblConnected.Name = "lblConnected";
            // 
            // ultraLabel4
            // 
            resources.ApplyResources(this.ultraLabel4, "ultraLabel4");
            this.ultraLabel4.Name = "ultraLabel4";
            // 
            // ultraLabel3
            // 
            resources.ApplyResources(this.ultraLabel3, "ultraLabel3");
            this.ultraLabel3.Name = "ultraLabel3";
            // 
            // ultraLabel2
            // 
            resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
            this.ultraLabel2.Name = "ultraLabel2";
            // 
            // ultraLabel1
            // 
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            // 
            // WlanSubsystemDlg
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "WlanSubsystemDlg";
            this.Load += new System.EventHandler(this.WlanSubsystemDlg_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.WlanSubsystemDlg_Closing);
            ((System.ComponentModel.ISupportInitialize)(this.TabControl)).EndInit();
            this.TabControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            this.ultraTabPageControl3.ResumeLayout(false);
            this.ultraTabPageControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).EndInit();
            this.ultraGroupBox3.ResumeLayout(false);
            this.ultraGroupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Ssid)).EndInit();
            this.ultraTabPageControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.authenticationGroup)).EndInit();
            this.authenticationGroup.ResumeLayout(false);
            this.authenticationGroup.PerformLayout();
            this.ultraTabPageControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.wpapskGroup)).EndInit();
            this.wpapskGroup.ResumeLayout(false);
            this.wpapskGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.swepGroup)).EndInit();
            this.swepGroup.ResumeLayout(false);
            this.swepGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.protocolGroup)).EndInit();
            this.protocolGroup.ResumeLayout(false);
            this.protocolGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ServerCommonName2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ServerCommonName1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OuterName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EapPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EapUser)).EndInit();
            this.ultraTabPageControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CertificateGroup)).EndInit();
            this.CertificateGroup.ResumeLayout(false);
            this.CertificateGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CertificatePath)).EndInit();
            this.ultraTabPageControl7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PACGroup)).EndInit();
            this.PACGroup.ResumeLayout(false);
            this.PACGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PACPath)).EndInit();
            this.ultraTabPageControl8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gpClientKey)).EndInit();
            this.gpClientKey.ResumeLayout(false);
            this.gpClientKey.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtClientKeyPath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gpClientCertificate)).EndInit();
            this.gpClientCertificate.ResumeLayout(false);
            this.gpClientCertificate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtClientCertificatePath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            this.ultraGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSignalStrengthValue)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion

        #region Control and Parameter Relation
        /// <summary>
        /// Pairs controls with configuration parameters in _relations, which LoadDataToControls
        /// walks to fill the controls. Several controls whose parameter is inactive on this device
        /// are left out of the list and hidden or disabled here instead.
        /// </summary>
        protected override void RelateControlAndParameters()
        {
            Quabedor.Fingerprint.Core.Configuration.Configset config = ((FpDevice)_device).UserConfig;

            _relations.Add(this.Ssid, config.Parameters.Ssid);

            // The upgrade board revisions use the free-text RegionCode2, bound to Region2; all
            // other boards use the RegionCode list, bound to Region. Only the list feeds
            // SetChannels, and WlanSubsystemDlg_Load skips SetChannels on the upgrade boards.
            if ((config.Parameters.CPUBoardRev.Active && config.Parameters.CPUBoardRev.Value == (int)CPUBoardRevParameter.enumedValueList.FensanorUpgrade) || (config.Parameters.CPUBoardRev.Active && config.Parameters.CPUBoardRev.Value == (int)CPUBoardRevParameter.enumedValueList.DeltaUpgrade))
            {
                this.RegionCode2.Visible = true;
                _relations.Add(this.RegionCode2, config.Parameters.Region2);
                this.RegionCode.Visible = false;
            }
            else
            {
                this.RegionCode2.Visible = false;
                this.RegionCode.Visible = true;
                _relations.Add(this.RegionCode, config.Parameters.Region);
            }

            // The four static WEP keys and the active key index share one group on tab 4;
            // validation checks whichever key is selected as active.
            _relations.Add(this.WepKey1, config.Parameters.Wep1);
            _relations.Add(this.WepKey2, config.Parameters.Wep2);
            _relations.Add(this.WepKey3, config.Parameters.Wep3);
            _relations.Add(this.WepKey4, config.Parameters.Wep4);
            _relations.Add(this.WepActiveKey, config.Parameters.WepActiveKey);

            _relations.Add(this.PresharedKey, config.Parameters.WpaPresharedKey);

            _relations.Add(this.EapUser, config.Parameters.EapUser);
            _relations.Add(this.EapPassword, config.Parameters.EapPassword);
            _relations.Add(this.InnerAuthentication, config.Parameters.InnerAuthentication);
            // On band devices the outer name and the two server common names stay unbound, and
            // EnableTTLS and EnablePEAP hide those fields there.
            if (!(config.Parameters.Band.Active && config.Parameters.Band.ToString() != ""))
            {
                _relations.Add(this.OuterName, config.Parameters.OuterName);
            }
            if (!(config.Parameters.Band.Active && config.Parameters.Band.ToString() != ""))
            {
                _relations.Add(this.ServerCommonName1, config.Parameters.ServerCommonName1);
                _relations.Add(this.ServerCommonName2, config.Parameters.ServerCommonName2);
            }
            // PAC and server certificate settings are bound on every device; their radio buttons
            // and browse results are also written to the parameters directly by the handlers
            // below.
            _relations.Add(this.chkAcqPAC, config.Parameters.PACValidation);
            _relations.Add(this.PACPassword, config.Parameters.PACPassword);
            _relations.Add(this.PACPath, config.Parameters.PACPath);

            _relations.Add(this.chkValidateServerCert, config.Parameters.CertValidation);
            _relations.Add(this.CertPassword, config.Parameters.CertificatePassword);
            _relations.Add(this.CertificatePath, config.Parameters.CertificatePath);

            // Client certificate and key fields are bound only when their path parameters are
            // active.
            if(config.Parameters.ClientCertificatePath.Active)
            {
                _relations.Add(this.txtClientCertificatePath, config.Parameters.ClientCertificatePath);
                _relations.Add(this.txtClientCertPassword, config.Parameters.ClientCertificatePassword);
            }
            if(config.Parameters.ClientKeyPath.Active)
            {
                _relations.Add(this.txtClientKeyPath, config.Parameters.ClientKeyPath);
                _relations.Add(this.txtClientKeyPassword, config.Parameters.ClientKeyPassword);
            }

            // Roaming prefers the Roaming parameter and falls back to RoamingWithoutRoamingOff;
            // with neither active, the list and its label are hidden.
            if (config.Parameters.Roaming.Active)
            {
                _relations.Add(this.Roaming, config.Parameters.Roaming);
            }
            else if (config.Parameters.RoamingWithoutRoamingOff.Active)
            {
                _relations.Add(this.Roaming, config.Parameters.RoamingWithoutRoamingOff);
            }
            else
            {
                this.Roaming.Visible = false;
                this.ultraLabel5.Visible = false;
            }

            // The authentication mode list uses the same preference order: Authentication first,
            // then AuthenticationWithoutAuto, otherwise hidden.
            if(config.Parameters.Authentication.Active)
            {
                _relations.Add(this.AuthenticationMode,config.Parameters.Authentication);
            }
            else if(config.Parameters.AuthenticationWithoutAuto.Active)
            {
                _relations.Add(this.AuthenticationMode,config.Parameters.AuthenticationWithoutAuto);
            }
            else
            {
                this.AuthenticationMode.Visible = false;
                this.ultraLabel8.Visible = false;
            }

            if(config.Parameters.PowerMode.Active)
            {
                _relations.Add(this.PowerMode,config.Parameters.PowerMode);
            }
            else
            {
                this.PowerMode.Visible = false;
                this.ultraLabel6.Visible = false;
            }

            if (config.Parameters.Band.Active && config.Parameters.Band.ToString() != "")
            {
                // Band devices store the direct or infrastructure choice in Mode, and the box is
                // checked here when Mode reads DIRECT; a change of Checked raises
                // chkAdhoc_CheckedChanged, which sets the Tag and the channel state.
                _relations.Add(this.chkAdhoc, config.Parameters.Mode);
                if (config.Parameters.Mode.ToString().Equals("DIRECT"))
                {
                    this.chkAdhoc.Checked = true;
                }
                else
                {
                    this.chkAdhoc.Checked = false;
                }
            }
            else if ((config.Parameters.AdHoc.Active && ((config.Parameters.CPUBoardRev.Active && config.Parameters.CPUBoardRev.Value == (int)CPUBoardRevParameter.enumedValueList.FensanorUpgrade) || (config.Parameters.CPUBoardRev.Active && config.Parameters.CPUBoardRev.Value == (int)CPUBoardRevParameter.enumedValueList.DeltaUpgrade))) || (config.Parameters.AdHoc.Active && !config.Parameters.CPUBoardRev.Active))
            {
                // Ad hoc and channel are bound when AdHoc is active and the board is an upgrade
                // revision or reports no CPUBoardRev; in every other case the box, the channel
                // list and its label are hidden.
                _relations.Add(this.chkAdhoc, config.Parameters.AdHoc);
                _relations.Add(this.cmbChannel, config.Parameters.Channel);
            }
            else
            {
                this.chkAdhoc.Visible = false;
                this.cmbChannel.Visible = false;
                this.lblChannel.Visible = false;
            }

            if ((config.Parameters.CPUBoardRev.Active && config.Parameters.CPUBoardRev.Value == (int)CPUBoardRevParameter.enumedValueList.FensanorUpgrade) || (config.Parameters.CPUBoardRev.Active && config.Parameters.CPUBoardRev.Value == (int)CPUBoardRevParameter.enumedValueList.DeltaUpgrade))
            {
                // The channel list is disabled on the upgrade board revisions; EnableChannel and
                // chkAdhoc_CheckedChanged apply the same board test.
                this.cmbChannel.Enabled = false;
            }

            if (config.Parameters.RegionUnlockCode.Active)
            {
                // The unlock code is bound when its parameter is active, otherwise the box is
                // disabled.
                _relations.Add(this.RegionUnlockCode, config.Parameters.RegionUnlockCode);
            }
            else
            {
                this.RegionUnlockCode.Enabled = false;
            }

            if (config.Parameters.Band.Active && config.Parameters.Band.ToString() != "")
            {
                // The band list is bound only on band devices, which are also the only ones where
                // the constructor makes it visible.
                _relations.Add(this.cmbBand, config.Parameters.Band);
            }
        }

        /// <summary>
        /// Fills the status labels from UserConfig, with wording chosen by connection type. No
        /// connection shows zero signal and speed. Serial and USB show "Disconnected" while still
        /// showing stored signal and speed. A network connection shows "Connected", except on
        /// upgrade boards whose NetworkType is Ethernet. Speed is left untouched on band devices,
        /// where its row is hidden. Any exception ends the update silently, leaving the labels set
        /// so far.
        /// </summary>
        private void UpdateGeneralInfo()
        {
            try
            {
                ParameterCol param = ((FpDevice)_device).UserConfig.Parameters;

                if (((FpDevice)_device).ConnectionInfo.CommType == Quabedor.Shared.CommType.Disconnected)
                {
                    // With no connection the text shows 0 signal and speed, yet SetSignalImage
                    // below still uses the stored strength value.
                    lblConnected.Text = "Disconnected";
                    lblSignalStrength.Text = string.Format("{0}%",0);
                    lblSpeed.Text = string.Format("{0} Mbps",0);
                }
                else if (((FpDevice)_device).ConnectionInfo.CommType == Quabedor.Shared.CommType.Serial)
                {
                    lblConnected.Text = "Disconnected";
                    lblSignalStrength.Text = string.Format("{0}%", param.SignalStrength.ToString());
                    if (!param.Band.Active || param.Band.ToString() == "")
                    {
                        lblSpeed.Text = string.Format("{0} Mbps", param.Speed.ToString());
                    }
                }
                else if (((FpDevice)_device).ConnectionInfo.CommType == Quabedor.Shared.CommType.USB)
                {
                    lblConnected.Text = "Disconnected";
                    lblSignalStrength.Text = string.Format("{0}%", param.SignalStrength.ToString());
                    if (!param.Band.Active || param.Band.ToString() == "")
                    {
                        lblSpeed.Text = string.Format("{0} Mbps", param.Speed.ToString());
                    }
                }
                else if (((FpDevice)_device).ConnectionInfo.CommType == Quabedor.Shared.CommType.Network)
                {
                    if (param.CPUBoardRev.Active)
                    {
                        if (param.CPUBoardRev.Value == (int)CPUBoardRevParameter.enumedValueList.FensanorUpgrade || param.CPUBoardRev.Value == (int)CPUBoardRevParameter.enumedValueList.DeltaUpgrade)
                        {
                            // On upgrade boards with an Ethernet network type, the label reads
                            // Disconnected even over a network connection, though signal and speed
                            // are still filled in.
                            if (param.NetworkType.Active && param.NetworkType.Value == (int)NetworkTypeParameter.enumedValueList.NetworkType_Ethernet)
                            {
                                lblConnected.Text = "Disconnected";
                                lblSignalStrength.Text = string.Format("{0}%", param.SignalStrength.ToString());
                                lblSpeed.Text = string.Format("{0} Mbps", param.Speed.ToString());
                            }
                            else
                            {
                                lblConnected.Text = "Connected";
                                lblSignalStrength.Text = string.Format("{0}%", param.SignalStrength.ToString());
                                lblSpeed.Text = string.Format("{0} Mbps", param.Speed.ToString());
                            }
                        }
                        else
                        {
                            lblConnected.Text = "Connected";
                            lblSignalStrength.Text = string.Format("{0}%", param.SignalStrength.ToString());
                            if (!param.Band.Active || param.Band.ToString() == "")
                            {
                                lblSpeed.Text = string.Format("{0} Mbps", param.Speed.ToString());
                            }
                        }
                    }
                    else
                    {
                        lblConnected.Text = "Connected";
                        lblSignalStrength.Text = string.Format("{0}%", param.SignalStrength.ToString());
                        if (!param.Band.Active || param.Band.ToString() == "")
                        {
                            lblSpeed.Text = string.Format("{0} Mbps", param.Speed.ToString());
                        }
                    }
                }

                // The picture and the address fields are filled the same way for every connection
                // type.
                SetSignalImage(param.SignalStrength.Value);
                lblAuthenticated.Text = param.AuthenticationState.ToString();
                lblDefaultRouter.Text = param.DefaultRouter.ToString();
                lblDNSName.Text = param.PrinterName.ToString();
                lblIPAddress.Text = param.IpAddress.ToString();
                lblIPSelection.Text = param.IpSelection.ToString();
                lblNetmask.Text = param.Netmask.ToString();
            }
            catch
            {}
        }

        /// <summary>
        /// Same status update as UpdateGeneralInfo but reads DeviceConfig, and merges serial and
        /// USB into one branch. GeneralInfo_Change calls it when the device's Speed or
        /// SignalStrength parameter changes. Layout is suspended while the labels change and
        /// resumed in finally, so an exception still leaves layout running.
        /// </summary>
        private void UpdateGeneralInfoDevice()
        {
            try
            {
                this.SuspendLayout();
                ParameterCol param = ((FpDevice)_device).DeviceConfig.Parameters;

                if (((FpDevice)_device).ConnectionInfo.CommType == Quabedor.Shared.CommType.Disconnected)
                {
                    lblConnected.Text = "Disconnected";
                    lblSignalStrength.Text = string.Format("{0}%", 0);
                    lblSpeed.Text = string.Format("{0} Mbps", 0);
                }
                else if (((FpDevice)_device).ConnectionInfo.CommType == Quabedor.Shared.CommType.Serial || ((FpDevice)_device).ConnectionInfo.CommType == Quabedor.Shared.CommType.USB)
                {
                    // Serial and USB connections report Disconnected but still show the stored
                    // signal and speed.
                    lblConnected.Text = "Disconnected";
                    lblSignalStrength.Text = string.Format("{0}%", param.SignalStrength.ToString());
                    if (!param.Band.Active || param.Band.ToString() == "")
                    {
                        lblSpeed.Text = string.Format("{0} Mbps", param.Speed.ToString());
                    }
                }
                else if (((FpDevice)_device).ConnectionInfo.CommType == Quabedor.Shared.CommType.Network)
                {
                    if (param.CPUBoardRev.Active)
                    {
                        if (param.CPUBoardRev.Value == (int)CPUBoardRevParameter.enumedValueList.FensanorUpgrade || param.CPUBoardRev.Value == (int)CPUBoardRevParameter.enumedValueList.DeltaUpgrade)
                        {
                            if (param.NetworkType.Active && param.NetworkType.Value == (int)NetworkTypeParameter.enumedValueList.NetworkType_Ethernet)
                            {
                                lblConnected.Text = "Disconnected";
                                lblSignalStrength.Text = string.Format("{0}%", param.SignalStrength.ToString());
                                lblSpeed.Text = string.Format("{0} Mbps", param.Speed.ToString());
                            }
                            else
                            {
                                lblConnected.Text = "Connected";
                                lblSignalStrength.Text = string.Format("{0}%", param.SignalStrength.ToString());
                                lblSpeed.Text = string.Format("{0} Mbps", param.Speed.ToString());
                            }
                        }
                        else
                        {
                            lblConnected.Text = "Connected";
                            lblSignalStrength.Text = string.Format("{0}%", param.SignalStrength.ToString());
                            if (!param.Band.Active || param.Band.ToString() == "")
                            {
                                lblSpeed.Text = string.Format("{0} Mbps", param.Speed.ToString());
                            }
                        }
                    }
                    else
                    {
                        lblConnected.Text = "Connected";
                        lblSignalStrength.Text = string.Format("{0}%", param.SignalStrength.ToString());
                        if (!param.Band.Active || param.Band.ToString() == "")
                        {
                            lblSpeed.Text = string.Format("{0} Mbps", param.Speed.ToString());
                        }
                    }
                }

                SetSignalImage(param.SignalStrength.Value);
                lblAuthenticated.Text = param.AuthenticationState.ToString();
                lblDefaultRouter.Text = param.DefaultRouter.ToString();
                lblDNSName.Text = param.PrinterName.ToString();
                lblIPAddress.Text = param.IpAddress.ToString();
                lblIPSelection.Text = param.IpSelection.ToString();
                lblNetmask.Text = param.Netmask.ToString();
            }
            catch
            { }
            finally
            {
                // ResumeLayout(true) forces one layout pass after all the labels are updated.
                this.ResumeLayout(true);
            }
        }
        #endregion

        #region UI Updating
        /// <summary>
        /// Shared handler for the four authentication radios (Click) and the three protocol and WPA
        /// combos (SelectedIndexChanged). It does nothing while loadData is set, because
        /// LoadDataToControls calls UpdateAuthenticationOptions itself once all selections are
        /// made.
        /// </summary>
        private void Authentication_Changed(object sender, EventArgs e)
        {
            if (loadData)
            {
                return;
            }
            // Marks the change as user-initiated, so UpdateAuthenticationOptions resets the inner
            // authentication for tunneled protocols.
            this.InnerChange_Main = true;

            if (sender is RadioButton)
            {
                // Only a radio that is now checked triggers an update.
                if (((RadioButton)sender).Checked)
                {
                    UpdateAuthenticationOptions();
                }
            }
            else if (sender is ComboBox)
            {
                // Combo changes matter only while dynamic WEP or WPA is the chosen option; under
                // None or static WEP the protocol lists are disabled.
                if (this.AuthenticationDWEP.Checked || this.AuthenticationWPA.Checked)
                {
                    UpdateAuthenticationOptions();
                }
            }

            // Recomputes Next/Apply, because the chosen method decides whether later tabs are
            // needed.
            this.SetFlowButtons();
        }

        /// <summary>
        /// Brings the security controls and the authentication parameters in UserConfig into line
        /// with the checked radio and the protocol combos. Each branch sets which combos are
        /// enabled, which group shows on tab 4, and whether the certificate group is usable. It
        /// writes EapType, WpaEnable, Wpa2Enable, WpaWpa2Mixed, WepOnOff, WepActiveKey and
        /// Authentication; LoadDataToControls reads the same flags back, so both methods must agree
        /// on this encoding. An exception is swallowed and leaves the remaining steps undone.
        /// </summary>
        private void UpdateAuthenticationOptions()
        {
            try
            { 
                Quabedor.Fingerprint.Core.Configuration.Configset config = ((FpDevice)_device).UserConfig;
                
                // A checked option that has since been disabled, by SupplicantDependent or by ad
                // hoc mode, falls back to None. Setting Checked in code raises no Click event, so
                // this does not re-enter Authentication_Changed.
                if ((this.AuthenticationDWEP.Checked && !this.AuthenticationDWEP.Enabled) ||
                    (this.AuthenticationWPA.Checked && !this.AuthenticationWPA.Enabled))
                {
                    this.AuthenticationNone.Checked = true;
                }
				
                if (this.AuthenticationNone.Checked)
                {
                    // None: both protocol lists and the WPA version list are disabled, the WEP
                    // group shows with its fields disabled, and every encryption parameter is
                    // switched off.
                    this.ultraLabel45.Enabled = false;
                    this.cmbProtocolDwep.Enabled = false;
					
                    this.ultraLabel25.Enabled = false;
                    this.cmbProtocolWpa.Enabled = false;
                    this.cmbWPA.Enabled = false;

                    this.swepGroup.Visible = true;

                    EnableStaticWEP(false);
                    this.protocolGroup.Visible = false;
                    this.wpapskGroup.Visible = false;

                    EnableStaticWEP(false);
                    EnableCertificate(false);

                    config.Parameters.EapType.FromString("OFF");
                    config.Parameters.WpaEnable.FromString("OFF");
                    config.Parameters.Wpa2Enable.FromString("OFF");

                    if (config.Parameters.Band.Active && config.Parameters.Band.ToString() != "")
                    {
                        config.Parameters.WpaWpa2Mixed.FromString("OFF");
                    }
                    
                    // Active key "0", together with EapType OFF and no WPA flag, is the
                    // combination LoadDataToControls reads back as None.
                    config.Parameters.WepActiveKey.FromString("0");
                    config.Parameters.WepOnOff.FromString("OFF");
                    config.Parameters.WpaPresharedKey.FromString("");

                    this.ultraLabel8.Enabled = false;
                    this.AuthenticationMode.Enabled = false; 
                    this.ultraLabel8.Visible = false;
                    this.AuthenticationMode.Visible = false; 
                    // Without encryption the mode is fixed to OPEN on band devices and AUTO on
                    // others, and the mode list is hidden.
                    if (config.Parameters.Band.Active && config.Parameters.Band.ToString() != "")
                    {
                        config.Parameters.Authentication.FromString("OPEN");
                    }
                    else
                    {
                        config.Parameters.Authentication.FromString("AUTO");
                    }
                    this.AuthenticationMode.Text = config.Parameters.Authentication.ToString();
                }
                else if (this.AuthenticationSWEP.Checked)
                {
                    // Static WEP: the key fields become editable, EAP and WPA are switched off,
                    // certificate use is disabled, and WepOnOff is set ON.
                    this.ultraLabel45.Enabled = false;
                    this.cmbProtocolDwep.Enabled = false;

                    this.ultraLabel25.Enabled = false;
                    this.cmbProtocolWpa.Enabled = false;
                    this.cmbWPA.Enabled = false;

                    this.swepGroup.Visible = true;
                    this.protocolGroup.Visible = false;
                    this.wpapskGroup.Visible = false;

                    EnableStaticWEP(true);
                    EnableCertificate(false);
                    this.CertBrowseButton.Enabled = false;
                
                    config.Parameters.EapType.FromString("OFF");
                    config.Parameters.WpaEnable.FromString("OFF");
                    config.Parameters.Wpa2Enable.FromString("OFF");
                    config.Parameters.WpaPresharedKey.FromString("");

                    if (config.Parameters.Band.Active && config.Parameters.Band.ToString() != "")
                    {
                        config.Parameters.WpaWpa2Mixed.FromString("OFF");
                    }

                    config.Parameters.WepOnOff.FromString("ON");
					// When no active key is chosen (index 0), the lowest-numbered non-empty key
					// becomes active; for example, with key 1 empty and key 2 filled, index 2 is
					// selected and "2" stored. If every key is empty it stays 0, and validation on
					// tab 4 then asks for an active key.
					if (this.WepActiveKey.SelectedIndex == 0)
					{
						int activeKey = 0;
						if (this.WepKey1.Text != "")
						{
							activeKey = 1;
						}
						else if (this.WepKey2.Text != "")
						{
							activeKey = 2;
						}
						else if (this.WepKey3.Text != "")
						{
							activeKey = 3;
						}
						else if (this.WepKey4.Text != "")
						{
							activeKey = 4;
						}

						this.WepActiveKey.SelectedIndex = activeKey;
						config.Parameters.WepActiveKey.FromString(activeKey.ToString());
					}
                    this.ultraLabel8.Enabled = true;
                    this.AuthenticationMode.Enabled = true; 
                    // Band devices hide the mode list and fix it to OPEN. Others show the list and
                    // add a SHARED entry unless one is present in either spelling.
                    if (config.Parameters.Band.Active && config.Parameters.Band.ToString() != "")
                    {
                        this.ultraLabel8.Visible = false;
                        this.AuthenticationMode.Visible = false; 
                        config.Parameters.Authentication.FromString("OPEN"); 
                        this.AuthenticationMode.Text = config.Parameters.Authentication.ToString();
                    }
                    else
                    {
                        this.ultraLabel8.Visible = true;
                        this.AuthenticationMode.Visible = true; 
                        bool isSET = false;
                        foreach (object obj in this.AuthenticationMode.Items)
                        {
                            if (obj.ToString() == "SHARED" || obj.ToString() == "Shared")
                            {
                                isSET = true;
                            }
                        }

                        if (isSET == false)
                        {
                            this.AuthenticationMode.Items.Add("SHARED");
                        }
                        this.AuthenticationMode.Text = config.Parameters.Authentication.ToString();
                    }
                }
                else if (this.AuthenticationDWEP.Checked)
                {
                    // Dynamic WEP: only its own protocol list is enabled, tab 4 shows the EAP
                    // group, and the SHARED mode entry is removed. For each protocol a stored
                    // SHARED mode becomes AUTO before the matching EnableX helper sets up the
                    // fields; TTLS and PEAP allow a server certificate, LEAP and EAP-FAST do not.
                    this.ultraLabel45.Enabled = true;
                    this.cmbProtocolDwep.Enabled = this.AuthenticationDWEP.Enabled;

			        this.ultraLabel25.Enabled = false;
			        this.cmbProtocolWpa.Enabled = false;
                    this.cmbWPA.Enabled = false;

                    this.swepGroup.Visible = false;
                    this.protocolGroup.Visible = true;
                    this.wpapskGroup.Visible = false;
                    
                    bool isSET = false;
                    foreach (object obj in this.AuthenticationMode.Items)
                    {
                        if (obj.ToString() == "SHARED" || obj.ToString() == "Shared")
                        {
                            isSET = true;
                        }
                    }

                    if (isSET == true)
                    {
                        this.AuthenticationMode.Items.Remove("SHARED");
                    }
                    this.ultraLabel8.Visible = true;
                    this.AuthenticationMode.Visible = true; 
                    this.AuthenticationMode.Text = config.Parameters.Authentication.ToString();
                    if (this.cmbProtocolDwep.Text.Equals("TTLS"))
                    {
                        this.ultraLabel8.Enabled = true;
                        this.AuthenticationMode.Enabled = true;
                        if (this.AuthenticationMode.Text.Equals("Shared") || this.AuthenticationMode.Text.Equals("SHARED"))
                        {
                            this.AuthenticationMode.Text = "AUTO";
                            config.Parameters.Authentication.FromString(this.AuthenticationMode.Text);
                        }
                        else
                        {
                            this.AuthenticationMode.Text = config.Parameters.Authentication.ToString();
                        }
                        EnableTTLS();
                        EnableCertificate(true);
                        // TTLS also copies the visible inner authentication text into its
                        // parameter.
                        config.Parameters.InnerAuthentication.FromString(this.InnerAuthentication.Text);
                    }
                    else if (this.cmbProtocolDwep.Text.Equals("LEAP"))
                    {
                        this.ultraLabel8.Enabled = true;
                        this.AuthenticationMode.Enabled = true;
                        if (this.AuthenticationMode.Text.Equals("Shared") || this.AuthenticationMode.Text.Equals("SHARED"))
                        {
                            this.AuthenticationMode.Text = "AUTO";
                            config.Parameters.Authentication.FromString(this.AuthenticationMode.Text);
                        }
                        else
                        {
                            this.AuthenticationMode.Text = config.Parameters.Authentication.ToString();
                        }
                        EnableLEAP();
                        EnableCertificate(false);
                    }
                    else if (this.cmbProtocolDwep.Text.Equals("PEAP"))
                    {
                        this.ultraLabel8.Enabled = true;
                        this.AuthenticationMode.Enabled = true;
                        if (this.AuthenticationMode.Text.Equals("Shared") || this.AuthenticationMode.Text.Equals("SHARED"))
                        {
                            this.AuthenticationMode.Text = "AUTO";
                            config.Parameters.Authentication.FromString(this.AuthenticationMode.Text);
                        }
                        else
                        {
                            this.AuthenticationMode.Text = config.Parameters.Authentication.ToString();
                        }
                        EnablePEAP();
                        EnableCertificate(true);
                    }
                    else if (this.cmbProtocolDwep.Text.Equals("EAP-FAST"))
                    {
                        this.ultraLabel8.Enabled = true;
                        this.AuthenticationMode.Enabled = true;
                        if (this.AuthenticationMode.Text.Equals("Shared") || this.AuthenticationMode.Text.Equals("SHARED"))
                        {
                            this.AuthenticationMode.Text = "AUTO";
                            config.Parameters.Authentication.FromString(this.AuthenticationMode.Text);
                        }
                        else
                        {
                            this.AuthenticationMode.Text = config.Parameters.Authentication.ToString();
                        }
                        EnableFAST();
                        EnableCertificate(false);                       
                    }

                    // Stores the chosen protocol as EapType with WEP on and WPA off, and clears
                    // the four static keys and the active key, which this method uses only for
                    // static WEP.
                    config.Parameters.EapType.FromString(this.cmbProtocolDwep.Text);
                    config.Parameters.WepOnOff.FromString("ON"); 
                    config.Parameters.WpaEnable.FromString("OFF"); 
                    config.Parameters.Wpa2Enable.FromString("OFF");
                    
                    config.Parameters.WepActiveKey.FromString("0");
                    config.Parameters.Wep1.FromString("");
                    config.Parameters.Wep2.FromString("");
                    config.Parameters.Wep3.FromString("");
                    config.Parameters.Wep4.FromString("");
                    
                    // The server-certificate box appears only for TTLS and PEAP with the protocol
                    // list enabled, overriding the visibility the EnableX helper just set.
                    if (this.cmbProtocolDwep.Enabled && (this.cmbProtocolDwep.Text.Equals("TTLS") || this.cmbProtocolDwep.Text.Equals("PEAP")))
                    {
                            this.chkValidateServerCert.Visible = true;
                            this.chkValidateServerCert.Enabled = true;
                    }
                    else
                    {
                        this.chkValidateServerCert.Visible = false;
                        this.chkValidateServerCert.Enabled = false;
                    }

                    // For those two protocols the certificate group follows the box, so tab 5 is
                    // needed only when validation is on; SetFlowButtons reads
                    // CertificateGroup.Enabled.
                    if (this.cmbProtocolDwep.Text.Equals("TTLS") || this.cmbProtocolDwep.Text.Equals("PEAP"))
                    {
                        if (this.chkValidateServerCert.Checked)
                            this.CertificateGroup.Enabled = true;
                        else
                            this.CertificateGroup.Enabled = false;
                    }
                        
                    this.AuthenticationMode.Text = config.Parameters.Authentication.ToString();
                    // A user-initiated change resets the inner authentication to MSCHAPv2 for
                    // TTLS, PEAP and EAP-FAST; otherwise the combo shows the stored value.
                    if (this.InnerChange_Main)
                    {
                        if (config.Parameters.EapType.ToString().Equals("TTLS") || config.Parameters.EapType.ToString().Equals("PEAP") || config.Parameters.EapType.ToString().Equals("EAP-FAST"))
                        {
                            this.InnerAuthentication.SelectedItem = "MSCHAPv2";
                            config.Parameters.InnerAuthentication.FromString("MSCHAPv2");
                        }
                        else
                        {
                            this.InnerAuthentication.SelectedItem = config.Parameters.InnerAuthentication.ToString();
                        }
                    }
                    else
                    {
                        this.InnerAuthentication.SelectedItem = config.Parameters.InnerAuthentication.ToString();
                    }
                }
                else if (this.AuthenticationWPA.Checked)
                {
                    // WPA: the version and protocol lists are enabled only if the WPA radio itself
                    // is enabled, and the EAP group shows unless the preshared-key entry is
                    // chosen.
                    this.ultraLabel45.Enabled = false;
                    this.cmbProtocolDwep.Enabled = false;
			
                    this.ultraLabel25.Enabled = true;
                    this.cmbProtocolWpa.Enabled = this.AuthenticationWPA.Enabled;
                    this.cmbWPA.Enabled = this.AuthenticationWPA.Enabled;
					
                    this.swepGroup.Visible = false;
                    this.protocolGroup.Visible = true;
                    this.wpapskGroup.Visible = false;
					
                    // Each EAP protocol sets up its fields and stores its name in EapType; TTLS,
                    // PEAP and TLS allow a server certificate.
                    if (this.cmbProtocolWpa.Text.Equals("TTLS"))
                    {
                        EnableTTLS();
                        EnableCertificate(true);
                        config.Parameters.EapType.FromString(this.cmbProtocolWpa.Text);
                        config.Parameters.InnerAuthentication.FromString(this.InnerAuthentication.Text);
                    }
                    else if (this.cmbProtocolWpa.Text.Equals("LEAP"))
                    {
                        EnableLEAP();
                        EnableCertificate(false);
                        config.Parameters.EapType.FromString(this.cmbProtocolWpa.Text);
                    }
                    else if (this.cmbProtocolWpa.Text.Equals("PEAP"))
                    {
                        EnablePEAP();
                        EnableCertificate(true);
                        config.Parameters.EapType.FromString(this.cmbProtocolWpa.Text);
                    }
                    else if (this.cmbProtocolWpa.Text.Equals("EAP-FAST"))
                    {
                        EnableFAST();
                       EnableCertificate(false);
                       config.Parameters.EapType.FromString(this.cmbProtocolWpa.Text);
                    }
                    else if (this.cmbProtocolWpa.Text.Equals("TLS"))
                    {
                        EnableTLS();
                        EnableCertificate(true);
                        config.Parameters.EapType.FromString(this.cmbProtocolWpa.Text);
                    }
                    else
                    {
                        // Any other text, in practice the preshared-key entry, shows the key group
                        // and stores EapType OFF; LoadDataToControls reads that together with a
                        // WPA flag set to ON as preshared key.
                        this.protocolGroup.Visible = false;
                        this.wpapskGroup.Visible = true;
                        EnableCertificate(false);
                        config.Parameters.EapType.FromString("OFF");
                    }

                    // Band devices encode the version in WpaWpa2Mixed and Wpa2Enable and keep
                    // WpaEnable OFF; "WPA/WPA2 Mixed" gives Mixed ON and WPA2 OFF. With nothing
                    // selected, SelectedItem is null and the exception ends the method through the
                    // catch below.
                    if (config.Parameters.Band.Active && config.Parameters.Band.ToString() != "")
                    {
                        if (this.cmbWPA.SelectedItem.ToString() == "WPA/WPA2 Mixed")
                        {
                            config.Parameters.WpaWpa2Mixed.FromString("ON");
                            config.Parameters.Wpa2Enable.FromString("OFF");
                        }
                        else if (this.cmbWPA.Text.Equals("WPA2"))
                        {
                            config.Parameters.WpaWpa2Mixed.FromString("OFF");
                            config.Parameters.Wpa2Enable.FromString("ON"); 
                        }
                        config.Parameters.WpaEnable.FromString("OFF"); 
                    }
                    else
                    {
                        // Other devices set WpaEnable for WPA or Wpa2Enable for WPA2, and switch
                        // the other flag OFF.
                        if (this.cmbWPA.SelectedItem.ToString() == "WPA")
                        {
                            config.Parameters.WpaEnable.FromString("ON"); 
                            config.Parameters.Wpa2Enable.FromString("OFF");
                        }
                        else if (this.cmbWPA.Text.Equals("WPA2"))
                        {
                            config.Parameters.WpaEnable.FromString("OFF"); 
                            config.Parameters.Wpa2Enable.FromString("ON"); 
                        }
                    }
                    // WPA turns WEP off and resets the active key.
                    config.Parameters.WepOnOff.FromString("OFF"); 
                    config.Parameters.WepActiveKey.FromString("0");
					
                    this.ultraLabel8.Enabled = false;
                    this.AuthenticationMode.Enabled = false; 
                    if (config.Parameters.Band.Active && config.Parameters.Band.ToString() != "")
                    {
                        this.ultraLabel8.Visible = false;
                        this.AuthenticationMode.Visible = false; 
                    }
                    else
                    {
                        this.ultraLabel8.Visible = true;
                        this.AuthenticationMode.Visible = true; 
                    }
                    // WPA fixes the mode to OPEN; the list is disabled, and hidden as well on band
                    // devices.
                    config.Parameters.Authentication.FromString("OPEN");
                    this.AuthenticationMode.Text = config.Parameters.Authentication.ToString();
					
                    // The preshared key is copied from its box only when the key group is the one
                    // shown.
                    if (this.wpapskGroup.Visible == true)
                    {
                        config.Parameters.WpaPresharedKey.FromString(this.PresharedKey.Text);
                    }

                    // Under WPA the server-certificate box is offered for TTLS, PEAP and TLS.
                    if (this.cmbProtocolWpa.Enabled && (this.cmbProtocolWpa.Text.Equals("TTLS") || this.cmbProtocolWpa.Text.Equals("PEAP") || this.cmbProtocolWpa.Text.Equals("TLS")))
                    {
                        this.chkValidateServerCert.Visible = true;
                        this.chkValidateServerCert.Enabled = true;
                    }
                    else
                    {
                        this.chkValidateServerCert.Visible = false;
                        this.chkValidateServerCert.Enabled = false;
                    }

					if (this.cmbProtocolWpa.Text.Equals("TTLS") || this.cmbProtocolWpa.Text.Equals("PEAP") || this.cmbProtocolWpa.Text.Equals("TLS"))
					{
						if (this.chkValidateServerCert.Checked)
							this.CertificateGroup.Enabled = true;
						else
							this.CertificateGroup.Enabled = false;
					}
                    
					if (this.InnerChange_Main)
					{
						// On band devices PEAP stores EAP/MSCHAPv2 without touching the combo,
						// which EnablePEAP hides there; TTLS and EAP-FAST select MSCHAPv2.
						if (config.Parameters.Band.Active && config.Parameters.Band.ToString() != "")
						{
							if (config.Parameters.EapType.ToString().Equals("TTLS") || config.Parameters.EapType.ToString().Equals("EAP-FAST")) 
							{
								this.InnerAuthentication.SelectedItem = "MSCHAPv2";
                                config.Parameters.InnerAuthentication.FromString("MSCHAPv2");
							}
							else if (config.Parameters.EapType.ToString().Equals("PEAP"))
							{
								config.Parameters.InnerAuthentication.FromString("EAP/MSCHAPv2");
							}
							else
							{
								this.InnerAuthentication.SelectedItem = config.Parameters.InnerAuthentication.ToString();
							}
						}
						else
						{
							if (config.Parameters.EapType.ToString().Equals("TTLS") || config.Parameters.EapType.ToString().Equals("PEAP") || config.Parameters.EapType.ToString().Equals("EAP-FAST")) 
							{
								this.InnerAuthentication.SelectedItem = "MSCHAPv2";
                                config.Parameters.InnerAuthentication.FromString("MSCHAPv2");
							}
							else
							{
								this.InnerAuthentication.SelectedItem = config.Parameters.InnerAuthentication.ToString();
							}
						}
					}
					
					else
					{
						this.InnerAuthentication.SelectedItem = config.Parameters.InnerAuthentication.ToString();
					}
               }
            }
            catch{}
        }

        /// <summary>
        /// Shows and enables every EAP field: user, password, inner authentication, outer name and
        /// both server common names. It also rebuilds the inner authentication list and enables the
        /// server certificate and PAC boxes.
        /// </summary>
        private void EnableTTLS()
        {
            this.protocolGroup.Text = "TTLS Settings";
            this.ultraLabel33.Enabled = true;
            this.EapUser.Enabled = true;
            this.ultraLabel19.Enabled = true;
            this.EapPassword.Enabled = true;
            this.ultraLabel20.Enabled = true;
            this.InnerAuthentication.Enabled = true;
            this.ultraLabel21.Enabled = true;
            this.OuterName.Enabled = true;
            this.ultraLabel23.Enabled = true;
            this.ServerCommonName1.Enabled = true;
            this.ultraLabel24.Enabled = true;
            this.ServerCommonName2.Enabled = true;

            this.ultraLabel33.Visible = true;
            this.EapUser.Visible = true;
            this.ultraLabel19.Visible = true;
            this.EapPassword.Visible = true;
            this.ultraLabel20.Visible = true;
            this.InnerAuthentication.Visible = true;

            Quabedor.Fingerprint.Core.Configuration.Configset config = ((FpDevice)_device).UserConfig;

            // On band devices the outer name and the server names are hidden.
            if (config.Parameters.Band.Active && config.Parameters.Band.ToString() != "")
            {
                this.ultraLabel21.Visible = false;
                this.OuterName.Visible = false;
                this.ultraLabel23.Visible = false;
                this.ServerCommonName1.Visible = false;
                this.ultraLabel24.Visible = false;
                this.ServerCommonName2.Visible = false;
            }
            else
            {
                this.ultraLabel21.Visible = true;
                this.OuterName.Visible = true;
                this.ultraLabel23.Visible = true;
                this.ServerCommonName1.Visible = true;
                this.ultraLabel24.Visible = true;
                this.ServerCommonName2.Visible = true;
            }

            if (config.Parameters.Band.Active && config.Parameters.Band.ToString() != "")
            {
                // Band devices place the check box at y 120.
                this.chkValidateServerCert.Location = new Point(16, 120);
            }
            else
            {
                // EnableTLS moves these fields up (server name 1 to y 34); restoring them keeps
                // the TTLS layout correct after a switch from TLS.
                this.ultraLabel23.Location = new Point(8, 125);
                this.ServerCommonName1.Location = new Point(144, 120);
                this.ultraLabel24.Location = new Point(8, 149);
                this.ServerCommonName2.Location = new Point(144, 144);
                this.chkValidateServerCert.Location = new Point(16, 173);
            }

            // Band devices get exactly MSCHAPv2 and PAP, keeping the stored choice if it is one of
            // those and selecting MSCHAPv2 otherwise.
            if (config.Parameters.Band.Active && config.Parameters.Band.ToString() != "")
            {
                this.InnerAuthentication.Items.Clear();
                this.InnerAuthentication.Items.Add("MSCHAPv2");
                this.InnerAuthentication.Items.Add("PAP");

                if (config.Parameters.InnerAuthentication.ToString() == "MSCHAPv2" || config.Parameters.InnerAuthentication.ToString() == "PAP")
                {
                    this.InnerAuthentication.SelectedItem = config.Parameters.InnerAuthentication.ToString();
                }
                else
                {
                    this.InnerAuthentication.SelectedItem = "MSCHAPv2";
                }
            }
            else
            {
                // Other devices keep the list bound from the parameter and append PAP and
                // EAP/MSCHAPv2 when they are missing; the checks prevent duplicates when TTLS is
                // chosen repeatedly.
                bool isSET = false;
                foreach (object obj in this.InnerAuthentication.Items)
                {
                    if (obj.ToString() == "PAP")
                    {
                        isSET = true;
                    }
                }

                if (isSET == false)
                {
                    this.InnerAuthentication.Items.Add("PAP");
                }

                isSET = false;
                foreach (object obj in this.InnerAuthentication.Items)
                {
                    if (obj.ToString() == "EAP/MSCHAPv2")
                    {
                        isSET = true;
                    }
                }

                if (isSET == false)
                {
                    this.InnerAuthentication.Items.Add("EAP/MSCHAPv2");
                }
            }

            this.chkValidateServerCert.Enabled = true;
            this.chkValidateServerCert.Visible = true;
            this.chkAcqPAC.Enabled = true;
        }

        /// <summary>
        /// Sets up PEAP with user name, password and server common names; the outer name is
        /// disabled. Band devices hide inner authentication and fix it to EAP/MSCHAPv2 in the
        /// parameter; other devices drop the two entries EnableTTLS appends.
        /// </summary>
        private void EnablePEAP()
        {
            this.protocolGroup.Text = "PEAP Settings";
            this.ultraLabel33.Enabled = true;
            this.EapUser.Enabled = true;
            this.ultraLabel19.Enabled = true;
            this.EapPassword.Enabled = true;
            this.ultraLabel20.Enabled = true;
            this.InnerAuthentication.Enabled = true;
            this.ultraLabel21.Enabled = false;
            this.OuterName.Enabled = false;
            this.ultraLabel23.Enabled = true;
            this.ServerCommonName1.Enabled = true;
            this.ultraLabel24.Enabled = true;
            this.ServerCommonName2.Enabled = true;

            this.ultraLabel33.Visible = true;
            this.EapUser.Visible = true;
            this.ultraLabel19.Visible = true;
            this.EapPassword.Visible = true;

            Quabedor.Fingerprint.Core.Configuration.Configset config = ((FpDevice)_device).UserConfig;

            // Band devices hide everything but user and password, and place the check box at y 96.
            if (config.Parameters.Band.Active && config.Parameters.Band.ToString() != "")
            {
                this.ultraLabel20.Visible = false;
                this.InnerAuthentication.Visible = false;
                this.ultraLabel21.Visible = false;
                this.OuterName.Visible = false;
                this.ultraLabel23.Visible = false;
                this.ServerCommonName1.Visible = false;
                this.ultraLabel24.Visible = false;
                this.ServerCommonName2.Visible = false;
            }
            else
            {
                this.ultraLabel20.Visible = true;
                this.InnerAuthentication.Visible = true;
                this.ultraLabel21.Visible = true;
                this.OuterName.Visible = true;
                this.ultraLabel23.Visible = true;
                this.ServerCommonName1.Visible = true;
                this.ultraLabel24.Visible = true;
                this.ServerCommonName2.Visible = true;
            }

            if (config.Parameters.Band.Active && config.Parameters.Band.ToString() != "")
            {
                this.chkValidateServerCert.Location = new Point(16, 96);
            }
            else
            {
                this.ultraLabel23.Location = new Point(8, 125);
                this.ServerCommonName1.Location = new Point(144, 120);
                this.ultraLabel24.Location = new Point(8, 149);
                this.ServerCommonName2.Location = new Point(144, 144);
                this.chkValidateServerCert.Location = new Point(16, 173);
            }

            if (config.Parameters.Band.Active && config.Parameters.Band.ToString() != "")
            {
                config.Parameters.InnerAuthentication.FromString("EAP/MSCHAPv2");
            }
            else
            {
                // Removing items while enumerating the same collection would break the
                // enumeration, so the loop stops right after the first match; both entries are
                // removed in that one pass. If the selected entry was removed, the first remaining
                // entry is selected.
                foreach (string obj in this.InnerAuthentication.Items)
                {

                    if (obj == "PAP" || obj == "EAP/MSCHAPv2")
                    {
                        this.InnerAuthentication.Items.Remove("PAP");
                        this.InnerAuthentication.Items.Remove("EAP/MSCHAPv2");
                        if (this.InnerAuthentication.SelectedIndex < 0)
                            this.InnerAuthentication.SelectedIndex = 0;
                        break;
                    }
                }
            }
                
            this.chkValidateServerCert.Enabled = true;
            this.chkValidateServerCert.Visible = true;
            this.chkAcqPAC.Enabled = true;
        }

        /// <summary>
        /// EAP-FAST shows only user name and password, removes the TTLS-only inner entries as
        /// EnablePEAP does, hides the server-certificate box and enables the PAC box.
        /// </summary>
        private void EnableFAST()
        {
            this.protocolGroup.Text = "EAP-FAST Settings";
            this.ultraLabel33.Enabled = true;
            this.EapUser.Enabled = true;
            this.ultraLabel19.Enabled = true;
            this.EapPassword.Enabled = true;

            this.ultraLabel33.Visible = true;
            this.EapUser.Visible = true;
            this.ultraLabel19.Visible = true;
            this.EapPassword.Visible = true;

            this.ultraLabel20.Visible = false;
            this.InnerAuthentication.Visible = false;
            this.ultraLabel21.Visible = false;
            this.OuterName.Visible = false;
            this.ultraLabel23.Visible = false;
            this.ServerCommonName1.Visible = false;
            this.ultraLabel24.Visible = false;
            this.ServerCommonName2.Visible = false;

            foreach (string obj in this.InnerAuthentication.Items)
            {

                if (obj == "PAP" || obj == "EAP/MSCHAPv2")
                {
                    this.InnerAuthentication.Items.Remove("PAP");
                    this.InnerAuthentication.Items.Remove("EAP/MSCHAPv2");
                    if (this.InnerAuthentication.SelectedIndex < 0)
                        this.InnerAuthentication.SelectedIndex = 0;
                    break;
                }
            }

            this.chkValidateServerCert.Enabled = false;
            this.chkValidateServerCert.Visible = false;
            this.chkAcqPAC.Enabled = true;
        }

        /// <summary>
        /// TLS hides and disables user name and password, and shows only the two server common
        /// names, moved to the top of the group (y 34 and 62) with the check box below at y 95. The
        /// PAC box is left as it was.
        /// </summary>
        private void EnableTLS()
        {
            this.protocolGroup.Text = "TLS Settings";
            this.ultraLabel33.Visible = false;
            this.EapUser.Visible = false;
            this.ultraLabel19.Visible = false;
            this.EapPassword.Visible = false;

            this.ultraLabel20.Visible = false;
            this.InnerAuthentication.Visible = false;
            this.ultraLabel21.Visible = false;
            this.OuterName.Visible = false;
            this.ultraLabel23.Visible = true;
            this.ServerCommonName1.Visible = true;
            this.ultraLabel24.Visible = true;
            this.ServerCommonName2.Visible = true;

            this.ultraLabel23.Enabled = true;
            this.ServerCommonName1.Enabled = true;
            this.ultraLabel24.Enabled = true;
            this.ServerCommonName2.Enabled = true;

            this.ultraLabel33.Enabled = false;
            this.EapUser.Enabled = false;
            this.ultraLabel19.Enabled = false;
            this.EapPassword.Enabled = false;

            this.ultraLabel23.Location = new Point(8, 38);
            this.ServerCommonName1.Location = new Point(144, 34);
            this.ultraLabel24.Location = new Point(8, 67);
            this.ServerCommonName2.Location = new Point(144, 62);
            this.chkValidateServerCert.Location = new Point(16, 95);

            this.chkValidateServerCert.Enabled = true;
            this.chkValidateServerCert.Visible = true;
        }

        /// <summary>
        /// LEAP shows only user name and password, and disables both the server-certificate and PAC
        /// boxes.
        /// </summary>
        private void EnableLEAP()
        {
            this.protocolGroup.Text = "LEAP Settings";
            this.ultraLabel33.Enabled = true;
            this.EapUser.Enabled = true;
            this.ultraLabel19.Enabled = true;
            this.EapPassword.Enabled = true;

            this.ultraLabel33.Visible = true;
            this.EapUser.Visible = true;
            this.ultraLabel19.Visible = true;
            this.EapPassword.Visible = true;

            this.ultraLabel20.Visible = false;
            this.InnerAuthentication.Visible = false;
            this.ultraLabel21.Visible = false;
            this.OuterName.Visible = false;
            this.ultraLabel23.Visible = false;
            this.ServerCommonName1.Visible = false;
            this.ultraLabel24.Visible = false;
            this.ServerCommonName2.Visible = false;

            this.chkValidateServerCert.Enabled = false;
            this.chkValidateServerCert.Visible = false;
            this.chkAcqPAC.Enabled = false;
        }

        /// <summary>
        /// Enables or disables the four key boxes, the active key list and their labels together.
        /// </summary>
        private void EnableStaticWEP(bool enable)
        {
            this.ultraLabel29.Enabled = enable;
            this.WepKey1.Enabled = enable;

            this.ultraLabel28.Enabled = enable;
            this.WepKey2.Enabled = enable;

            this.ultraLabel27.Enabled = enable;
            this.WepKey3.Enabled = enable;

            this.ultraLabel31.Enabled = enable;
            this.WepKey4.Enabled = enable;

            this.ultraLabel32.Enabled = enable;
            this.WepActiveKey.Enabled = enable;
        }

        /// <summary>
        /// Path, browse button and password for a PAC upload are switched together.
        /// </summary>
        private void EnablePACPath(bool enable)
        {
            this.PACPath.Enabled = enable;
            this.PACBrowseButton.Enabled = enable;
            this.PACPassword.Enabled = enable;
        }

        private void rbPACCurrent_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires for both the radio being checked and the one being cleared;
            // acting only on Checked keeps PACAction from being written twice. Current locks the
            // path controls.
            if (rbPACCurrent.Checked)
            {
                EnablePACPath(false);
                ((FpDevice)this._device).UserConfig.Parameters.PACAction.Value = (int)ParameterPACAction.Current;
            }
        }

        private void rbPACUpload_CheckedChanged(object sender, EventArgs e)
        {
            // Upload unlocks the path controls and sets PACAction to Upload.
            if (rbPACUpload.Checked)
            {
                EnablePACPath(true);
                ((FpDevice)this._device).UserConfig.Parameters.PACAction.Value = (int)ParameterPACAction.Upload;
            }
        }

        /// <summary>
        /// Chooses the PAC radio from the stored PAC name: with no name, Current is disabled and
        /// Upload is forced with PACAction "Install New"; otherwise Current is selected. Setting
        /// Checked runs the radio handlers, which write PACAction numerically, and the FromString
        /// call that follows writes it again by text.
        /// </summary>
        private void UpdatePACDetails()
        {
            try
            {
                Quabedor.Fingerprint.Core.Configuration.Configset config = ((FpDevice)_device).UserConfig;
                if (config.Parameters.PACName.ToString().Trim() == "")
                {
                    rbPACCurrent.Checked = false;
                    rbPACCurrent.Enabled = false;
                    rbPACUpload.Checked = true;
                    EnablePACPath(true);
                    config.Parameters.PACAction.FromString("Install New");
                }
                else
                {
                    rbPACCurrent.Checked = true;
                    rbPACCurrent.Enabled = true;
                    rbPACUpload.Checked = false;
                    EnablePACPath(false);
                    config.Parameters.PACAction.FromString("Current");
                }

                // Replaces the parenthesised part of the Current label with the stored name, so
                // "(old)" becomes "(name)". The greedy pattern spans from the first "(" to the
                // last ")"; a label without parentheses is left unchanged.
                rbPACCurrent.Text = System.Text.RegularExpressions.Regex.Replace(rbPACCurrent.Text, @"\(.*\)", "(" + config.Parameters.PACName.ToString() + ")");
            }
            catch
            {}
        }

        /// <summary>
        /// Switches the server certificate group; the path controls also require Upload to be
        /// chosen. Switching it off selects Current, whose handler sets CertificateAction to
        /// Current.
        /// </summary>
        private void EnableCertificate(bool enable)
        {
            this.CertificateGroup.Enabled = enable;
            EnableCertificatePath(enable && this.rbCertUpload.Checked);
            if (!enable)
            {
                this.rbCertCurrent.Checked = true;
            }
        }

        /// <summary>
        /// Enables the path, browse button and labels. The password box is enabled only when a path
        /// is given and CertificateUtil reports that the file needs a password; if that check
        /// throws, the box is enabled anyway so a password can still be typed. Ends by refreshing
        /// the show-info button.
        /// </summary>
        private void EnableCertificatePath(bool enable)
        {
            this.ultraLabel26.Enabled = enable;
            this.CertificatePath.Enabled = enable;
            this.CertBrowseButton.Enabled = enable;

            this.ultraLabel22.Enabled = enable;

            if (enable)
            {
                if (CertificatePath.Text.Trim() != "")
                {
                    try
                    {
                        if (CertificateUtil.RequiresPassword(CertificatePath.Text.Trim()))
                        {
                            CertPassword.Enabled = true;
                        }
                        else
                        {
                            CertPassword.Enabled = false;
                        }

                    }
                    catch
                    {
                        CertPassword.Enabled = true;
                    }
                }
                else
                {
                    CertPassword.Enabled = false;
                }
            }
            else
            {
                CertPassword.Enabled = false;
            }
            UpdateCertificateShowInfo();
        }       

        private void rbCertCurrent_CheckedChanged(object sender, EventArgs e)
        {
            // Current keeps the certificate already on the device and locks the path.
            if (this.rbCertCurrent.Checked)
            {
                EnableCertificatePath(false);
                ((FpDevice)this._device).UserConfig.Parameters.CertificateAction.Value = (int)ParameterCertificateAction.Current;
            }
        }

        private void rbCertDefault_CheckedChanged(object sender, EventArgs e)
        {
            // Default sets CertificateAction to Default and locks the path.
            if (this.rbCertDefault.Checked)
            {
                EnableCertificatePath(false);
                ((FpDevice)this._device).UserConfig.Parameters.CertificateAction.Value = (int)ParameterCertificateAction.Default;
            }
        }

        private void rbCertUpload_CheckedChanged(object sender, EventArgs e)
        {
            // Upload unlocks the path controls and sets CertificateAction to Upload.
            if (this.rbCertUpload.Checked)
            {
                EnableCertificatePath(true);
                ((FpDevice)this._device).UserConfig.Parameters.CertificateAction.Value = (int)ParameterCertificateAction.Upload;
            }
        }

        private void RegionUnlockCode_ValueChanged(object sender, EventArgs e)
        {
            // While an unlock code is entered the region list is disabled; clearing the code
            // enables it again.
            if (this.RegionUnlockCode.Text.Length > 0)
                RegionCode.Enabled = false;
            else
                RegionCode.Enabled = true;
        }

        /// <summary>
        /// Selects the certificate radio by the prefix of CertificateAction's text: "Current",
        /// "Factory" or "Install"; any other text leaves the radios as they are. Then writes the
        /// certificate name into the Current label, as UpdatePACDetails does for the PAC.
        /// </summary>
        private void UpdateCertificateDetails()
        {
            try
            {
                Quabedor.Fingerprint.Core.Configuration.Configset config = ((FpDevice)_device).UserConfig;
                if (config.Parameters.CertificateAction.ToString().StartsWith("Current"))
                {
                    this.rbCertCurrent.Checked = true;
                }
                else if (config.Parameters.CertificateAction.ToString().StartsWith("Factory"))
                {
                    this.rbCertDefault.Checked = true;
                }
                else if (config.Parameters.CertificateAction.ToString().StartsWith("Install"))
                {
                    this.rbCertUpload.Checked = true;
                }

                this.rbCertCurrent.Text = System.Text.RegularExpressions.Regex.Replace(this.rbCertCurrent.Text, @"\(.*\)", "(" + config.Parameters.CertificateName.ToString() + ")");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Enables the show-info button only in Upload mode, when the path names a file
        /// CertificateUtil recognises and, if that file needs a password, the typed password opens
        /// it. Any exception disables the button.
        /// </summary>
        private void UpdateCertificateShowInfo()
        {
            try
            {
                bool enable = false;
                if (this.rbCertUpload.Checked)
                {
                    Quabedor.Fingerprint.Core.Configuration.Configset config = ((FpDevice)_device).UserConfig;
                    string certFile = this.CertificatePath.Text;
                    string password = this.CertPassword.Text;
					if (certFile.Length > 0 && CertificateUtil.IsCertificate(certFile))
					{
						if(CertificateUtil.RequiresPassword(certFile))
						{
							if(password.Length > 0 && CertificateUtil.IsCertificate(this.CertificatePath.Text,this.CertPassword.Text))
							{
								enable =  true;
							}
						}
						else
						{
							enable =  true;
						}
					}
                }
                this.btnShowCertInfo.Enabled = enable;
            }
            catch(Exception)
            {
                this.btnShowCertInfo.Enabled = false;
            }
        }

        /// <summary>
        /// Same pattern as UpdatePACDetails for the client certificate: with no stored name, Upload
        /// is forced and Current disabled; the action is written as a ParameterKeyUploadOption
        /// value.
        /// </summary>
        private void UpdateClientCertificateDetails()
        {
            try
            {
                Quabedor.Fingerprint.Core.Configuration.Configset config = ((FpDevice)_device).UserConfig;
                if (config.Parameters.ClientCertificateName.ToString().Trim() == "")
                {
                    rbClientCertCurrent.Checked = false;
                    rbClientCertCurrent.Enabled = false;
                    rbClientCertUpload.Checked = true;
                    EnableClientCertificatePath(true);
                    config.Parameters.ClientCertificateAction.Value = (int)ParameterKeyUploadOption.Upload;
                }
                else
                {
                    rbClientCertCurrent.Checked = true;
                    rbClientCertCurrent.Enabled = true;
                    rbClientCertUpload.Checked = false;
                    EnableClientCertificatePath(false);
                    config.Parameters.ClientCertificateAction.Value = (int)ParameterKeyUploadOption.Current;
                }

                rbClientCertCurrent.Text = System.Text.RegularExpressions.Regex.Replace(rbClientCertCurrent.Text, @"\(.*\)", "(" + config.Parameters.ClientCertificateName.ToString() + ")");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same for the client key, without rewriting any label text.
        /// </summary>
        private void UpdateClientKeyDetails()
        {
            try
            {
                Quabedor.Fingerprint.Core.Configuration.Configset config = ((FpDevice)_device).UserConfig;
                if (config.Parameters.ClientKeyName.ToString().Trim() == "")
                {
                    rbClientKeyCurrent.Checked = false;
                    rbClientKeyCurrent.Enabled = false;
                    rbClientKeyUpload.Checked = true;
                    EnableClientKeyPath(true);
                    config.Parameters.ClientKeyAction.Value = (int)ParameterKeyUploadOption.Upload;
                }
                else
                {
                    rbClientKeyCurrent.Checked = true;
                    rbClientKeyCurrent.Enabled = true;
                    rbClientKeyUpload.Checked = false;
                    EnableClientKeyPath(false);
                    config.Parameters.ClientKeyAction.Value = (int)ParameterKeyUploadOption.Current;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Unlike the server certificate, the password box is enabled whenever a path is present,
        /// without asking CertificateUtil whether the file needs one.
        /// </summary>
        private void EnableClientCertificatePath(bool enable)
        {
            this.ultraLabel15.Enabled = enable;
            this.txtClientCertificatePath.Enabled = enable;
            this.btnClientCertBrowse.Enabled = enable;

            this.ultraLabel10.Enabled = enable;

            if (enable)
            {
                if (txtClientCertificatePath.Text.Trim() != "")
                {
                    this.txtClientCertPassword.Enabled = true;
                }
                else
                {
                    this.txtClientCertPassword.Enabled = false;
                }
            }
            else
            {
                this.txtClientCertPassword.Enabled = false;
            }
        }

        /// <summary>
        /// Same rules for the client key path and password.
        /// </summary>
        private void EnableClientKeyPath(bool enable)
        {
            this.ultraLabel18.Enabled = enable;
            this.txtClientKeyPath.Enabled = enable;
            this.btnClientKeyBrowse.Enabled = enable;

            this.ultraLabel16.Enabled = enable;

            if (enable)
            {
                if (txtClientKeyPath.Text.Trim() != "")
                {
                    this.txtClientKeyPassword.Enabled = true;
                }
                else
                {
                    this.txtClientKeyPassword.Enabled = false;
                }
            }
            else
            {
                this.txtClientKeyPassword.Enabled = false;
            }
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Copies every related parameter into its control, derives the authentication radio and
        /// protocol selections from the stored flags, then runs the dependent updates. loadData
        /// stays set for the whole pass, so selection events do not call
        /// UpdateAuthenticationOptions partway through; it runs once at the end instead.
        /// </summary>
        protected override void LoadDataToControls()
        {
            this.SuspendLayout();
            loadData = true;
            try
            {
                //Load data from CURRENT configuration - not from device
                foreach (Relation relation in _relations)
                {
                    // Enumerated parameters rebuild the list from their presentation values and
                    // select by numeric value, so value 2 selects the third entry; this replaces
                    // entries the resource file or constructor put in bound lists.
                    if (relation.Ctl is ComboBox &&
                        relation.Param is EnumeratedParameterBase)
                    {
                        ComboBox cbo = (ComboBox)relation.Ctl;
                        EnumeratedParameterBase enumParam = (EnumeratedParameterBase)relation.Param;

                        cbo.Items.Clear();
                        cbo.Items.AddRange(enumParam.GetPresentationValues());
                        cbo.SelectedIndex = enumParam.Value;
                    }
                    else if (relation.Ctl is TrackBar &&
                        relation.Param is IntegerParameterBase)
                    {
                        TrackBar trk = (TrackBar)relation.Ctl;
                        IntegerParameterBase intParam = (IntegerParameterBase)relation.Param;

                        trk.Minimum = intParam.MinValue;
                        trk.Maximum = intParam.MaxValue;
                        trk.Value = intParam.Value;
                    }
                    else if (relation.Ctl is UltraOptionSet &&
                        relation.Param is IntegerParameterBase)
                    {
                        Infragistics.Win.UltraWinEditors.UltraOptionSet option = (Infragistics.Win.UltraWinEditors.UltraOptionSet)relation.Ctl;
                        IntegerParameterBase intParam = (IntegerParameterBase)relation.Param;

                        option.CheckedIndex = intParam.Value;
                    }
                    else if (relation.Ctl is UltraTextEditor && relation.Param is StringParameterBase)
                    {
                        Infragistics.Win.UltraWinEditors.UltraTextEditor txt = (Infragistics.Win.UltraWinEditors.UltraTextEditor)relation.Ctl;
                        StringParameterBase strParam = (StringParameterBase)relation.Param;

                        // A masked editor bound to an empty value loses its mask character.
                        if (txt.PasswordChar.Equals('*') && strParam.ToString().Length == 0)
                        {
                            txt.PasswordChar = '\0';
                        }
                        txt.Text = strParam.ToString();

                    }
                    else if (relation.Ctl is UltraCheckEditor && relation.Param is EnumeratedParameterBase)
                    {
                        Infragistics.Win.UltraWinEditors.UltraCheckEditor Chk = (Infragistics.Win.UltraWinEditors.UltraCheckEditor)relation.Ctl;
                        // A check box is checked when its parameter's value is 1.
                        Chk.Checked = ((IntegerParameterBase)relation.Param).Value == 1 ? true : false;
                    }
                    else
                    {
                        // Any other pairing, such as a plain TextBox with a string parameter, gets
                        // the parameter's text.
                        relation.Ctl.Text = relation.Param.ToString();
                    }
                }
                //Update Display for different situation
                Quabedor.Fingerprint.Core.Configuration.Configset config = ((FpDevice)_device).UserConfig;
                
                if (config.Parameters.Band.Active && config.Parameters.Band.ToString() != "")
                {
                    // Band devices: "NA" is taken out of the band list, and Mode DIRECT forces
                    // WPA2 with a preshared key.
                    this.cmbBand.Items.Remove("NA");
                
                    if (config.Parameters.Mode.ToString().Equals("DIRECT"))
                    {
                        this.AuthenticationWPA.Checked = true;

                        this.cmbWPA.SelectedItem = "WPA2";
                        this.cmbProtocolWpa.SelectedItem = "Preshared Key (PSK)";
                    }
                    else
                    {
                        // With EapType OFF, the flags are read in order: mixed WPA/WPA2, then WPA2
                        // (both with preshared key), then a non-zero active WEP key for static
                        // WEP, else None. An EAP type with either WPA flag ON selects WPA with
                        // that protocol; with neither, no radio is changed.
                        if (config.Parameters.EapType.ToString().Equals("OFF"))
                        {
					        if (config.Parameters.WpaWpa2Mixed.ToString().Equals("ON"))
					        {
						        this.AuthenticationWPA.Checked = true;

						        this.cmbWPA.SelectedItem = "WPA/WPA2 Mixed";
                                this.cmbProtocolWpa.SelectedItem = "Preshared Key (PSK)";
					        }
					        else if (config.Parameters.Wpa2Enable.ToString().Equals("ON"))
					        {
						        this.AuthenticationWPA.Checked = true;

						        this.cmbWPA.SelectedItem = "WPA2";
                                this.cmbProtocolWpa.SelectedItem = "Preshared Key (PSK)";
					        }
					        else if(config.Parameters.WepActiveKey.ToString().Equals("0") == false)
					        {
						        this.AuthenticationSWEP.Checked = true;
					        }
					        else if (config.Parameters.WepActiveKey.ToString().Equals("0"))
					        {
						        this.AuthenticationNone.Checked = true;
					        }
				        }
				        else
				        {
					        if (config.Parameters.WpaWpa2Mixed.ToString().Equals("ON"))
					        {
						        this.AuthenticationWPA.Checked = true;

						        this.cmbProtocolWpa.Text = config.Parameters.EapType.ToString();
						        this.cmbWPA.SelectedItem = "WPA/WPA2 Mixed";
					        }
					        else if (config.Parameters.Wpa2Enable.ToString().Equals("ON"))
					        {
						        this.AuthenticationWPA.Checked = true;
						        
						        this.cmbProtocolWpa.Text = config.Parameters.EapType.ToString();
						        this.cmbWPA.SelectedItem = "WPA2";
					        }
				        }
                    }
                }
                else
                {
                    // Other devices follow the same order with WpaEnable in place of the mixed
                    // flag, and an EAP type with no WPA flag means dynamic WEP. For example,
                    // EapType PEAP with Wpa2Enable ON checks WPA, shows PEAP and selects WPA2.
                    if (config.Parameters.EapType.ToString().Equals("OFF"))
                    {
                        if (config.Parameters.WpaEnable.ToString().Equals("ON"))
                        {
                            this.AuthenticationWPA.Checked = true;

                            this.cmbWPA.SelectedItem = "WPA";
                            this.cmbProtocolWpa.SelectedItem = "Preshared Key (PSK)";

                        }
                        else if (config.Parameters.Wpa2Enable.ToString().Equals("ON"))
                        {
                            this.AuthenticationWPA.Checked = true;

                            this.cmbWPA.SelectedItem = "WPA2";
                            this.cmbProtocolWpa.SelectedItem = "Preshared Key (PSK)";
                        }
                        else if(config.Parameters.WepActiveKey.ToString().Equals("0") == false)
                        {
                            this.AuthenticationSWEP.Checked = true;
                        }
                        else if (config.Parameters.WepActiveKey.ToString().Equals("0"))
                        {
                            this.AuthenticationNone.Checked = true;
                        }

                    }
                    else
                    {
                        if (config.Parameters.WpaEnable.ToString().Equals("ON"))
                        {
                            this.AuthenticationWPA.Checked = true;

                            this.cmbProtocolWpa.Text = config.Parameters.EapType.ToString();
                            this.cmbWPA.SelectedText = "WPA";
                            // Setting Text on a drop-down list selects the entry with that text.
                            this.cmbWPA.Text = "WPA";
                        }
                        else if (config.Parameters.Wpa2Enable.ToString().Equals("ON"))
                        {
                            this.AuthenticationWPA.Checked = true;

                            this.cmbProtocolWpa.Text = config.Parameters.EapType.ToString();
                            this.cmbWPA.SelectedText = "WPA2";
                            this.cmbWPA.Text = "WPA2";
                        }
                        else
                        {
                            this.AuthenticationDWEP.Checked = true;
                            this.cmbProtocolDwep.Text = config.Parameters.EapType.ToString();
                        }
                    }
                }
                // One call applies the dependent state for the radios and combos set above;
                // channel enabling, status labels, certificate, PAC and client certificate and key
                // states follow.
                UpdateAuthenticationOptions();
				
                EnableChannel();
                UpdateGeneralInfo();
                UpdateCertificateDetails();
                UpdateCertificateShowInfo();
                UpdatePACDetails();
                UpdateClientCertificateDetails();
                UpdateClientKeyDetails();

            }
            catch (Exception ex)
            {
                // A failure anywhere above is shown to the user; loadData is still reset in
                // finally.
                MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                loadData = false;
                this.ResumeLayout();
            }
        }

        /// <summary>
        /// Drops the mask character from a masked editor or text box once its text is empty.
        /// </summary>
        private void DisablePasswordChars(object sender, EventArgs e)
		{
            try
            {
                if (sender is Infragistics.Win.UltraWinEditors.UltraTextEditor)
                {
                    Infragistics.Win.UltraWinEditors.UltraTextEditor NewSender = (Infragistics.Win.UltraWinEditors.UltraTextEditor)sender;

                    if (NewSender.Text.Length == 0)
                    {
                        NewSender.PasswordChar = '\0';
                    }
                }
                else if (sender is TextBox)
                {
                    TextBox NewSender = (TextBox)sender;

                    if (NewSender.Text.Length == 0)
                    {
                        NewSender.PasswordChar = '\0';
                    }
                }
            }
            catch
            { }
		}
        
        /// <summary>
        /// Restores the default encryption parameters and selects None. Setting Checked raises no
        /// Click, so UpdateAuthenticationOptions is called directly; its None branch then sets
        /// Authentication to OPEN or AUTO, after the value written here.
        /// </summary>
        private void SecurityTabFactoryDefault_Click(object sender, EventArgs e)
        {
                Quabedor.Fingerprint.Core.Configuration.Configset config = ((FpDevice)_device).UserConfig;

                config.Parameters.EapType.SetDefault();
                config.Parameters.WpaEnable.SetDefault();
                config.Parameters.Wpa2Enable.SetDefault();

                if (config.Parameters.Band.Active && config.Parameters.Band.ToString() != "")
                {
                    config.Parameters.WpaWpa2Mixed.SetDefault();
                }
                
                this.AuthenticationNone.Checked = true;
                if (config.Parameters.Band.Active && config.Parameters.Band.ToString() != "")
                {
                    config.Parameters.Authentication.FromString("OPEN");
                }
                else
                {
                    config.Parameters.Authentication.SetDefault();
                }
                UpdateAuthenticationOptions();
                SetFlowButtons();
        }

        private void CertBrowseButton_Click(object sender, System.EventArgs e)
        {
            this.openFileDialog1.Multiselect = false;
            // Offers PKCS #12 and PEM/DER certificate extensions, plus all files.
            this.openFileDialog1.Filter = "All supported formats (*.p12,*.pfx,*.der,*.cer)|*.p12;*.pfx;*.der;*.cer" +
                "|PKCS #12 (*.p12,*.pfx)|*.p12;*.pfx" +
                "|PEM (*.cer,*.der)|*.cer;*.der" +
                "|All files (*.*)|*.*";
            
            if (this.openFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                string[] files = this.openFileDialog1.FileNames;
                string file = "";
                if (files.Length > 0)
                {
                    try
                    {
                        file = files[0].ToString();
                        // The password box is enabled only for files that need a password;
                        // otherwise any old password is cleared in both the box and the parameter.
                        if (CertificateUtil.RequiresPassword(file))
                        {
                            this.CertPassword.Enabled = true;
                        }
                        else
                        {
                            this.CertPassword.Enabled = false;
                            this.CertPassword.Text = "";
                            ((FpDevice)_device).UserConfig.Parameters.CertificatePassword.FromString("");
                        }
                        Quabedor.Fingerprint.Core.Configuration.Configset config = ((FpDevice)_device).UserConfig;
                        // Setting the path text raises CertificatePath_ValueChanged, which
                        // refreshes the show-info button.
                        this.CertificatePath.Text = file;
                        config.Parameters.CertificatePath.FromString(file);

                        this.CertificatePath.Focus();
                        this.CertificatePath.SelectAll();
                    }
                    catch
                    {
                        // If CertificateUtil cannot read the file, path and password are cleared
                        // in the controls and parameters, and the action falls back to Current
                        // before the error is shown.
                        this.CertPassword.Enabled = false;
                        this.CertPassword.Text = "";
                        this.CertificatePath.Text = "";
                        ((FpDevice)_device).UserConfig.Parameters.CertificatePath.FromString("");
                        ((FpDevice)_device).UserConfig.Parameters.CertificatePassword.FromString("");
                        this.rbCertCurrent.Checked = true;
                        System.Windows.Forms.MessageBox.Show(this, "Could not load certificate", "Load certificate error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        private void PACBrowseButton_Click(object sender, System.EventArgs e)
        {
            this.openFileDialog1.Multiselect = false;
            this.openFileDialog1.Filter = "All supported formats (*.pac)|*.pac" +
                "|PAC (*.pac)|*.pac" +
                "|All files (*.*)|*.*";
            
            if (this.openFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                // Stores the chosen PAC path in both the box and the PACPath parameter; cancelling
                // the dialog changes nothing.
                this.PACPath.Text = this.openFileDialog1.FileName;
                ((FpDevice)_device).UserConfig.Parameters.PACPath.FromString(this.openFileDialog1.FileName);
            }
        }

        private void CertPassword_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                // A non-empty password that CertificateUtil rejects for the current path is
                // cleared in the box and the parameter.
                if (this.CertPassword.Text.Length > 0 && !CertificateUtil.IsValidPassword(this.CertificatePath.Text.ToString(), this.CertPassword.Text.ToString()))
                {
                    this.CertPassword.Text = "";
                    ((FpDevice)_device).UserConfig.Parameters.CertificatePassword.FromString("");
                    // Cancelling validation keeps focus in the password box while the error icon
                    // is shown; a valid or empty password clears the icon.
                    e.Cancel = true;

                    errorProvider.SetError(CertPassword, "Given password was not excepted.");
                }
                else
                    errorProvider.SetError(CertPassword, "");
                UpdateCertificateShowInfo();
            }
            catch (Exception)
            { }
        }

        private void CertificatePath_ValueChanged(object sender, EventArgs e)
        {
            UpdateCertificateShowInfo();
        }

        private void btnShowCertInfo_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the certificate viewer for the chosen file and password; errors are
                // ignored.
                CertificateUtil.ShowCert(this.CertificatePath.Text, this.CertPassword.Text);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rounds the percentage to a multiple of 20, with halves rounded up: below 10 gives 0, 10
        /// to 29 gives 20, and so on, up to 90 and above giving 100. For example, 55 loads
        /// "Wsignal_60.png", and negative values use the 0 image.
        /// </summary>
        private void SetSignalImage(int signal)
        {
            int tmp;

            if (signal < 10)
            {
                tmp = 0;
            }
            else if (signal < 30)
            {
                tmp = 20;
            }
            else if (signal < 50)
            {
                tmp = 40;
            }
            else if (signal < 70)
            {
                tmp = 60;
            }
            else if (signal < 90)
            {
                tmp = 80;
            }
            else
            {
                tmp = 100;
            }

            this.picSignalStrengthValue.Image = Quabedor.Shared.Images.Image.LoadImage(string.Concat("Wsignal_", tmp, ".png"));
        }

        private void chkValidateServerCert_CheckedChanged(object sender, EventArgs e)
        {
            // The Tag keeps the ON/OFF text; CertValidation and ValidateServerCertificate are set
            // together, and the certificate group follows the box.
            chkValidateServerCert.Tag = ((UltraCheckEditor)sender).Checked ? "ON" : "OFF";
            if (chkValidateServerCert.Checked)
            {
                ((FpDevice)_device).UserConfig.Parameters.CertValidation.FromString("ON");
                ((FpDevice)_device).UserConfig.Parameters.ValidateServerCertificate.FromString("ON");
                this.CertificateGroup.Enabled = true;
            }
            else
            {
                ((FpDevice)_device).UserConfig.Parameters.CertValidation.FromString("OFF");
                ((FpDevice)_device).UserConfig.Parameters.ValidateServerCertificate.FromString("OFF");
                this.CertificateGroup.Enabled = false;
            }
            // Refreshed because on tab 4 an enabled certificate group means tab 5 still follows.
            SetFlowButtons();
        }

        private void chkAcqPAC_CheckedChanged(object sender, EventArgs e)
        {
            // PACValidation and ValidateServerPAC are set together from the box, and the Tag keeps
            // the ON/OFF text.
            chkAcqPAC.Tag = ((UltraCheckEditor)sender).Checked ? "ON" : "OFF";
            if (chkAcqPAC.Checked)
            {
                ((FpDevice)_device).UserConfig.Parameters.PACValidation.FromString("ON");
                ((FpDevice)_device).UserConfig.Parameters.ValidateServerPAC.FromString("ON");
            }
            else
            {
                ((FpDevice)_device).UserConfig.Parameters.PACValidation.FromString("OFF");
                ((FpDevice)_device).UserConfig.Parameters.ValidateServerPAC.FromString("OFF");
            }
            SetFlowButtons();
        }

        void CertificateName_Change(object sender, ParameterEventArgs e)
        {
            ((FpDevice)_device).UserConfig.Parameters.CertificateName.FromString(((FpDevice)_device).DeviceConfig.Parameters.CertificateName.ToString());
            UpdateCertificateDetails();
        }

        void GeneralInfo_Change(object sender, ParameterEventArgs e)
        {
            // Runs on device-side Speed or SignalStrength changes.
            this.UpdateGeneralInfoDevice();
        }

        private void WlanSubsystemDlg_Load(object sender, EventArgs e)
        {
            Quabedor.Fingerprint.Core.Configuration.Configset config = ((FpDevice)_device).UserConfig;

            // Subscribes to device-side changes of certificate name, speed and signal strength,
            // except in the designer.
            if (!this.DesignMode)
            {
                ((FpDevice)_device).DeviceConfig.Parameters.CertificateName.Change += new ParameterEventHandler(CertificateName_Change);
                ((FpDevice)_device).DeviceConfig.Parameters.Speed.Change += new ParameterEventHandler(GeneralInfo_Change);
                ((FpDevice)_device).DeviceConfig.Parameters.SignalStrength.Change += new ParameterEventHandler(GeneralInfo_Change);
            }

            // Channels are built for all boards except the upgrade revisions, whose channel list
            // stays disabled.
            if (!(config.Parameters.CPUBoardRev.Active && config.Parameters.CPUBoardRev.Value == (int)CPUBoardRevParameter.enumedValueList.FensanorUpgrade) && !(config.Parameters.CPUBoardRev.Active && config.Parameters.CPUBoardRev.Value == (int)CPUBoardRevParameter.enumedValueList.DeltaUpgrade))
            {
                this.SetChannels();
            }
        }

        private void WlanSubsystemDlg_Closing(object sender, CancelEventArgs e)
        {
            // Removes the handlers added in Load; a new delegate for the same method and target
            // compares equal, so the earlier subscription is removed.
            if (!this.DesignMode)
            {
                ((FpDevice)_device).DeviceConfig.Parameters.CertificateName.Change -= new ParameterEventHandler(CertificateName_Change);
                ((FpDevice)_device).DeviceConfig.Parameters.Speed.Change -= new ParameterEventHandler(GeneralInfo_Change);
                ((FpDevice)_device).DeviceConfig.Parameters.SignalStrength.Change -= new ParameterEventHandler(GeneralInfo_Change);
            }
        }

        private void WirelessFactoryDefaultButton_Click(object sender, EventArgs e)
        {
            Quabedor.Fingerprint.Core.Configuration.Configset config = ((FpDevice)_device).UserConfig;

            // Records the band before FactoryDefault_Click, so the decision to reset the band list
            // uses the value from before the reset.
            string band = "";
            if (config.Parameters.Band.Active && config.Parameters.Band.ToString() != "")
            {
                band = config.Parameters.Band.ToString();
            }

            FactoryDefault_Click(sender, e);

            // When a band was in use, "NA" is removed and "2.4 GHz" is selected and stored.
            if (band != "")
            {
                this.cmbBand.Items.Remove("NA");
                this.cmbBand.SelectedItem = "2.4 GHz";
                config.Parameters.Band.FromString("2.4 GHz");
            }

            // After the flow buttons are refreshed, Roaming and PowerMode are reset in
            // DeviceConfig as well.
            SetFlowButtons();
            ((FpDevice)_device).DeviceConfig.Parameters.Roaming.SetDefault();
            ((FpDevice)_device).DeviceConfig.Parameters.PowerMode.SetDefault();
        }

        private void CertificateFactoryDefaultButton_Click(object sender, EventArgs e)
        {
            // Checking Default runs rbCertDefault_CheckedChanged, which locks the path and sets
            // CertificateAction.
            this.rbCertDefault.Checked = true;
        }

        private void SettingsFactoryDefaultButton_Click(object sender, EventArgs e)
        {
            FactoryDefault_Click(sender, e);
            SetFlowButtons();
        }

        /// <summary>
        /// The Tag holds the mode text: DIRECT or INFRA on band devices, ADHOC or INFRA on others.
        /// Channel choice follows the box, except on upgrade boards.
        /// </summary>
        private void chkAdhoc_CheckedChanged(object sender, EventArgs e)
        {
            Quabedor.Fingerprint.Core.Configuration.Configset config = ((FpDevice)_device).UserConfig;

            if (config.Parameters.Band.Active && config.Parameters.Band.ToString() != "")
            {
                chkAdhoc.Tag = ((UltraCheckEditor)sender).Checked ? "DIRECT" : "INFRA";
            }
            else
            {
                chkAdhoc.Tag = ((UltraCheckEditor)sender).Checked ? "ADHOC" : "INFRA";
            }
            
            if ((config.Parameters.CPUBoardRev.Active && config.Parameters.CPUBoardRev.Value == (int)CPUBoardRevParameter.enumedValueList.FensanorUpgrade) || (config.Parameters.CPUBoardRev.Active && config.Parameters.CPUBoardRev.Value == (int)CPUBoardRevParameter.enumedValueList.DeltaUpgrade))
            {
                this.cmbChannel.Enabled = false;
                this.lblChannel.Enabled = false;
            }
            else
            {
                this.cmbChannel.Enabled = chkAdhoc.Checked;
                this.lblChannel.Enabled = chkAdhoc.Checked;
            }

            // Without a band, ad hoc disables dynamic WEP and WPA. Switching it off restores them
            // through SupplicantDependent and enables each combo only when its option is checked
            // and enabled.
            if (!(config.Parameters.Band.Active && config.Parameters.Band.ToString() != ""))
            {
                if (chkAdhoc.Checked)
                {
                    this.AuthenticationDWEP.Enabled = false;
                    this.cmbProtocolDwep.Enabled = false;
                    this.AuthenticationWPA.Enabled = false;
                    this.cmbWPA.Enabled = false;
                    this.cmbProtocolWpa.Enabled = false;
                }
                else
                {
                    this.SupplicantDependent();
                    this.cmbProtocolDwep.Enabled = this.AuthenticationDWEP.Checked && this.AuthenticationDWEP.Enabled;
                    this.cmbWPA.Enabled = this.AuthenticationWPA.Checked && this.AuthenticationWPA.Enabled;
                    this.cmbProtocolWpa.Enabled = this.AuthenticationWPA.Checked && this.AuthenticationWPA.Enabled;
                }
            }
        }

        private void chkAdhoc_EnabledChanged(object sender, EventArgs e)
        {
            // Disabling the box also disables channel selection.
            EnableChannel();
        }

        /// <summary>
        /// The channel list is usable only when ad hoc is both checked and enabled, and stays
        /// disabled on upgrade boards.
        /// </summary>
        private void EnableChannel()
        {
            Quabedor.Fingerprint.Core.Configuration.Configset config = ((FpDevice)_device).UserConfig;

            if ((config.Parameters.CPUBoardRev.Active && config.Parameters.CPUBoardRev.Value == (int)CPUBoardRevParameter.enumedValueList.FensanorUpgrade) || (config.Parameters.CPUBoardRev.Active && config.Parameters.CPUBoardRev.Value == (int)CPUBoardRevParameter.enumedValueList.DeltaUpgrade))
            {
                this.cmbChannel.Enabled = false;
                this.lblChannel.Enabled = false;
            }
            else
            {
                this.cmbChannel.Enabled = (chkAdhoc.Checked && chkAdhoc.Enabled);
                this.lblChannel.Enabled = (chkAdhoc.Checked && chkAdhoc.Enabled);
            }
        }

        /// <summary>
        /// Rebuilds the channel list for the selected region and band, then reselects the current
        /// channel by text, falling back to the first entry. Nothing happens until a region is
        /// selected.
        /// </summary>
        private void SetChannels()
        {
            Quabedor.Fingerprint.Core.Configuration.Configset config = ((FpDevice)_device).UserConfig;

            if (this.RegionCode.SelectedIndex >= 0)
            {
                if (config.Parameters.Band.Active && config.Parameters.Band.ToString() != "")
                {
                    bool is5GHz = false;
                    // Before any channel change the band comes from the stored parameter;
                    // afterwards it comes from the band list, where index 1 means 5 GHz.
                    if (this.channelChange)
                    {
                        if (this.cmbBand.SelectedIndex == 1)
                            is5GHz = true;
                    }
                    else
                    {
                        if (config.Parameters.Band.ToString() == "5GHz")
                            is5GHz = true;
                    }

                    string channelSelect = String.Empty;

                    if (this.channelChange)
                    {
                        channelSelect = this.cmbChannel.SelectedItem.ToString();
                    }
                    else
                    {
                        channelSelect = config.Parameters.Channel.ToString();
                    }

                    string[] items = null;

                    if (is5GHz)
                    {
                        // Region matching is a case-insensitive substring test, and EU is tested
                        // first. EU and Japan get the 19 channels 36 to 140; other regions get 21
                        // channels, which add 149 to 165 but leave out 120 to 128.
                        if (this.RegionCode.SelectedItem.ToString().ToUpper().IndexOf("EU") >= 0 || this.RegionCode.SelectedItem.ToString().ToUpper().IndexOf("JAPAN") >= 0)
                        {
                            string[] tmpChannels = { "36", "40", "44", "48", "52", "56", "60", "64", "100", "104", "108", "112", "116", "120", "124", "128", "132", "136", "140" };

                            items = tmpChannels;
                        }
                        else
                        {
                            string[] tmpChannels = { "36", "40", "44", "48", "52", "56", "60", "64", "100", "104", "108", "112", "116", "132", "136", "140", "149", "153", "157", "161", "165" };

                            items = tmpChannels;
                        }
                    }
                    else
                    {
                        // The 2.4 GHz list holds 11 entries, 13 when the region text contains EU,
                        // 14 when it contains JAPAN.
                        int cnt = 11;
                        if (this.RegionCode.SelectedItem.ToString().ToUpper().IndexOf("EU") >= 0)
                        {
                            cnt = 13;
                        }
                        else if (this.RegionCode.SelectedItem.ToString().ToUpper().IndexOf("JAPAN") >= 0)
                        {
                            cnt = 14;
                        }

                        int i = 0;
                        items = new string[cnt];

                        //Sort  of hack to make the string array from the enumerated values in
                        //the channel parameter
                        foreach (string val in config.Parameters.Channel.GetPresentationValues())
                        {
                            // Copies presentation values until the array is full, so a count of 13
                            // keeps the first 13 values.
                            items[i] = val;
                            i++;
                            if (i == items.Length)
                                break;
                        }
                    }

                    this.cmbChannel.Items.Clear();
                    this.cmbChannel.Items.AddRange(items);

                    // Index 0 stands unless an entry's text equals the channel to keep.
                    int idx = 0;
                    for (int i = 0; i < items.Length; i++)
                    {
                        if (this.cmbChannel.Items[i].ToString() == channelSelect)
                        {
                            idx = i;
                            break;
                        }
                    }
                    this.cmbChannel.SelectedIndex = idx;
                }
                else
                {
                    string channelSelect = String.Empty;

                    if (this.channelChange)
                    {
                        channelSelect = this.cmbChannel.SelectedItem.ToString();
                    }
                    else
                    {
                        channelSelect = config.Parameters.Channel.ToString();
                    }

                    int cnt = 11;
                    if (this.RegionCode.SelectedItem.ToString().ToUpper().IndexOf("EU") >= 0)
                    {
                        cnt = 13;
                    }
                    else if (this.RegionCode.SelectedItem.ToString().ToUpper().IndexOf("JAPAN") >= 0)
                    {
                        cnt = 14;
                    }

                    int j = 0;
                    string[] items = new string[cnt];

                    //Sort  of hack to make the string array from the enumerated values in
                    //the channel parameter
                    foreach (string val in ((FpDevice)this._device).UserConfig.Parameters.Channel.GetPresentationValues())
                    {
                        items[j] = val;
                        j++;
                        if (j == items.Length)
                            break;
                    }

                    this.cmbChannel.Items.Clear();
                    this.cmbChannel.Items.AddRange(items);

                    int idx = 0;
                    for (int i = 0; i < items.Length; i++)
                    {
                        if (this.cmbChannel.Items[i].ToString() == channelSelect)
                        {
                            idx = i;
                            break;
                        }
                    }
                    this.cmbChannel.SelectedIndex = idx;
                }
                
                // On band devices in direct mode, the selected channel is written back to the
                // parameter.
                if (config.Parameters.Band.Active && config.Parameters.Band.ToString() != "" && this.chkAdhoc.Checked)
                {
                    config.Parameters.Channel.FromString(this.cmbChannel.SelectedItem.ToString());
                }
            }
        }

        private void RegionCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetChannels();
        }

        /// <summary>
        /// Sets Back and the Next/Apply state for the current tab. nextTab true means no further
        /// tab is needed: the button reads "Apply" and Accept is enabled. Otherwise it reads "Next
        /// &gt;" and Accept is disabled. Tab 2 leaves nextTab false, so it continues to tab 3.
        /// </summary>
        private void SetFlowButtons()
        {
            Quabedor.Fingerprint.Core.Configuration.Configset config = ((FpDevice)_device).UserConfig;
            bool nextTab = false;

            //Set Next and Back buttons depending if the current tab is complete.
            if (_currTabPage == 1)
            {
                BackButton.Enabled = false;
            }
            else if (_currTabPage == 2)
            {
                BackButton.Enabled = true;
            }
            else if (_currTabPage == 3)
            {
                // On tab 3 the authentication state is refreshed first; None needs no more tabs.
                UpdateAuthenticationOptions();
                BackButton.Enabled = true;
                if (AuthenticationNone.Checked)
                    nextTab = true;
            }
            else if (_currTabPage == 4)
			{
                BackButton.Enabled = true;

                // Static WEP finishes on tab 4. On devices with EAP-FAST or TLS support, EAP-FAST
                // and TLS continue to later tabs; otherwise an enabled certificate group means tab
                // 5 follows. For example, WPA with PEAP and validation on gives "Next >".
                if (this.AuthenticationSWEP.Checked)
                {
                    nextTab = true;
                }
                else if (((config.Parameters.CPUBoardRev.Active && (config.Parameters.CPUBoardRev.Value == (int)CPUBoardRevParameter.enumedValueList.FensanorUpgrade || config.Parameters.CPUBoardRev.Value == (int)CPUBoardRevParameter.enumedValueList.DeltaUpgrade)) || (config.Parameters.PACName.Active && config.Parameters.PACValidation.Active && ((FpDevice)this._device).Model.Contains("PB"))) || ((config.Parameters.ClientCertificateName.Active && config.Parameters.ClientKeyName.Active)))
                {
                    if ((this.AuthenticationDWEP.Checked && this.cmbProtocolDwep.Text.Equals("EAP-FAST")))
                    {
                        nextTab = false;
                    }
                    else if ((this.AuthenticationWPA.Checked && this.cmbProtocolWpa.Text.Equals("EAP-FAST")) ||
                            (this.AuthenticationWPA.Checked && this.cmbProtocolWpa.Text.Equals("TLS")))
                    {
                        nextTab = false;
                    }
                    else if (this.CertificateGroup.Enabled)
                    {
                        nextTab = false;
                    }
                    else
                    {
                        nextTab = true;
                    }
                }
                else if (this.CertificateGroup.Enabled)
                    nextTab = false;
                else
                    nextTab = true;
            }
            else if (_currTabPage == 5)
            {
                BackButton.Enabled = true;
                // On tab 5, TLS on a device with client certificate support continues to tab 7.
                if(config.Parameters.ClientCertificateName.Active && config.Parameters.ClientKeyName.Active)
                {
                    if ((this.AuthenticationWPA.Checked && this.cmbProtocolWpa.Text.Equals("TLS")))
                    {
                        nextTab = false;
                    }
                    else
                    {
                        nextTab = true;
                    }
                }
                else
                {
                    nextTab = true;
                }
            }
            else if (_currTabPage == 6)
            {
                BackButton.Enabled = true;
                nextTab = true;
            }
            else if(_currTabPage == 7)
            {
                BackButton.Enabled = true;
                nextTab = true;
            }

            //Change Look and Feel of Next and Apply button
            if (nextTab)
            {
                ApplyButton.Text = "Apply";
                AcceptButton.Enabled = true;
            }
            else
            {
                ApplyButton.Text = "Next >";
                AcceptButton.Enabled = false;
            }
        }

        protected override void AcceptButton_Click(object sender, EventArgs e)
        {
            // Only the visible tab is validated before the base accept runs.
            if (ValidateControls())
            {
                base.AcceptButton_Click (sender, e);
            }
            else
            {
                MessageBox.Show(_strError);
            }
        }
        #endregion

        /// <summary>
        /// Validates the current tab. When the button reads "Apply" the base apply runs; otherwise
        /// it moves forward, skipping tabs the chosen method does not use.
        /// </summary>
        protected override void ApplyButton_Click(object sender, EventArgs e)
        {
            Quabedor.Fingerprint.Core.Configuration.Configset config = ((FpDevice)_device).UserConfig;
	
            if (ValidateControls())
            {
                if (ApplyButton.Text == "Apply")
                {
                    base.ApplyButton_Click (sender, e);
                    return;
                }

                if (config.Parameters.Band.Active && config.Parameters.Band.ToString() != "")
                {
					// Band devices. Direct mode on tab 2 forces WPA2 with a preshared key and
					// skips tab 3. TLS on tab 3 skips tab 4 and turns server certificate
					// validation on. EAP-FAST on tab 4 skips the certificate tab, and tab 5 skips
					// the PAC tab.
					if (this._currTabPage == 2)
					{
						if (this.chkAdhoc.Checked)
						{
							this.AuthenticationWPA.Checked = true;
							this.cmbWPA.SelectedItem = "WPA2";
							this.cmbProtocolWpa.SelectedItem = "Preshared Key (PSK)";
							DisplayTab(this._currTabPage + 2);
						}
						else
						{
							DisplayTab(this._currTabPage + 1);
						}
					}
					else if (this._currTabPage == 3)
					{
						if (this.AuthenticationWPA.Checked && this.cmbProtocolWpa.Text.Equals("TLS"))
						{
							DisplayTab(this._currTabPage + 2);
							config.Parameters.ValidateServerCertificate.FromString("ON");
						}
						else
						{
							DisplayTab(this._currTabPage + 1);
						}
					}
					else if (this._currTabPage == 4)
					{
						if (this.AuthenticationWPA.Checked && this.cmbProtocolWpa.Text.Equals("EAP-FAST"))
						{
							DisplayTab(this._currTabPage + 2);
						}
						else
						{
							DisplayTab(this._currTabPage + 1);
						}
					}
					else if (this._currTabPage == 5)
					{
						DisplayTab(this._currTabPage + 2);
					}
					else
					{
						DisplayTab(this._currTabPage + 1);
					}
                }
                else if (((config.Parameters.CPUBoardRev.Active && (config.Parameters.CPUBoardRev.Value == (int)CPUBoardRevParameter.enumedValueList.FensanorUpgrade || config.Parameters.CPUBoardRev.Value == (int)CPUBoardRevParameter.enumedValueList.DeltaUpgrade)) || (config.Parameters.PACName.Active && config.Parameters.PACValidation.Active && ((FpDevice)this._device).Model.Contains("PB"))) || ((config.Parameters.ClientCertificateName.Active && config.Parameters.ClientKeyName.Active)))
                {
                    // Devices with EAP-FAST or TLS support, from tab 4: TLS goes to tab 5 when
                    // validation is on, and straight to tab 7 otherwise; EAP-FAST goes to the PAC
                    // tab 6. From tab 5 the PAC tab is skipped. For example, WPA with TLS and
                    // validation off jumps from 4 to 7.
                    if (_currTabPage == 4)
                    {
                        if (this.AuthenticationWPA.Checked && this.cmbProtocolWpa.Text.Equals("TLS"))
                        {
                            if (chkValidateServerCert.Checked)
                            {
                                DisplayTab(this._currTabPage + 1);
                            }
                            else
                            {
                                DisplayTab(this._currTabPage + 3);
                            }
                        }
                        else if ((this.AuthenticationDWEP.Checked && this.cmbProtocolDwep.Text.Equals("EAP-FAST")) ||
                            (this.AuthenticationWPA.Checked && this.cmbProtocolWpa.Text.Equals("EAP-FAST")))
                        {
                            DisplayTab(this._currTabPage + 2);
                        }
                        else
                        {
                            DisplayTab(this._currTabPage + 1);
                        }
                    }
                    else if (this._currTabPage == 5)
                    {
                        DisplayTab(this._currTabPage + 2);
                    }
                    else
                    {
                        DisplayTab(this._currTabPage + 1);
                    }
                }
                else
                {
                    // Other devices step one tab at a time.
                    DisplayTab(this._currTabPage + 1);
                }
                // The new tab needs its own Next/Apply state.
                SetFlowButtons();
            }
            else
            {
                MessageBox.Show(_strError);
            }
        }

		private void BackButton_Click(object sender, System.EventArgs e)
		{
            // Steps back, undoing the skips ApplyButton_Click makes under the same conditions.
            Quabedor.Fingerprint.Core.Configuration.Configset config = ((FpDevice)_device).UserConfig;

            if (config.Parameters.Band.Active && config.Parameters.Band.ToString() != "")
            {
                // Band devices in direct mode return from tab 4 straight to tab 2, since tab 3 was
                // skipped.
                if (this._currTabPage == 4)
                {
                    if (this.chkAdhoc.Checked)
                    {
                        DisplayTab(this._currTabPage - 2);
                    }
                    else
                    {
                        DisplayTab(this._currTabPage - 1);
                    }
                }
                else if (this._currTabPage == 5)
                {
                    if (this.AuthenticationWPA.Checked && this.cmbProtocolWpa.Text.Equals("TLS"))
                    {
                        DisplayTab(this._currTabPage - 2);
                    }
                    else
                    {
                        DisplayTab(this._currTabPage - 1);
                    }

                }
                else if (this._currTabPage == 6 || this._currTabPage == 7)
                {
                    DisplayTab(this._currTabPage - 2);
                }
                else
                {
                    DisplayTab(this._currTabPage - 1);
                }
            }
            else if (((config.Parameters.CPUBoardRev.Active && (config.Parameters.CPUBoardRev.Value == (int)CPUBoardRevParameter.enumedValueList.FensanorUpgrade || config.Parameters.CPUBoardRev.Value == (int)CPUBoardRevParameter.enumedValueList.DeltaUpgrade)) || (config.Parameters.PACName.Active && config.Parameters.PACValidation.Active && ((FpDevice)this._device).Model.Contains("PB"))) || ((config.Parameters.ClientCertificateName.Active && config.Parameters.ClientKeyName.Active)))
            {
                // Devices with EAP-FAST or TLS support: tab 7 returns to 5 when validation is on
                // and to 4 when it is off.
                if (this._currTabPage == 6)
                {
                    DisplayTab(this._currTabPage - 2);

                }
                else if (this._currTabPage == 7)
                {
                    if (chkValidateServerCert.Checked)
                    {
                        DisplayTab(this._currTabPage - 2);
                    }
                    else
                    {
                        DisplayTab(this._currTabPage - 3);
                    }
                }
                else
                {
                    DisplayTab(this._currTabPage - 1);
                }
            }
            else
            {
                DisplayTab(this._currTabPage - 1);
            }
            SetFlowButtons();
		}

        /// <summary>
        /// Hides all seven tabs, shows the one-based tab requested, and records it in _currTabPage
        /// last.
        /// </summary>
        private void DisplayTab(int tab)
        {
            this.TabControl.Tabs[0].Visible = false;
            this.TabControl.Tabs[1].Visible = false;
            this.TabControl.Tabs[2].Visible = false;
            this.TabControl.Tabs[3].Visible = false;
            this.TabControl.Tabs[4].Visible = false;
            this.TabControl.Tabs[5].Visible = false;
            this.TabControl.Tabs[6].Visible = false;
            this.TabControl.Tabs[tab - 1].Visible = true;
            this.TabControl.SelectedTab = TabControl.Tabs[tab - 1];
            this._currTabPage = tab;
        }

        /// <summary>
        /// Checks only the visible tab and returns false with the first applicable message in
        /// _strError; on tab 7 a later check can replace an earlier message.
        /// </summary>
        private bool ValidateControls()
        {
            Quabedor.Fingerprint.Core.Configuration.Configset config = ((FpDevice)_device).UserConfig;
			
            bool isValid = true;
            _strError = string.Empty;

            if (this._currTabPage == 2)
            {
                if (this.Ssid.Text.Trim().Length == 0)
                {
                    _strError = "Please enter a SSID.";
                    isValid = false;
                }
            }
            else if (this._currTabPage == 3)
            {
                if (this.cmbProtocolDwep.Enabled && this.cmbProtocolDwep.Text.Length == 0)
                {
                    _strError = "Please select a Protocol.";
                    isValid = false;
                }
                else if (this.cmbWPA.Enabled && this.cmbWPA.Text.Length == 0)
                {
                    _strError = "Please select a WPA type.";
                    isValid = false;
                }
                else if (this.cmbProtocolWpa.Enabled && this.cmbProtocolWpa.Text.Length == 0)
                {
                    _strError = "Please select a Protocol.";
                    isValid = false;
                }
            }
            else if (this._currTabPage == 4)
            {
                if (this.AuthenticationSWEP.Checked)
                {
                    try
                    {
                        // The active key text must parse as a number: 0, or text that does not
                        // parse, asks for an active key, and 1 to 4 require the matching key to be
                        // non-blank.
                        switch (int.Parse(this.WepActiveKey.Text))
                        {
                            case 0:
                                _strError = "Please select an Active WEP Key.";
                                isValid = false;
                                break;
                            case 1:
                                if (this.WepKey1.Text.Trim().Length == 0)
                                {
                                    _strError = "Please enter a value in WEP Key 1.";
                                    isValid = false;
                                }
                                break;
                            case 2:
                                if (this.WepKey2.Text.Trim().Length == 0)
                                {
                                    _strError = "Please enter a value in WEP Key 2.";
                                    isValid = false;
                                }
                                break;
                            case 3:
                                if (this.WepKey3.Text.Trim().Length == 0)
                                {
                                    _strError = "Please enter a value in WEP Key 3.";
                                    isValid = false;
                                }
                                break;
                            case 4:
                                if (this.WepKey4.Text.Trim().Length == 0)
                                {
                                    _strError = "Please enter a value in WEP Key 4.";
                                    isValid = false;
                                }
                                break;
                        }
                    }
                    catch (Exception)
                    {
                        _strError = "Please select an Active WEP Key.";
                        isValid = false;
                    }
                }
                else if (this.wpapskGroup.Visible)
                {
                    // A preshared key is required when its group is shown and the box is enabled.
                    if (this.PresharedKey.Enabled && this.PresharedKey.Text.Trim().Length == 0)
                    {
                        _strError = "Please enter a Preshared Key.";
                        isValid = false;
                    }
                }
                else
                {
                    // EAP fields are checked in the order user, password, inner authentication,
                    // counting only enabled fields, so a protocol that disables a field skips its
                    // check.
                    if (this.EapUser.Enabled && this.EapUser.Text.Trim().Length == 0)
                    {
                        _strError = "Please enter a User Name.";
                        isValid = false;
                    }
                    else if (this.EapPassword.Enabled && this.EapPassword.Text.Trim().Length == 0)
                    {
                        _strError = "Please enter a Password.";
                        isValid = false;
                    }
                    else if (this.InnerAuthentication.Enabled && this.InnerAuthentication.Text.Trim().Length == 0)
                    {
                        _strError = "Please enter an Inner Authentication.";
                        isValid = false;
                    }
                }
            }
            else if (this._currTabPage == 5)
            {
                // Server certificate: a path is required when enabled, a password is required when
                // enabled, and a non-blank password must open the file; a wrong password is
                // cleared.
                if (this.CertificatePath.Enabled && this.CertificatePath.Text.Trim().Length == 0)
                {
                    _strError = "Please select a certificate file.";
                    isValid = false;
                }
                else if (this.CertPassword.Enabled && this.CertPassword.Text.Trim().Length == 0)
                {
                    _strError = "Please enter a Password.";
                    isValid = false;
                }
                else if (this.CertPassword.Enabled && this.CertPassword.Text.Trim().Length != 0 && !CertificateUtil.IsValidPassword(this.CertificatePath.Text.Trim(), CertPassword.Text.Trim()))
                {
                    _strError = "Certificate Password is not correct.";
                    isValid = false;
                    this.CertPassword.Text = "";
                }
            }
            else if (this._currTabPage == 6)
            {
                // A PAC file is required on the upgrade boards when PAC acquisition is unchecked
                // and Upload is chosen.
                if (!this.chkAcqPAC.Checked && this.rbPACUpload.Checked && this.PACPath.Enabled && this.PACPath.Text.Trim().Length == 0 &&
                    (config.Parameters.CPUBoardRev.Value == (int)CPUBoardRevParameter.enumedValueList.FensanorUpgrade || config.Parameters.CPUBoardRev.Value == (int)CPUBoardRevParameter.enumedValueList.DeltaUpgrade))
                {
                    _strError = "Please select .pac file for download.";
                    isValid = false;
                }
            }
            else if (this._currTabPage == 7)
            {
                // Client certificate and key paths are required when their fields are enabled.
                if (this.txtClientCertificatePath.Enabled && this.txtClientCertificatePath.Text.Trim().Length == 0)
                {
                    _strError = "Please select a client certificate file.";
                    isValid = false;
                }
                if (this.txtClientKeyPath.Enabled && this.txtClientKeyPath.Text.Trim().Length == 0)
                {
                    _strError = "Please select a client key file.";
                    isValid = false;
                }
                // A client certificate that needs a password, with an empty password box, returns
                // at once with that message.
                if (this.rbClientCertUpload.Checked && this.txtClientCertificatePath.Text.Trim().Length != 0)
                {
                    try
                    {
                        if (CertificateUtil.RequiresPassword(this.txtClientCertificatePath.Text.Trim()) && this.txtClientCertPassword.Text.Trim() == "")
                        {
                            _strError = "Please enter a Password for Client Certificate.";
                            isValid = false;
                            return isValid;
                        }
                    }
                    catch
                    {
                    }
                }
                if (this.rbClientKeyUpload.Checked && this.txtClientKeyPath.Text.Trim().Length != 0)
                {
                    try
                    {
                        if (CertificateUtil.RequiresPassword(this.txtClientKeyPath.Text.Trim()) && this.txtClientKeyPassword.Text.Trim() == "")
                        {
                            _strError = "Please enter a Password for Client Key.";
                            isValid = false;
                        }
                    }
                    catch
                    {
                        // If the key check throws, the certificate file is checked instead, and
                        // the key password must be given for it.
                        if (this.rbClientCertUpload.Checked && this.txtClientCertificatePath.Text.Trim().Length != 0)
                        {
                            try
                            {
                                if (CertificateUtil.RequiresPassword(this.txtClientCertificatePath.Text.Trim()) && this.txtClientKeyPassword.Text.Trim() == "")
                                {
                                    _strError = "Please enter a Password for Client Key.";
                                    isValid = false;
                                    return isValid;
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
            return isValid;
        }

        private void rbClientCertCurrent_CheckedChanged(object sender, EventArgs e)
        {
            // Current locks the client certificate path and sets ClientCertificateAction to
            // Current.
            if (this.rbClientCertCurrent.Checked)
            {
                EnableClientCertificatePath(false);
                ((FpDevice)this._device).UserConfig.Parameters.ClientCertificateAction.Value = (int)ParameterKeyUploadOption.Current;
            }
        }

        private void rbClientCertUpload_CheckedChanged(object sender, EventArgs e)
        {
            // Upload unlocks the path and sets ClientCertificateAction to Upload.
            if (this.rbClientCertUpload.Checked)
            {
                EnableClientCertificatePath(true);
                ((FpDevice)this._device).UserConfig.Parameters.ClientCertificateAction.Value = (int)ParameterKeyUploadOption.Upload;
            }
        }

        private void rbClientKeyCurrent_CheckedChanged(object sender, EventArgs e)
        {
            // Current locks the client key path and sets ClientKeyAction to Current.
            if (this.rbClientKeyCurrent.Checked)
            {
                EnableClientKeyPath(false);
                ((FpDevice)this._device).UserConfig.Parameters.ClientKeyAction.Value = (int)ParameterKeyUploadOption.Current;
            }
        }

        private void rbClientKeyUpload_CheckedChanged(object sender, EventArgs e)
        {
            // Upload unlocks the key path and sets ClientKeyAction to Upload.
            if (this.rbClientKeyUpload.Checked)
            {
                EnableClientKeyPath(true);
                ((FpDevice)this._device).UserConfig.Parameters.ClientKeyAction.Value = (int)ParameterKeyUploadOption.Upload;
            }
        }

        private void btnClientCertBrowse_Click(object sender, EventArgs e)
        {
            this.openFileDialog1.Multiselect = false;
            this.openFileDialog1.Filter = "All supported formats (*.cer,*.der,*.p12,*.pem,*.pfx)|*.cer;*.der;*.pem;*.p12;*.pfx"  +
                "|All files (*.*)|*.*";

            if (this.openFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                string[] files = this.openFileDialog1.FileNames;
                string file = "";
                if (files.Length > 0)
                {
                    try
                    {
                        file = files[0].ToString();
                        // After a file is picked, the password box is enabled without checking
                        // whether the file needs one, and the path is stored directly in
                        // ClientCertificatePath.
                        this.txtClientCertPassword.Enabled = true;
                        this.txtClientCertificatePath.Text = file;
                        ((FpDevice)_device).UserConfig.Parameters.ClientCertificatePath.FromString(file);
                    }
                    catch
                    {
                        this.txtClientCertPassword.Enabled = false;
                        this.txtClientCertPassword.Text = "";
                        this.txtClientCertificatePath.Text = "";
                        ((FpDevice)_device).UserConfig.Parameters.ClientCertificatePath.FromString("");
                        ((FpDevice)_device).UserConfig.Parameters.ClientCertificatePassword.FromString("");
                        System.Windows.Forms.MessageBox.Show(this, "Could not load client certificate", "Load client certificate error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }
        private void btnClientKeyBrowse_Click(object sender, EventArgs e)
        {
            this.openFileDialog1.Multiselect = false;
            this.openFileDialog1.Filter = "All supported formats (*.cer,*.der,*.p12,*.pem,*.pfx)|*.cer;*.der;*.pem;*.p12;*.pfx" +
                "|All files (*.*)|*.*";

            if (this.openFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                string[] files = this.openFileDialog1.FileNames;
                string file = "";
                if (files.Length > 0)
                {
                    try
                    {
                        file = files[0].ToString();
                        // Same handling for the client key file and ClientKeyPath.
                        this.txtClientKeyPassword.Enabled = true;
                        this.txtClientKeyPath.Text = file;
                        ((FpDevice)_device).UserConfig.Parameters.ClientKeyPath.FromString(file);
                    }
                    catch
                    {
                        this.txtClientKeyPassword.Enabled = false;
                        this.txtClientKeyPassword.Text = "";
                        this.txtClientKeyPath.Text = "";
                        ((FpDevice)_device).UserConfig.Parameters.ClientKeyPath.FromString("");
                        ((FpDevice)_device).UserConfig.Parameters.ClientKeyPassword.FromString("");
                        System.Windows.Forms.MessageBox.Show(this, "Could not load client key", "Load client key error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        private void cmbBand_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A band change rebuilds the channel list.
            SetChannels();
        }

        private void cmbChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            Quabedor.Fingerprint.Core.Configuration.Configset config = ((FpDevice)_device).UserConfig;
            // On band devices in direct mode, the chosen channel is stored at once.
            if (config.Parameters.Band.Active && config.Parameters.Band.ToString() != "" && this.chkAdhoc.Checked)
            {
                config.Parameters.Channel.FromString(this.cmbChannel.SelectedItem.ToString());
            }
            // Makes later SetChannels calls keep the on-screen band and channel.
            this.channelChange = true;
        }
    }
}
