/*
 * Runs a page-by-page wireless setup for a DALDEBEXDevice, showing one tab at a time: link status,
 * radio settings, authentication type, protocol credentials, certificate and PAC file. DisplayTab
 * moves between pages, and ApplyButton reads "Next >" until SetFlowButtons decides the chosen path
 * is complete and relabels it "Apply". RelateControlAndParameters binds controls to UserConfig
 * parameters, and LoadDataToControls copies those values back into the controls, picking the
 * authentication radio from EapType, WpaEnable, Wpa2Enable and WepActiveKey.
 * UpdateAuthenticationOptions is the hub: each radio or protocol change reshapes the visible
 * groups and writes the matching security parameters into UserConfig. ValidateControls checks only
 * the visible page before any step forward or accept.
 */
namespace Quabedor.DALDEBEX.Core.UserInterface
{
    using System;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinTabControl;
    using Quabedor.DALDEBEX.Core.Configuration;
    using Quabedor.DALDEBEX.Core.Configuration.Parameter;
    using Quabedor.DALDEBEX.Core.Device;
    using Quabedor.Shared;
    using Quabedor.Shared.Images;
    using Quabedor.Shared.Utilities;
    using Quabedor.Fingerprint.Core;
    using Quabedor.Fingerprint.Core.Configuration.Parameter;
    using Quabedor.Fingerprint.Core.UserInterface;
    using ParameterCol = Quabedor.DALDEBEX.Core.Configuration.Parameter.ParameterCol;
    using System.Windows.Forms;
    using System.ComponentModel;

    /// <summary>
    /// Extends SubsystemDlgBase, which supplies TabControl, the Back, Apply and Accept buttons,
    /// errorProvider, _device and _relations used throughout. _currTabPage is assigned only in
    /// DisplayTab and is the 1-based page number that SetFlowButtons, ValidateControls and
    /// BackButton_Click key on.
    /// </summary>
    public class WlanSubsystemDlg : SubsystemDlgBase
    {
        // Openned tabpages counter
        private int _currTabPage;

        // skiped tabpages 
        private int _skipTabPage;

        // error strings
        private string _strError;

        private UltraTabPageControl ultraTabPageControl3;
        private UltraLabel ultraLabel46;
        private UltraLabel ultraLabel51;
        private UltraLabel ultraLabel30;
        private UltraTabPageControl ultraTabPageControl4;
        private UltraTabPageControl ultraTabPageControl5;
        private UltraTabPageControl ultraTabPageControl6;
        private UltraButton WirelessFactoryDefaultButton;
        private UltraButton AuthenitacionFactoryDefaultButton;
        private UltraButton SettingsFactoryDefaultButton;
        private UltraButton CertificateFactoryDefaultButton;
        private UltraTextEditor Ssid;
        private System.Windows.Forms.ComboBox RegionCode;
        private OpenFileDialog openFileDialog1;
        private UltraGroupBox ultraGroupBox1;
        private UltraLabel lblDNSName;
        private UltraLabel ultraLabel17;
        private UltraLabel lblNetmask;
        private UltraLabel lblDefaultRouter;
        private UltraLabel lblIPAddress;
        private UltraLabel lblIPSelection;
        private UltraLabel ultraLabel11;
        private UltraLabel ultraLabel12;
        private UltraLabel ultraLabel13;
        private UltraLabel ultraLabel14;
        private UltraGroupBox ultraGroupBox2;
        private UltraLabel lblSignalStrength;
        private PictureBox picSignalStrengthValue;
        private UltraLabel lblAuthenticated;
        private UltraLabel lblSpeed;
        private UltraLabel lblConnected;
        private UltraLabel ultraLabel4;
        private UltraLabel ultraLabel3;
        private UltraLabel ultraLabel2;
        private UltraLabel ultraLabel1;
        private UltraGroupBox ultraGroupBox3;
        private UltraGroupBox authenticationGroup;
        private System.Windows.Forms.ComboBox cmbProtocolWpa;
        private System.Windows.Forms.ComboBox cmbProtocolDwep;
        private RadioButton AuthenticationWPA;
        private RadioButton AuthenticationDWEP;
        private RadioButton AuthenticationSWEP;
        private RadioButton AuthenticationNone;
        private UltraLabel ultraLabel25;
        private UltraLabel ultraLabel45;
        private UltraGroupBox protocolGroup;
        private UltraTextEditor ServerCommonName2;
        private UltraLabel ultraLabel24;
        private UltraTextEditor ServerCommonName1;
        private UltraLabel ultraLabel23;
        private UltraTextEditor OuterName;
        private UltraLabel ultraLabel21;
        private UltraLabel ultraLabel20;
        private UltraTextEditor EapPassword;
        private UltraLabel ultraLabel19;
        private UltraTextEditor EapUser;
        private UltraLabel ultraLabel33;
        private System.Windows.Forms.ComboBox InnerAuthentication;
        private UltraCheckEditor chkValidateServerCert;
        private UltraGroupBox wpapskGroup;
        private UltraLabel ultraLabel49;
        private UltraGroupBox swepGroup;
        private UltraLabel ultraLabel31;
        private UltraLabel ultraLabel27;
        private UltraLabel ultraLabel28;
        private UltraLabel ultraLabel29;
        private UltraLabel ultraLabel32;
        private System.Windows.Forms.ComboBox WepActiveKey;
        private UltraGroupBox CertificateGroup;
        private UltraButton btnShowCertInfo;
        private UltraButton CertBrowseButton;
        private UltraTextEditor CertificatePath;
        private RadioButton rbCertUpload;
        private RadioButton rbCertDefault;
        private RadioButton rbCertCurrent;
        private UltraLabel ultraLabel22;
        private UltraLabel ultraLabel26;
        private UltraLabel lblSupplicantNote;
        private UltraLabel lblNote;
        private UltraLabel ultraLabel8;
        private System.Windows.Forms.ComboBox AuthenticationMode;
        private System.Windows.Forms.ComboBox PowerMode;
        private UltraLabel ultraLabel6;
        private System.Windows.Forms.ComboBox Roaming;
        private UltraLabel ultraLabel5;
        private System.Windows.Forms.ComboBox cmbWPA;
        private UltraCheckEditor chkAdhoc;
        private UltraLabel lblChannel;
        private System.Windows.Forms.ComboBox cmbChannel;
        private TextBox WepKey3;
        private TextBox WepKey2;
        private TextBox WepKey1;
        private TextBox WepKey4;
        private TextBox RegionUnlockCode;
        private TextBox PresharedKey;
        private TextBox CertPassword;

        // Checks if user suppose the inner IAuthentication state should be chnaged automatically
        private bool InnerChange_Main;

        // Checks if window is being loaded and it will cause Authentiaction_Changed to fail

        private bool loadData;
        /// <summary>
        /// Shows Region2 as plain text. RelateControlAndParameters makes it visible and binds it
        /// only on CPU board revisions 2 and 5, and Region2_Change rewrites it when DeviceConfig
        /// reports a new value.
        /// </summary>
        private System.Windows.Forms.TextBox RegionCode2;
        private UltraTabPageControl ultraTabPageControl7;
        /// <summary>
        /// Bound to PACValidation. On the PAC step of an EAP-FAST setup, SetFlowButtons reads its
        /// Checked and Enabled state to decide which PAC radio is offered.
        /// </summary>
        private UltraCheckEditor chkAcqPAC;
        private UltraGroupBox PACGroup;
        private TextBox PACPassword;
        private UltraButton PACBrowseButton;
        private UltraTextEditor PACPath;
        private RadioButton rbPACUpload;
        private RadioButton rbPACCurrent;
        private UltraLabel ultraLabel7;
        private UltraLabel ultraLabel9;
        private IContainer components;

        /// <summary>
        /// Builds the controls and opens on page 1 without device-specific setup, so the protocol
        /// and WPA-type lists stay empty and the RAM check in SupplicantDependent is not run.
        /// </summary>
        public WlanSubsystemDlg()
            : base()
        {
            InitializeComponent();
            DisplayTab(1);
            // On page 1, SetFlowButtons disables Back and labels ApplyButton "Next >".
            SetFlowButtons();
            BackButton.Visible = true;
        }

        /// <summary>
        /// Fills the protocol and WPA-type lists according to board revision and the Wpa2Enable
        /// parameter, applies the RAM limit through SupplicantDependent, then opens on page 1 with
        /// the flow buttons set.
        /// </summary>
        public WlanSubsystemDlg(IDevice device, string title)
            : base(device, title)
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();

            // Makes the list pick-only, so its Text is always one of the names added below, such
            // as "TTLS" or "EAP-FAST", or empty. UpdateAuthenticationOptions, SetFlowButtons and
            // BackButton_Click compare against exactly those strings.
            cmbProtocolDwep.DropDownStyle = ComboBoxStyle.DropDownList;
            
            Configset cfg = ((DALDEBEXDevice)_device).UserConfig;
            string[] items = new string[] { "TTLS", "PEAP", "LEAP" };

            // On boards 2 and 5, "EAP-FAST" is added before the shared items, so it lands at index
            // 0 and becomes the default selection in both protocol lists. The region unlock code
            // is hidden there. On other boards TTLS is first and EAP-FAST is never offered.
            if (cfg.Parameters.CPUBoardRev.Active && cfg.Parameters.CPUBoardRev.Value == 2 ||
                cfg.Parameters.CPUBoardRev.Active && cfg.Parameters.CPUBoardRev.Value == 5)
            {
                cmbProtocolDwep.Items.Add("EAP-FAST");
                cmbProtocolWpa.Items.Add("EAP-FAST");

                ultraLabel51.Visible = false; // disable region unlock code
                RegionUnlockCode.Visible = false; // disable region unlock code
            }
            else
            {
                ultraLabel51.Visible = true; // enable region unlock code
                RegionUnlockCode.Visible = true; // enable region unlock code
            }

            // The shared items are appended after any EAP-FAST entry. SelectedIndex 0 is set
            // before the handler is attached, so this initial pick does not run
            // Authentication_Changed.
            cmbProtocolDwep.Items.AddRange(items);
            cmbProtocolDwep.SelectedIndex = 0;
            cmbProtocolDwep.SelectedIndexChanged += new System.EventHandler(this.Authentication_Changed);
            // WPA protocols
            cmbProtocolWpa.DropDownStyle = ComboBoxStyle.DropDownList;

            cmbProtocolWpa.Items.AddRange(items);
            // The PSK entry is always last. LoadDataToControls relies on this by selecting
            // Items.Count - 1 when EapType is OFF and a WPA flag is on.
            // UpdateAuthenticationOptions treats any WPA protocol text that is not an EAP name as
            // PSK.
            cmbProtocolWpa.Items.Add("Preshared Key (PSK)");
            cmbProtocolWpa.SelectedIndex = 0;
            cmbProtocolWpa.SelectedIndexChanged += new System.EventHandler(this.Authentication_Changed);

            // WPA type
            cmbWPA.DropDownStyle = ComboBoxStyle.DropDownList;
            // WPA2 is offered only when the device has an active Wpa2Enable parameter. With one
            // item, the WPA-type list can only lead to WpaEnable ON.
            if (cfg.Parameters.Wpa2Enable.Active)
            {
                items = new string[] { "WPA", "WPA2" };
            }
            else
            {
                items = new string[] { "WPA" };
            }
            cmbWPA.Items.AddRange(items);
            cmbWPA.SelectedIndex = 0;
            cmbWPA.SelectedIndexChanged += new System.EventHandler(this.Authentication_Changed);

            // Runs the RAM check before any page shows, so DWEP and WPA start disabled on devices
            // below the RAM limit.
            SupplicantDependent();

            DisplayTab(1);
            SetFlowButtons();
            // Starts false, so the first UpdateAuthenticationOptions call, from
            // LoadDataToControls, keeps the stored InnerAuthentication instead of forcing
            // MSCHAPv2. Authentication_Changed sets it true on the first user change, and it is
            // not set back to false afterwards.
            InnerChange_Main = false;
            BackButton.Visible = true;
        }

        /// <summary>
        /// Enables or disables the DWEP and WPA choices from the device's RAM size and shows the
        /// two note labels when they are blocked. chkAdhoc_CheckedChanged calls it again when
        /// ad-hoc is turned off, so the RAM rule is restored rather than everything being
        /// re-enabled.
        /// </summary>
        private void SupplicantDependent()
        {
            Configset cfg = ((DALDEBEXDevice)_device).UserConfig;

            // Evaluate the amount of RAM to decide whether or not to allow WPA and 802.1x
            if (cfg.Options.GetRamSize() < 9000)
            {
                // Below 9000, the DWEP and WPA radios and the WPA-type list are disabled. A radio
                // that is already checked stays checked; UpdateAuthenticationOptions then falls
                // back to None.
                this.AuthenticationDWEP.Enabled = false;
                this.AuthenticationWPA.Enabled = false;
                this.cmbWPA.Enabled = false;

                lblSupplicantNote.Visible = true;
                lblNote.Visible = true;
            }
            else
            {
                this.AuthenticationDWEP.Enabled = true;
                this.AuthenticationWPA.Enabled = true;
                this.cmbWPA.Enabled = true;

                lblSupplicantNote.Visible = false;
                lblNote.Visible = false;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WlanSubsystemDlg));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.lblChannel = new Infragistics.Win.Misc.UltraLabel();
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
            resources.ApplyResources(this.TabControl, "TabControl");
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
            this.TabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5});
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
            resources.ApplyResources(this.lblChannel, "lblChannel");
            this.lblChannel.Name = "lblChannel";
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
            // 
            // chkAdhoc
            // 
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
            resources.ApplyResources(this.ultraLabel6, "ultraLabel6");
            this.ultraLabel6.BackColorInternal = System.Drawing.Color.Transparent;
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
            resources.ApplyResources(this.ultraLabel5, "ultraLabel5");
            this.ultraLabel5.BackColorInternal = System.Drawing.Color.Transparent;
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
            resources.ApplyResources(this.ultraLabel46, "ultraLabel46");
            this.ultraLabel46.BackColorInternal = System.Drawing.Color.Transparent;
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
            resources.ApplyResources(this.ultraLabel30, "ultraLabel30");
            this.ultraLabel30.BackColorInternal = System.Drawing.Color.Transparent;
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
            resources.ApplyResources(this.ultraLabel25, "ultraLabel25");
            this.ultraLabel25.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel25.Name = "ultraLabel25";
            // 
            // ultraLabel45
            // 
            resources.ApplyResources(this.ultraLabel45, "ultraLabel45");
            this.ultraLabel45.BackColorInternal = System.Drawing.Color.Transparent;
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
            resources.ApplyResources(this.ultraLabel32, "ultraLabel32");
            this.ultraLabel32.BackColorInternal = System.Drawing.Color.Transparent;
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
            resources.GetString("WepActiveKey.Items3")});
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
            resources.ApplyResources(this.ultraLabel24, "ultraLabel24");
            this.ultraLabel24.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel24.Name = "ultraLabel24";
            // 
            // ServerCommonName1
            // 
            resources.ApplyResources(this.ServerCommonName1, "ServerCommonName1");
            this.ServerCommonName1.Name = "ServerCommonName1";
            // 
            // ultraLabel23
            // 
            resources.ApplyResources(this.ultraLabel23, "ultraLabel23");
            this.ultraLabel23.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel23.Name = "ultraLabel23";
            // 
            // OuterName
            // 
            resources.ApplyResources(this.OuterName, "OuterName");
            this.OuterName.Name = "OuterName";
            // 
            // ultraLabel21
            // 
            resources.ApplyResources(this.ultraLabel21, "ultraLabel21");
            this.ultraLabel21.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel21.Name = "ultraLabel21";
            // 
            // ultraLabel20
            // 
            resources.ApplyResources(this.ultraLabel20, "ultraLabel20");
            this.ultraLabel20.BackColorInternal = System.Drawing.Color.Transparent;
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
            resources.ApplyResources(this.ultraLabel19, "ultraLabel19");
            this.ultraLabel19.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel19.Name = "ultraLabel19";
            // 
            // EapUser
            // 
            resources.ApplyResources(this.EapUser, "EapUser");
            this.EapUser.Name = "EapUser";
            // 
            // ultraLabel33
            // 
            resources.ApplyResources(this.ultraLabel33, "ultraLabel33");
            this.ultraLabel33.BackColorInternal = System.Drawing.Color.Transparent;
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
            resources.ApplyResources(this.ultraLabel22, "ultraLabel22");
            this.ultraLabel22.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel22.Name = "ultraLabel22";
            // 
            // ultraLabel26
            // 
            resources.ApplyResources(this.ultraLabel26, "ultraLabel26");
            this.ultraLabel26.BackColorInternal = System.Drawing.Color.Transparent;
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
            resources.ApplyResources(this.ultraLabel7, "ultraLabel7");
            this.ultraLabel7.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel7.Name = "ultraLabel7";
            // 
            // ultraLabel9
            // 
            resources.ApplyResources(this.ultraLabel9, "ultraLabel9");
            this.ultraLabel9.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel9.Name = "ultraLabel9";
            // 
            // chkAcqPAC
            // 
            resources.ApplyResources(this.chkAcqPAC, "chkAcqPAC");
            this.chkAcqPAC.Name = "chkAcqPAC";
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
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            this.ultraGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSignalStrengthValue)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Relates control to configuration parameter
        /// </summary>
        protected override void RelateControlAndParameters()
        {
            // Fills _relations with control/parameter pairs that LoadDataToControls walks later.
            // Optional parameters are bound only when Active; otherwise their control and label
            // are hidden, and the loader does not set them because it only visits relations.
            Configset cfg = ((DALDEBEXDevice)_device).UserConfig;

            _relations.Add(Ssid, cfg.Parameters.Ssid);
            _relations.Add(RegionCode, cfg.Parameters.Region);

            // Region2 is bound and shown only on board revisions 2 and 5. Elsewhere RegionCode2 is
            // hidden and left out of _relations.
            if (cfg.Parameters.CPUBoardRev.Active && cfg.Parameters.CPUBoardRev.Value == 2 ||
                cfg.Parameters.CPUBoardRev.Active && cfg.Parameters.CPUBoardRev.Value == 5)
            {
                RegionCode2.Visible = true;
                _relations.Add(RegionCode2, cfg.Parameters.Region2);
            }
            else
            {
                RegionCode2.Visible = false;
            }

            _relations.Add(RegionUnlockCode, cfg.Parameters.RegionUnlockCode);
            // The four static WEP keys and the active-key index. On page 4, ValidateControls
            // checks that the key chosen in WepActiveKey is not blank.
            _relations.Add(WepKey1, cfg.Parameters.Wep1);
            _relations.Add(WepKey2, cfg.Parameters.Wep2);
            _relations.Add(WepKey3, cfg.Parameters.Wep3);
            _relations.Add(WepKey4, cfg.Parameters.Wep4);
            _relations.Add(WepActiveKey, cfg.Parameters.WepActiveKey);
            _relations.Add(PresharedKey, cfg.Parameters.WpaPresharedKey);
            _relations.Add(EapUser, cfg.Parameters.EapUser);
            _relations.Add(EapPassword, cfg.Parameters.EapPassword);
            _relations.Add(InnerAuthentication, cfg.Parameters.InnerAuthentication);
            _relations.Add(OuterName, cfg.Parameters.OuterName);
            _relations.Add(ServerCommonName1, cfg.Parameters.ServerCommonName1);
            _relations.Add(ServerCommonName2, cfg.Parameters.ServerCommonName2);
            // PAC and certificate parameters are bound whatever authentication mode is chosen, so
            // their values load even when their pages are disabled or skipped.
            _relations.Add(chkAcqPAC, cfg.Parameters.PACValidation);
            _relations.Add(PACPassword, cfg.Parameters.PACPassword);
            _relations.Add(PACPath, cfg.Parameters.PACPath);
            _relations.Add(chkValidateServerCert, cfg.Parameters.CertValidation);
            _relations.Add(CertPassword, cfg.Parameters.CertificatePassword);
            _relations.Add(CertificatePath, cfg.Parameters.CertificatePath);
            // Roaming prefers the Roaming parameter and falls back to RoamingWithoutRoamingOff.
            // With neither active, the combo and its label are hidden.
            if (cfg.Parameters.Roaming.Active)
            {
                _relations.Add(Roaming, cfg.Parameters.Roaming);
            }
            else if (cfg.Parameters.RoamingWithoutRoamingOff.Active)
            {
                _relations.Add(Roaming, cfg.Parameters.RoamingWithoutRoamingOff);
            }
            else
            {
                Roaming.Visible = false;
                ultraLabel5.Visible = false;
            }

            // Same fallback pattern for the mode combo: Authentication first, then
            // AuthenticationWithoutAuto. UpdateAuthenticationOptions still writes
            // cfg.Parameters.Authentication directly in every mode.
            if (cfg.Parameters.Authentication.Active)
            {
                _relations.Add(AuthenticationMode, cfg.Parameters.Authentication);
            }
            else if (cfg.Parameters.AuthenticationWithoutAuto.Active)
            {
                _relations.Add(AuthenticationMode, cfg.Parameters.AuthenticationWithoutAuto);
            }
            else
            {
                AuthenticationMode.Visible = false;
                ultraLabel8.Visible = false;
            }

            if (cfg.Parameters.PowerMode.Active)
            {
                _relations.Add(PowerMode, cfg.Parameters.PowerMode);
            }
            else
            {
                PowerMode.Visible = false;
                ultraLabel6.Visible = false;
            }

            // Ad-hoc and channel are bound together. When AdHoc is inactive, the channel controls
            // are hidden as well, since the channel picker is only enabled while ad-hoc is ticked.
            if (cfg.Parameters.AdHoc.Active)
            {
                _relations.Add(chkAdhoc, cfg.Parameters.AdHoc);
                _relations.Add(cmbChannel, cfg.Parameters.Channel);
            }
            else
            {
                chkAdhoc.Visible = false;
                cmbChannel.Visible = false;
                lblChannel.Visible = false;
            }

            // When RegionUnlockCode is not Active, the box is disabled.
            // RegionUnlockCode_ValueChanged ties RegionCode's enabled state to whether this box
            // holds any text.
            if (cfg.Parameters.RegionUnlockCode.Active)
            {
                _relations.Add(RegionUnlockCode, cfg.Parameters.RegionUnlockCode);
            }
            else
            {
                RegionUnlockCode.Enabled = false;
            }
        }

        /// <summary>
        /// Fills the status labels from UserConfig. On a serial connection, connection state,
        /// signal and speed read Disconnected, 0% and 0 Mbps whatever the parameters hold. An
        /// exception stops the update at that point and is swallowed, so labels after it keep their
        /// old text.
        /// </summary>
        private void UpdateGeneralInfo()
        {
            Configset cfg;
            ParameterCol p;

            try
            {
                cfg = ((DALDEBEXDevice)_device).UserConfig;
                p = cfg.Parameters;

                if (((DALDEBEXDevice)_device).ConnectionInfo.CommType == CommType.Serial)
                {
                    lblConnected.Text = "Disconnected";
                    lblSignalStrength.Text = string.Format("{0}%", 0);
                    lblSpeed.Text = string.Format("{0} Mbps", 0);
                }
                else
                {
                    // A Speed above 0 counts as connected; e.g. Speed 54 shows "Connected" and "54
                    // Mbps".
                    lblConnected.Text = p.Speed.Value > 0 ? "Connected" : "Disconnected";
                    lblSignalStrength.Text = string.Format("{0}%", p.SignalStrength.ToString());
                    lblSpeed.Text = string.Format("{0} Mbps", p.Speed.ToString());
                }

                // SetSignalImage maps the raw value to one of six band images.
                SetSignalImage(p.SignalStrength.Value);
                lblAuthenticated.Text = p.AuthenticationState.ToString();
                lblDefaultRouter.Text = p.DefaultRouter.ToString();
                lblDNSName.Text = p.PrinterName.ToString();
                lblIPAddress.Text = p.IpAddress.ToString();
                lblIPSelection.Text = p.IpSelection.ToString();
                lblNetmask.Text = p.Netmask.ToString();
            }
            catch

            {
            }
        }

        /// <summary>
        /// Same fill as UpdateGeneralInfo but from DeviceConfig instead of UserConfig.
        /// GeneralInfo_Change calls it when Speed or SignalStrength changes. It suspends layout so
        /// the batch of label changes is laid out once.
        /// </summary>
        private void UpdateGeneralInfoDevice()
        {
            Configset cfg;
            ParameterCol p;
            try
            {
                this.SuspendLayout();
                cfg = ((DALDEBEXDevice)_device).DeviceConfig;
                p = cfg.Parameters;

                if (((DALDEBEXDevice)_device).ConnectionInfo.CommType == CommType.Serial)
                {
                    lblConnected.Text = "Disconnected";
                    lblSignalStrength.Text = string.Format("{0}%", 0);
                    lblSpeed.Text = string.Format("{0} Mbps", 0);
                }
                else
                {
                    lblConnected.Text = p.Speed.Value > 0 ? "Connected" : "Disconnected";
                    lblSignalStrength.Text = string.Format("{0}%", p.SignalStrength.ToString());
                    lblSpeed.Text = string.Format("{0} Mbps", p.Speed.ToString());
                }

                SetSignalImage(p.SignalStrength.Value);
                lblAuthenticated.Text = p.AuthenticationState.ToString();
                lblDefaultRouter.Text = p.DefaultRouter.ToString();
                lblDNSName.Text = p.PrinterName.ToString();
                lblIPAddress.Text = p.IpAddress.ToString();
                lblIPSelection.Text = p.IpSelection.ToString();
                lblNetmask.Text = p.Netmask.ToString();
            }
            catch

            {
            }
            finally
            {
                // ResumeLayout runs in finally, so layout resumes even when reading a parameter
                // throws.
                this.ResumeLayout(true);
            }
        }

        /// <summary>
        /// Shared handler for the four authentication radios' Click and the three protocol and
        /// WPA-type combos' SelectedIndexChanged. It re-derives the visible groups and the stored
        /// security parameters, then recomputes Back and Next/Apply.
        /// </summary>
        private void Authentication_Changed(object sender, System.EventArgs e)
        {
            // LoadDataToControls sets loadData while it checks radios and sets combo text in code,
            // so those changes are not treated as user edits. It calls UpdateAuthenticationOptions
            // once itself afterwards.
            if (loadData)
                return;

            // Marks that the user has changed the security choice. From now on, selecting TTLS,
            // PEAP or EAP-FAST resets InnerAuthentication to MSCHAPv2.
            InnerChange_Main = true;
            if (sender is RadioButton)
            {
                // Acts only for the radio that is now checked.
                if (((RadioButton)sender).Checked)
                {
                    UpdateAuthenticationOptions();
                }
            }
            else if (sender is System.Windows.Forms.ComboBox)
            {
                // Combo changes matter only in DWEP or WPA mode, the only modes that read the
                // protocol and WPA-type combos. For None or static WEP, the new selection just
                // stays in the combo until one of those modes is chosen.
                if (AuthenticationDWEP.Checked || AuthenticationWPA.Checked)
                {
                    UpdateAuthenticationOptions();
                }
            }

            SetFlowButtons();
        }

        /// <summary>
        /// Applies the checked authentication radio: chooses which of the static-WEP, EAP-protocol
        /// and preshared-key groups show, enables or disables the certificate and PAC groups, and
        /// writes EapType, WpaEnable, Wpa2Enable, WepOnOff, WepActiveKey and Authentication into
        /// UserConfig to match. It is called from Authentication_Changed, LoadDataToControls,
        /// SecurityTabFactoryDefault_Click and SetFlowButtons on page 3. An exception anywhere
        /// stops it part-way without a message.
        /// </summary>
        private void UpdateAuthenticationOptions()
        {
            Configset cfg;

            try
            {
                cfg = ((DALDEBEXDevice)_device).UserConfig;

                // A mode disabled by low RAM (SupplicantDependent) or by ad-hoc
                // (chkAdhoc_CheckedChanged) may still be checked. Switching to None here keeps the
                // stored parameters from describing a mode whose radio cannot be used.
                if ((AuthenticationDWEP.Checked && !AuthenticationDWEP.Enabled) || (AuthenticationWPA.Checked && !AuthenticationWPA.Enabled))
                {
                    AuthenticationNone.Checked = true;
                }

                // None
                if (AuthenticationNone.Checked)
                {
                    // None: the static-WEP group stays visible but greyed out, and the EAP and PSK
                    // groups are hidden.
                    ultraLabel45.Enabled = false;
                    cmbProtocolDwep.Enabled = false;
                    ultraLabel25.Enabled = false;
                    cmbProtocolWpa.Enabled = false;
                    cmbWPA.Enabled = false;

                    swepGroup.Visible = true;
                    EnableStaticWEP(false);
                    protocolGroup.Visible = false;
                    wpapskGroup.Visible = false;

                    //factory defaults
                    EnableStaticWEP(false);

                    EnableCertificate(false);
                    EnablePAC(false);

                    // Turns every security switch off and sets the active key to "0".
                    // LoadDataToControls reads EapType OFF, both WPA flags OFF and key "0" back as
                    // None.
                    cfg.Parameters.EapType.FromString("OFF");
                    cfg.Parameters.WpaEnable.FromString("OFF");
                    cfg.Parameters.Wpa2Enable.FromString("OFF");
                    cfg.Parameters.WepActiveKey.FromString("0");
                    cfg.Parameters.WepOnOff.FromString("OFF");
                    ultraLabel8.Enabled = false;
                    AuthenticationMode.Enabled = false;
                    ultraLabel8.Visible = false;
                    AuthenticationMode.Visible = false;
                    // None forces Authentication to "Auto" and hides the mode combo and its label.
                    cfg.Parameters.Authentication.FromString("Auto");
                    AuthenticationMode.Text = (string)cfg.Parameters.Authentication;
                }
                else
                {
                    // Static WEP
                    if (AuthenticationSWEP.Checked)
                    {
                        // Static WEP: only the WEP key group is shown and enabled. Certificate and
                        // PAC are disabled, which also resets their radios to Current and their
                        // stored actions to 0.
                        ultraLabel45.Enabled = false;
                        cmbProtocolDwep.Enabled = false;
                        ultraLabel25.Enabled = false;
                        cmbProtocolWpa.Enabled = false;
                        cmbWPA.Enabled = false;

                        swepGroup.Visible = true;
                        protocolGroup.Visible = false;
                        wpapskGroup.Visible = false;

                        EnableStaticWEP(true);
                        EnableCertificate(false);
                        EnablePAC(false);
                        CertBrowseButton.Enabled = false;
                        PACBrowseButton.Enabled = false;

                        //factory defaults 
                        cfg.Parameters.EapType.FromString("OFF");
                        // Switching to static WEP clears the stored preshared key and turns both
                        // WPA flags off. WepOnOff ON with a non-zero WepActiveKey is what
                        // LoadDataToControls later recognises as static WEP.
                        cfg.Parameters.WpaPresharedKey.FromString(string.Empty);
                        cfg.Parameters.WpaEnable.FromString("OFF");
                        cfg.Parameters.Wpa2Enable.FromString("OFF");
                        cfg.Parameters.WepOnOff.FromString("ON");
                        // If no active key is chosen yet (index 0), the first key box holding text
                        // wins. E.g. with WepKey1 empty and WepKey2 holding text, activeKey is 2,
                        // the combo moves to index 2 and WepActiveKey is stored as "2". With all
                        // four boxes empty it stays 0.
                        if (WepActiveKey.SelectedIndex == 0)
                        {
                            int activeKey;
                            activeKey = 0;
                            if (WepKey1.Text != string.Empty)
                                activeKey = 1;
                            else if (WepKey2.Text != string.Empty)
                                activeKey = 2;
                            else if (WepKey3.Text != string.Empty)
                                activeKey = 3;
                            else if (WepKey4.Text != string.Empty)
                                activeKey = 4;
                            WepActiveKey.SelectedIndex = activeKey;
                            cfg.Parameters.WepActiveKey.FromString(activeKey.ToString());
                        }
                        ultraLabel8.Enabled = true;
                        AuthenticationMode.Enabled = true;
                        ultraLabel8.Visible = true;
                        AuthenticationMode.Visible = true;

                        // "Shared" is added only if neither "SHARED" nor "Shared" is already in
                        // the list, so repeated calls do not duplicate it. Of the four modes, only
                        // static WEP adds it.
                        bool hasShared = false;
                        foreach (string s in AuthenticationMode.Items)
                        {
                            if (s == "SHARED" || s == "Shared")
                                hasShared = true;
                        }
                        if (!hasShared)
                            AuthenticationMode.Items.Add("Shared");

                        // Shows the stored Authentication value without changing it.
                        AuthenticationMode.Text = (string)cfg.Parameters.Authentication;
                    }
                    else if (AuthenticationDWEP.Checked)
                    {
                        // Dynamic WEP: the EAP protocol group is shown, and the DWEP protocol
                        // combo is enabled only if the DWEP radio itself is enabled.
                        ultraLabel45.Enabled = true;
                        cmbProtocolDwep.Enabled = AuthenticationDWEP.Enabled;
                        ultraLabel25.Enabled = false;
                        cmbProtocolWpa.Enabled = false;
                        cmbWPA.Enabled = false;

                        swepGroup.Visible = false;
                        protocolGroup.Visible = true;
                        wpapskGroup.Visible = false;

                        // remove shared option
                        bool hasShared = false;
                        foreach (string s in AuthenticationMode.Items)
                        {
                            if (s == "SHARED" || s == "Shared")
                                hasShared = true;
                        }
                        if (hasShared)
                            AuthenticationMode.Items.Remove("Shared");
                        // The mode combo starts disabled. Each recognised protocol below enables
                        // it again.
                        ultraLabel8.Enabled = false;
                        AuthenticationMode.Enabled = false;
                        ultraLabel8.Visible = true;
                        AuthenticationMode.Visible = true;
                        AuthenticationMode.Text = (string)cfg.Parameters.Authentication;

                        // For every EAP protocol, a stored Shared mode is replaced by "Auto" in
                        // both the combo and Authentication; otherwise the stored mode is shown.
                        // TTLS, PEAP and EAP-FAST enable the certificate and PAC groups, while
                        // LEAP disables both, which puts their radios back on Current.
                        if (cmbProtocolDwep.Text.Equals("TTLS"))
                        {
                            ultraLabel8.Enabled = true;
                            AuthenticationMode.Enabled = true;
                            if (AuthenticationMode.Text.Equals("Shared") || AuthenticationMode.Text.Equals("SHARED"))
                            {
                                AuthenticationMode.Text = "Auto";
                                cfg.Parameters.Authentication.FromString(AuthenticationMode.Text);
                            }
                            else
                            {
                                AuthenticationMode.Text = (string)cfg.Parameters.Authentication;
                            }
                            EnableTTLS();
                            EnableCertificate(true);
                            EnablePAC(true);
                            // Only TTLS copies the visible inner method into the parameter at this
                            // point. The InnerChange_Main block below may still overwrite it with
                            // MSCHAPv2.
                            cfg.Parameters.InnerAuthentication.FromString(InnerAuthentication.Text);
                        }
                        else if (cmbProtocolDwep.Text.Equals("LEAP"))
                        {
                            ultraLabel8.Enabled = true;
                            AuthenticationMode.Enabled = true;
                            if (AuthenticationMode.Text.Equals("Shared") || AuthenticationMode.Text.Equals("SHARED"))
                            {
                                AuthenticationMode.Text = "Auto";
                                cfg.Parameters.Authentication.FromString(AuthenticationMode.Text);
                            }
                            else
                            {
                                AuthenticationMode.Text = (string)cfg.Parameters.Authentication;
                            }
                            EnableLEAP();
                            EnableCertificate(false);
                            EnablePAC(false);
                        }
                        else if (cmbProtocolDwep.Text.Equals("PEAP"))
                        {
                            ultraLabel8.Enabled = true;
                            AuthenticationMode.Enabled = true;
                            if (AuthenticationMode.Text.Equals("Shared") || AuthenticationMode.Text.Equals("SHARED"))
                            {
                                AuthenticationMode.Text = "Auto";
                                cfg.Parameters.Authentication.FromString(AuthenticationMode.Text);
                            }
                            else
                            {
                                AuthenticationMode.Text = (string)cfg.Parameters.Authentication;
                            }
                            EnablePEAP();
                            EnableCertificate(true);
                            EnablePAC(true);
                        }
                        else if (cmbProtocolDwep.Text.Equals("EAP-FAST"))
                        {
                            ultraLabel8.Enabled = true;
                            AuthenticationMode.Enabled = true;
                            if (AuthenticationMode.Text.Equals("Shared") || AuthenticationMode.Text.Equals("SHARED"))
                            {
                                AuthenticationMode.Text = "Auto";
                                cfg.Parameters.Authentication.FromString(AuthenticationMode.Text);
                            }
                            else
                            {
                                AuthenticationMode.Text = (string)cfg.Parameters.Authentication;
                            }
                            EnableFAST();
                            EnableCertificate(true);
                            EnablePAC(true);
                        }

                        // EapType takes the protocol name. DWEP keeps WepOnOff ON with both WPA
                        // flags OFF, the combination LoadDataToControls maps back to the DWEP
                        // radio, and it clears all four static keys and the active key.
                        cfg.Parameters.EapType.FromString(cmbProtocolDwep.Text);
                        cfg.Parameters.WepOnOff.FromString("ON");
                        cfg.Parameters.WpaEnable.FromString("OFF");
                        cfg.Parameters.Wpa2Enable.FromString("OFF");
                        cfg.Parameters.WepActiveKey.FromString("0");
                        cfg.Parameters.Wep1.FromString(string.Empty);
                        cfg.Parameters.Wep2.FromString(string.Empty);
                        cfg.Parameters.Wep3.FromString(string.Empty);
                        cfg.Parameters.Wep4.FromString(string.Empty);
                        // The server-certificate box is shown and enabled again unless an enabled
                        // DWEP or WPA protocol combo has EAP-FAST selected; EnableFAST hides it in
                        // that case.
                        if (!cmbProtocolDwep.Text.Equals("EAP-FAST") || !cmbProtocolDwep.Enabled)
                        {
                            if (!cmbProtocolWpa.Text.Equals("EAP-FAST") || !cmbProtocolWpa.Enabled)
                            {
                                chkValidateServerCert.Visible = true;
                                chkValidateServerCert.Enabled = true;
                            }
                        }
                        AuthenticationMode.Text = (string)cfg.Parameters.Authentication;

                        // After a user change, TTLS, PEAP and EAP-FAST reset the inner method to
                        // MSCHAPv2 in both the combo and the parameter. LEAP, and every call
                        // before the first user change, show the stored value instead. E.g.
                        // switching DWEP from LEAP to TTLS gives MSCHAPv2 even when the parameter
                        // held PAP.
                        if (InnerChange_Main)
                        {
                            if (cfg.Parameters.EapType.ToString().Equals("TTLS") || cfg.Parameters.EapType.ToString().Equals("PEAP") ||
                                cfg.Parameters.EapType.ToString().Equals("EAP-FAST"))
                            {
                                InnerAuthentication.SelectedItem = "MSCHAPv2";
                                cfg.Parameters.InnerAuthentication.FromString("MSCHAPv2");
                            }
                            else
                            {
                                InnerAuthentication.SelectedItem = cfg.Parameters.InnerAuthentication;
                            }
                        }
                        else
                        {
                            InnerAuthentication.SelectedItem = cfg.Parameters.InnerAuthentication;
                        }
                    }
                    else if (AuthenticationWPA.Checked)
                    {
                        // WPA: the protocol and WPA-type combos are enabled only if the WPA radio
                        // is. EAP protocols show the protocol group. The PSK entry falls to the
                        // last branch, which shows the preshared-key group and sets EapType OFF.
                        ultraLabel45.Enabled = false;
                        cmbProtocolDwep.Enabled = false;
                        ultraLabel25.Enabled = true;
                        cmbProtocolWpa.Enabled = AuthenticationWPA.Enabled;
                        cmbWPA.Enabled = AuthenticationWPA.Enabled;

                        swepGroup.Visible = false;
                        protocolGroup.Visible = true;
                        wpapskGroup.Visible = false;

                        if (cmbProtocolWpa.Text.Equals("TTLS"))
                        {
                            EnableTTLS();
                            EnableCertificate(true);
                            EnablePAC(true);
                            cfg.Parameters.EapType.FromString(cmbProtocolWpa.Text);
                            cfg.Parameters.InnerAuthentication.FromString(InnerAuthentication.Text);
                        }
                        else if (cmbProtocolWpa.Text.Equals("LEAP"))
                        {
                            EnableLEAP();
                            EnableCertificate(false);
                            EnablePAC(false);
                            cfg.Parameters.EapType.FromString(cmbProtocolWpa.Text);
                        }
                        else if (cmbProtocolWpa.Text.Equals("PEAP"))
                        {
                            EnablePEAP();
                            EnableCertificate(true);
                            EnablePAC(true);
                            cfg.Parameters.EapType.FromString(cmbProtocolWpa.Text);
                        }
                        else if (cmbProtocolWpa.Text.Equals("EAP-FAST"))
                        {
                            EnableFAST();
                            EnableCertificate(true);
                            EnablePAC(true);
                            cfg.Parameters.EapType.FromString(cmbProtocolWpa.Text);
                        }
                        else
                        {
                            // PSK path: credentials, certificate and PAC are not used. On page 4,
                            // ValidateControls checks the preshared key because this group is
                            // visible.
                            protocolGroup.Visible = false;
                            wpapskGroup.Visible = true;

                            EnableCertificate(false);
                            EnablePAC(false);
                            cfg.Parameters.EapType.FromString("OFF");
                        }

                        // WpaEnable and Wpa2Enable are written as an exclusive pair from the
                        // WPA-type combo; e.g. "WPA2" gives WpaEnable OFF and Wpa2Enable ON.
                        if (cmbWPA.SelectedItem.ToString() == "WPA")
                        {
                            cfg.Parameters.WpaEnable.FromString("ON");
                            cfg.Parameters.Wpa2Enable.FromString("OFF");
                        }
                        else if (cmbWPA.Text.Equals("WPA2"))
                        {
                            cfg.Parameters.WpaEnable.FromString("OFF");
                            cfg.Parameters.Wpa2Enable.FromString("ON");
                        }

                        // WPA turns WEP off, zeroes the active key and fixes Authentication at
                        // "Open", with the mode combo shown but disabled.
                        cfg.Parameters.WepOnOff.FromString("OFF");
                        cfg.Parameters.WepActiveKey.FromString("0");
                        ultraLabel8.Enabled = false;
                        AuthenticationMode.Enabled = false;
                        ultraLabel8.Visible = true;
                        AuthenticationMode.Visible = true;
                        cfg.Parameters.Authentication.FromString("Open");
                        AuthenticationMode.Text = cfg.Parameters.Authentication.ToString();
                        if (!cmbProtocolDwep.Text.Equals("EAP-FAST") || !cmbProtocolDwep.Enabled)
                        {
                            if (!cmbProtocolWpa.Text.Equals("EAP-FAST") || !cmbProtocolWpa.Enabled)
                            {
                                chkValidateServerCert.Visible = true;
                                chkValidateServerCert.Enabled = true;
                            }
                        }
                        if (InnerChange_Main)
                        {
                            if (cfg.Parameters.EapType.ToString().Equals("TTLS") || cfg.Parameters.EapType.ToString().Equals("PEAP") ||
                                cfg.Parameters.EapType.ToString().Equals("EAP-FAST"))
                            {
                                InnerAuthentication.SelectedItem = "MSCHAPv2";
                                cfg.Parameters.InnerAuthentication.FromString("MSCHAPv2");
                            }
                            else
                            {
                                InnerAuthentication.SelectedItem = cfg.Parameters.InnerAuthentication;
                            }
                        }
                        else
                        {
                            InnerAuthentication.SelectedItem = cfg.Parameters.InnerAuthentication;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shows and enables every row of the protocol group, including outer name and both server
        /// common names. It makes sure the inner-method list offers PAP and EAP/MSCHAPv2, which
        /// EnablePEAP and EnableFAST remove. Each entry is added only when missing, so repeated
        /// calls do not duplicate it.
        /// </summary>
        private void EnableTTLS()
        {
            protocolGroup.Text = "TTLS settings";
            ultraLabel21.Enabled = true;
            OuterName.Enabled = true;
            ultraLabel33.Enabled = true;
            EapUser.Enabled = true;
            ultraLabel19.Enabled = true;
            EapPassword.Enabled = true;
            ultraLabel20.Enabled = true;
            InnerAuthentication.Enabled = true;
            ultraLabel23.Enabled = true;
            ServerCommonName1.Enabled = true;
            ultraLabel24.Enabled = true;
            ServerCommonName2.Enabled = true;

            ultraLabel20.Visible = true;
            InnerAuthentication.Visible = true;
            ultraLabel21.Visible = true;
            OuterName.Visible = true;
            ultraLabel23.Visible = true;
            ServerCommonName1.Visible = true;
            ultraLabel24.Visible = true;
            ServerCommonName2.Visible = true;

            bool hasPAP = false;
            foreach (string s in InnerAuthentication.Items)
            {
                if (s == "PAP")
                {
                    hasPAP = true;
                }
            }
            if (!hasPAP)
                InnerAuthentication.Items.Add("PAP");

            bool hasEAP_MSCHAPv2 = false;
            foreach (string s in InnerAuthentication.Items)
            {
                if (s == "EAP/MSCHAPv2")
                {
                    hasEAP_MSCHAPv2 = true;
                }
            }
            if (!hasEAP_MSCHAPv2)
                InnerAuthentication.Items.Add("EAP/MSCHAPv2");

            // TTLS also shows the server-certificate box again and allows PAC acquisition.
            chkValidateServerCert.Enabled = true;
            chkValidateServerCert.Visible = true;
            chkAcqPAC.Enabled = true;

        }

        /// <summary>
        /// Like TTLS, but the outer name is greyed out while still visible, and PAP and
        /// EAP/MSCHAPv2 are taken out of the inner-method list.
        /// </summary>
        private void EnablePEAP()
        {
            ultraLabel33.Enabled = true;
            EapUser.Enabled = true;
            ultraLabel19.Enabled = true;
            EapPassword.Enabled = true;
            ultraLabel20.Enabled = true;
            InnerAuthentication.Enabled = true;
            ultraLabel21.Enabled = false;
            OuterName.Enabled = false;
            ultraLabel23.Enabled = true;
            ServerCommonName1.Enabled = true;
            ultraLabel24.Enabled = true;
            ServerCommonName2.Enabled = true;

            ultraLabel20.Visible = true;
            InnerAuthentication.Visible = true;
            ultraLabel21.Visible = true;
            OuterName.Visible = true;
            ultraLabel23.Visible = true;
            ServerCommonName1.Visible = true;
            ultraLabel24.Visible = true;
            ServerCommonName2.Visible = true;

            // The group title follows whichever protocol combo shows PEAP. The EAP-FAST title is
            // used only if neither combo does.
            if (cmbProtocolDwep.Text.Equals("PEAP") || cmbProtocolWpa.Text.Equals("PEAP"))
            {
                protocolGroup.Text = "PEAP settings";
            }
            else if (cmbProtocolDwep.Text.Equals("EAP-FAST") || cmbProtocolWpa.Text.Equals("EAP-FAST"))
            {
                protocolGroup.Text = "EAP-FAST settings";
            }

            // Both entries are removed on the first match, and the loop ends at once after
            // changing the list it is enumerating. If removing them cleared the selection, the
            // first remaining entry is selected, so InnerAuthentication.Text is not left empty for
            // ValidateControls.
            foreach (string s in InnerAuthentication.Items)
            {
                if (s == "PAP" || s == "EAP/MSCHAPv2")
                {
                    InnerAuthentication.Items.Remove("PAP");
                    InnerAuthentication.Items.Remove("EAP/MSCHAPv2");
                    if (InnerAuthentication.SelectedIndex < 0)
                        InnerAuthentication.SelectedIndex = 0;
                    break;
                }
            }

            chkValidateServerCert.Enabled = true;
            chkValidateServerCert.Visible = true;
            chkAcqPAC.Enabled = true;
        }

        /// <summary>
        /// Hides the inner-method, outer-name and server-name rows and the server-certificate box,
        /// and keeps PAC acquisition enabled. User name and password keep whatever enabled state
        /// earlier calls gave them.
        /// </summary>
        private void EnableFAST()
        {
            protocolGroup.Text = "EAP-FAST settings";
            ultraLabel20.Visible = false;
            InnerAuthentication.Visible = false;
            ultraLabel21.Visible = false;
            OuterName.Visible = false;
            ultraLabel23.Visible = false;
            ServerCommonName1.Visible = false;
            ultraLabel24.Visible = false;
            ServerCommonName2.Visible = false;

            // Same one-pass removal as in EnablePEAP, also covering the "Pap" spelling. An
            // exception during removal is swallowed.
            foreach (string s in InnerAuthentication.Items)
            {
                if (s == "PAP" || s == "EAP/MSCHAPv2" || s == "Pap")
                {
                    try
                    {
                        InnerAuthentication.Items.Remove("PAP");
                        InnerAuthentication.Items.Remove("Pap");
                        InnerAuthentication.Items.Remove("EAP/MSCHAPv2");
                        if (InnerAuthentication.SelectedIndex < 0)
                            InnerAuthentication.SelectedIndex = 0;
                        break;
                    }
                    catch
                    { }
                }
            }

            chkValidateServerCert.Enabled = false;
            chkValidateServerCert.Visible = false;
            chkAcqPAC.Enabled = true;
        }

        /// <summary>
        /// LEAP uses only user name and password. Every other protocol row and the
        /// server-certificate box are disabled and hidden, and PAC acquisition is disabled.
        /// </summary>
        private void EnableLEAP()
        {
            protocolGroup.Text = "LEAP settings";
            ultraLabel33.Enabled = true;
            EapUser.Enabled = true;
            ultraLabel19.Enabled = true;
            EapPassword.Enabled = true;
            ultraLabel20.Enabled = false;
            InnerAuthentication.Enabled = false;
            ultraLabel21.Enabled = false;
            OuterName.Enabled = false;
            ultraLabel23.Enabled = false;
            ServerCommonName1.Enabled = false;
            ultraLabel24.Enabled = false;
            ServerCommonName2.Enabled = false;

            ultraLabel20.Visible = false;
            InnerAuthentication.Visible = false;
            ultraLabel21.Visible = false;
            OuterName.Visible = false;
            ultraLabel23.Visible = false;
            ServerCommonName1.Visible = false;
            ultraLabel24.Visible = false;
            ServerCommonName2.Visible = false;

            chkValidateServerCert.Enabled = false;
            chkValidateServerCert.Visible = false;
            chkAcqPAC.Enabled = false;
        }

        /// <summary>
        /// Enables or disables the four key boxes, their labels and the active-key combo together.
        /// None passes false, so the keys stay visible but cannot be edited.
        /// </summary>
        private void EnableStaticWEP(bool enable)
        {
            ultraLabel29.Enabled = enable;
            WepKey1.Enabled = enable;
            ultraLabel28.Enabled = enable;
            WepKey2.Enabled = enable;
            ultraLabel27.Enabled = enable;
            WepKey3.Enabled = enable;
            ultraLabel31.Enabled = enable;
            WepKey4.Enabled = enable;
            ultraLabel32.Enabled = enable;
            WepActiveKey.Enabled = enable;
        }

        /// <summary>
        /// Refreshes the Region2 box from UserConfig. Region2_Change calls it after copying the
        /// device value across. Errors are ignored.
        /// </summary>
        private void UpdateRegion2Details()
        {
            Configset cfg;

            try
            {
                cfg = ((DALDEBEXDevice)_device).UserConfig;
                RegionCode2.Text = cfg.Parameters.Region2.ToString();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Enables the PAC group. The path, browse and password controls open only when the group
        /// is enabled and Upload is selected; e.g. EnablePAC(true) with Current checked leaves them
        /// disabled. Disabling also checks Current, whose handler stores PACAction 0.
        /// </summary>
        private void EnablePAC(bool enable)
        {
            PACGroup.Enabled = enable;
            EnablePACPath(enable && rbPACUpload.Checked);
            if (!enable)
                rbPACCurrent.Checked = true;
        }

        /// <param name="enable"></param>
        private void EnablePACPath(bool enable)
        {
            // Opens or locks the PAC path, its browse button and the PAC password together.
            PACPath.Enabled = enable;
            PACBrowseButton.Enabled = enable;
            PACPassword.Enabled = enable;
        }

        /// <summary>
        /// Choosing Current locks the path controls and stores PACAction 0.
        /// </summary>
        private void rbPACCurrent_CheckedChanged(object sender, System.EventArgs e)
        {
            if (((RadioButton)sender).Checked)
            {
                EnablePACPath(false);
                ((DALDEBEXDevice)_device).UserConfig.Parameters.PACAction.Value = 0;
            }
        }

        /// <summary>
        /// Upload stores PACAction 1 only when the radio is enabled as well as checked.
        /// SetFlowButtons enables and disables these radios on the PAC page.
        /// </summary>
        private void rbPACUpload_CheckedChanged(object sender, System.EventArgs e)
        {
            if (((RadioButton)sender).Checked && ((RadioButton)sender).Enabled)
            {
                EnablePACPath(true);
                ((DALDEBEXDevice)_device).UserConfig.Parameters.PACAction.Value = 1;
            }
        }

        /// <summary>
        /// Sets the PAC radios from the text of PACAction, a value starting with "Current" or
        /// "Install", and puts the stored PAC name into the Current radio's caption. Checking a
        /// radio here fires its CheckedChanged handler, which writes PACAction back.
        /// </summary>
        private void UpdatePACDetails()
        {
            Configset cfg;

            try
            {
                cfg = ((DALDEBEXDevice)_device).UserConfig;

                if (cfg.Parameters.PACAction.ToString().StartsWith("Current"))
                {
                    rbPACCurrent.Checked = true;
                    rbPACUpload.Checked = false;
                }
                if (cfg.Parameters.PACAction.ToString().StartsWith("Install"))
                {
                    rbPACUpload.Checked = true;
                    rbPACCurrent.Checked = false;
                }

                // With PACName "A", a caption "Current (none)" becomes "Current (A)". The greedy
                // pattern spans from the first "(" to the last ")", and a caption without brackets
                // is left unchanged.
                rbPACCurrent.Text = System.Text.RegularExpressions.Regex.Replace(rbPACCurrent.Text, @"\(.*\)", "(" + cfg.Parameters.PACName.ToString() + ")");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same rule as EnablePAC: the path controls open only for an enabled group with Upload
        /// checked, and disabling falls back to Current, whose handler stores CertificateAction 0.
        /// </summary>
        private void EnableCertificate(bool enable)
        {
            CertificateGroup.Enabled = enable;
            EnableCertificatePath(enable && rbCertUpload.Checked);
            if (!enable)
                rbCertCurrent.Checked = true;
        }

        /// <param name="enable"></param>
        private void EnableCertificatePath(bool enable)
        {
            // Toggles the path row and password row together, then re-evaluates Show Info, which
            // depends on Upload and the chosen file.
            ultraLabel26.Enabled = enable;
            CertificatePath.Enabled = enable;
            CertBrowseButton.Enabled = enable;
            ultraLabel22.Enabled = enable;
            CertPassword.Enabled = enable;
            UpdateCertificateShowInfo();
        }

        /// <summary>
        /// Current: locks the path controls and stores CertificateAction 0.
        /// </summary>
        private void rbCertCurrent_CheckedChanged(object sender, System.EventArgs e)
        {
            if (((RadioButton)sender).Checked)
            {
                EnableCertificatePath(false);
                ((DALDEBEXDevice)_device).UserConfig.Parameters.CertificateAction.Value = 0;
            }
        }

        /// <summary>
        /// Factory default: locks the path controls and stores CertificateAction 1.
        /// </summary>
        private void rbCertDefault_CheckedChanged(object sender, System.EventArgs e)
        {
            if (((RadioButton)sender).Checked)
            {
                EnableCertificatePath(false);
                ((DALDEBEXDevice)_device).UserConfig.Parameters.CertificateAction.Value = 1;
            }
        }

        /// <summary>
        /// Upload stores CertificateAction 2 only when the radio is both checked and enabled.
        /// </summary>
        private void rbCertUpload_CheckedChanged(object sender, System.EventArgs e)
        {
            if (((RadioButton)sender).Checked && ((RadioButton)sender).Enabled)
            {
                EnableCertificatePath(true);
                ((DALDEBEXDevice)_device).UserConfig.Parameters.CertificateAction.Value = 2;
            }
        }

        /// <summary>
        /// RegionCode can be chosen only while an unlock code is typed; clearing the box disables
        /// it again.
        /// </summary>
        private void RegionUnlockCode_ValueChanged(object sender, System.EventArgs e)
        {
            RegionCode.Enabled = RegionUnlockCode.Text.Length != 0;
        }

        /// <summary>
        /// Picks the certificate radio from the CertificateAction text prefix "Current", "Factory"
        /// or "Install"; any other text leaves the radios unchanged. Each radio's handler then
        /// stores the matching action number and locks or opens the path controls.
        /// </summary>
        private void UpdateCertificateDetails()
        {
            Configset cfg;

            try
            {
                cfg = ((DALDEBEXDevice)_device).UserConfig;
                if (cfg.Parameters.CertificateAction.ToString().StartsWith("Current"))
                {
                    rbCertCurrent.Checked = true;
                }
                else if (cfg.Parameters.CertificateAction.ToString().StartsWith("Factory"))
                {
                    rbCertDefault.Checked = true;
                }
                else if (cfg.Parameters.CertificateAction.ToString().StartsWith("Install"))
                {
                    rbCertUpload.Checked = true;
                }

                // Same bracket replacement as for PAC, using CertificateName.
                rbCertCurrent.Text = System.Text.RegularExpressions.Regex.Replace(rbCertCurrent.Text, @"\(.*\)", "(" + cfg.Parameters.CertificateName.ToString() + ")");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Enables Show Info only when Upload is checked and the chosen file opens as a
        /// certificate. CertificateUtil decides whether a file is a certificate and whether it
        /// needs a password. Any exception disables the button.
        /// </summary>
        private void UpdateCertificateShowInfo()
        {
            try
            {
                if (this.rbCertUpload.Checked)
                {
                    Configset cfg = ((DALDEBEXDevice)_device).UserConfig;

                    string strCertPath = CertificatePath.Text.ToString();
                    string strCertPassword = CertPassword.Text.ToString();

                    // Every failing test disables the button: an empty path, a file
                    // CertificateUtil does not recognise, or a protected file with no password or
                    // one that does not open it. An unprotected certificate enables it without a
                    // password.
                    if (strCertPath.Length > 0)
                    {
                        if (CertificateUtil.IsCertificate(strCertPath))
                        {
                            if (CertificateUtil.RequiresPassword(strCertPath))
                            {
                                if (strCertPassword.Length > 0)
                                {
                                    if (CertificateUtil.IsCertificate(CertificatePath.Text.ToString(), CertPassword.Text.ToString()))
                                    {
                                        this.btnShowCertInfo.Enabled = true;
                                    }
                                    else
                                    {
                                        this.btnShowCertInfo.Enabled = false;
                                    }
                                }
                                else
                                {
                                    this.btnShowCertInfo.Enabled = false;
                                }
                            }
                            else
                            {
                                this.btnShowCertInfo.Enabled = true;
                            }
                        }
                        else
                        {
                            this.btnShowCertInfo.Enabled = false;
                        }
                    }
                    else
                    {
                        this.btnShowCertInfo.Enabled = false;
                    }
                }
                else
                {
                    this.btnShowCertInfo.Enabled = false;
                }
            }
            catch (System.Exception)
            {
                this.btnShowCertInfo.Enabled = false;
            }
        }

        /// <summary>
        /// Copies UserConfig into the controls. It first picks the authentication radio and
        /// protocol text, runs UpdateAuthenticationOptions once, and then sets each bound control
        /// by its type. Finally it refreshes channel state, status labels, certificate radios and
        /// PAC radios. loadData blocks Authentication_Changed for the whole call.
        /// </summary>
        protected override void LoadDataToControls()
        {
            Configset cfg;

            this.SuspendLayout();
            loadData = true;
            try
            {
                cfg = ((DALDEBEXDevice)_device).UserConfig;

                // Check Authentication
                if (cfg.Parameters.EapType.ToString().Equals("OFF"))
                {
                    // With no EAP type, a WPA or WPA2 flag means PSK, selected as the last
                    // protocol entry. Otherwise a non-zero active key means static WEP and "0"
                    // means None. E.g. EapType OFF, both WPA flags OFF and WepActiveKey 2 select
                    // static WEP.
                    if (cfg.Parameters.WpaEnable.ToString().Equals("ON"))
                    {
                        AuthenticationWPA.Checked = true;
                        cmbProtocolWpa.SelectedIndex = cmbProtocolWpa.Items.Count - 1;
                        cmbWPA.SelectedText = "WPA";
                        cmbWPA.Text = "WPA";
                    }
                    else if (cfg.Parameters.Wpa2Enable.ToString().Equals("ON"))
                    {
                        AuthenticationWPA.Checked = true;
                        cmbProtocolWpa.SelectedIndex = cmbProtocolWpa.Items.Count - 1;
                        cmbWPA.SelectedText = "WPA2";
                        cmbWPA.Text = "WPA2";
                    }
                    else if (!cfg.Parameters.WepActiveKey.ToString().Equals("0"))
                    {
                        AuthenticationSWEP.Checked = true;
                    }
                    else if (cfg.Parameters.WepActiveKey.ToString().Equals("0"))
                    {
                        AuthenticationNone.Checked = true;
                    }
                }
                else if (cfg.Parameters.WpaEnable.ToString().Equals("ON"))
                {
                    // With an EAP type, the WPA flags choose WPA or WPA2 and the protocol is set
                    // to the EAP name. With neither flag set, the setup is treated as dynamic WEP.
                    AuthenticationWPA.Checked = true;
                    // Setting Text on a pick-only list selects the matching item, so an EapType
                    // not in the list leaves the earlier selection.
                    cmbProtocolWpa.Text = cfg.Parameters.EapType.ToString();
                    cmbWPA.SelectedText = "WPA";
                    cmbWPA.Text = "WPA";
                }
                else if (cfg.Parameters.Wpa2Enable.ToString().Equals("ON"))
                {
                    AuthenticationWPA.Checked = true;
                    cmbProtocolWpa.Text = cfg.Parameters.EapType.ToString();
                    cmbWPA.SelectedText = "WPA2";
                    cmbWPA.Text = "WPA2";
                }
                else
                {
                    AuthenticationDWEP.Checked = true;
                    cmbProtocolDwep.Text = cfg.Parameters.EapType.ToString();
                }
                // While InnerChange_Main is still false, this call keeps the stored inner method
                // rather than forcing MSCHAPv2.
                UpdateAuthenticationOptions();

                // Each relation is applied by control type. Enumerated combos get their items
                // replaced by presentation values and select Value as the index. Track bars and
                // option sets take integer values, text editors take the string, and check editors
                // are ticked when the value is 1. Anything else gets the parameter's string as
                // Text.
                foreach (Relation r in _relations)
                {
                    // Control is comboBox
                    if (r.Ctl is System.Windows.Forms.ComboBox &&
                        r.Param is EnumeratedParameterBase)
                    {
                        System.Windows.Forms.ComboBox combo;
                        EnumeratedParameterBase enumParam;

                        combo = (System.Windows.Forms.ComboBox)r.Ctl;
                        enumParam = (EnumeratedParameterBase)r.Param;

                        // Clearing and refilling replaces any items UpdateAuthenticationOptions or
                        // SetChannels added to the same combo. E.g. a Value of 2 selects the third
                        // presentation value.
                        combo.Items.Clear();
                        combo.Items.AddRange(enumParam.GetPresentationValues());
                        combo.SelectedIndex = enumParam.Value;
                    }
                    // Control is trackBar
                    else if (r.Ctl is System.Windows.Forms.TrackBar &&
                        r.Param is IntegerParameterBase)
                    {
                        System.Windows.Forms.TrackBar track;
                        IntegerParameterBase intParam;

                        track = (System.Windows.Forms.TrackBar)r.Ctl;
                        intParam = (IntegerParameterBase)r.Param;

                        track.Minimum = intParam.MinValue;
                        track.Maximum = intParam.MaxValue;
                        track.Value = intParam.Value;
                    }
                    // Control is OptionSet
                    else if (r.Ctl is UltraOptionSet &&
                        r.Param is IntegerParameterBase)
                    {
                        UltraOptionSet optSet;
                        IntegerParameterBase intParam;

                        optSet = (UltraOptionSet)r.Ctl;
                        intParam = (IntegerParameterBase)r.Param;

                        optSet.CheckedIndex = intParam.Value;
                    }
                    // Control is Infragistics.TextEdit
                    else if (r.Ctl is UltraTextEditor &&
                        r.Param is StringParameterBase)
                    {
                        UltraTextEditor textEdit;
                        StringParameterBase stringParam;

                        textEdit = (UltraTextEditor)r.Ctl;
                        stringParam = (StringParameterBase)r.Param;

                        // An empty masked editor loses its mask character before the text is set;
                        // a non-empty one keeps '*'.
                        if (textEdit.PasswordChar.Equals('*') && stringParam.ToString().Length == 0)
                            textEdit.PasswordChar = '\0';

                        textEdit.Text = stringParam.ToString();
                    }
                    else if (r.Ctl is UltraCheckEditor &&
                        r.Param is EnumeratedParameterBase)
                    {
                        UltraCheckEditor checkEdit;
                        EnumeratedParameterBase enumParam;

                        checkEdit = (UltraCheckEditor)r.Ctl;
                        enumParam = (EnumeratedParameterBase)r.Param;

                        // Value 1 ticks the box; any other value clears it.
                        checkEdit.Checked = ((IntegerParameterBase)r.Param).Value == 1 ? true : false;
                    }
                    // Control if any other
                    else
                    {
                        // Fallback for plain TextBoxes such as the WEP keys, preshared key and
                        // passwords: the parameter's string becomes the Text.
                        r.Ctl.Text = r.Param.ToString();
                    }
                }

                // Enable the channel if applicable
                EnableChannel();

                // Status labels are filled from UserConfig here. Later DeviceConfig changes
                // refresh them through GeneralInfo_Change.
                UpdateGeneralInfo();
                UpdateCertificateDetails();
                UpdateCertificateShowInfo();
                UpdatePACDetails();
            }
            catch (Exception ex)
            {
                // Any loading error is shown with this dialog as owner and its title as caption.
                // Controls already set keep their new values.
                MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Cleared in finally, so a failed load does not leave Authentication_Changed
                // ignoring every user click afterwards.
                loadData = false;
                this.ResumeLayout();
            }
        }

        /// <summary>
        /// Removes the mask character from an Infragistics editor or TextBox whose text is empty.
        /// LoadDataToControls does the same for empty masked editors. Other senders and errors are
        /// ignored.
        /// </summary>
        private void DisablePasswordChars(object sender, System.EventArgs e)
        {
            try
            {
                if (sender is UltraTextEditor)
                {
                    UltraTextEditor uTe = (UltraTextEditor)sender;
                    if (uTe.Text.Length == 0)
                    {
                        uTe.PasswordChar = '\0';
                    }
                }
                else if (sender is System.Windows.Forms.TextBox)
                {
                    System.Windows.Forms.TextBox tB = (System.Windows.Forms.TextBox)sender;
                    if (tB.Text.Length == 0)
                    {
                        tB.PasswordChar = '\0';
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Resets EapType, both WPA flags and Authentication to their defaults, then checks None.
        /// Setting Checked in code does not raise the radio's Click, so Authentication_Changed does
        /// not run and UpdateAuthenticationOptions is called directly. That call then writes None's
        /// own values over the defaults.
        /// </summary>
        private void SecurityTabFactoryDefault_Click(object sender, System.EventArgs e)
        {
            Configset cfg;

            cfg = ((DALDEBEXDevice)_device).UserConfig;
            cfg.Parameters.EapType.SetDefault();
            cfg.Parameters.WpaEnable.SetDefault();
            cfg.Parameters.Wpa2Enable.SetDefault();
            AuthenticationNone.Checked = true;
            cfg.Parameters.Authentication.SetDefault();
            UpdateAuthenticationOptions();
            SetFlowButtons();
        }

        /// <summary>
        /// Lets the user pick one certificate file in PKCS #12 or PEM formats, or any file. The
        /// first selected name becomes the upload path.
        /// </summary>
        private void CertBrowseButton_Click(object sender, System.EventArgs e)
        {
            openFileDialog1.Multiselect = false;
            openFileDialog1.Filter = "All supported formats (*.p12,*.pfx,*.der,*.cer)|*.p12;*.pfx;*.der;*.cer|PKCS #12 (*.p12,*.pfx)|*.p12;*.pfx|PEM (*.cer,*.der)|*.cer;*.der|All files (*.*)|*.*";
            if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                string[] strFiles = openFileDialog1.FileNames;
                if (strFiles.Length > 0)
                {
                    try
                    {
                        string strCertPath = strFiles[0].ToString();

                        // We should take the cert password if required 
                        if (CertificateUtil.RequiresPassword(strCertPath))
                        {
                            // The password box opens only for files that CertificateUtil reports
                            // as password-protected.
                            CertPassword.Enabled = true;
                        }
                        else
                        {
                            CertPassword.Enabled = false;
                        }
                        // The path goes both into the editor, whose ValueChanged re-checks Show
                        // Info, and straight into the CertificatePath parameter.
                        CertificatePath.Text = strCertPath;
                        ((DALDEBEXDevice)_device).UserConfig.Parameters.CertificatePath.FromString(strCertPath);
                        CertificatePath.Focus();
                        CertificatePath.SelectAll();
                    }
                    catch
                    {
                        // It is not certificate not allow user to proceed 
                        CertPassword.Enabled = false;
                        // Any failure while checking the file clears path and password in both the
                        // controls and UserConfig. It then returns to the Current certificate,
                        // whose handler stores CertificateAction 0.
                        CertPassword.Text = "";
                        CertificatePath.Text = "";
                        ((DALDEBEXDevice)_device).UserConfig.Parameters.CertificatePath.FromString(string.Empty);
                        ((DALDEBEXDevice)_device).UserConfig.Parameters.CertificatePassword.FromString(string.Empty);
                        rbCertCurrent.Checked = true;
                    }
                }
            }
        }

        /// <summary>
        /// Same flow as CertBrowseButton_Click for a .pac file, except that the file is not
        /// inspected and the password box is always enabled.
        /// </summary>
        private void PACBrowseButton_Click(object sender, System.EventArgs e)
        {
            // PAC is the file extension for PROTECTED ACCESS CREDENTIALS 
            openFileDialog1.Multiselect = false;
            openFileDialog1.Filter = "All supported formats (*.pac)|*.pac|PEM (*.pac)|*.pac|All files (*.*)|*.*";
            if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                string[] strFiles = openFileDialog1.FileNames;
                if (strFiles.Length > 0)
                {
                    try
                    {
                        string strCertPath = strFiles[0].ToString();

                        {
                            // Allways allow to add password
                            PACPassword.Enabled = true;
                        }
                        PACPath.Text = strCertPath;
                        ((DALDEBEXDevice)_device).UserConfig.Parameters.PACPath.FromString(strCertPath);
                        PACPath.Focus();
                        PACPath.SelectAll();
                    }
                    catch
                    {
                        // On failure, PAC path and password are cleared in both the controls and
                        // UserConfig, and Current is checked, which stores PACAction 0.
                        PACPassword.Enabled = false;
                        PACPassword.Text = "";
                        PACPath.Text = "";
                        ((DALDEBEXDevice)_device).UserConfig.Parameters.PACPath.FromString(string.Empty);
                        ((DALDEBEXDevice)_device).UserConfig.Parameters.PACPassword.FromString(string.Empty);
                        rbPACCurrent.Checked = true;
                    }
                }
            }

        }

        /// <summary>
        /// Checks a non-empty password against the chosen file. A rejected password is cleared in
        /// the box and in UserConfig and flagged by errorProvider, and e.Cancel keeps focus in the
        /// box. An empty box passes without a check. Show Info is re-evaluated afterwards unless
        /// CertificateUtil throws, in which case the error is ignored.
        /// </summary>
        private void CertPassword_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                if (this.CertPassword.Text.Length > 0)
                {
                    if (!CertificateUtil.IsValidPassword(this.CertificatePath.Text.ToString(), this.CertPassword.Text.ToString()))
                    {
                        CertPassword.Text = "";
                        ((DALDEBEXDevice)_device).UserConfig.Parameters.CertificatePassword.FromString(string.Empty);
                        e.Cancel = true;
                        errorProvider.SetError(this.CertPassword, "Given password was not excepted.");
                    }
                    else
                        errorProvider.SetError(this.CertPassword, "");
                }
                UpdateCertificateShowInfo();
            }
            catch (System.Exception)
            {

            }
        }

        private void CertificatePath_ValueChanged(object sender, System.EventArgs e)
        {
            UpdateCertificateShowInfo();
        }

        private void PACPath_ValueChanged(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Shows the certificate at the chosen path, opened with the typed password. Failures are
        /// ignored; UpdateCertificateShowInfo enables the button only for a file that opened.
        /// </summary>
        private void btnShowCertInfo_Click(object sender, System.EventArgs e)
        {
            try
            {
                CertificateUtil.ShowCert(this.CertificatePath.Text.ToString(), this.CertPassword.Text.ToString());
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// Maps a percentage to a band value: below 10 gives 0, 10–29 gives 20, 30–49 gives 40,
        /// 50–69 gives 60, 70–89 gives 80, and 90 or more gives 100. E.g. 45 loads
        /// "Wsignal_40.png". Negative values use 0, and values above 100 use 100.
        /// </summary>
        private void SetSignalImage(int signal)
        {
            if (signal < 10)
                signal = 0;
            else if (signal < 30)
                signal = 20;
            else if (signal < 50)
                signal = 40;
            else if (signal < 70)
                signal = 60;
            else if (signal < 90)
                signal = 80;
            else
                signal = 100;

            picSignalStrengthValue.Image = Quabedor.Shared.Images.Image.LoadImage("Wsignal_" + signal + ".png");
        }

        /// <summary>
        /// Tag records the choice as "ON" or "OFF". SetFlowButtons runs again because on the
        /// certificate page this box decides between Apply and Next.
        /// </summary>
        private void chkValidateServerCert_CheckedChanged(object sender, System.EventArgs e)
        {
            chkValidateServerCert.Tag = ((UltraCheckEditor)sender).Checked ? "ON" : "OFF";
            SetFlowButtons();
        }

        /// <summary>
        /// Tag records "ON" or "OFF", and the flow buttons are recomputed, since on the EAP-FAST
        /// PAC step this box decides which PAC radios are offered.
        /// </summary>
        private void chkAcqPAC_CheckedChanged(object sender, System.EventArgs e)
        {
            chkAcqPAC.Tag = ((UltraCheckEditor)sender).Checked ? "ON" : "OFF";
            SetFlowButtons();
        }

        /// <summary>
        /// Copies the device's new certificate name into UserConfig, because
        /// UpdateCertificateDetails reads UserConfig when it rewrites the Current caption.
        /// </summary>
        private void CertificateName_Change(object sender, ParameterEventArgs e)
        {
            ((DALDEBEXDevice)_device).UserConfig.Parameters.CertificateName.FromString(((DALDEBEXDevice)_device).DeviceConfig.Parameters.CertificateName.ToString());
            UpdateCertificateDetails();
        }

        /// <summary>
        /// Copies the device's new PAC name into UserConfig, then rebuilds the PAC radios and
        /// caption from it.
        /// </summary>
        private void PACName_Change(object sender, ParameterEventArgs e)
        {
            ((DALDEBEXDevice)_device).UserConfig.Parameters.PACName.FromString(((DALDEBEXDevice)_device).DeviceConfig.Parameters.PACName.ToString());
            UpdatePACDetails();
        }

        /// <summary>
        /// Copies the device's Region2 into UserConfig before the box is refreshed from UserConfig.
        /// </summary>
        private void Region2_Change(object sender, ParameterEventArgs e)
        {
            ((DALDEBEXDevice)_device).UserConfig.Parameters.Region2.FromString(((DALDEBEXDevice)_device).DeviceConfig.Parameters.Region2.ToString());
            UpdateRegion2Details();
        }

        /// <summary>
        /// Speed and SignalStrength changes on DeviceConfig refresh the status labels from
        /// DeviceConfig.
        /// </summary>
        private void GeneralInfo_Change(object sender, ParameterEventArgs e)
        {
            UpdateGeneralInfoDevice();
        }

        /// <summary>
        /// Except at design time, subscribes to five DeviceConfig change events so certificate
        /// name, PAC name, Region2 and link status reach the dialog. Closing removes them again.
        /// The channel list is cut to the region's channels except on board revisions 2 and 5,
        /// which keep the list they already have.
        /// </summary>
        private void WlanSubsystemDlg_Load(object sender, System.EventArgs e)
        {
            Configset cfg = ((DALDEBEXDevice)_device).UserConfig;
            if (!this.DesignMode)
            {
                ((DALDEBEXDevice)_device).DeviceConfig.Parameters.CertificateName.Change += new ParameterEventHandler(CertificateName_Change);
                ((DALDEBEXDevice)_device).DeviceConfig.Parameters.PACName.Change += new ParameterEventHandler(PACName_Change);
                ((DALDEBEXDevice)_device).DeviceConfig.Parameters.Region2.Change += new ParameterEventHandler(Region2_Change);
                ((DALDEBEXDevice)_device).DeviceConfig.Parameters.Speed.Change += new ParameterEventHandler(GeneralInfo_Change);
                ((DALDEBEXDevice)_device).DeviceConfig.Parameters.SignalStrength.Change += new ParameterEventHandler(GeneralInfo_Change);
            }
            if (cfg.Parameters.CPUBoardRev.Active && cfg.Parameters.CPUBoardRev.Value == 2 ||
                cfg.Parameters.CPUBoardRev.Active && cfg.Parameters.CPUBoardRev.Value == 5)
            {
                ;
            }
            else
            {
                SetChannels();
            }
        }

        /// <summary>
        /// Removes the same five handlers. New delegate instances still match, because delegate
        /// equality compares target and method, so DeviceConfig no longer calls into this dialog.
        /// </summary>
        private void WlanSubsystemDlg_Closing(object sender, CancelEventArgs e)
        {
            if (!this.DesignMode)
            {
                ((DALDEBEXDevice)_device).DeviceConfig.Parameters.CertificateName.Change -= new ParameterEventHandler(CertificateName_Change);
                ((DALDEBEXDevice)_device).DeviceConfig.Parameters.PACName.Change -= new ParameterEventHandler(PACName_Change);
                ((DALDEBEXDevice)_device).DeviceConfig.Parameters.Region2.Change -= new ParameterEventHandler(Region2_Change);
                ((DALDEBEXDevice)_device).DeviceConfig.Parameters.Speed.Change -= new ParameterEventHandler(GeneralInfo_Change);
                ((DALDEBEXDevice)_device).DeviceConfig.Parameters.SignalStrength.Change -= new ParameterEventHandler(GeneralInfo_Change);
            }
        }

        /// <summary>
        /// Runs the base reset and recomputes the flow buttons, then resets Roaming and PowerMode
        /// on DeviceConfig rather than UserConfig.
        /// </summary>
        private void WirelessFactoryDefaultButton_Click(object sender, System.EventArgs e)
        {
            FactoryDefault_Click(sender, e);
            SetFlowButtons();
            ((DALDEBEXDevice)_device).DeviceConfig.Parameters.Roaming.SetDefault();
            ((DALDEBEXDevice)_device).DeviceConfig.Parameters.PowerMode.SetDefault();
        }

        /// <summary>
        /// Selecting Factory stores CertificateAction 1 through rbCertDefault_CheckedChanged and
        /// locks the path controls.
        /// </summary>
        private void CertificateFactoryDefaultButton_Click(object sender, System.EventArgs e)
        {
            rbCertDefault.Checked = true;
        }

        /// <summary>
        /// After the base reset, the dialog returns to page 3, so the authentication choice is made
        /// again before the settings page is shown.
        /// </summary>
        private void SettingsFactoryDefaultButton_Click(object sender, System.EventArgs e)
        {
            FactoryDefault_Click(sender, e);
            SetFlowButtons();
            DisplayTab(3);
        }

        /// <summary>
        /// Tag records "ADHOC" or "INFRA". Ad-hoc enables the channel picker and disables DWEP and
        /// WPA with their combos. Leaving ad-hoc reapplies the RAM rule through
        /// SupplicantDependent, then enables each protocol combo only when its radio is both
        /// checked and enabled.
        /// </summary>
        private void chkAdhoc_CheckedChanged(object sender, System.EventArgs e)
        {
            chkAdhoc.Tag = ((UltraCheckEditor)sender).Checked ? "ADHOC" : "INFRA";

            cmbChannel.Enabled = chkAdhoc.Checked;
            lblChannel.Enabled = chkAdhoc.Checked;

            if (chkAdhoc.Checked)
            {
                AuthenticationDWEP.Enabled = false;
                cmbProtocolDwep.Enabled = false;
                AuthenticationWPA.Enabled = false;
                cmbWPA.Enabled = false;
                cmbProtocolWpa.Enabled = false;
            }
            else
            {
                SupplicantDependent();
                cmbProtocolDwep.Enabled = AuthenticationDWEP.Checked && AuthenticationDWEP.Enabled;
                cmbWPA.Enabled = AuthenticationWPA.Checked && AuthenticationWPA.Enabled;
                cmbProtocolWpa.Enabled = AuthenticationWPA.Checked && AuthenticationWPA.Enabled;
            }
        }

        /// <summary>
        /// Keeps the channel picker in step when the ad-hoc box itself is enabled or disabled.
        /// </summary>
        private void chkAdhoc_EnabledChanged(object sender, System.EventArgs e)
        {
            EnableChannel();
        }

        /// <summary>
        /// The channel picker is usable only while ad-hoc is both ticked and enabled.
        /// </summary>
        private void EnableChannel()
        {
            cmbChannel.Enabled = chkAdhoc.Checked && chkAdhoc.Enabled;
            lblChannel.Enabled = chkAdhoc.Checked && chkAdhoc.Enabled;
        }

        /// <summary>
        /// Rebuilds cmbChannel from the first N presentation values of the Channel parameter and
        /// keeps the old selection when it still fits. Example: index 12 is selected, and the
        /// region changes from one containing "EU" to one matching neither name, so N drops to 11
        /// and the selection falls back to 0.
        /// </summary>
        private void SetChannels()
        {
            int channel;
            int allowedChannels;
            int itemCount;
            string[] items;

            channel = cmbChannel.SelectedIndex;
            // N is 11 by default, 13 when the region name contains "EU" and 14 when it contains
            // "JAPAN"; the test is case-insensitive.
            allowedChannels = 11;
            if (RegionCode.SelectedItem.ToString().ToUpper().IndexOf("EU") >= 0)
                allowedChannels = 13;
            else if (RegionCode.SelectedItem.ToString().ToUpper().IndexOf("JAPAN") >= 0)
                allowedChannels = 14;

            itemCount = 0;
            items = new string[allowedChannels];
            foreach (string s in ((DALDEBEXDevice)_device).UserConfig.Parameters.Channel.GetPresentationValues())
            {
                items[itemCount++] = s;
                if (itemCount == items.Length)
                    break;
            }

            cmbChannel.Items.Clear();
            cmbChannel.Items.AddRange(items);

            // An old index of -1 (nothing selected) or one at or beyond N resets the selection to
            // the first channel.
            if (channel >= 0 && channel < allowedChannels)
                cmbChannel.SelectedIndex = channel;
            else
                cmbChannel.SelectedIndex = 0;
        }

        /// <summary>
        /// A new region can change the number of allowed channels, so the list is rebuilt.
        /// </summary>
        private void RegionCode_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SetChannels();
        }

        /// <summary>
        /// For the page in _currTabPage, decides whether Back is enabled and whether ApplyButton
        /// reads "Apply" (Accept enabled) or "Next &gt;" (Accept disabled). On some pages it also
        /// moves on or enables controls. ApplyButton_Click compares the button text with "Apply" to
        /// choose between saving and advancing, so the two literals must stay identical.
        /// </summary>
        private void SetFlowButtons()
        {
            Configset cfg = ((DALDEBEXDevice)_device).UserConfig;
            bool enableApply = false;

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
                // Reapplies the authentication choice on this page. Only None can finish here;
                // every other mode needs the settings page.
                UpdateAuthenticationOptions();
                BackButton.Enabled = true;

                if (AuthenticationNone.Checked)
                    enableApply = true;
            }
            else if (_currTabPage == 4)
            {
                BackButton.Enabled = true;

                // Static WEP finishes here, and an enabled EAP-FAST combo just redisplays the
                // page. Otherwise the certificate group decides; EnableCertificate enables it for
                // TTLS, PEAP and EAP-FAST and disables it for LEAP and PSK. Enabled means Next to
                // the certificate page, disabled means Apply here, and the server-name boxes are
                // enabled only in the Next case.
                if (AuthenticationSWEP.Checked)
                {
                    enableApply = true;
                }
                else if ((cmbProtocolDwep.Text.Equals("EAP-FAST") && cmbProtocolDwep.Enabled) ||
                        (cmbProtocolWpa.Text.Equals("EAP-FAST") && cmbProtocolWpa.Enabled))
                {
                    DisplayTab(_currTabPage);
                }
                else
                {
                    if (this.CertificateGroup.Enabled)
                    {
                        enableApply = false;
                    }
                    else
                    {
                        enableApply = true;
                    }
                    this.ServerCommonName1.Enabled = !enableApply;
                    this.ServerCommonName2.Enabled = !enableApply;
                }
            }
            else if (_currTabPage == 5)
            {
                BackButton.Enabled = true;

                // Following code was set for EAP-FAST
                if ((cmbProtocolDwep.Text.Equals("EAP-FAST") && cmbProtocolDwep.Enabled) ||
                    (cmbProtocolWpa.Text.Equals("EAP-FAST") && cmbProtocolWpa.Enabled))
                {
                    // EAP-FAST has no certificate step. Reaching page 5 moves straight on to page
                    // 6, the PAC page, and DisplayTab sets _currTabPage to 6, so later clicks act
                    // on that page. This is how Next from page 4 skips certificates;
                    // BackButton_Click mirrors it by going from 6 back to 4.
                    _skipTabPage = _currTabPage + 1;
                    DisplayTab(_skipTabPage);

                    // With PAC acquisition ticked and enabled, Current is offered only when a PAC
                    // name is already stored. Without a stored name, Current is disabled and
                    // Upload is forced. The path controls are opened in both cases.
                    if (this.chkAcqPAC.Enabled && this.chkAcqPAC.Checked)
                    {
                        if (!cfg.Parameters.PACName.ToString().Equals(string.Empty))
                        {
                            this.rbPACCurrent.Checked = true;
                            this.rbPACCurrent.Enabled = true;
                        }
                        else
                        {
                            this.rbPACCurrent.Checked = false;
                            this.rbPACCurrent.Enabled = false;
                            this.rbPACUpload.Checked = true;
                        }

                        this.EnablePACPath(true);
                        enableApply = true;
                    }
                    else if ((!this.chkAcqPAC.Enabled && !this.chkAcqPAC.Checked) ||
                        (this.chkAcqPAC.Enabled && !this.chkAcqPAC.Checked))
                    {
                        // Without acquisition, only one radio is left usable: Current when a PAC
                        // name is stored, or Upload with its path controls when none is. Upload
                        // with no file chosen yet prompts for a .pac file.
                        this.PACGroup.Enabled = true;

                        if (!cfg.Parameters.PACName.ToString().Equals(string.Empty))
                        {
                            this.rbPACUpload.Checked = false;
                            this.rbPACUpload.Enabled = false;
                            this.rbPACCurrent.Checked = true;
                            this.rbPACCurrent.Enabled = true;
                        }
                        else
                        {
                            this.rbPACUpload.Checked = true;
                            this.rbPACUpload.Enabled = true;
                            this.rbPACCurrent.Checked = false;
                            this.rbPACCurrent.Enabled = false;
                            this.EnablePACPath(true);
                        }

                        if (this.rbPACUpload.Checked && this.PACPath.Text.Length < 1)
                        {
                            MessageBox.Show(this, "Please select .pac file for download.", "Error");
                            enableApply = false;
                        }
                        else
                        {
                            enableApply = true;
                        }
                    }
                    enableApply = true;
                }
                    // Following code is for check on TTLS,LEAP,and PEAP
                else if (this.chkValidateServerCert.Enabled && this.chkValidateServerCert.Checked)
                {
                    // For TTLS, LEAP or PEAP, a ticked and enabled server-certificate box enables
                    // the certificate group and server names and allows Apply here. An unticked
                    // box disables them, and Next leads on to the PAC page.
                    this.CertificateGroup.Enabled = true;
                    this.ServerCommonName1.Enabled = true;
                    this.ServerCommonName2.Enabled = true;
                    enableApply = true;
                }
                else if ((!this.chkValidateServerCert.Enabled && !this.chkValidateServerCert.Checked) ||
                    (this.chkValidateServerCert.Enabled && !this.chkValidateServerCert.Checked))
                {
                    this.CertificateGroup.Enabled = false;
                    this.ServerCommonName1.Enabled = false;
                    this.ServerCommonName2.Enabled = false;
                    enableApply = false;
                }
            }
            else if (_currTabPage == 6)
            {
                BackButton.Enabled = true;
            }
            if (enableApply)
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

        /// <summary>
        /// Saves through the base only when the visible page validates; otherwise it shows the
        /// message ValidateControls left in _strError.
        /// </summary>
        protected override void AcceptButton_Click(object sender, System.EventArgs e)
        {
            if (ValidateControls())
            {
                base.AcceptButton_Click(sender, e);
            }
            else
            {
                MessageBox.Show(_strError);
            }
        }

        /// <summary>
        /// One button acts as both Next and Apply, and it works only after the visible page
        /// validates. "Apply" saves through the base but refuses an Upload PAC with no file. Any
        /// other text advances one page and recomputes the buttons; for EAP-FAST, page 5 then jumps
        /// on to page 6.
        /// </summary>
        protected override void ApplyButton_Click(object sender, System.EventArgs e)
        {
            if (ValidateControls())
            {
                if (ApplyButton.Text == "Apply")
                {
                    if (rbPACUpload.Checked && PACPath.Text.Length < 1)
                    {
                        MessageBox.Show(this, "Please select .pac file for download.", "Error");
                    }
                    else
                    {
                        base.ApplyButton_Click(sender, e);
                    }
                }
                else
                {
                    // Moves to the next page before SetFlowButtons runs, so the button state is
                    // computed for the page just shown.
                    DisplayTab(_currTabPage + 1);
                    SetFlowButtons();
                }
            }
            else
            {
                MessageBox.Show(_strError);
            }
        }

        /// <summary>
        /// With an enabled EAP-FAST combo, Back from page 6 goes to page 4, skipping the
        /// certificate page that SetFlowButtons skipped going forward; every other case steps back
        /// one page. Outside EAP-FAST the server-certificate box is shown and enabled again. Back
        /// is disabled on page 1, so the page number does not drop below 1 here.
        /// </summary>
        private void BackButton_Click(object sender, System.EventArgs e)
        {
            if (cmbProtocolDwep.Text.Equals("EAP-FAST") && cmbProtocolDwep.Enabled ||
                cmbProtocolWpa.Text.Equals("EAP-FAST") && cmbProtocolWpa.Enabled)
            {
                if (_currTabPage == 4)
                {
                    DisplayTab(_currTabPage - 1);
                    SetFlowButtons();
                }
                else if (_currTabPage == 6)
                {
                    DisplayTab(_currTabPage - 2);
                    SetFlowButtons();
                }
                else
                {
                    DisplayTab(_currTabPage - 1);
                    SetFlowButtons();
                }
            }
            else
            {
                DisplayTab(_currTabPage - 1);
                SetFlowButtons();
                this.chkValidateServerCert.Visible = true;
                this.chkValidateServerCert.Enabled = true;
            }
        }

        /// <summary>
        /// Shows exactly one tab: it hides indices 0 to 5, then shows and selects index tab - 1, so
        /// tab must be 1 to 6; e.g. DisplayTab(3) shows Tabs[2]. It is the only place _currTabPage
        /// changes.
        /// </summary>
        private void DisplayTab(int tab)
        {
            this.TabControl.Tabs[0].Visible = false;
            this.TabControl.Tabs[1].Visible = false;
            this.TabControl.Tabs[2].Visible = false;
            this.TabControl.Tabs[3].Visible = false;
            this.TabControl.Tabs[4].Visible = false;
            this.TabControl.Tabs[5].Visible = false;
            this.TabControl.Tabs[tab - 1].Visible = true;
            this.TabControl.SelectedTab = this.TabControl.Tabs[tab - 1];
            _currTabPage = tab;
        }

        /// <summary>
        /// Checks only the fields on the current page and returns false if any check fails.
        /// _strError is reset first and then holds the message of the last failing check. Page 1,
        /// and any page number without a branch, always passes.
        /// </summary>
        private bool ValidateControls()
        {
            Configset cfg = ((DALDEBEXDevice)_device).UserConfig;

            bool passed = true;
            _strError = string.Empty;

            if (_currTabPage == 2)
            {
                if (Ssid.Text.Trim().Length == 0)
                {
                    _strError = "Please enter a SSID.";
                    passed = false;
                }
                // The channel is required only in ad-hoc mode on board revisions 2 and 5. On other
                // boards SetChannels has already selected a channel.
                if (chkAdhoc.Checked && cmbChannel.Text.Length == 0 && ((cfg.Parameters.CPUBoardRev.Value == 2) || cfg.Parameters.CPUBoardRev.Value == 5))
                {
                    _strError = "Please select a Channel.";
                    passed = false;
                }
            }
            else if (_currTabPage == 3)
            {
                // Only the first empty enabled combo is reported.
                if (cmbProtocolDwep.Enabled && cmbProtocolDwep.Text.Length == 0)
                {
                    _strError = "Please select a Protocol.";
                    passed = false;
                }
                else if (cmbWPA.Enabled && cmbWPA.Text.Length == 0)
                {
                    _strError = "Please select a WPA type.";
                    passed = false;
                }
                else if (cmbWPA.Enabled && cmbWPA.Text.Length == 0)
                {
                    _strError = "Please select a Protocol.";
                    passed = false;
                }
            }
            else if (_currTabPage == 4)
            {
                if (AuthenticationSWEP.Checked)
                {
                    try
                    {
                        // WepActiveKey's text must parse as an integer. 0 asks for a key; 1 to 4
                        // require the matching key box to be non-blank after trimming; text that
                        // does not parse gives the same message as 0. E.g. "3" with WepKey3
                        // holding only spaces fails.
                        switch (int.Parse(WepActiveKey.Text))
                        {
                            case 0:
                                _strError = "Please select an Active WEP Key.";
                                passed = false;
                                break;
                            case 1:
                                if (WepKey1.Text.Trim().Length == 0)
                                {
                                    _strError = "Please enter a value in WEP Key 1.";
                                    passed = false;
                                }
                                break;
                            case 2:
                                if (WepKey2.Text.Trim().Length == 0)
                                {
                                    _strError = "Please enter a value in WEP Key 2.";
                                    passed = false;
                                }
                                break;
                            case 3:
                                if (WepKey3.Text.Trim().Length == 0)
                                {
                                    _strError = "Please enter a value in WEP Key 3.";
                                    passed = false;
                                }
                                break;
                            case 4:
                                if (WepKey4.Text.Trim().Length == 0)
                                {
                                    _strError = "Please enter a value in WEP Key 4.";
                                    passed = false;
                                }
                                break;
                        }
                    }
                    catch (System.Exception)
                    {
                        _strError = "Please select an Active WEP Key.";
                        passed = false;
                    }
                }
                else if (wpapskGroup.Visible)
                {
                    // The PSK group is visible only for WPA with the PSK entry, as set by
                    // UpdateAuthenticationOptions, so its visibility selects this check.
                    if (PresharedKey.Enabled && PresharedKey.Text.Trim().Length == 0)
                    {
                        _strError = "Please enter a Preshared Key.";
                        passed = false;
                    }
                }
                else
                {
                    // EAP modes check user name, password and inner method in that order, each
                    // only while enabled, so LEAP skips its disabled inner method.
                    if (EapUser.Enabled && EapUser.Text.Trim().Length == 0)
                    {
                        _strError = "Please enter a User Name.";
                        passed = false;
                    }
                    else if (EapPassword.Enabled && EapPassword.Text.Trim().Length == 0)
                    {
                        _strError = "Please enter a Password.";
                        passed = false;
                    }
                    else if (InnerAuthentication.Enabled && InnerAuthentication.Text.Trim().Length == 0)
                    {
                        _strError = "Please enter an Inner Authentication.";
                        passed = false;
                    }
                }
            }
            else if (_currTabPage == 5)
            {
                // Certificate path and password are required only while enabled, which
                // EnableCertificatePath allows only with Upload chosen under an enabled
                // certificate group.
                if (this.CertificatePath.Enabled && this.CertificatePath.Text.Trim().Length == 0)
                {
                    _strError = "Please select a certificate file.";
                    passed = false;
                }
                else if (this.CertPassword.Enabled && this.CertPassword.Text.Trim().Length == 0)
                {
                    _strError = "Please enter a Password.";
                    passed = false;
                }
            }
            else if (_currTabPage == 6)
            {
                // A PAC file is demanded only when acquisition is off, Upload is chosen with its
                // path enabled but blank, and the board is revision 2 or 5.
                if (!this.chkAcqPAC.Checked && this.rbPACUpload.Checked && this.PACPath.Enabled && this.PACPath.Text.Trim().Length == 0)
                {
                    if (cfg.Parameters.CPUBoardRev.Value == 2 || cfg.Parameters.CPUBoardRev.Value == 5)
                    {
                        _strError = "Please select a pac file.";
                        passed = false;
                    }
                }
            }
            return passed;
        }
    }
}
