using System;
namespace Quabedor.ESCP.Core.UserInterface
{
    /// <summary>
    /// WLAN subsystem dialog
    /// </summary>
    public partial class WlanSubsystemDlg : SubsystemDlgBase
    {
        #region Windows Form Designer generated code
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
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WlanSubsystemDlg));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.cmbBand = new System.Windows.Forms.ComboBox();
            this.lblBand = new Infragistics.Win.Misc.UltraLabel();
            this.lblChannel = new Infragistics.Win.Misc.UltraLabel();
            this.cmbChannel = new System.Windows.Forms.ComboBox();
            this.chkAdhoc = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.PowerMode = new System.Windows.Forms.ComboBox();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.Roaming = new System.Windows.Forms.ComboBox();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox3 = new Infragistics.Win.Misc.UltraGroupBox();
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
            // TabControl.TabPageMargins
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
            //
            // TabControl.Tabs
            // 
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
            this.ultraTabPageControl3.Controls.Add(this.cmbBand);
            this.ultraTabPageControl3.Controls.Add(this.lblBand);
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
            resources.ApplyResources(this.lblBand, "lblBand");
            this.lblBand.BackColorInternal = System.Drawing.Color.Transparent;
            this.lblBand.Name = "lblBand";
            // 
            // lblChannel
            // 
            resources.ApplyResources(this.lblChannel, "lblChannel");
            this.lblChannel.BackColorInternal = System.Drawing.Color.Transparent;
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
            this.ultraGroupBox3.Controls.Add(this.RegionUnlockCode);
            this.ultraGroupBox3.Controls.Add(this.ultraLabel46);
            this.ultraGroupBox3.Controls.Add(this.RegionCode);
            this.ultraGroupBox3.Controls.Add(this.ultraLabel51);
            resources.ApplyResources(this.ultraGroupBox3, "ultraGroupBox3");
            this.ultraGroupBox3.Name = "ultraGroupBox3";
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
            resources.ApplyResources(this.ultraLabel16, "ultraLabel16");
            this.ultraLabel16.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel16.Name = "ultraLabel16";
            // 
            // ultraLabel18
            // 
            resources.ApplyResources(this.ultraLabel18, "ultraLabel18");
            this.ultraLabel18.BackColorInternal = System.Drawing.Color.Transparent;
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
            resources.ApplyResources(this.ultraLabel10, "ultraLabel10");
            this.ultraLabel10.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel10.Name = "ultraLabel10";
            // 
            // ultraLabel15
            // 
            resources.ApplyResources(this.ultraLabel15, "ultraLabel15");
            this.ultraLabel15.BackColorInternal = System.Drawing.Color.Transparent;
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
            // $this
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
    }
}
