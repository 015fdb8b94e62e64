namespace Quabedor.Fensanor.FP8701.UserInterface
{
    public partial class WlanSubsystemDlg : Fingerprint.Core.UserInterface.SubsystemDlgBase
    {
        private void InitializeComponent()
        {
            global::Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new global::Infragistics.Win.UltraWinTabControl.UltraTab();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager((typeof(WlanSubsystemDlg)));
            global::Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new global::Infragistics.Win.UltraWinTabControl.UltraTab();
            global::Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new global::Infragistics.Win.UltraWinTabControl.UltraTab();
            global::Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new global::Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.Roaming = new System.Windows.Forms.ComboBox();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox3 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel46 = new Infragistics.Win.Misc.UltraLabel();
            this.RegionCode = new System.Windows.Forms.ComboBox();
            this.RegionUnlockCode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel51 = new Infragistics.Win.Misc.UltraLabel();
            this.WirelessFactoryDefaultButton = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel30 = new Infragistics.Win.Misc.UltraLabel();
            this.Ssid = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.lblNote = new Infragistics.Win.Misc.UltraLabel();
            this.lblSupplicantNote = new Infragistics.Win.Misc.UltraLabel();
            this.authenticationGroup = new Infragistics.Win.Misc.UltraGroupBox();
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
            this.ultraLabel49 = new Infragistics.Win.Misc.UltraLabel();
            this.PresharedKey = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.swepGroup = new Infragistics.Win.Misc.UltraGroupBox();
            this.WepKey4 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel31 = new Infragistics.Win.Misc.UltraLabel();
            this.WepKey3 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.WepKey2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel27 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel28 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel29 = new Infragistics.Win.Misc.UltraLabel();
            this.WepKey1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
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
            this.btnShowCertInfo = new Infragistics.Win.Misc.UltraButton();
            this.CertBrowseButton = new Infragistics.Win.Misc.UltraButton();
            this.CertPassword = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.CertificatePath = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.rbCertUpload = new System.Windows.Forms.RadioButton();
            this.rbCertDefault = new System.Windows.Forms.RadioButton();
            this.rbCertCurrent = new System.Windows.Forms.RadioButton();
            this.ultraLabel22 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel26 = new Infragistics.Win.Misc.UltraLabel();
            this.CertificateFactoryDefaultButton = new Infragistics.Win.Misc.UltraButton();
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
            this.ultraTextEditor1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ((System.ComponentModel.ISupportInitialize)(this.TabControl)).BeginInit();
            this.TabControl.SuspendLayout();
            this.ultraTabPageControl2.SuspendLayout();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).BeginInit();
            this.ultraGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RegionUnlockCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Ssid)).BeginInit();
            this.ultraTabPageControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.authenticationGroup)).BeginInit();
            this.authenticationGroup.SuspendLayout();
            this.ultraTabPageControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wpapskGroup)).BeginInit();
            this.wpapskGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PresharedKey)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.swepGroup)).BeginInit();
            this.swepGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WepKey4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WepKey3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WepKey2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WepKey1)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.CertPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CertificatePath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor1)).BeginInit();
            this.SuspendLayout();
            // 
            // TabControl
            // 
            this.TabControl.Controls.Add(this.ultraTabPageControl3);
            this.TabControl.Controls.Add(this.ultraTabPageControl4);
            this.TabControl.Controls.Add(this.ultraTabPageControl5);
            this.TabControl.Controls.Add(this.ultraTabPageControl6);
            this.TabControl.Name = "TabControl";
            this.TabControl.TabPageMargins.ForceSerialization = true;
            ultraTab1.TabPage = this.ultraTabPageControl3;
            ultraTab1.Text = resources.GetString("ultraTab1.Text");
            ultraTab1.ToolTipText = resources.GetString("ultraTab1.ToolTipText");
            ultraTab2.TabPage = this.ultraTabPageControl4;
            ultraTab2.Text = resources.GetString("ultraTab2.Text");
            ultraTab2.ToolTipText = resources.GetString("ultraTab2.ToolTipText");
            ultraTab3.TabPage = this.ultraTabPageControl6;
            ultraTab3.Text = resources.GetString("ultraTab3.Text");
            ultraTab3.ToolTipText = resources.GetString("ultraTab3.ToolTipText");
            ultraTab4.TabPage = this.ultraTabPageControl5;
            ultraTab4.Text = resources.GetString("ultraTab4.Text");
            ultraTab4.ToolTipText = resources.GetString("ultraTab4.ToolTipText");
            this.TabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4});
            this.TabControl.Controls.SetChildIndex(this.ultraTabPageControl6, 0);
            this.TabControl.Controls.SetChildIndex(this.ultraTabPageControl5, 0);
            this.TabControl.Controls.SetChildIndex(this.ultraTabPageControl4, 0);
            this.TabControl.Controls.SetChildIndex(this.ultraTabPageControl3, 0);
            this.TabControl.Controls.SetChildIndex(this.ultraTabPageControl2, 0);
            this.TabControl.Controls.SetChildIndex(this.ultraTabSharedControlsPage2, 0);
            // 
            // AcceptButton
            // 
            this.AcceptButton.Name = "AcceptButton";
            // 
            // ApplyButton
            // 
            this.ApplyButton.Name = "ApplyButton";
            // 
            // DiscardButton
            // 
            this.DiscardButton.Name = "DiscardButton";
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            // 
            // ultraTabSharedControlsPage2
            // 
            this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.ultraGroupBox2);
            this.ultraTabPageControl2.Controls.Add(this.ultraGroupBox1);
            this.ultraTabPageControl2.Location = ((System.Drawing.Point)(resources.GetObject("ultraTabPageControl2.Location")));
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.AccessibleDescription = resources.GetString("ultraTabPageControl3.AccessibleDescription");
            this.ultraTabPageControl3.AccessibleName = resources.GetString("ultraTabPageControl3.AccessibleName");
            this.ultraTabPageControl3.AutoScroll = ((bool)(resources.GetObject("ultraTabPageControl3.AutoScroll")));
            this.ultraTabPageControl3.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ultraTabPageControl3.AutoScrollMargin")));
            this.ultraTabPageControl3.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ultraTabPageControl3.AutoScrollMinSize")));
            this.ultraTabPageControl3.Controls.Add(this.Roaming);
            this.ultraTabPageControl3.Controls.Add(this.ultraLabel5);
            this.ultraTabPageControl3.Controls.Add(this.ultraGroupBox3);
            this.ultraTabPageControl3.Controls.Add(this.WirelessFactoryDefaultButton);
            this.ultraTabPageControl3.Controls.Add(this.ultraLabel30);
            this.ultraTabPageControl3.Controls.Add(this.Ssid);
            this.ultraTabPageControl3.Enabled = ((bool)(resources.GetObject("ultraTabPageControl3.Enabled")));
            this.errorProvider.SetError(this.ultraTabPageControl3, resources.GetString("ultraTabPageControl3.Error"));
            this.ultraTabPageControl3.Font = ((System.Drawing.Font)(resources.GetObject("ultraTabPageControl3.Font")));
            this.errorProvider.SetIconAlignment(this.ultraTabPageControl3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraTabPageControl3.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.ultraTabPageControl3, ((int)(resources.GetObject("ultraTabPageControl3.IconPadding"))));
            this.ultraTabPageControl3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ultraTabPageControl3.ImeMode")));
            this.ultraTabPageControl3.Location = ((System.Drawing.Point)(resources.GetObject("ultraTabPageControl3.Location")));
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ultraTabPageControl3.RightToLeft")));
            this.ultraTabPageControl3.Size = ((System.Drawing.Size)(resources.GetObject("ultraTabPageControl3.Size")));
            // 
            // Roaming
            // 
            this.Roaming.AccessibleDescription = resources.GetString("Roaming.AccessibleDescription");
            this.Roaming.AccessibleName = resources.GetString("Roaming.AccessibleName");
            this.Roaming.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Roaming.Anchor")));
            this.Roaming.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Roaming.BackgroundImage")));
            this.Roaming.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Roaming.Dock")));
            this.Roaming.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Roaming.Enabled = ((bool)(resources.GetObject("Roaming.Enabled")));
            this.errorProvider.SetError(this.Roaming, resources.GetString("Roaming.Error"));
            this.Roaming.Font = ((System.Drawing.Font)(resources.GetObject("Roaming.Font")));
            this.errorProvider.SetIconAlignment(this.Roaming, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Roaming.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.Roaming, ((int)(resources.GetObject("Roaming.IconPadding"))));
            this.Roaming.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Roaming.ImeMode")));
            this.Roaming.IntegralHeight = ((bool)(resources.GetObject("Roaming.IntegralHeight")));
            this.Roaming.ItemHeight = ((int)(resources.GetObject("Roaming.ItemHeight")));
            this.Roaming.Items.AddRange(new object[] {
            resources.GetString("Roaming.Items"),
            resources.GetString("Roaming.Items1"),
            resources.GetString("Roaming.Items2"),
            resources.GetString("Roaming.Items3")});
            this.Roaming.Location = ((System.Drawing.Point)(resources.GetObject("Roaming.Location")));
            this.Roaming.MaxDropDownItems = ((int)(resources.GetObject("Roaming.MaxDropDownItems")));
            this.Roaming.MaxLength = ((int)(resources.GetObject("Roaming.MaxLength")));
            this.Roaming.Name = "Roaming";
            this.Roaming.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Roaming.RightToLeft")));
            this.Roaming.Size = ((System.Drawing.Size)(resources.GetObject("Roaming.Size")));
            this.Roaming.TabIndex = ((int)(resources.GetObject("Roaming.TabIndex")));
            this.Roaming.Text = resources.GetString("Roaming.Text");
            this.Roaming.Visible = ((bool)(resources.GetObject("Roaming.Visible")));
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.AccessibleDescription = resources.GetString("ultraLabel5.AccessibleDescription");
            this.ultraLabel5.AccessibleName = resources.GetString("ultraLabel5.AccessibleName");
            this.ultraLabel5.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ultraLabel5.Anchor")));
            this.ultraLabel5.AutoSize = ((bool)(resources.GetObject("ultraLabel5.AutoSize")));
            this.ultraLabel5.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ultraLabel5.BackgroundImage")));
            this.ultraLabel5.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ultraLabel5.Dock")));
            this.ultraLabel5.Enabled = ((bool)(resources.GetObject("ultraLabel5.Enabled")));
            this.errorProvider.SetError(this.ultraLabel5, resources.GetString("ultraLabel5.Error"));
            this.ultraLabel5.Font = ((System.Drawing.Font)(resources.GetObject("ultraLabel5.Font")));
            this.errorProvider.SetIconAlignment(this.ultraLabel5, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraLabel5.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.ultraLabel5, ((int)(resources.GetObject("ultraLabel5.IconPadding"))));
            this.ultraLabel5.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ultraLabel5.ImeMode")));
            this.ultraLabel5.Location = ((System.Drawing.Point)(resources.GetObject("ultraLabel5.Location")));
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ultraLabel5.RightToLeft")));
            this.ultraLabel5.Size = ((System.Drawing.Size)(resources.GetObject("ultraLabel5.Size")));
            this.ultraLabel5.TabIndex = ((int)(resources.GetObject("ultraLabel5.TabIndex")));
            this.ultraLabel5.Text = resources.GetString("ultraLabel5.Text");
            this.ultraLabel5.Visible = ((bool)(resources.GetObject("ultraLabel5.Visible")));
            // 
            // ultraGroupBox3
            // 
            this.ultraGroupBox3.AccessibleDescription = resources.GetString("ultraGroupBox3.AccessibleDescription");
            this.ultraGroupBox3.AccessibleName = resources.GetString("ultraGroupBox3.AccessibleName");
            this.ultraGroupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ultraGroupBox3.Anchor")));
            this.ultraGroupBox3.BackColor = System.Drawing.Color.Transparent;
            this.ultraGroupBox3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ultraGroupBox3.BackgroundImage")));
            this.ultraGroupBox3.Controls.Add(this.ultraLabel46);
            this.ultraGroupBox3.Controls.Add(this.RegionCode);
            this.ultraGroupBox3.Controls.Add(this.RegionUnlockCode);
            this.ultraGroupBox3.Controls.Add(this.ultraLabel51);
            this.ultraGroupBox3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ultraGroupBox3.Dock")));
            this.ultraGroupBox3.Enabled = ((bool)(resources.GetObject("ultraGroupBox3.Enabled")));
            this.errorProvider.SetError(this.ultraGroupBox3, resources.GetString("ultraGroupBox3.Error"));
            this.ultraGroupBox3.Font = ((System.Drawing.Font)(resources.GetObject("ultraGroupBox3.Font")));
            this.errorProvider.SetIconAlignment(this.ultraGroupBox3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraGroupBox3.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.ultraGroupBox3, ((int)(resources.GetObject("ultraGroupBox3.IconPadding"))));
            this.ultraGroupBox3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ultraGroupBox3.ImeMode")));
            this.ultraGroupBox3.Location = ((System.Drawing.Point)(resources.GetObject("ultraGroupBox3.Location")));
            this.ultraGroupBox3.Name = "ultraGroupBox3";
            this.ultraGroupBox3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ultraGroupBox3.RightToLeft")));
            this.ultraGroupBox3.Size = ((System.Drawing.Size)(resources.GetObject("ultraGroupBox3.Size")));
            this.ultraGroupBox3.SupportThemes = false;
            this.ultraGroupBox3.TabIndex = ((int)(resources.GetObject("ultraGroupBox3.TabIndex")));
            this.ultraGroupBox3.Text = resources.GetString("ultraGroupBox3.Text");
            this.ultraGroupBox3.Visible = ((bool)(resources.GetObject("ultraGroupBox3.Visible")));
            // 
            // ultraLabel46
            // 
            this.ultraLabel46.AccessibleDescription = resources.GetString("ultraLabel46.AccessibleDescription");
            this.ultraLabel46.AccessibleName = resources.GetString("ultraLabel46.AccessibleName");
            this.ultraLabel46.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ultraLabel46.Anchor")));
            this.ultraLabel46.AutoSize = ((bool)(resources.GetObject("ultraLabel46.AutoSize")));
            this.ultraLabel46.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel46.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ultraLabel46.BackgroundImage")));
            this.ultraLabel46.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ultraLabel46.Dock")));
            this.ultraLabel46.Enabled = ((bool)(resources.GetObject("ultraLabel46.Enabled")));
            this.errorProvider.SetError(this.ultraLabel46, resources.GetString("ultraLabel46.Error"));
            this.ultraLabel46.Font = ((System.Drawing.Font)(resources.GetObject("ultraLabel46.Font")));
            this.errorProvider.SetIconAlignment(this.ultraLabel46, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraLabel46.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.ultraLabel46, ((int)(resources.GetObject("ultraLabel46.IconPadding"))));
            this.ultraLabel46.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ultraLabel46.ImeMode")));
            this.ultraLabel46.Location = ((System.Drawing.Point)(resources.GetObject("ultraLabel46.Location")));
            this.ultraLabel46.Name = "ultraLabel46";
            this.ultraLabel46.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ultraLabel46.RightToLeft")));
            this.ultraLabel46.Size = ((System.Drawing.Size)(resources.GetObject("ultraLabel46.Size")));
            this.ultraLabel46.TabIndex = ((int)(resources.GetObject("ultraLabel46.TabIndex")));
            this.ultraLabel46.Text = resources.GetString("ultraLabel46.Text");
            this.ultraLabel46.Visible = ((bool)(resources.GetObject("ultraLabel46.Visible")));
            // 
            // RegionCode
            // 
            this.RegionCode.AccessibleDescription = resources.GetString("RegionCode.AccessibleDescription");
            this.RegionCode.AccessibleName = resources.GetString("RegionCode.AccessibleName");
            this.RegionCode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("RegionCode.Anchor")));
            this.RegionCode.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("RegionCode.BackgroundImage")));
            this.RegionCode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("RegionCode.Dock")));
            this.RegionCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.RegionCode.Enabled = ((bool)(resources.GetObject("RegionCode.Enabled")));
            this.errorProvider.SetError(this.RegionCode, resources.GetString("RegionCode.Error"));
            this.RegionCode.Font = ((System.Drawing.Font)(resources.GetObject("RegionCode.Font")));
            this.errorProvider.SetIconAlignment(this.RegionCode, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("RegionCode.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.RegionCode, ((int)(resources.GetObject("RegionCode.IconPadding"))));
            this.RegionCode.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("RegionCode.ImeMode")));
            this.RegionCode.IntegralHeight = ((bool)(resources.GetObject("RegionCode.IntegralHeight")));
            this.RegionCode.ItemHeight = ((int)(resources.GetObject("RegionCode.ItemHeight")));
            this.RegionCode.Items.AddRange(new object[] {
            resources.GetString("RegionCode.Items"),
            resources.GetString("RegionCode.Items1"),
            resources.GetString("RegionCode.Items2"),
            resources.GetString("RegionCode.Items3")});
            this.RegionCode.Location = ((System.Drawing.Point)(resources.GetObject("RegionCode.Location")));
            this.RegionCode.MaxDropDownItems = ((int)(resources.GetObject("RegionCode.MaxDropDownItems")));
            this.RegionCode.MaxLength = ((int)(resources.GetObject("RegionCode.MaxLength")));
            this.RegionCode.Name = "RegionCode";
            this.RegionCode.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("RegionCode.RightToLeft")));
            this.RegionCode.Size = ((System.Drawing.Size)(resources.GetObject("RegionCode.Size")));
            this.RegionCode.TabIndex = ((int)(resources.GetObject("RegionCode.TabIndex")));
            this.RegionCode.Text = resources.GetString("RegionCode.Text");
            this.RegionCode.Visible = ((bool)(resources.GetObject("RegionCode.Visible")));
            // 
            // RegionUnlockCode
            // 
            this.RegionUnlockCode.AccessibleDescription = resources.GetString("RegionUnlockCode.AccessibleDescription");
            this.RegionUnlockCode.AccessibleName = resources.GetString("RegionUnlockCode.AccessibleName");
            this.RegionUnlockCode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("RegionUnlockCode.Anchor")));
            this.RegionUnlockCode.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("RegionUnlockCode.BackgroundImage")));
            this.RegionUnlockCode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("RegionUnlockCode.Dock")));
            this.RegionUnlockCode.Enabled = ((bool)(resources.GetObject("RegionUnlockCode.Enabled")));
            this.errorProvider.SetError(this.RegionUnlockCode, resources.GetString("RegionUnlockCode.Error"));
            this.RegionUnlockCode.Font = ((System.Drawing.Font)(resources.GetObject("RegionUnlockCode.Font")));
            this.errorProvider.SetIconAlignment(this.RegionUnlockCode, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("RegionUnlockCode.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.RegionUnlockCode, ((int)(resources.GetObject("RegionUnlockCode.IconPadding"))));
            this.RegionUnlockCode.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("RegionUnlockCode.ImeMode")));
            this.RegionUnlockCode.Location = ((System.Drawing.Point)(resources.GetObject("RegionUnlockCode.Location")));
            this.RegionUnlockCode.Multiline = ((bool)(resources.GetObject("RegionUnlockCode.Multiline")));
            this.RegionUnlockCode.Name = "RegionUnlockCode";
            this.RegionUnlockCode.PasswordChar = '*';
            this.RegionUnlockCode.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("RegionUnlockCode.RightToLeft")));
            this.RegionUnlockCode.Size = ((System.Drawing.Size)(resources.GetObject("RegionUnlockCode.Size")));
            this.RegionUnlockCode.TabIndex = ((int)(resources.GetObject("RegionUnlockCode.TabIndex")));
            this.RegionUnlockCode.Text = resources.GetString("RegionUnlockCode.Text");
            this.RegionUnlockCode.Visible = ((bool)(resources.GetObject("RegionUnlockCode.Visible")));
            this.RegionUnlockCode.ValueChanged += new System.EventHandler(this.RegionUnlockCode_ValueChanged);
            // 
            // ultraLabel51
            // 
            this.ultraLabel51.AccessibleDescription = resources.GetString("ultraLabel51.AccessibleDescription");
            this.ultraLabel51.AccessibleName = resources.GetString("ultraLabel51.AccessibleName");
            this.ultraLabel51.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ultraLabel51.Anchor")));
            this.ultraLabel51.AutoSize = ((bool)(resources.GetObject("ultraLabel51.AutoSize")));
            this.ultraLabel51.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ultraLabel51.BackgroundImage")));
            this.ultraLabel51.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ultraLabel51.Dock")));
            this.ultraLabel51.Enabled = ((bool)(resources.GetObject("ultraLabel51.Enabled")));
            this.errorProvider.SetError(this.ultraLabel51, resources.GetString("ultraLabel51.Error"));
            this.ultraLabel51.Font = ((System.Drawing.Font)(resources.GetObject("ultraLabel51.Font")));
            this.errorProvider.SetIconAlignment(this.ultraLabel51, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraLabel51.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.ultraLabel51, ((int)(resources.GetObject("ultraLabel51.IconPadding"))));
            this.ultraLabel51.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ultraLabel51.ImeMode")));
            this.ultraLabel51.Location = ((System.Drawing.Point)(resources.GetObject("ultraLabel51.Location")));
            this.ultraLabel51.Name = "ultraLabel51";
            this.ultraLabel51.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ultraLabel51.RightToLeft")));
            this.ultraLabel51.Size = ((System.Drawing.Size)(resources.GetObject("ultraLabel51.Size")));
            this.ultraLabel51.TabIndex = ((int)(resources.GetObject("ultraLabel51.TabIndex")));
            this.ultraLabel51.Text = resources.GetString("ultraLabel51.Text");
            this.ultraLabel51.Visible = ((bool)(resources.GetObject("ultraLabel51.Visible")));
            // 
            // WirelessFactoryDefaultButton
            // 
            this.WirelessFactoryDefaultButton.AccessibleDescription = resources.GetString("WirelessFactoryDefaultButton.AccessibleDescription");
            this.WirelessFactoryDefaultButton.AccessibleName = resources.GetString("WirelessFactoryDefaultButton.AccessibleName");
            this.WirelessFactoryDefaultButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("WirelessFactoryDefaultButton.Anchor")));
            this.WirelessFactoryDefaultButton.AutoSize = ((bool)(resources.GetObject("WirelessFactoryDefaultButton.AutoSize")));
            this.WirelessFactoryDefaultButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("WirelessFactoryDefaultButton.BackgroundImage")));
            this.WirelessFactoryDefaultButton.CausesValidation = false;
            this.WirelessFactoryDefaultButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("WirelessFactoryDefaultButton.Dock")));
            this.WirelessFactoryDefaultButton.Enabled = ((bool)(resources.GetObject("WirelessFactoryDefaultButton.Enabled")));
            this.errorProvider.SetError(this.WirelessFactoryDefaultButton, resources.GetString("WirelessFactoryDefaultButton.Error"));
            this.WirelessFactoryDefaultButton.Font = ((System.Drawing.Font)(resources.GetObject("WirelessFactoryDefaultButton.Font")));
            this.errorProvider.SetIconAlignment(this.WirelessFactoryDefaultButton, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("WirelessFactoryDefaultButton.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.WirelessFactoryDefaultButton, ((int)(resources.GetObject("WirelessFactoryDefaultButton.IconPadding"))));
            this.WirelessFactoryDefaultButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("WirelessFactoryDefaultButton.ImeMode")));
            this.WirelessFactoryDefaultButton.Location = ((System.Drawing.Point)(resources.GetObject("WirelessFactoryDefaultButton.Location")));
            this.WirelessFactoryDefaultButton.Name = "WirelessFactoryDefaultButton";
            this.WirelessFactoryDefaultButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("WirelessFactoryDefaultButton.RightToLeft")));
            this.WirelessFactoryDefaultButton.Size = ((System.Drawing.Size)(resources.GetObject("WirelessFactoryDefaultButton.Size")));
            this.WirelessFactoryDefaultButton.TabIndex = ((int)(resources.GetObject("WirelessFactoryDefaultButton.TabIndex")));
            this.WirelessFactoryDefaultButton.Text = resources.GetString("WirelessFactoryDefaultButton.Text");
            this.WirelessFactoryDefaultButton.Visible = ((bool)(resources.GetObject("WirelessFactoryDefaultButton.Visible")));
            this.WirelessFactoryDefaultButton.Click += new System.EventHandler(this.FactoryDefault_Click);
            // 
            // ultraLabel30
            // 
            this.ultraLabel30.AccessibleDescription = resources.GetString("ultraLabel30.AccessibleDescription");
            this.ultraLabel30.AccessibleName = resources.GetString("ultraLabel30.AccessibleName");
            this.ultraLabel30.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ultraLabel30.Anchor")));
            this.ultraLabel30.AutoSize = ((bool)(resources.GetObject("ultraLabel30.AutoSize")));
            this.ultraLabel30.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel30.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ultraLabel30.BackgroundImage")));
            this.ultraLabel30.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ultraLabel30.Dock")));
            this.ultraLabel30.Enabled = ((bool)(resources.GetObject("ultraLabel30.Enabled")));
            this.errorProvider.SetError(this.ultraLabel30, resources.GetString("ultraLabel30.Error"));
            this.ultraLabel30.Font = ((System.Drawing.Font)(resources.GetObject("ultraLabel30.Font")));
            this.errorProvider.SetIconAlignment(this.ultraLabel30, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraLabel30.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.ultraLabel30, ((int)(resources.GetObject("ultraLabel30.IconPadding"))));
            this.ultraLabel30.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ultraLabel30.ImeMode")));
            this.ultraLabel30.Location = ((System.Drawing.Point)(resources.GetObject("ultraLabel30.Location")));
            this.ultraLabel30.Name = "ultraLabel30";
            this.ultraLabel30.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ultraLabel30.RightToLeft")));
            this.ultraLabel30.Size = ((System.Drawing.Size)(resources.GetObject("ultraLabel30.Size")));
            this.ultraLabel30.TabIndex = ((int)(resources.GetObject("ultraLabel30.TabIndex")));
            this.ultraLabel30.Text = resources.GetString("ultraLabel30.Text");
            this.ultraLabel30.Visible = ((bool)(resources.GetObject("ultraLabel30.Visible")));
            // 
            // Ssid
            // 
            this.Ssid.AccessibleDescription = resources.GetString("Ssid.AccessibleDescription");
            this.Ssid.AccessibleName = resources.GetString("Ssid.AccessibleName");
            this.Ssid.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Ssid.Anchor")));
            this.Ssid.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Ssid.BackgroundImage")));
            this.Ssid.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Ssid.Dock")));
            this.Ssid.Enabled = ((bool)(resources.GetObject("Ssid.Enabled")));
            this.errorProvider.SetError(this.Ssid, resources.GetString("Ssid.Error"));
            this.Ssid.Font = ((System.Drawing.Font)(resources.GetObject("Ssid.Font")));
            this.errorProvider.SetIconAlignment(this.Ssid, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Ssid.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.Ssid, ((int)(resources.GetObject("Ssid.IconPadding"))));
            this.Ssid.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Ssid.ImeMode")));
            this.Ssid.Location = ((System.Drawing.Point)(resources.GetObject("Ssid.Location")));
            this.Ssid.Multiline = ((bool)(resources.GetObject("Ssid.Multiline")));
            this.Ssid.Name = "Ssid";
            this.Ssid.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Ssid.RightToLeft")));
            this.Ssid.Size = ((System.Drawing.Size)(resources.GetObject("Ssid.Size")));
            this.Ssid.TabIndex = ((int)(resources.GetObject("Ssid.TabIndex")));
            this.Ssid.Text = resources.GetString("Ssid.Text");
            this.Ssid.Visible = ((bool)(resources.GetObject("Ssid.Visible")));
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.AccessibleDescription = resources.GetString("ultraTabPageControl4.AccessibleDescription");
            this.ultraTabPageControl4.AccessibleName = resources.GetString("ultraTabPageControl4.AccessibleName");
            this.ultraTabPageControl4.AutoScroll = ((bool)(resources.GetObject("ultraTabPageControl4.AutoScroll")));
            this.ultraTabPageControl4.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ultraTabPageControl4.AutoScrollMargin")));
            this.ultraTabPageControl4.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ultraTabPageControl4.AutoScrollMinSize")));
            this.ultraTabPageControl4.Controls.Add(this.lblNote);
            this.ultraTabPageControl4.Controls.Add(this.lblSupplicantNote);
            this.ultraTabPageControl4.Controls.Add(this.authenticationGroup);
            this.ultraTabPageControl4.Controls.Add(this.AuthenitacionFactoryDefaultButton);
            this.ultraTabPageControl4.Enabled = ((bool)(resources.GetObject("ultraTabPageControl4.Enabled")));
            this.errorProvider.SetError(this.ultraTabPageControl4, resources.GetString("ultraTabPageControl4.Error"));
            this.ultraTabPageControl4.Font = ((System.Drawing.Font)(resources.GetObject("ultraTabPageControl4.Font")));
            this.errorProvider.SetIconAlignment(this.ultraTabPageControl4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraTabPageControl4.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.ultraTabPageControl4, ((int)(resources.GetObject("ultraTabPageControl4.IconPadding"))));
            this.ultraTabPageControl4.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ultraTabPageControl4.ImeMode")));
            this.ultraTabPageControl4.Location = ((System.Drawing.Point)(resources.GetObject("ultraTabPageControl4.Location")));
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ultraTabPageControl4.RightToLeft")));
            this.ultraTabPageControl4.Size = ((System.Drawing.Size)(resources.GetObject("ultraTabPageControl4.Size")));
            // 
            // lblNote
            // 
            this.lblNote.AccessibleDescription = resources.GetString("lblNote.AccessibleDescription");
            this.lblNote.AccessibleName = resources.GetString("lblNote.AccessibleName");
            this.lblNote.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblNote.Anchor")));
            this.lblNote.AutoSize = ((bool)(resources.GetObject("lblNote.AutoSize")));
            this.lblNote.BackColor = System.Drawing.Color.Transparent;
            this.lblNote.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lblNote.BackgroundImage")));
            this.lblNote.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblNote.Dock")));
            this.lblNote.Enabled = ((bool)(resources.GetObject("lblNote.Enabled")));
            this.errorProvider.SetError(this.lblNote, resources.GetString("lblNote.Error"));
            this.lblNote.Font = ((System.Drawing.Font)(resources.GetObject("lblNote.Font")));
            this.errorProvider.SetIconAlignment(this.lblNote, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblNote.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblNote, ((int)(resources.GetObject("lblNote.IconPadding"))));
            this.lblNote.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblNote.ImeMode")));
            this.lblNote.Location = ((System.Drawing.Point)(resources.GetObject("lblNote.Location")));
            this.lblNote.Name = "lblNote";
            this.lblNote.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblNote.RightToLeft")));
            this.lblNote.Size = ((System.Drawing.Size)(resources.GetObject("lblNote.Size")));
            this.lblNote.TabIndex = ((int)(resources.GetObject("lblNote.TabIndex")));
            this.lblNote.Text = resources.GetString("lblNote.Text");
            this.lblNote.Visible = ((bool)(resources.GetObject("lblNote.Visible")));
            // 
            // lblSupplicantNote
            // 
            this.lblSupplicantNote.AccessibleDescription = resources.GetString("lblSupplicantNote.AccessibleDescription");
            this.lblSupplicantNote.AccessibleName = resources.GetString("lblSupplicantNote.AccessibleName");
            this.lblSupplicantNote.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblSupplicantNote.Anchor")));
            this.lblSupplicantNote.AutoSize = ((bool)(resources.GetObject("lblSupplicantNote.AutoSize")));
            this.lblSupplicantNote.BackColor = System.Drawing.Color.Transparent;
            this.lblSupplicantNote.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lblSupplicantNote.BackgroundImage")));
            this.lblSupplicantNote.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblSupplicantNote.Dock")));
            this.lblSupplicantNote.Enabled = ((bool)(resources.GetObject("lblSupplicantNote.Enabled")));
            this.errorProvider.SetError(this.lblSupplicantNote, resources.GetString("lblSupplicantNote.Error"));
            this.lblSupplicantNote.Font = ((System.Drawing.Font)(resources.GetObject("lblSupplicantNote.Font")));
            this.errorProvider.SetIconAlignment(this.lblSupplicantNote, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblSupplicantNote.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblSupplicantNote, ((int)(resources.GetObject("lblSupplicantNote.IconPadding"))));
            this.lblSupplicantNote.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblSupplicantNote.ImeMode")));
            this.lblSupplicantNote.Location = ((System.Drawing.Point)(resources.GetObject("lblSupplicantNote.Location")));
            this.lblSupplicantNote.Name = "lblSupplicantNote";
            this.lblSupplicantNote.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblSupplicantNote.RightToLeft")));
            this.lblSupplicantNote.Size = ((System.Drawing.Size)(resources.GetObject("lblSupplicantNote.Size")));
            this.lblSupplicantNote.TabIndex = ((int)(resources.GetObject("lblSupplicantNote.TabIndex")));
            this.lblSupplicantNote.Text = resources.GetString("lblSupplicantNote.Text");
            this.lblSupplicantNote.Visible = ((bool)(resources.GetObject("lblSupplicantNote.Visible")));
            // 
            // authenticationGroup
            // 
            this.authenticationGroup.AccessibleDescription = resources.GetString("authenticationGroup.AccessibleDescription");
            this.authenticationGroup.AccessibleName = resources.GetString("authenticationGroup.AccessibleName");
            this.authenticationGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("authenticationGroup.Anchor")));
            this.authenticationGroup.BackColor = System.Drawing.Color.Transparent;
            this.authenticationGroup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("authenticationGroup.BackgroundImage")));
            this.authenticationGroup.Controls.Add(this.cmbProtocolWpa);
            this.authenticationGroup.Controls.Add(this.cmbProtocolDwep);
            this.authenticationGroup.Controls.Add(this.AuthenticationWPA);
            this.authenticationGroup.Controls.Add(this.AuthenticationDWEP);
            this.authenticationGroup.Controls.Add(this.AuthenticationSWEP);
            this.authenticationGroup.Controls.Add(this.AuthenticationNone);
            this.authenticationGroup.Controls.Add(this.ultraLabel25);
            this.authenticationGroup.Controls.Add(this.ultraLabel45);
            this.authenticationGroup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("authenticationGroup.Dock")));
            this.authenticationGroup.Enabled = ((bool)(resources.GetObject("authenticationGroup.Enabled")));
            this.errorProvider.SetError(this.authenticationGroup, resources.GetString("authenticationGroup.Error"));
            this.authenticationGroup.Font = ((System.Drawing.Font)(resources.GetObject("authenticationGroup.Font")));
            this.errorProvider.SetIconAlignment(this.authenticationGroup, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("authenticationGroup.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.authenticationGroup, ((int)(resources.GetObject("authenticationGroup.IconPadding"))));
            this.authenticationGroup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("authenticationGroup.ImeMode")));
            this.authenticationGroup.Location = ((System.Drawing.Point)(resources.GetObject("authenticationGroup.Location")));
            this.authenticationGroup.Name = "authenticationGroup";
            this.authenticationGroup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("authenticationGroup.RightToLeft")));
            this.authenticationGroup.Size = ((System.Drawing.Size)(resources.GetObject("authenticationGroup.Size")));
            this.authenticationGroup.SupportThemes = false;
            this.authenticationGroup.TabIndex = ((int)(resources.GetObject("authenticationGroup.TabIndex")));
            this.authenticationGroup.Text = resources.GetString("authenticationGroup.Text");
            this.authenticationGroup.Visible = ((bool)(resources.GetObject("authenticationGroup.Visible")));
            // 
            // cmbProtocolWpa
            // 
            this.cmbProtocolWpa.AccessibleDescription = resources.GetString("cmbProtocolWpa.AccessibleDescription");
            this.cmbProtocolWpa.AccessibleName = resources.GetString("cmbProtocolWpa.AccessibleName");
            this.cmbProtocolWpa.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cmbProtocolWpa.Anchor")));
            this.cmbProtocolWpa.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmbProtocolWpa.BackgroundImage")));
            this.cmbProtocolWpa.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cmbProtocolWpa.Dock")));
            this.cmbProtocolWpa.Enabled = ((bool)(resources.GetObject("cmbProtocolWpa.Enabled")));
            this.errorProvider.SetError(this.cmbProtocolWpa, resources.GetString("cmbProtocolWpa.Error"));
            this.cmbProtocolWpa.Font = ((System.Drawing.Font)(resources.GetObject("cmbProtocolWpa.Font")));
            this.errorProvider.SetIconAlignment(this.cmbProtocolWpa, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbProtocolWpa.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.cmbProtocolWpa, ((int)(resources.GetObject("cmbProtocolWpa.IconPadding"))));
            this.cmbProtocolWpa.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cmbProtocolWpa.ImeMode")));
            this.cmbProtocolWpa.IntegralHeight = ((bool)(resources.GetObject("cmbProtocolWpa.IntegralHeight")));
            this.cmbProtocolWpa.ItemHeight = ((int)(resources.GetObject("cmbProtocolWpa.ItemHeight")));
            this.cmbProtocolWpa.Location = ((System.Drawing.Point)(resources.GetObject("cmbProtocolWpa.Location")));
            this.cmbProtocolWpa.MaxDropDownItems = ((int)(resources.GetObject("cmbProtocolWpa.MaxDropDownItems")));
            this.cmbProtocolWpa.MaxLength = ((int)(resources.GetObject("cmbProtocolWpa.MaxLength")));
            this.cmbProtocolWpa.Name = "cmbProtocolWpa";
            this.cmbProtocolWpa.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cmbProtocolWpa.RightToLeft")));
            this.cmbProtocolWpa.Size = ((System.Drawing.Size)(resources.GetObject("cmbProtocolWpa.Size")));
            this.cmbProtocolWpa.TabIndex = ((int)(resources.GetObject("cmbProtocolWpa.TabIndex")));
            this.cmbProtocolWpa.Text = resources.GetString("cmbProtocolWpa.Text");
            this.cmbProtocolWpa.Visible = ((bool)(resources.GetObject("cmbProtocolWpa.Visible")));
            // 
            // cmbProtocolDwep
            // 
            this.cmbProtocolDwep.AccessibleDescription = resources.GetString("cmbProtocolDwep.AccessibleDescription");
            this.cmbProtocolDwep.AccessibleName = resources.GetString("cmbProtocolDwep.AccessibleName");
            this.cmbProtocolDwep.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cmbProtocolDwep.Anchor")));
            this.cmbProtocolDwep.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmbProtocolDwep.BackgroundImage")));
            this.cmbProtocolDwep.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cmbProtocolDwep.Dock")));
            this.cmbProtocolDwep.Enabled = ((bool)(resources.GetObject("cmbProtocolDwep.Enabled")));
            this.errorProvider.SetError(this.cmbProtocolDwep, resources.GetString("cmbProtocolDwep.Error"));
            this.cmbProtocolDwep.Font = ((System.Drawing.Font)(resources.GetObject("cmbProtocolDwep.Font")));
            this.errorProvider.SetIconAlignment(this.cmbProtocolDwep, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbProtocolDwep.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.cmbProtocolDwep, ((int)(resources.GetObject("cmbProtocolDwep.IconPadding"))));
            this.cmbProtocolDwep.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cmbProtocolDwep.ImeMode")));
            this.cmbProtocolDwep.IntegralHeight = ((bool)(resources.GetObject("cmbProtocolDwep.IntegralHeight")));
            this.cmbProtocolDwep.ItemHeight = ((int)(resources.GetObject("cmbProtocolDwep.ItemHeight")));
            this.cmbProtocolDwep.Location = ((System.Drawing.Point)(resources.GetObject("cmbProtocolDwep.Location")));
            this.cmbProtocolDwep.MaxDropDownItems = ((int)(resources.GetObject("cmbProtocolDwep.MaxDropDownItems")));
            this.cmbProtocolDwep.MaxLength = ((int)(resources.GetObject("cmbProtocolDwep.MaxLength")));
            this.cmbProtocolDwep.Name = "cmbProtocolDwep";
            this.cmbProtocolDwep.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cmbProtocolDwep.RightToLeft")));
            this.cmbProtocolDwep.Size = ((System.Drawing.Size)(resources.GetObject("cmbProtocolDwep.Size")));
            this.cmbProtocolDwep.TabIndex = ((int)(resources.GetObject("cmbProtocolDwep.TabIndex")));
            this.cmbProtocolDwep.Text = resources.GetString("cmbProtocolDwep.Text");
            this.cmbProtocolDwep.Visible = ((bool)(resources.GetObject("cmbProtocolDwep.Visible")));
            // 
            // AuthenticationWPA
            // 
            this.AuthenticationWPA.AccessibleDescription = resources.GetString("AuthenticationWPA.AccessibleDescription");
            this.AuthenticationWPA.AccessibleName = resources.GetString("AuthenticationWPA.AccessibleName");
			this.InitializeComponentPart2();
			this.InitializeComponentPart3();
			this.InitializeComponentPart4();
			this.InitializeComponentPart5();
		}
	}
}
