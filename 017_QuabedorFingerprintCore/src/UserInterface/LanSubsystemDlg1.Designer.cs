namespace Quabedor.Fingerprint.Core.UserInterface
{
    partial class LanSubsystemDlg1
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(LanSubsystemDlg1));
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.cmbNewline = new System.Windows.Forms.ComboBox();
            this.ultraGroupBox3 = new Infragistics.Win.Misc.UltraGroupBox();
            this.DefaultRouter = new Quabedor.IPAddressControl.IPAddressControl();
            this.Netmask = new Quabedor.IPAddressControl.IPAddressControl();
            this.IpAddress = new Quabedor.IPAddressControl.IPAddressControl();
            this.ultraLabel24 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel25 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel26 = new Infragistics.Win.Misc.UltraLabel();
            this.NameServer = new Quabedor.IPAddressControl.IPAddressControl();
            this.IPSelect = new System.Windows.Forms.ComboBox();
            this.FactoryDefaultTcp = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel21 = new Infragistics.Win.Misc.UltraLabel();
            this.TcpPort = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel23 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel18 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel19 = new Infragistics.Win.Misc.UltraLabel();
            this.SecondaryWins = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.PrimaryWins = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel20 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
            this.SnmpAuthenticationFalureTrap = new System.Windows.Forms.ComboBox();
            this.SnmpSystemName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel46 = new Infragistics.Win.Misc.UltraLabel();
            this.TrapAddresses = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage3 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControl7 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.TrapAddress1 = new Quabedor.IPAddressControl.IPAddressControl();
            this.TrapEnable1 = new System.Windows.Forms.ComboBox();
            this.TrapName1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.TrapCommunity1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.TrapPort1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel30 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel29 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel28 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel27 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl8 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.TrapAddress2 = new Quabedor.IPAddressControl.IPAddressControl();
            this.TrapEnable2 = new System.Windows.Forms.ComboBox();
            this.TrapName2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.TrapCommunity2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.TrapPort2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel31 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel32 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel33 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel34 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel35 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl9 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.TrapAddress3 = new Quabedor.IPAddressControl.IPAddressControl();
            this.TrapEnable3 = new System.Windows.Forms.ComboBox();
            this.TrapName3 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.TrapCommunity3 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.TrapPort3 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel36 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel37 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel38 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel39 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel40 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl10 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.TrapAddress4 = new Quabedor.IPAddressControl.IPAddressControl();
            this.TrapEnable4 = new System.Windows.Forms.ComboBox();
            this.TrapName4 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.TrapCommunity4 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.TrapPort4 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel41 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel42 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel43 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel44 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel45 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel22 = new Infragistics.Win.Misc.UltraLabel();
            this.SnmpWriteCommunity = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel16 = new Infragistics.Win.Misc.UltraLabel();
            this.SnmpReadCommunity = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.cmbDdnsMode = new System.Windows.Forms.ComboBox();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.DdnsTsigKeyName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.DdnsTsigKey = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.TimeServer = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.DdnsZone = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.DdnsAlias = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.FactoryDefaultDns = new Infragistics.Win.Misc.UltraButton();
            this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.SystemContact = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.SystemLocation = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel47 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel48 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel49 = new Infragistics.Win.Misc.UltraLabel();
            this.PrinterName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.FactoryDefaultSnmp = new Infragistics.Win.Misc.UltraButton();
            this.ultraTabPageControl11 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.chkSetupKey = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkHpJetAdmin = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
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
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.lblSpeed = new Infragistics.Win.Misc.UltraLabel();
            this.lblConnected = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.TabControl)).BeginInit();
            this.TabControl.SuspendLayout();
            this.ultraTabPageControl2.SuspendLayout();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).BeginInit();
            this.ultraGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TcpPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SecondaryWins)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PrimaryWins)).BeginInit();
            this.ultraTabPageControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SnmpSystemName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrapAddresses)).BeginInit();
            this.TrapAddresses.SuspendLayout();
            this.ultraTabPageControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TrapName1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrapCommunity1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrapPort1)).BeginInit();
            this.ultraTabPageControl8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TrapName2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrapCommunity2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrapPort2)).BeginInit();
            this.ultraTabPageControl9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TrapName3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrapCommunity3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrapPort3)).BeginInit();
            this.ultraTabPageControl10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TrapName4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrapCommunity4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrapPort4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SnmpWriteCommunity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SnmpReadCommunity)).BeginInit();
            this.ultraTabPageControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DdnsTsigKeyName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DdnsTsigKey)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TimeServer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DdnsZone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DdnsAlias)).BeginInit();
            this.ultraTabPageControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SystemContact)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SystemLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PrinterName)).BeginInit();
            this.ultraTabPageControl11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // TabControl
            // 
            this.TabControl.BackColor = System.Drawing.SystemColors.Control;
            this.TabControl.Controls.Add(this.ultraTabPageControl3);
            this.TabControl.Controls.Add(this.ultraTabPageControl4);
            this.TabControl.Controls.Add(this.ultraTabPageControl5);
            this.TabControl.Controls.Add(this.ultraTabPageControl6);
            this.TabControl.Controls.Add(this.ultraTabPageControl11);
            this.TabControl.Name = "TabControl";
            this.TabControl.TabPageMargins.ForceSerialization = true;
            ultraTab1.TabPage = this.ultraTabPageControl3;
            ultraTab1.Text = resources.GetString("ultraTab1.Text");
            ultraTab1.ToolTipText = resources.GetString("ultraTab1.ToolTipText");
            ultraTab2.TabPage = this.ultraTabPageControl4;
            ultraTab2.Text = resources.GetString("ultraTab2.Text");
            ultraTab2.ToolTipText = resources.GetString("ultraTab2.ToolTipText");
            ultraTab3.Key = "ddns";
            ultraTab3.TabPage = this.ultraTabPageControl5;
            ultraTab3.Text = resources.GetString("ultraTab3.Text");
            ultraTab3.ToolTipText = resources.GetString("ultraTab3.ToolTipText");
            ultraTab4.TabPage = this.ultraTabPageControl6;
            ultraTab4.Text = resources.GetString("ultraTab4.Text");
            ultraTab4.ToolTipText = resources.GetString("ultraTab4.ToolTipText");
            ultraTab5.Key = "options";
            ultraTab5.TabPage = this.ultraTabPageControl11;
            ultraTab5.Text = resources.GetString("ultraTab5.Text");
            ultraTab5.ToolTipText = resources.GetString("ultraTab5.ToolTipText");
            this.TabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5});
            this.TabControl.Controls.SetChildIndex(this.ultraTabPageControl11, 0);
            this.TabControl.Controls.SetChildIndex(this.ultraTabPageControl6, 0);
            this.TabControl.Controls.SetChildIndex(this.ultraTabPageControl5, 0);
            this.TabControl.Controls.SetChildIndex(this.ultraTabPageControl4, 0);
            this.TabControl.Controls.SetChildIndex(this.ultraTabPageControl3, 0);
            this.TabControl.Controls.SetChildIndex(this.ultraTabSharedControlsPage2, 0);
            this.TabControl.Controls.SetChildIndex(this.ultraTabPageControl2, 0);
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
            this.ultraTabPageControl3.Controls.Add(this.ultraLabel2);
            this.ultraTabPageControl3.Controls.Add(this.cmbNewline);
            this.ultraTabPageControl3.Controls.Add(this.ultraGroupBox3);
            this.ultraTabPageControl3.Controls.Add(this.NameServer);
            this.ultraTabPageControl3.Controls.Add(this.IPSelect);
            this.ultraTabPageControl3.Controls.Add(this.FactoryDefaultTcp);
            this.ultraTabPageControl3.Controls.Add(this.ultraLabel21);
            this.ultraTabPageControl3.Controls.Add(this.TcpPort);
            this.ultraTabPageControl3.Controls.Add(this.ultraLabel23);
            this.ultraTabPageControl3.Controls.Add(this.ultraLabel18);
            this.ultraTabPageControl3.Controls.Add(this.ultraLabel19);
            this.ultraTabPageControl3.Controls.Add(this.SecondaryWins);
            this.ultraTabPageControl3.Controls.Add(this.PrimaryWins);
            this.ultraTabPageControl3.Controls.Add(this.ultraLabel20);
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
            // ultraLabel2
            // 
            this.ultraLabel2.AccessibleDescription = resources.GetString("ultraLabel2.AccessibleDescription");
            this.ultraLabel2.AccessibleName = resources.GetString("ultraLabel2.AccessibleName");
            this.ultraLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ultraLabel2.Anchor")));
            this.ultraLabel2.AutoSize = ((bool)(resources.GetObject("ultraLabel2.AutoSize")));
            this.ultraLabel2.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ultraLabel2.BackgroundImage")));
            this.ultraLabel2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ultraLabel2.Dock")));
            this.ultraLabel2.Enabled = ((bool)(resources.GetObject("ultraLabel2.Enabled")));
            this.errorProvider.SetError(this.ultraLabel2, resources.GetString("ultraLabel2.Error"));
            this.ultraLabel2.Font = ((System.Drawing.Font)(resources.GetObject("ultraLabel2.Font")));
            this.errorProvider.SetIconAlignment(this.ultraLabel2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraLabel2.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.ultraLabel2, ((int)(resources.GetObject("ultraLabel2.IconPadding"))));
            this.ultraLabel2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ultraLabel2.ImeMode")));
            this.ultraLabel2.Location = ((System.Drawing.Point)(resources.GetObject("ultraLabel2.Location")));
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ultraLabel2.RightToLeft")));
            this.ultraLabel2.Size = ((System.Drawing.Size)(resources.GetObject("ultraLabel2.Size")));
            this.ultraLabel2.TabIndex = ((int)(resources.GetObject("ultraLabel2.TabIndex")));
            this.ultraLabel2.Text = resources.GetString("ultraLabel2.Text");
            this.ultraLabel2.Visible = ((bool)(resources.GetObject("ultraLabel2.Visible")));
            // 
            // cmbNewline
            // 
            this.cmbNewline.AccessibleDescription = resources.GetString("cmbNewline.AccessibleDescription");
            this.cmbNewline.AccessibleName = resources.GetString("cmbNewline.AccessibleName");
            this.cmbNewline.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cmbNewline.Anchor")));
            this.cmbNewline.BackColor = System.Drawing.Color.White;
            this.cmbNewline.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmbNewline.BackgroundImage")));
            this.cmbNewline.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cmbNewline.Dock")));
            this.cmbNewline.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNewline.Enabled = ((bool)(resources.GetObject("cmbNewline.Enabled")));
            this.errorProvider.SetError(this.cmbNewline, resources.GetString("cmbNewline.Error"));
            this.cmbNewline.Font = ((System.Drawing.Font)(resources.GetObject("cmbNewline.Font")));
            this.errorProvider.SetIconAlignment(this.cmbNewline, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbNewline.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.cmbNewline, ((int)(resources.GetObject("cmbNewline.IconPadding"))));
            this.cmbNewline.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cmbNewline.ImeMode")));
            this.cmbNewline.IntegralHeight = ((bool)(resources.GetObject("cmbNewline.IntegralHeight")));
            this.cmbNewline.ItemHeight = ((int)(resources.GetObject("cmbNewline.ItemHeight")));
            this.cmbNewline.Location = ((System.Drawing.Point)(resources.GetObject("cmbNewline.Location")));
            this.cmbNewline.MaxDropDownItems = ((int)(resources.GetObject("cmbNewline.MaxDropDownItems")));
            this.cmbNewline.MaxLength = ((int)(resources.GetObject("cmbNewline.MaxLength")));
            this.cmbNewline.Name = "cmbNewline";
            this.cmbNewline.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cmbNewline.RightToLeft")));
            this.cmbNewline.Size = ((System.Drawing.Size)(resources.GetObject("cmbNewline.Size")));
            this.cmbNewline.TabIndex = ((int)(resources.GetObject("cmbNewline.TabIndex")));
            this.cmbNewline.Text = resources.GetString("cmbNewline.Text");
            this.cmbNewline.Visible = ((bool)(resources.GetObject("cmbNewline.Visible")));
            // 
            // ultraGroupBox3
            // 
            this.ultraGroupBox3.AccessibleDescription = resources.GetString("ultraGroupBox3.AccessibleDescription");
            this.ultraGroupBox3.AccessibleName = resources.GetString("ultraGroupBox3.AccessibleName");
            this.ultraGroupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ultraGroupBox3.Anchor")));
            this.ultraGroupBox3.BackColor = System.Drawing.Color.Transparent;
            this.ultraGroupBox3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ultraGroupBox3.BackgroundImage")));
            this.ultraGroupBox3.Controls.Add(this.DefaultRouter);
            this.ultraGroupBox3.Controls.Add(this.Netmask);
            this.ultraGroupBox3.Controls.Add(this.IpAddress);
            this.ultraGroupBox3.Controls.Add(this.ultraLabel24);
            this.ultraGroupBox3.Controls.Add(this.ultraLabel25);
            this.ultraGroupBox3.Controls.Add(this.ultraLabel26);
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
            // DefaultRouter
            // 
            this.DefaultRouter.AccessibleDescription = resources.GetString("DefaultRouter.AccessibleDescription");
            this.DefaultRouter.AccessibleName = resources.GetString("DefaultRouter.AccessibleName");
            this.DefaultRouter.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("DefaultRouter.Anchor")));
            this.DefaultRouter.AutoScroll = ((bool)(resources.GetObject("DefaultRouter.AutoScroll")));
            this.DefaultRouter.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("DefaultRouter.AutoScrollMargin")));
            this.DefaultRouter.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("DefaultRouter.AutoScrollMinSize")));
            this.DefaultRouter.AutoSize = false;
            this.DefaultRouter.BackColor = System.Drawing.SystemColors.Window;
            this.DefaultRouter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("DefaultRouter.BackgroundImage")));
            this.DefaultRouter.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DefaultRouter.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("DefaultRouter.Dock")));
            this.DefaultRouter.Enabled = ((bool)(resources.GetObject("DefaultRouter.Enabled")));
            this.errorProvider.SetError(this.DefaultRouter, resources.GetString("DefaultRouter.Error"));
            this.DefaultRouter.Font = ((System.Drawing.Font)(resources.GetObject("DefaultRouter.Font")));
            this.errorProvider.SetIconAlignment(this.DefaultRouter, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("DefaultRouter.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.DefaultRouter, ((int)(resources.GetObject("DefaultRouter.IconPadding"))));
            this.DefaultRouter.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("DefaultRouter.ImeMode")));
            this.DefaultRouter.Location = ((System.Drawing.Point)(resources.GetObject("DefaultRouter.Location")));
            this.DefaultRouter.Name = "DefaultRouter";
            this.DefaultRouter.ReadOnly = false;
            this.DefaultRouter.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("DefaultRouter.RightToLeft")));
            this.DefaultRouter.Size = ((System.Drawing.Size)(resources.GetObject("DefaultRouter.Size")));
            this.DefaultRouter.TabIndex = ((int)(resources.GetObject("DefaultRouter.TabIndex")));
            this.DefaultRouter.Visible = ((bool)(resources.GetObject("DefaultRouter.Visible")));
            // 
            // Netmask
            // 
            this.Netmask.AccessibleDescription = resources.GetString("Netmask.AccessibleDescription");
            this.Netmask.AccessibleName = resources.GetString("Netmask.AccessibleName");
            this.Netmask.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Netmask.Anchor")));
            this.Netmask.AutoScroll = ((bool)(resources.GetObject("Netmask.AutoScroll")));
            this.Netmask.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("Netmask.AutoScrollMargin")));
            this.Netmask.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("Netmask.AutoScrollMinSize")));
            this.Netmask.AutoSize = false;
            this.Netmask.BackColor = System.Drawing.SystemColors.Window;
            this.Netmask.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Netmask.BackgroundImage")));
            this.Netmask.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Netmask.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Netmask.Dock")));
            this.Netmask.Enabled = ((bool)(resources.GetObject("Netmask.Enabled")));
            this.errorProvider.SetError(this.Netmask, resources.GetString("Netmask.Error"));
            this.Netmask.Font = ((System.Drawing.Font)(resources.GetObject("Netmask.Font")));
            this.errorProvider.SetIconAlignment(this.Netmask, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Netmask.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.Netmask, ((int)(resources.GetObject("Netmask.IconPadding"))));
            this.Netmask.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Netmask.ImeMode")));
            this.Netmask.Location = ((System.Drawing.Point)(resources.GetObject("Netmask.Location")));
            this.Netmask.Name = "Netmask";
            this.Netmask.ReadOnly = false;
            this.Netmask.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Netmask.RightToLeft")));
            this.Netmask.Size = ((System.Drawing.Size)(resources.GetObject("Netmask.Size")));
            this.Netmask.TabIndex = ((int)(resources.GetObject("Netmask.TabIndex")));
            this.Netmask.Visible = ((bool)(resources.GetObject("Netmask.Visible")));
            // 
            // IpAddress
            // 
            this.IpAddress.AccessibleDescription = resources.GetString("IpAddress.AccessibleDescription");
            this.IpAddress.AccessibleName = resources.GetString("IpAddress.AccessibleName");
            this.IpAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("IpAddress.Anchor")));
            this.IpAddress.AutoScroll = ((bool)(resources.GetObject("IpAddress.AutoScroll")));
            this.IpAddress.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("IpAddress.AutoScrollMargin")));
            this.IpAddress.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("IpAddress.AutoScrollMinSize")));
            this.IpAddress.AutoSize = false;
            this.IpAddress.BackColor = System.Drawing.SystemColors.Window;
            this.IpAddress.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("IpAddress.BackgroundImage")));
            this.IpAddress.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.IpAddress.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("IpAddress.Dock")));
            this.IpAddress.Enabled = ((bool)(resources.GetObject("IpAddress.Enabled")));
            this.errorProvider.SetError(this.IpAddress, resources.GetString("IpAddress.Error"));
            this.IpAddress.Font = ((System.Drawing.Font)(resources.GetObject("IpAddress.Font")));
            this.errorProvider.SetIconAlignment(this.IpAddress, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("IpAddress.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.IpAddress, ((int)(resources.GetObject("IpAddress.IconPadding"))));
            this.IpAddress.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("IpAddress.ImeMode")));
            this.IpAddress.Location = ((System.Drawing.Point)(resources.GetObject("IpAddress.Location")));
            this.IpAddress.Name = "IpAddress";
            this.IpAddress.ReadOnly = false;
            this.IpAddress.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("IpAddress.RightToLeft")));
            this.IpAddress.Size = ((System.Drawing.Size)(resources.GetObject("IpAddress.Size")));
            this.IpAddress.TabIndex = ((int)(resources.GetObject("IpAddress.TabIndex")));
            this.IpAddress.Visible = ((bool)(resources.GetObject("IpAddress.Visible")));
            // 
            // ultraLabel24
            // 
            this.ultraLabel24.AccessibleDescription = resources.GetString("ultraLabel24.AccessibleDescription");
            this.ultraLabel24.AccessibleName = resources.GetString("ultraLabel24.AccessibleName");
            this.ultraLabel24.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ultraLabel24.Anchor")));
            this.ultraLabel24.AutoSize = ((bool)(resources.GetObject("ultraLabel24.AutoSize")));
            this.ultraLabel24.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel24.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ultraLabel24.BackgroundImage")));
            this.ultraLabel24.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ultraLabel24.Dock")));
            this.ultraLabel24.Enabled = ((bool)(resources.GetObject("ultraLabel24.Enabled")));
            this.errorProvider.SetError(this.ultraLabel24, resources.GetString("ultraLabel24.Error"));
            this.ultraLabel24.Font = ((System.Drawing.Font)(resources.GetObject("ultraLabel24.Font")));
            this.errorProvider.SetIconAlignment(this.ultraLabel24, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraLabel24.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.ultraLabel24, ((int)(resources.GetObject("ultraLabel24.IconPadding"))));
            this.ultraLabel24.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ultraLabel24.ImeMode")));
            this.ultraLabel24.Location = ((System.Drawing.Point)(resources.GetObject("ultraLabel24.Location")));
            this.ultraLabel24.Name = "ultraLabel24";
            this.ultraLabel24.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ultraLabel24.RightToLeft")));
            this.ultraLabel24.Size = ((System.Drawing.Size)(resources.GetObject("ultraLabel24.Size")));
            this.ultraLabel24.TabIndex = ((int)(resources.GetObject("ultraLabel24.TabIndex")));
            this.ultraLabel24.Text = resources.GetString("ultraLabel24.Text");
            this.ultraLabel24.Visible = ((bool)(resources.GetObject("ultraLabel24.Visible")));
            // 
            // ultraLabel25
            // 
            this.ultraLabel25.AccessibleDescription = resources.GetString("ultraLabel25.AccessibleDescription");
            this.ultraLabel25.AccessibleName = resources.GetString("ultraLabel25.AccessibleName");
            this.ultraLabel25.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ultraLabel25.Anchor")));
            this.ultraLabel25.AutoSize = ((bool)(resources.GetObject("ultraLabel25.AutoSize")));
            this.ultraLabel25.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel25.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ultraLabel25.BackgroundImage")));
            this.ultraLabel25.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ultraLabel25.Dock")));
            this.ultraLabel25.Enabled = ((bool)(resources.GetObject("ultraLabel25.Enabled")));
            this.errorProvider.SetError(this.ultraLabel25, resources.GetString("ultraLabel25.Error"));
            this.ultraLabel25.Font = ((System.Drawing.Font)(resources.GetObject("ultraLabel25.Font")));
            this.errorProvider.SetIconAlignment(this.ultraLabel25, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraLabel25.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.ultraLabel25, ((int)(resources.GetObject("ultraLabel25.IconPadding"))));
            this.ultraLabel25.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ultraLabel25.ImeMode")));
            this.ultraLabel25.Location = ((System.Drawing.Point)(resources.GetObject("ultraLabel25.Location")));
            this.ultraLabel25.Name = "ultraLabel25";
            this.ultraLabel25.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ultraLabel25.RightToLeft")));
            this.ultraLabel25.Size = ((System.Drawing.Size)(resources.GetObject("ultraLabel25.Size")));
            this.ultraLabel25.TabIndex = ((int)(resources.GetObject("ultraLabel25.TabIndex")));
            this.ultraLabel25.Text = resources.GetString("ultraLabel25.Text");
            this.ultraLabel25.Visible = ((bool)(resources.GetObject("ultraLabel25.Visible")));
            // 
            // ultraLabel26
            // 
            this.ultraLabel26.AccessibleDescription = resources.GetString("ultraLabel26.AccessibleDescription");
            this.ultraLabel26.AccessibleName = resources.GetString("ultraLabel26.AccessibleName");
            this.ultraLabel26.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ultraLabel26.Anchor")));
            this.ultraLabel26.AutoSize = ((bool)(resources.GetObject("ultraLabel26.AutoSize")));
            this.ultraLabel26.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel26.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ultraLabel26.BackgroundImage")));
            this.ultraLabel26.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ultraLabel26.Dock")));
            this.ultraLabel26.Enabled = ((bool)(resources.GetObject("ultraLabel26.Enabled")));
            this.errorProvider.SetError(this.ultraLabel26, resources.GetString("ultraLabel26.Error"));
            this.ultraLabel26.Font = ((System.Drawing.Font)(resources.GetObject("ultraLabel26.Font")));
            this.errorProvider.SetIconAlignment(this.ultraLabel26, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraLabel26.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.ultraLabel26, ((int)(resources.GetObject("ultraLabel26.IconPadding"))));
            this.ultraLabel26.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ultraLabel26.ImeMode")));
            this.ultraLabel26.Location = ((System.Drawing.Point)(resources.GetObject("ultraLabel26.Location")));
            this.ultraLabel26.Name = "ultraLabel26";
            this.ultraLabel26.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ultraLabel26.RightToLeft")));
            this.ultraLabel26.Size = ((System.Drawing.Size)(resources.GetObject("ultraLabel26.Size")));
            this.ultraLabel26.TabIndex = ((int)(resources.GetObject("ultraLabel26.TabIndex")));
            this.ultraLabel26.Text = resources.GetString("ultraLabel26.Text");
            this.ultraLabel26.Visible = ((bool)(resources.GetObject("ultraLabel26.Visible")));
            // 
            // NameServer
            // 
            this.NameServer.AccessibleDescription = resources.GetString("NameServer.AccessibleDescription");
            this.NameServer.AccessibleName = resources.GetString("NameServer.AccessibleName");
            this.NameServer.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("NameServer.Anchor")));
            this.NameServer.AutoScroll = ((bool)(resources.GetObject("NameServer.AutoScroll")));
            this.NameServer.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("NameServer.AutoScrollMargin")));
            this.NameServer.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("NameServer.AutoScrollMinSize")));
            this.NameServer.AutoSize = false;
            this.NameServer.BackColor = System.Drawing.SystemColors.Window;
            this.NameServer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("NameServer.BackgroundImage")));
            this.NameServer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.NameServer.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("NameServer.Dock")));
            this.NameServer.Enabled = ((bool)(resources.GetObject("NameServer.Enabled")));
            this.errorProvider.SetError(this.NameServer, resources.GetString("NameServer.Error"));
            this.NameServer.Font = ((System.Drawing.Font)(resources.GetObject("NameServer.Font")));
            this.errorProvider.SetIconAlignment(this.NameServer, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("NameServer.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.NameServer, ((int)(resources.GetObject("NameServer.IconPadding"))));
            this.NameServer.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("NameServer.ImeMode")));
            this.NameServer.Location = ((System.Drawing.Point)(resources.GetObject("NameServer.Location")));
            this.NameServer.Name = "NameServer";
            this.NameServer.ReadOnly = false;
            this.NameServer.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("NameServer.RightToLeft")));
            this.NameServer.Size = ((System.Drawing.Size)(resources.GetObject("NameServer.Size")));
            this.NameServer.TabIndex = ((int)(resources.GetObject("NameServer.TabIndex")));
            this.NameServer.Visible = ((bool)(resources.GetObject("NameServer.Visible")));
            // 
            // IPSelect
            // 
            this.IPSelect.AccessibleDescription = resources.GetString("IPSelect.AccessibleDescription");
            this.IPSelect.AccessibleName = resources.GetString("IPSelect.AccessibleName");
            this.IPSelect.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("IPSelect.Anchor")));
            this.IPSelect.BackColor = System.Drawing.Color.White;
            this.IPSelect.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("IPSelect.BackgroundImage")));
            this.IPSelect.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("IPSelect.Dock")));
            this.IPSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.IPSelect.Enabled = ((bool)(resources.GetObject("IPSelect.Enabled")));
            this.errorProvider.SetError(this.IPSelect, resources.GetString("IPSelect.Error"));
            this.IPSelect.Font = ((System.Drawing.Font)(resources.GetObject("IPSelect.Font")));
            this.errorProvider.SetIconAlignment(this.IPSelect, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("IPSelect.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.IPSelect, ((int)(resources.GetObject("IPSelect.IconPadding"))));
            this.IPSelect.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("IPSelect.ImeMode")));
            this.IPSelect.IntegralHeight = ((bool)(resources.GetObject("IPSelect.IntegralHeight")));
            this.IPSelect.ItemHeight = ((int)(resources.GetObject("IPSelect.ItemHeight")));
            this.IPSelect.Location = ((System.Drawing.Point)(resources.GetObject("IPSelect.Location")));
            this.IPSelect.MaxDropDownItems = ((int)(resources.GetObject("IPSelect.MaxDropDownItems")));
            this.IPSelect.MaxLength = ((int)(resources.GetObject("IPSelect.MaxLength")));
            this.IPSelect.Name = "IPSelect";
            this.IPSelect.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("IPSelect.RightToLeft")));
            this.IPSelect.Size = ((System.Drawing.Size)(resources.GetObject("IPSelect.Size")));
            this.IPSelect.TabIndex = ((int)(resources.GetObject("IPSelect.TabIndex")));
            this.IPSelect.Text = resources.GetString("IPSelect.Text");
            this.IPSelect.Visible = ((bool)(resources.GetObject("IPSelect.Visible")));
            this.IPSelect.SelectedIndexChanged += new System.EventHandler(this.IPSelect_SelectedIndexChanged);
            // 
            // FactoryDefaultTcp
            // 
            this.FactoryDefaultTcp.AccessibleDescription = resources.GetString("FactoryDefaultTcp.AccessibleDescription");
            this.FactoryDefaultTcp.AccessibleName = resources.GetString("FactoryDefaultTcp.AccessibleName");
            this.FactoryDefaultTcp.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("FactoryDefaultTcp.Anchor")));
            this.FactoryDefaultTcp.AutoSize = ((bool)(resources.GetObject("FactoryDefaultTcp.AutoSize")));
            this.FactoryDefaultTcp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("FactoryDefaultTcp.BackgroundImage")));
            this.FactoryDefaultTcp.CausesValidation = false;
            this.FactoryDefaultTcp.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("FactoryDefaultTcp.Dock")));
            this.FactoryDefaultTcp.Enabled = ((bool)(resources.GetObject("FactoryDefaultTcp.Enabled")));
            this.errorProvider.SetError(this.FactoryDefaultTcp, resources.GetString("FactoryDefaultTcp.Error"));
            this.FactoryDefaultTcp.Font = ((System.Drawing.Font)(resources.GetObject("FactoryDefaultTcp.Font")));
            this.errorProvider.SetIconAlignment(this.FactoryDefaultTcp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("FactoryDefaultTcp.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.FactoryDefaultTcp, ((int)(resources.GetObject("FactoryDefaultTcp.IconPadding"))));
            this.FactoryDefaultTcp.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("FactoryDefaultTcp.ImeMode")));
            this.FactoryDefaultTcp.Location = ((System.Drawing.Point)(resources.GetObject("FactoryDefaultTcp.Location")));
            this.FactoryDefaultTcp.Name = "FactoryDefaultTcp";
            this.FactoryDefaultTcp.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("FactoryDefaultTcp.RightToLeft")));
            this.FactoryDefaultTcp.Size = ((System.Drawing.Size)(resources.GetObject("FactoryDefaultTcp.Size")));
            this.FactoryDefaultTcp.TabIndex = ((int)(resources.GetObject("FactoryDefaultTcp.TabIndex")));
            this.FactoryDefaultTcp.Text = resources.GetString("FactoryDefaultTcp.Text");
            this.FactoryDefaultTcp.Visible = ((bool)(resources.GetObject("FactoryDefaultTcp.Visible")));
            this.FactoryDefaultTcp.Click += new System.EventHandler(this.FactoryDefault_Click);
            // 
            // ultraLabel21
            // 
            this.ultraLabel21.AccessibleDescription = resources.GetString("ultraLabel21.AccessibleDescription");
            this.ultraLabel21.AccessibleName = resources.GetString("ultraLabel21.AccessibleName");
            this.ultraLabel21.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ultraLabel21.Anchor")));
            this.ultraLabel21.AutoSize = ((bool)(resources.GetObject("ultraLabel21.AutoSize")));
            this.ultraLabel21.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel21.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ultraLabel21.BackgroundImage")));
            this.ultraLabel21.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ultraLabel21.Dock")));
            this.ultraLabel21.Enabled = ((bool)(resources.GetObject("ultraLabel21.Enabled")));
            this.errorProvider.SetError(this.ultraLabel21, resources.GetString("ultraLabel21.Error"));
            this.ultraLabel21.Font = ((System.Drawing.Font)(resources.GetObject("ultraLabel21.Font")));
            this.errorProvider.SetIconAlignment(this.ultraLabel21, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraLabel21.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.ultraLabel21, ((int)(resources.GetObject("ultraLabel21.IconPadding"))));
            this.ultraLabel21.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ultraLabel21.ImeMode")));
            this.ultraLabel21.Location = ((System.Drawing.Point)(resources.GetObject("ultraLabel21.Location")));
            this.ultraLabel21.Name = "ultraLabel21";
            this.ultraLabel21.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ultraLabel21.RightToLeft")));
            this.ultraLabel21.Size = ((System.Drawing.Size)(resources.GetObject("ultraLabel21.Size")));
            this.ultraLabel21.TabIndex = ((int)(resources.GetObject("ultraLabel21.TabIndex")));
            this.ultraLabel21.Text = resources.GetString("ultraLabel21.Text");
            this.ultraLabel21.Visible = ((bool)(resources.GetObject("ultraLabel21.Visible")));
            // 
            // TcpPort
            // 
            this.TcpPort.AccessibleDescription = resources.GetString("TcpPort.AccessibleDescription");
            this.TcpPort.AccessibleName = resources.GetString("TcpPort.AccessibleName");
            this.TcpPort.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("TcpPort.Anchor")));
            this.TcpPort.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("TcpPort.BackgroundImage")));
            this.TcpPort.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("TcpPort.Dock")));
            this.TcpPort.Enabled = ((bool)(resources.GetObject("TcpPort.Enabled")));
            this.errorProvider.SetError(this.TcpPort, resources.GetString("TcpPort.Error"));
            this.TcpPort.Font = ((System.Drawing.Font)(resources.GetObject("TcpPort.Font")));
            this.errorProvider.SetIconAlignment(this.TcpPort, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("TcpPort.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.TcpPort, ((int)(resources.GetObject("TcpPort.IconPadding"))));
            this.TcpPort.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("TcpPort.ImeMode")));
            this.TcpPort.Location = ((System.Drawing.Point)(resources.GetObject("TcpPort.Location")));
            this.TcpPort.Multiline = ((bool)(resources.GetObject("TcpPort.Multiline")));
            this.TcpPort.Name = "TcpPort";
            this.TcpPort.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("TcpPort.RightToLeft")));
            this.TcpPort.Size = ((System.Drawing.Size)(resources.GetObject("TcpPort.Size")));
            this.TcpPort.TabIndex = ((int)(resources.GetObject("TcpPort.TabIndex")));
            this.TcpPort.Text = resources.GetString("TcpPort.Text");
            this.TcpPort.Visible = ((bool)(resources.GetObject("TcpPort.Visible")));
            // 
            // ultraLabel23
            // 
            this.ultraLabel23.AccessibleDescription = resources.GetString("ultraLabel23.AccessibleDescription");
            this.ultraLabel23.AccessibleName = resources.GetString("ultraLabel23.AccessibleName");
            this.ultraLabel23.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ultraLabel23.Anchor")));
            this.ultraLabel23.AutoSize = ((bool)(resources.GetObject("ultraLabel23.AutoSize")));
            this.ultraLabel23.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel23.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ultraLabel23.BackgroundImage")));
            this.ultraLabel23.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ultraLabel23.Dock")));
            this.ultraLabel23.Enabled = ((bool)(resources.GetObject("ultraLabel23.Enabled")));
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
            this.InitializeComponentPart6();
        }

        #endregion
    }
}
