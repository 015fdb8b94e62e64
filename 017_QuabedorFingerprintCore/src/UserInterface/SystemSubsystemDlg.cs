/*
 * Shows a printer's model, firmware, alias, memory and printhead, and lets the user install or
 * remove hardware options and choose the device's connection type. On load the dialog fills the
 * two option lists and the device labels, builds serial and network settings from the user
 * configuration, and lists the serial ports. The install and remove buttons work only while the
 * device is disconnected. Both reload the lists and labels afterward. Accept and Apply first push
 * the chosen connection type to the device through SetConnection, then tell the device to accept
 * or apply its configuration.
 */
using System;
using System.Drawing;

namespace Quabedor.Fingerprint.Core.UserInterface
{
	/// <summary>
	/// Every handler casts _device to FpDevice, so a device of any other type throws
	/// InvalidCastException on the first event.
	/// </summary>
	public class SystemSubsystemDlg : SubsystemDlgBase
	{
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
    private System.Windows.Forms.ColumnHeader columnHeader9;
    private System.Windows.Forms.ColumnHeader columnHeader3;
    private System.Windows.Forms.ListView InstalledOptionSet;
    private System.Windows.Forms.ListView AvailOptionSet;
    private Infragistics.Win.Misc.UltraButton RemoveOptionButton;
    private Infragistics.Win.Misc.UltraButton InstallOptionButton;
    private Infragistics.Win.Misc.UltraLabel lblAlias;
    private Infragistics.Win.Misc.UltraLabel ultraLabelAliasText;
    private Infragistics.Win.Misc.UltraLabel lblPhWidth;
    private Infragistics.Win.Misc.UltraLabel ultraLabel12;
    private Infragistics.Win.Misc.UltraLabel lblPhRes;
    private Infragistics.Win.Misc.UltraLabel ultraLabel10;
    private Infragistics.Win.Misc.UltraLabel lblFlash;
    private Infragistics.Win.Misc.UltraLabel ultraLabel8;
    private Infragistics.Win.Misc.UltraLabel lblRam;
    private Infragistics.Win.Misc.UltraLabel ultraLabel6;
    private Infragistics.Win.Misc.UltraLabel lblFirmware;
    private Infragistics.Win.Misc.UltraLabel ultraLabel4;
    private Infragistics.Win.Misc.UltraLabel lblModel;
    private Infragistics.Win.Misc.UltraLabel ultraLabel1;
    private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox1;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
    private System.Windows.Forms.PictureBox disconnectedPictureBox;
    private System.Windows.Forms.PictureBox serialPictureBox;
    private System.Windows.Forms.PictureBox networkPictureBox;
    private System.Windows.Forms.RadioButton rbDisconnected;
    private System.Windows.Forms.RadioButton rbNetworkConn;
    private System.Windows.Forms.RadioButton rbSerialConn;
    private System.Windows.Forms.Label lblSerialSettings;
    private System.Windows.Forms.Label lblNetworkSettings;
    private System.Windows.Forms.ComboBox cmbCommPort;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label2;
    private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkRTCAdjust;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
	  
    /// <summary>
    /// Connection settings built in the Load handler; the port combo box updates
    /// _serialInfo.CommPort, and SetConnection hands one of them to ChangeConnection.
    /// </summary>
    private Quabedor.Shared.SerialInfo _serialInfo = null;
    private Quabedor.Shared.NetworkInfo _networkInfo = null;

		/// <summary>
		/// Builds only the controls; with no device, handlers that cast _device cannot run on an
		/// instance made this way.
		/// </summary>
		private SystemSubsystemDlg()
		{
			InitializeComponent();
		}

    /// <summary>
    /// The base constructor takes the device and title; the _device field used by every handler is
    /// inherited, since it is not declared here.
    /// </summary>
    public SystemSubsystemDlg(Quabedor.Shared.IDevice device, string title) : base(device, title)
    {
      InitializeComponent();
    }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemSubsystemDlg));
      Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
      Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
      this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
      this.chkRTCAdjust = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
      this.RemoveOptionButton = new Infragistics.Win.Misc.UltraButton();
      this.InstallOptionButton = new Infragistics.Win.Misc.UltraButton();
      this.InstalledOptionSet = new System.Windows.Forms.ListView();
      this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
      this.AvailOptionSet = new System.Windows.Forms.ListView();
      this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
      this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
      this.label2 = new System.Windows.Forms.Label();
      this.cmbCommPort = new System.Windows.Forms.ComboBox();
      this.label1 = new System.Windows.Forms.Label();
      this.lblNetworkSettings = new System.Windows.Forms.Label();
      this.lblSerialSettings = new System.Windows.Forms.Label();
      this.disconnectedPictureBox = new System.Windows.Forms.PictureBox();
      this.serialPictureBox = new System.Windows.Forms.PictureBox();
      this.networkPictureBox = new System.Windows.Forms.PictureBox();
      this.rbDisconnected = new System.Windows.Forms.RadioButton();
      this.rbNetworkConn = new System.Windows.Forms.RadioButton();
      this.rbSerialConn = new System.Windows.Forms.RadioButton();
      this.lblAlias = new Infragistics.Win.Misc.UltraLabel();
      this.ultraLabelAliasText = new Infragistics.Win.Misc.UltraLabel();
      this.lblPhWidth = new Infragistics.Win.Misc.UltraLabel();
      this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
      this.lblPhRes = new Infragistics.Win.Misc.UltraLabel();
      this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
      this.lblFlash = new Infragistics.Win.Misc.UltraLabel();
      this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
      this.lblRam = new Infragistics.Win.Misc.UltraLabel();
      this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
      this.lblFirmware = new Infragistics.Win.Misc.UltraLabel();
      this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
      this.lblModel = new Infragistics.Win.Misc.UltraLabel();
      this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
      this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
      ((System.ComponentModel.ISupportInitialize)(this.TabControl)).BeginInit();
      this.TabControl.SuspendLayout();
      this.ultraTabSharedControlsPage2.SuspendLayout();
      this.ultraTabPageControl4.SuspendLayout();
      this.ultraTabPageControl6.SuspendLayout();
      this.SuspendLayout();
      // 
      // TabControl
      // 
      this.TabControl.Controls.Add(this.ultraTabPageControl4);
      this.TabControl.Controls.Add(this.ultraTabPageControl6);
      resources.ApplyResources(this.TabControl, "TabControl");
      this.TabControl.TabPageMargins.ForceSerialization = true;
      ultraTab1.Key = "HwOptions";
      ultraTab1.TabPage = this.ultraTabPageControl4;
      ultraTab1.Text = resources.GetString("ultraTab1.Text");
      ultraTab1.ToolTipText = resources.GetString("ultraTab1.ToolTipText");
      ultraTab2.Key = "Connection";
      ultraTab2.TabPage = this.ultraTabPageControl6;
      ultraTab2.Text = resources.GetString("ultraTab2.Text");
      ultraTab2.ToolTipText = resources.GetString("ultraTab2.ToolTipText");
      this.TabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
      this.TabControl.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.TabControl_SelectedTabChanged);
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
      // ultraTabSharedControlsPage1
      // 
      resources.ApplyResources(this.ultraTabSharedControlsPage1, "ultraTabSharedControlsPage1");
      // 
      // ultraTabPageControl1
      // 
      resources.ApplyResources(this.ultraTabPageControl1, "ultraTabPageControl1");
      // 
      // ultraTabSharedControlsPage2
      // 
      this.ultraTabSharedControlsPage2.Controls.Add(this.lblAlias);
      this.ultraTabSharedControlsPage2.Controls.Add(this.ultraLabelAliasText);
      this.ultraTabSharedControlsPage2.Controls.Add(this.lblPhWidth);
      this.ultraTabSharedControlsPage2.Controls.Add(this.ultraLabel12);
      this.ultraTabSharedControlsPage2.Controls.Add(this.lblPhRes);
      this.ultraTabSharedControlsPage2.Controls.Add(this.ultraLabel10);
      this.ultraTabSharedControlsPage2.Controls.Add(this.lblFlash);
      this.ultraTabSharedControlsPage2.Controls.Add(this.ultraLabel8);
      this.ultraTabSharedControlsPage2.Controls.Add(this.lblRam);
      this.ultraTabSharedControlsPage2.Controls.Add(this.ultraLabel6);
      this.ultraTabSharedControlsPage2.Controls.Add(this.lblFirmware);
      this.ultraTabSharedControlsPage2.Controls.Add(this.ultraLabel4);
      this.ultraTabSharedControlsPage2.Controls.Add(this.lblModel);
      this.ultraTabSharedControlsPage2.Controls.Add(this.ultraLabel1);
      this.ultraTabSharedControlsPage2.Controls.Add(this.ultraPictureBox1);
      resources.ApplyResources(this.ultraTabSharedControlsPage2, "ultraTabSharedControlsPage2");
      // 
      // ultraTabPageControl4
      // 
      this.ultraTabPageControl4.AccessibleDescription = resources.GetString("ultraTabPageControl4.AccessibleDescription");
      this.ultraTabPageControl4.AccessibleName = resources.GetString("ultraTabPageControl4.AccessibleName");
      this.ultraTabPageControl4.AutoScroll = ((bool)(resources.GetObject("ultraTabPageControl4.AutoScroll")));
      this.ultraTabPageControl4.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ultraTabPageControl4.AutoScrollMargin")));
      this.ultraTabPageControl4.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ultraTabPageControl4.AutoScrollMinSize")));
      this.ultraTabPageControl4.Controls.Add(this.chkRTCAdjust);
      this.ultraTabPageControl4.Controls.Add(this.RemoveOptionButton);
      this.ultraTabPageControl4.Controls.Add(this.InstallOptionButton);
      this.ultraTabPageControl4.Controls.Add(this.InstalledOptionSet);
      this.ultraTabPageControl4.Controls.Add(this.AvailOptionSet);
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
      // chkRTCAdjust
      // 
      this.chkRTCAdjust.AccessibleDescription = resources.GetString("chkRTCAdjust.AccessibleDescription");
      this.chkRTCAdjust.AccessibleName = resources.GetString("chkRTCAdjust.AccessibleName");
      this.chkRTCAdjust.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkRTCAdjust.Anchor")));
      this.chkRTCAdjust.BackColor = System.Drawing.Color.Transparent;
      this.chkRTCAdjust.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkRTCAdjust.BackgroundImage")));
      this.chkRTCAdjust.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkRTCAdjust.Dock")));
      this.chkRTCAdjust.Enabled = ((bool)(resources.GetObject("chkRTCAdjust.Enabled")));
      this.errorProvider.SetError(this.chkRTCAdjust, resources.GetString("chkRTCAdjust.Error"));
      this.chkRTCAdjust.Font = ((System.Drawing.Font)(resources.GetObject("chkRTCAdjust.Font")));
      this.errorProvider.SetIconAlignment(this.chkRTCAdjust, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkRTCAdjust.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.chkRTCAdjust, ((int)(resources.GetObject("chkRTCAdjust.IconPadding"))));
      this.chkRTCAdjust.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkRTCAdjust.ImeMode")));
      this.chkRTCAdjust.Location = ((System.Drawing.Point)(resources.GetObject("chkRTCAdjust.Location")));
      this.chkRTCAdjust.Name = "chkRTCAdjust";
      this.chkRTCAdjust.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkRTCAdjust.RightToLeft")));
      this.chkRTCAdjust.Size = ((System.Drawing.Size)(resources.GetObject("chkRTCAdjust.Size")));
      this.chkRTCAdjust.TabIndex = ((int)(resources.GetObject("chkRTCAdjust.TabIndex")));
      this.chkRTCAdjust.Text = resources.GetString("chkRTCAdjust.Text");
      this.chkRTCAdjust.Visible = ((bool)(resources.GetObject("chkRTCAdjust.Visible")));
      this.chkRTCAdjust.CheckedChanged += new System.EventHandler(this.chkRTCAdjust_CheckedChanged);
      // 
      // RemoveOptionButton
      // 
      this.RemoveOptionButton.AccessibleDescription = resources.GetString("RemoveOptionButton.AccessibleDescription");
      this.RemoveOptionButton.AccessibleName = resources.GetString("RemoveOptionButton.AccessibleName");
      this.RemoveOptionButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("RemoveOptionButton.Anchor")));
      this.RemoveOptionButton.AutoSize = ((bool)(resources.GetObject("RemoveOptionButton.AutoSize")));
      this.RemoveOptionButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("RemoveOptionButton.BackgroundImage")));
      this.RemoveOptionButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("RemoveOptionButton.Dock")));
      this.RemoveOptionButton.Enabled = ((bool)(resources.GetObject("RemoveOptionButton.Enabled")));
      this.errorProvider.SetError(this.RemoveOptionButton, resources.GetString("RemoveOptionButton.Error"));
      this.RemoveOptionButton.Font = ((System.Drawing.Font)(resources.GetObject("RemoveOptionButton.Font")));
      this.errorProvider.SetIconAlignment(this.RemoveOptionButton, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("RemoveOptionButton.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.RemoveOptionButton, ((int)(resources.GetObject("RemoveOptionButton.IconPadding"))));
      this.RemoveOptionButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("RemoveOptionButton.ImeMode")));
      this.RemoveOptionButton.Location = ((System.Drawing.Point)(resources.GetObject("RemoveOptionButton.Location")));
      this.RemoveOptionButton.Name = "RemoveOptionButton";
      this.RemoveOptionButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("RemoveOptionButton.RightToLeft")));
      this.RemoveOptionButton.Size = ((System.Drawing.Size)(resources.GetObject("RemoveOptionButton.Size")));
      this.RemoveOptionButton.TabIndex = ((int)(resources.GetObject("RemoveOptionButton.TabIndex")));
      this.RemoveOptionButton.Text = resources.GetString("RemoveOptionButton.Text");
      this.RemoveOptionButton.Visible = ((bool)(resources.GetObject("RemoveOptionButton.Visible")));
      this.RemoveOptionButton.Click += new System.EventHandler(this.RemoveOptionButton_Click);
      // 
      // InstallOptionButton
      // 
      this.InstallOptionButton.AccessibleDescription = resources.GetString("InstallOptionButton.AccessibleDescription");
      this.InstallOptionButton.AccessibleName = resources.GetString("InstallOptionButton.AccessibleName");
      this.InstallOptionButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("InstallOptionButton.Anchor")));
      this.InstallOptionButton.AutoSize = ((bool)(resources.GetObject("InstallOptionButton.AutoSize")));
      this.InstallOptionButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("InstallOptionButton.BackgroundImage")));
      this.InstallOptionButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("InstallOptionButton.Dock")));
      this.InstallOptionButton.Enabled = ((bool)(resources.GetObject("InstallOptionButton.Enabled")));
      this.errorProvider.SetError(this.InstallOptionButton, resources.GetString("InstallOptionButton.Error"));
      this.InstallOptionButton.Font = ((System.Drawing.Font)(resources.GetObject("InstallOptionButton.Font")));
      this.errorProvider.SetIconAlignment(this.InstallOptionButton, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("InstallOptionButton.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.InstallOptionButton, ((int)(resources.GetObject("InstallOptionButton.IconPadding"))));
      this.InstallOptionButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("InstallOptionButton.ImeMode")));
      this.InstallOptionButton.Location = ((System.Drawing.Point)(resources.GetObject("InstallOptionButton.Location")));
      this.InstallOptionButton.Name = "InstallOptionButton";
      this.InstallOptionButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("InstallOptionButton.RightToLeft")));
      this.InstallOptionButton.Size = ((System.Drawing.Size)(resources.GetObject("InstallOptionButton.Size")));
      this.InstallOptionButton.TabIndex = ((int)(resources.GetObject("InstallOptionButton.TabIndex")));
      this.InstallOptionButton.Text = resources.GetString("InstallOptionButton.Text");
      this.InstallOptionButton.Visible = ((bool)(resources.GetObject("InstallOptionButton.Visible")));
      this.InstallOptionButton.Click += new System.EventHandler(this.InstallOptionButton_Click);
      // 
      // InstalledOptionSet
      // 
      this.InstalledOptionSet.AccessibleDescription = resources.GetString("InstalledOptionSet.AccessibleDescription");
      this.InstalledOptionSet.AccessibleName = resources.GetString("InstalledOptionSet.AccessibleName");
      this.InstalledOptionSet.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("InstalledOptionSet.Alignment")));
      this.InstalledOptionSet.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("InstalledOptionSet.Anchor")));
      this.InstalledOptionSet.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("InstalledOptionSet.BackgroundImage")));
      this.InstalledOptionSet.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader9});
      this.InstalledOptionSet.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("InstalledOptionSet.Dock")));
      this.InstalledOptionSet.Enabled = ((bool)(resources.GetObject("InstalledOptionSet.Enabled")));
      this.errorProvider.SetError(this.InstalledOptionSet, resources.GetString("InstalledOptionSet.Error"));
      this.InstalledOptionSet.Font = ((System.Drawing.Font)(resources.GetObject("InstalledOptionSet.Font")));
      this.InstalledOptionSet.FullRowSelect = true;
      this.InstalledOptionSet.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
      this.errorProvider.SetIconAlignment(this.InstalledOptionSet, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("InstalledOptionSet.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.InstalledOptionSet, ((int)(resources.GetObject("InstalledOptionSet.IconPadding"))));
      this.InstalledOptionSet.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("InstalledOptionSet.ImeMode")));
      this.InstalledOptionSet.LabelWrap = ((bool)(resources.GetObject("InstalledOptionSet.LabelWrap")));
      this.InstalledOptionSet.Location = ((System.Drawing.Point)(resources.GetObject("InstalledOptionSet.Location")));
      this.InstalledOptionSet.MultiSelect = false;
      this.InstalledOptionSet.Name = "InstalledOptionSet";
      this.InstalledOptionSet.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("InstalledOptionSet.RightToLeft")));
      this.InstalledOptionSet.Size = ((System.Drawing.Size)(resources.GetObject("InstalledOptionSet.Size")));
      this.InstalledOptionSet.Sorting = System.Windows.Forms.SortOrder.Ascending;
      this.InstalledOptionSet.TabIndex = ((int)(resources.GetObject("InstalledOptionSet.TabIndex")));
      this.InstalledOptionSet.Text = resources.GetString("InstalledOptionSet.Text");
      this.InstalledOptionSet.View = System.Windows.Forms.View.Details;
      this.InstalledOptionSet.Visible = ((bool)(resources.GetObject("InstalledOptionSet.Visible")));
      this.InstalledOptionSet.SelectedIndexChanged += new System.EventHandler(this.InstalledOptions_SelectedIndexChanged);
      // 
      // columnHeader9
      // 
      this.columnHeader9.Text = resources.GetString("columnHeader9.Text");
      this.columnHeader9.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("columnHeader9.TextAlign")));
      this.columnHeader9.Width = ((int)(resources.GetObject("columnHeader9.Width")));
      // 
      // AvailOptionSet
      // 
      this.AvailOptionSet.AccessibleDescription = resources.GetString("AvailOptionSet.AccessibleDescription");
      this.AvailOptionSet.AccessibleName = resources.GetString("AvailOptionSet.AccessibleName");
      this.AvailOptionSet.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("AvailOptionSet.Alignment")));
      this.AvailOptionSet.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("AvailOptionSet.Anchor")));
      this.AvailOptionSet.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("AvailOptionSet.BackgroundImage")));
      this.AvailOptionSet.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3});
      this.AvailOptionSet.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("AvailOptionSet.Dock")));
      this.AvailOptionSet.Enabled = ((bool)(resources.GetObject("AvailOptionSet.Enabled")));
      this.errorProvider.SetError(this.AvailOptionSet, resources.GetString("AvailOptionSet.Error"));
      this.AvailOptionSet.Font = ((System.Drawing.Font)(resources.GetObject("AvailOptionSet.Font")));
      this.AvailOptionSet.FullRowSelect = true;
      this.AvailOptionSet.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
      this.errorProvider.SetIconAlignment(this.AvailOptionSet, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("AvailOptionSet.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.AvailOptionSet, ((int)(resources.GetObject("AvailOptionSet.IconPadding"))));
      this.AvailOptionSet.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("AvailOptionSet.ImeMode")));
      this.AvailOptionSet.LabelWrap = ((bool)(resources.GetObject("AvailOptionSet.LabelWrap")));
      this.AvailOptionSet.Location = ((System.Drawing.Point)(resources.GetObject("AvailOptionSet.Location")));
      this.AvailOptionSet.MultiSelect = false;
      this.AvailOptionSet.Name = "AvailOptionSet";
      this.AvailOptionSet.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("AvailOptionSet.RightToLeft")));
      this.AvailOptionSet.Size = ((System.Drawing.Size)(resources.GetObject("AvailOptionSet.Size")));
      this.AvailOptionSet.Sorting = System.Windows.Forms.SortOrder.Ascending;
      this.AvailOptionSet.TabIndex = ((int)(resources.GetObject("AvailOptionSet.TabIndex")));
      this.AvailOptionSet.Text = resources.GetString("AvailOptionSet.Text");
      this.AvailOptionSet.View = System.Windows.Forms.View.Details;
      this.AvailOptionSet.Visible = ((bool)(resources.GetObject("AvailOptionSet.Visible")));
      this.AvailOptionSet.SelectedIndexChanged += new System.EventHandler(this.AvailOptions_SelectedIndexChanged);
      // 
      // columnHeader3
      // 
      this.columnHeader3.Text = resources.GetString("columnHeader3.Text");
      this.columnHeader3.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("columnHeader3.TextAlign")));
      this.columnHeader3.Width = ((int)(resources.GetObject("columnHeader3.Width")));
      // 
      // ultraTabPageControl6
      // 
      this.ultraTabPageControl6.AccessibleDescription = resources.GetString("ultraTabPageControl6.AccessibleDescription");
      this.ultraTabPageControl6.AccessibleName = resources.GetString("ultraTabPageControl6.AccessibleName");
      this.ultraTabPageControl6.AutoScroll = ((bool)(resources.GetObject("ultraTabPageControl6.AutoScroll")));
      this.ultraTabPageControl6.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ultraTabPageControl6.AutoScrollMargin")));
      this.ultraTabPageControl6.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ultraTabPageControl6.AutoScrollMinSize")));
      this.ultraTabPageControl6.Controls.Add(this.label2);
      this.ultraTabPageControl6.Controls.Add(this.cmbCommPort);
      this.ultraTabPageControl6.Controls.Add(this.label1);
      this.ultraTabPageControl6.Controls.Add(this.lblNetworkSettings);
      this.ultraTabPageControl6.Controls.Add(this.lblSerialSettings);
      this.ultraTabPageControl6.Controls.Add(this.disconnectedPictureBox);
      this.ultraTabPageControl6.Controls.Add(this.serialPictureBox);
      this.ultraTabPageControl6.Controls.Add(this.networkPictureBox);
      this.ultraTabPageControl6.Controls.Add(this.rbDisconnected);
      this.ultraTabPageControl6.Controls.Add(this.rbNetworkConn);
      this.ultraTabPageControl6.Controls.Add(this.rbSerialConn);
      this.ultraTabPageControl6.Enabled = ((bool)(resources.GetObject("ultraTabPageControl6.Enabled")));
      this.errorProvider.SetError(this.ultraTabPageControl6, resources.GetString("ultraTabPageControl6.Error"));
      this.ultraTabPageControl6.Font = ((System.Drawing.Font)(resources.GetObject("ultraTabPageControl6.Font")));
      this.errorProvider.SetIconAlignment(this.ultraTabPageControl6, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraTabPageControl6.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.ultraTabPageControl6, ((int)(resources.GetObject("ultraTabPageControl6.IconPadding"))));
      this.ultraTabPageControl6.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ultraTabPageControl6.ImeMode")));
      this.ultraTabPageControl6.Location = ((System.Drawing.Point)(resources.GetObject("ultraTabPageControl6.Location")));
      this.ultraTabPageControl6.Name = "ultraTabPageControl6";
      this.ultraTabPageControl6.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ultraTabPageControl6.RightToLeft")));
      this.ultraTabPageControl6.Size = ((System.Drawing.Size)(resources.GetObject("ultraTabPageControl6.Size")));
      // 
      // label2
      // 
      this.label2.AccessibleDescription = resources.GetString("label2.AccessibleDescription");
      this.label2.AccessibleName = resources.GetString("label2.AccessibleName");
      this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label2.Anchor")));
      this.label2.AutoSize = ((bool)(resources.GetObject("label2.AutoSize")));
      this.label2.BackColor = System.Drawing.Color.Transparent;
      this.label2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label2.Dock")));
      this.label2.Enabled = ((bool)(resources.GetObject("label2.Enabled")));
      this.errorProvider.SetError(this.label2, resources.GetString("label2.Error"));
      this.label2.Font = ((System.Drawing.Font)(resources.GetObject("label2.Font")));
      this.errorProvider.SetIconAlignment(this.label2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label2.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.label2, ((int)(resources.GetObject("label2.IconPadding"))));
      this.label2.Image = ((System.Drawing.Image)(resources.GetObject("label2.Image")));
      this.label2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label2.ImageAlign")));
      this.label2.ImageIndex = ((int)(resources.GetObject("label2.ImageIndex")));
      this.label2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label2.ImeMode")));
      this.label2.Location = ((System.Drawing.Point)(resources.GetObject("label2.Location")));
      this.label2.Name = "label2";
      this.label2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label2.RightToLeft")));
      this.label2.Size = ((System.Drawing.Size)(resources.GetObject("label2.Size")));
      this.label2.TabIndex = ((int)(resources.GetObject("label2.TabIndex")));
      this.label2.Text = resources.GetString("label2.Text");
      this.label2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label2.TextAlign")));
      this.label2.Visible = ((bool)(resources.GetObject("label2.Visible")));
      // 
      // cmbCommPort
      // 
      this.cmbCommPort.AccessibleDescription = resources.GetString("cmbCommPort.AccessibleDescription");
      this.cmbCommPort.AccessibleName = resources.GetString("cmbCommPort.AccessibleName");
      this.cmbCommPort.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cmbCommPort.Anchor")));
      this.cmbCommPort.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmbCommPort.BackgroundImage")));
      this.cmbCommPort.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cmbCommPort.Dock")));
      this.cmbCommPort.Enabled = ((bool)(resources.GetObject("cmbCommPort.Enabled")));
      this.errorProvider.SetError(this.cmbCommPort, resources.GetString("cmbCommPort.Error"));
      this.cmbCommPort.Font = ((System.Drawing.Font)(resources.GetObject("cmbCommPort.Font")));
      this.errorProvider.SetIconAlignment(this.cmbCommPort, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbCommPort.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.cmbCommPort, ((int)(resources.GetObject("cmbCommPort.IconPadding"))));
      this.cmbCommPort.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cmbCommPort.ImeMode")));
      this.cmbCommPort.IntegralHeight = ((bool)(resources.GetObject("cmbCommPort.IntegralHeight")));
      this.cmbCommPort.ItemHeight = ((int)(resources.GetObject("cmbCommPort.ItemHeight")));
      this.cmbCommPort.Location = ((System.Drawing.Point)(resources.GetObject("cmbCommPort.Location")));
      this.cmbCommPort.MaxDropDownItems = ((int)(resources.GetObject("cmbCommPort.MaxDropDownItems")));
      this.cmbCommPort.MaxLength = ((int)(resources.GetObject("cmbCommPort.MaxLength")));
      this.cmbCommPort.Name = "cmbCommPort";
      this.cmbCommPort.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cmbCommPort.RightToLeft")));
      this.cmbCommPort.Size = ((System.Drawing.Size)(resources.GetObject("cmbCommPort.Size")));
      this.cmbCommPort.TabIndex = ((int)(resources.GetObject("cmbCommPort.TabIndex")));
      this.cmbCommPort.Text = resources.GetString("cmbCommPort.Text");
      this.cmbCommPort.Visible = ((bool)(resources.GetObject("cmbCommPort.Visible")));
      this.cmbCommPort.SelectedIndexChanged += new System.EventHandler(this.cmbCommPort_SelectedIndexChanged);
      // 
      // label1
      // 
      this.label1.AccessibleDescription = resources.GetString("label1.AccessibleDescription");
      this.label1.AccessibleName = resources.GetString("label1.AccessibleName");
      this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label1.Anchor")));
      this.label1.AutoSize = ((bool)(resources.GetObject("label1.AutoSize")));
      this.label1.BackColor = System.Drawing.Color.Transparent;
      this.label1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label1.Dock")));
      this.label1.Enabled = ((bool)(resources.GetObject("label1.Enabled")));
      this.errorProvider.SetError(this.label1, resources.GetString("label1.Error"));
      this.label1.Font = ((System.Drawing.Font)(resources.GetObject("label1.Font")));
      this.errorProvider.SetIconAlignment(this.label1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label1.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.label1, ((int)(resources.GetObject("label1.IconPadding"))));
      this.label1.Image = ((System.Drawing.Image)(resources.GetObject("label1.Image")));
      this.label1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.ImageAlign")));
      this.label1.ImageIndex = ((int)(resources.GetObject("label1.ImageIndex")));
      this.label1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label1.ImeMode")));
      this.label1.Location = ((System.Drawing.Point)(resources.GetObject("label1.Location")));
      this.label1.Name = "label1";
      this.label1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label1.RightToLeft")));
      this.label1.Size = ((System.Drawing.Size)(resources.GetObject("label1.Size")));
      this.label1.TabIndex = ((int)(resources.GetObject("label1.TabIndex")));
      this.label1.Text = resources.GetString("label1.Text");
      this.label1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.TextAlign")));
      this.label1.Visible = ((bool)(resources.GetObject("label1.Visible")));
      // 
      // lblNetworkSettings
      // 
      this.lblNetworkSettings.AccessibleDescription = resources.GetString("lblNetworkSettings.AccessibleDescription");
      this.lblNetworkSettings.AccessibleName = resources.GetString("lblNetworkSettings.AccessibleName");
      this.lblNetworkSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblNetworkSettings.Anchor")));
      this.lblNetworkSettings.AutoSize = ((bool)(resources.GetObject("lblNetworkSettings.AutoSize")));
      this.lblNetworkSettings.BackColor = System.Drawing.Color.Transparent;
      this.lblNetworkSettings.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblNetworkSettings.Dock")));
      this.lblNetworkSettings.Enabled = ((bool)(resources.GetObject("lblNetworkSettings.Enabled")));
      this.errorProvider.SetError(this.lblNetworkSettings, resources.GetString("lblNetworkSettings.Error"));
      this.lblNetworkSettings.Font = ((System.Drawing.Font)(resources.GetObject("lblNetworkSettings.Font")));
      this.errorProvider.SetIconAlignment(this.lblNetworkSettings, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblNetworkSettings.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.lblNetworkSettings, ((int)(resources.GetObject("lblNetworkSettings.IconPadding"))));
      this.lblNetworkSettings.Image = ((System.Drawing.Image)(resources.GetObject("lblNetworkSettings.Image")));
      this.lblNetworkSettings.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNetworkSettings.ImageAlign")));
      this.lblNetworkSettings.ImageIndex = ((int)(resources.GetObject("lblNetworkSettings.ImageIndex")));
      this.lblNetworkSettings.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblNetworkSettings.ImeMode")));
      this.lblNetworkSettings.Location = ((System.Drawing.Point)(resources.GetObject("lblNetworkSettings.Location")));
      this.lblNetworkSettings.Name = "lblNetworkSettings";
      this.lblNetworkSettings.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblNetworkSettings.RightToLeft")));
      this.lblNetworkSettings.Size = ((System.Drawing.Size)(resources.GetObject("lblNetworkSettings.Size")));
      this.lblNetworkSettings.TabIndex = ((int)(resources.GetObject("lblNetworkSettings.TabIndex")));
      this.lblNetworkSettings.Text = resources.GetString("lblNetworkSettings.Text");
      this.lblNetworkSettings.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNetworkSettings.TextAlign")));
      this.lblNetworkSettings.Visible = ((bool)(resources.GetObject("lblNetworkSettings.Visible")));
      // 
      // lblSerialSettings
      // 
      this.lblSerialSettings.AccessibleDescription = resources.GetString("lblSerialSettings.AccessibleDescription");
      this.lblSerialSettings.AccessibleName = resources.GetString("lblSerialSettings.AccessibleName");
      this.lblSerialSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblSerialSettings.Anchor")));
      this.lblSerialSettings.AutoSize = ((bool)(resources.GetObject("lblSerialSettings.AutoSize")));
      this.lblSerialSettings.BackColor = System.Drawing.Color.Transparent;
      this.lblSerialSettings.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblSerialSettings.Dock")));
      this.lblSerialSettings.Enabled = ((bool)(resources.GetObject("lblSerialSettings.Enabled")));
      this.errorProvider.SetError(this.lblSerialSettings, resources.GetString("lblSerialSettings.Error"));
      this.lblSerialSettings.Font = ((System.Drawing.Font)(resources.GetObject("lblSerialSettings.Font")));
      this.errorProvider.SetIconAlignment(this.lblSerialSettings, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblSerialSettings.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.lblSerialSettings, ((int)(resources.GetObject("lblSerialSettings.IconPadding"))));
      this.lblSerialSettings.Image = ((System.Drawing.Image)(resources.GetObject("lblSerialSettings.Image")));
      this.lblSerialSettings.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSerialSettings.ImageAlign")));
      this.lblSerialSettings.ImageIndex = ((int)(resources.GetObject("lblSerialSettings.ImageIndex")));
      this.lblSerialSettings.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblSerialSettings.ImeMode")));
      this.lblSerialSettings.Location = ((System.Drawing.Point)(resources.GetObject("lblSerialSettings.Location")));
      this.lblSerialSettings.Name = "lblSerialSettings";
      this.lblSerialSettings.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblSerialSettings.RightToLeft")));
      this.lblSerialSettings.Size = ((System.Drawing.Size)(resources.GetObject("lblSerialSettings.Size")));
      this.lblSerialSettings.TabIndex = ((int)(resources.GetObject("lblSerialSettings.TabIndex")));
      this.lblSerialSettings.Text = resources.GetString("lblSerialSettings.Text");
      this.lblSerialSettings.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSerialSettings.TextAlign")));
      this.lblSerialSettings.Visible = ((bool)(resources.GetObject("lblSerialSettings.Visible")));
      // 
      // disconnectedPictureBox
      // 
      this.disconnectedPictureBox.AccessibleDescription = resources.GetString("disconnectedPictureBox.AccessibleDescription");
      this.disconnectedPictureBox.AccessibleName = resources.GetString("disconnectedPictureBox.AccessibleName");
      this.disconnectedPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("disconnectedPictureBox.Anchor")));
      this.disconnectedPictureBox.BackColor = System.Drawing.Color.Transparent;
      this.disconnectedPictureBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("disconnectedPictureBox.BackgroundImage")));
      this.disconnectedPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.disconnectedPictureBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("disconnectedPictureBox.Dock")));
      this.disconnectedPictureBox.Enabled = ((bool)(resources.GetObject("disconnectedPictureBox.Enabled")));
      this.errorProvider.SetError(this.disconnectedPictureBox, resources.GetString("disconnectedPictureBox.Error"));
      this.disconnectedPictureBox.Font = ((System.Drawing.Font)(resources.GetObject("disconnectedPictureBox.Font")));
      this.errorProvider.SetIconAlignment(this.disconnectedPictureBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("disconnectedPictureBox.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.disconnectedPictureBox, ((int)(resources.GetObject("disconnectedPictureBox.IconPadding"))));
      this.disconnectedPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("disconnectedPictureBox.Image")));
      this.disconnectedPictureBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("disconnectedPictureBox.ImeMode")));
      this.disconnectedPictureBox.Location = ((System.Drawing.Point)(resources.GetObject("disconnectedPictureBox.Location")));
      this.disconnectedPictureBox.Name = "disconnectedPictureBox";
      this.disconnectedPictureBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("disconnectedPictureBox.RightToLeft")));
      this.disconnectedPictureBox.Size = ((System.Drawing.Size)(resources.GetObject("disconnectedPictureBox.Size")));
      this.disconnectedPictureBox.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("disconnectedPictureBox.SizeMode")));
      this.disconnectedPictureBox.TabIndex = ((int)(resources.GetObject("disconnectedPictureBox.TabIndex")));
      this.disconnectedPictureBox.TabStop = false;
      this.disconnectedPictureBox.Text = resources.GetString("disconnectedPictureBox.Text");
      this.disconnectedPictureBox.Visible = ((bool)(resources.GetObject("disconnectedPictureBox.Visible")));
      // 
      // serialPictureBox
      // 
      this.serialPictureBox.AccessibleDescription = resources.GetString("serialPictureBox.AccessibleDescription");
      this.serialPictureBox.AccessibleName = resources.GetString("serialPictureBox.AccessibleName");
      this.serialPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("serialPictureBox.Anchor")));
      this.serialPictureBox.BackColor = System.Drawing.Color.Transparent;
      this.serialPictureBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("serialPictureBox.BackgroundImage")));
      this.serialPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.serialPictureBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("serialPictureBox.Dock")));
      this.serialPictureBox.Enabled = ((bool)(resources.GetObject("serialPictureBox.Enabled")));
      this.errorProvider.SetError(this.serialPictureBox, resources.GetString("serialPictureBox.Error"));
      this.serialPictureBox.Font = ((System.Drawing.Font)(resources.GetObject("serialPictureBox.Font")));
      this.errorProvider.SetIconAlignment(this.serialPictureBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("serialPictureBox.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.serialPictureBox, ((int)(resources.GetObject("serialPictureBox.IconPadding"))));
      this.serialPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("serialPictureBox.Image")));
      this.serialPictureBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("serialPictureBox.ImeMode")));
      this.serialPictureBox.Location = ((System.Drawing.Point)(resources.GetObject("serialPictureBox.Location")));
      this.serialPictureBox.Name = "serialPictureBox";
      this.serialPictureBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("serialPictureBox.RightToLeft")));
      this.serialPictureBox.Size = ((System.Drawing.Size)(resources.GetObject("serialPictureBox.Size")));
      this.serialPictureBox.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("serialPictureBox.SizeMode")));
      this.serialPictureBox.TabIndex = ((int)(resources.GetObject("serialPictureBox.TabIndex")));
      this.serialPictureBox.TabStop = false;
      this.serialPictureBox.Text = resources.GetString("serialPictureBox.Text");
      this.serialPictureBox.Visible = ((bool)(resources.GetObject("serialPictureBox.Visible")));
      // 
      // networkPictureBox
      // 
      this.networkPictureBox.AccessibleDescription = resources.GetString("networkPictureBox.AccessibleDescription");
      this.networkPictureBox.AccessibleName = resources.GetString("networkPictureBox.AccessibleName");
      this.networkPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("networkPictureBox.Anchor")));
      this.networkPictureBox.BackColor = System.Drawing.Color.Transparent;
      this.networkPictureBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("networkPictureBox.BackgroundImage")));
      this.networkPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.networkPictureBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("networkPictureBox.Dock")));
      this.networkPictureBox.Enabled = ((bool)(resources.GetObject("networkPictureBox.Enabled")));
      this.errorProvider.SetError(this.networkPictureBox, resources.GetString("networkPictureBox.Error"));
      this.networkPictureBox.Font = ((System.Drawing.Font)(resources.GetObject("networkPictureBox.Font")));
      this.errorProvider.SetIconAlignment(this.networkPictureBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("networkPictureBox.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.networkPictureBox, ((int)(resources.GetObject("networkPictureBox.IconPadding"))));
      this.networkPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("networkPictureBox.Image")));
      this.networkPictureBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("networkPictureBox.ImeMode")));
      this.networkPictureBox.Location = ((System.Drawing.Point)(resources.GetObject("networkPictureBox.Location")));
      this.networkPictureBox.Name = "networkPictureBox";
      this.networkPictureBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("networkPictureBox.RightToLeft")));
      this.networkPictureBox.Size = ((System.Drawing.Size)(resources.GetObject("networkPictureBox.Size")));
      this.networkPictureBox.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("networkPictureBox.SizeMode")));
      this.networkPictureBox.TabIndex = ((int)(resources.GetObject("networkPictureBox.TabIndex")));
      this.networkPictureBox.TabStop = false;
      this.networkPictureBox.Text = resources.GetString("networkPictureBox.Text");
      this.networkPictureBox.Visible = ((bool)(resources.GetObject("networkPictureBox.Visible")));
      // 
      // rbDisconnected
      // 
      this.rbDisconnected.AccessibleDescription = resources.GetString("rbDisconnected.AccessibleDescription");
      this.rbDisconnected.AccessibleName = resources.GetString("rbDisconnected.AccessibleName");
      this.rbDisconnected.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbDisconnected.Anchor")));
      this.rbDisconnected.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbDisconnected.Appearance")));
      this.rbDisconnected.BackColor = System.Drawing.Color.Transparent;
      this.rbDisconnected.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbDisconnected.BackgroundImage")));
      this.rbDisconnected.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbDisconnected.CheckAlign")));
      this.rbDisconnected.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbDisconnected.Dock")));
      this.rbDisconnected.Enabled = ((bool)(resources.GetObject("rbDisconnected.Enabled")));
      this.errorProvider.SetError(this.rbDisconnected, resources.GetString("rbDisconnected.Error"));
      this.rbDisconnected.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbDisconnected.FlatStyle")));
      this.rbDisconnected.Font = ((System.Drawing.Font)(resources.GetObject("rbDisconnected.Font")));
      this.errorProvider.SetIconAlignment(this.rbDisconnected, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rbDisconnected.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.rbDisconnected, ((int)(resources.GetObject("rbDisconnected.IconPadding"))));
      this.rbDisconnected.Image = ((System.Drawing.Image)(resources.GetObject("rbDisconnected.Image")));
      this.rbDisconnected.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbDisconnected.ImageAlign")));
      this.rbDisconnected.ImageIndex = ((int)(resources.GetObject("rbDisconnected.ImageIndex")));
      this.rbDisconnected.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbDisconnected.ImeMode")));
      this.rbDisconnected.Location = ((System.Drawing.Point)(resources.GetObject("rbDisconnected.Location")));
      this.rbDisconnected.Name = "rbDisconnected";
      this.rbDisconnected.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbDisconnected.RightToLeft")));
      this.rbDisconnected.Size = ((System.Drawing.Size)(resources.GetObject("rbDisconnected.Size")));
      this.rbDisconnected.TabIndex = ((int)(resources.GetObject("rbDisconnected.TabIndex")));
      this.rbDisconnected.Text = resources.GetString("rbDisconnected.Text");
      this.rbDisconnected.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbDisconnected.TextAlign")));
      this.rbDisconnected.Visible = ((bool)(resources.GetObject("rbDisconnected.Visible")));
      this.rbDisconnected.CheckedChanged += new System.EventHandler(this.radioButton3_CheckedChanged);
      // 
      // rbNetworkConn
      // 
      this.rbNetworkConn.AccessibleDescription = resources.GetString("rbNetworkConn.AccessibleDescription");
      this.rbNetworkConn.AccessibleName = resources.GetString("rbNetworkConn.AccessibleName");
      this.rbNetworkConn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbNetworkConn.Anchor")));
      this.rbNetworkConn.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbNetworkConn.Appearance")));
      this.rbNetworkConn.BackColor = System.Drawing.Color.Transparent;
      this.rbNetworkConn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbNetworkConn.BackgroundImage")));
      this.rbNetworkConn.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbNetworkConn.CheckAlign")));
      this.rbNetworkConn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbNetworkConn.Dock")));
      this.rbNetworkConn.Enabled = ((bool)(resources.GetObject("rbNetworkConn.Enabled")));
      this.errorProvider.SetError(this.rbNetworkConn, resources.GetString("rbNetworkConn.Error"));
      this.rbNetworkConn.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbNetworkConn.FlatStyle")));
      this.rbNetworkConn.Font = ((System.Drawing.Font)(resources.GetObject("rbNetworkConn.Font")));
      this.errorProvider.SetIconAlignment(this.rbNetworkConn, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rbNetworkConn.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.rbNetworkConn, ((int)(resources.GetObject("rbNetworkConn.IconPadding"))));
      this.rbNetworkConn.Image = ((System.Drawing.Image)(resources.GetObject("rbNetworkConn.Image")));
      this.rbNetworkConn.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbNetworkConn.ImageAlign")));
      this.rbNetworkConn.ImageIndex = ((int)(resources.GetObject("rbNetworkConn.ImageIndex")));
      this.rbNetworkConn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbNetworkConn.ImeMode")));
      this.rbNetworkConn.Location = ((System.Drawing.Point)(resources.GetObject("rbNetworkConn.Location")));
      this.rbNetworkConn.Name = "rbNetworkConn";
      this.rbNetworkConn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbNetworkConn.RightToLeft")));
      this.rbNetworkConn.Size = ((System.Drawing.Size)(resources.GetObject("rbNetworkConn.Size")));
      this.rbNetworkConn.TabIndex = ((int)(resources.GetObject("rbNetworkConn.TabIndex")));
      this.rbNetworkConn.Text = resources.GetString("rbNetworkConn.Text");
      this.rbNetworkConn.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbNetworkConn.TextAlign")));
      this.rbNetworkConn.Visible = ((bool)(resources.GetObject("rbNetworkConn.Visible")));
      this.rbNetworkConn.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
      // 
      // rbSerialConn
      // 
      this.rbSerialConn.AccessibleDescription = resources.GetString("rbSerialConn.AccessibleDescription");
      this.rbSerialConn.AccessibleName = resources.GetString("rbSerialConn.AccessibleName");
      this.rbSerialConn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbSerialConn.Anchor")));
      this.rbSerialConn.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbSerialConn.Appearance")));
      this.rbSerialConn.BackColor = System.Drawing.Color.Transparent;
      this.rbSerialConn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbSerialConn.BackgroundImage")));
      this.rbSerialConn.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbSerialConn.CheckAlign")));
      this.rbSerialConn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbSerialConn.Dock")));
      this.rbSerialConn.Enabled = ((bool)(resources.GetObject("rbSerialConn.Enabled")));
      this.errorProvider.SetError(this.rbSerialConn, resources.GetString("rbSerialConn.Error"));
      this.rbSerialConn.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbSerialConn.FlatStyle")));
      this.rbSerialConn.Font = ((System.Drawing.Font)(resources.GetObject("rbSerialConn.Font")));
      this.errorProvider.SetIconAlignment(this.rbSerialConn, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rbSerialConn.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.rbSerialConn, ((int)(resources.GetObject("rbSerialConn.IconPadding"))));
      this.rbSerialConn.Image = ((System.Drawing.Image)(resources.GetObject("rbSerialConn.Image")));
      this.rbSerialConn.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbSerialConn.ImageAlign")));
      this.rbSerialConn.ImageIndex = ((int)(resources.GetObject("rbSerialConn.ImageIndex")));
      this.rbSerialConn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbSerialConn.ImeMode")));
      this.rbSerialConn.Location = ((System.Drawing.Point)(resources.GetObject("rbSerialConn.Location")));
      this.rbSerialConn.Name = "rbSerialConn";
      this.rbSerialConn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbSerialConn.RightToLeft")));
      this.rbSerialConn.Size = ((System.Drawing.Size)(resources.GetObject("rbSerialConn.Size")));
      this.rbSerialConn.TabIndex = ((int)(resources.GetObject("rbSerialConn.TabIndex")));
      this.rbSerialConn.Text = resources.GetString("rbSerialConn.Text");
      this.rbSerialConn.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbSerialConn.TextAlign")));
      this.rbSerialConn.Visible = ((bool)(resources.GetObject("rbSerialConn.Visible")));
      this.rbSerialConn.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
      // 
      // lblAlias
      // 
      this.lblAlias.AccessibleDescription = resources.GetString("lblAlias.AccessibleDescription");
      this.lblAlias.AccessibleName = resources.GetString("lblAlias.AccessibleName");
      this.lblAlias.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblAlias.Anchor")));
      this.lblAlias.AutoSize = ((bool)(resources.GetObject("lblAlias.AutoSize")));
      this.lblAlias.BackColor = System.Drawing.Color.Transparent;
      this.lblAlias.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lblAlias.BackgroundImage")));
      this.lblAlias.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblAlias.Dock")));
      this.lblAlias.Enabled = ((bool)(resources.GetObject("lblAlias.Enabled")));
      this.errorProvider.SetError(this.lblAlias, resources.GetString("lblAlias.Error"));
      this.lblAlias.Font = ((System.Drawing.Font)(resources.GetObject("lblAlias.Font")));
      this.errorProvider.SetIconAlignment(this.lblAlias, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblAlias.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.lblAlias, ((int)(resources.GetObject("lblAlias.IconPadding"))));
      this.lblAlias.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblAlias.ImeMode")));
      this.lblAlias.Location = ((System.Drawing.Point)(resources.GetObject("lblAlias.Location")));
      this.lblAlias.Name = "lblAlias";
      this.lblAlias.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblAlias.RightToLeft")));
      this.lblAlias.Size = ((System.Drawing.Size)(resources.GetObject("lblAlias.Size")));
      this.lblAlias.TabIndex = ((int)(resources.GetObject("lblAlias.TabIndex")));
      this.lblAlias.Text = resources.GetString("lblAlias.Text");
      this.lblAlias.Visible = ((bool)(resources.GetObject("lblAlias.Visible")));
      // 
      // ultraLabelAliasText
      // 
      this.ultraLabelAliasText.AccessibleDescription = resources.GetString("ultraLabelAliasText.AccessibleDescription");
      this.ultraLabelAliasText.AccessibleName = resources.GetString("ultraLabelAliasText.AccessibleName");
      this.ultraLabelAliasText.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ultraLabelAliasText.Anchor")));
      this.ultraLabelAliasText.AutoSize = ((bool)(resources.GetObject("ultraLabelAliasText.AutoSize")));
      this.ultraLabelAliasText.BackColor = System.Drawing.Color.Transparent;
      this.ultraLabelAliasText.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ultraLabelAliasText.BackgroundImage")));
      this.ultraLabelAliasText.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ultraLabelAliasText.Dock")));
      this.ultraLabelAliasText.Enabled = ((bool)(resources.GetObject("ultraLabelAliasText.Enabled")));
      this.errorProvider.SetError(this.ultraLabelAliasText, resources.GetString("ultraLabelAliasText.Error"));
      this.ultraLabelAliasText.Font = ((System.Drawing.Font)(resources.GetObject("ultraLabelAliasText.Font")));
      this.errorProvider.SetIconAlignment(this.ultraLabelAliasText, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraLabelAliasText.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.ultraLabelAliasText, ((int)(resources.GetObject("ultraLabelAliasText.IconPadding"))));
      this.ultraLabelAliasText.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ultraLabelAliasText.ImeMode")));
      this.ultraLabelAliasText.Location = ((System.Drawing.Point)(resources.GetObject("ultraLabelAliasText.Location")));
      this.ultraLabelAliasText.Name = "ultraLabelAliasText";
      this.ultraLabelAliasText.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ultraLabelAliasText.RightToLeft")));
      this.ultraLabelAliasText.Size = ((System.Drawing.Size)(resources.GetObject("ultraLabelAliasText.Size")));
      this.ultraLabelAliasText.TabIndex = ((int)(resources.GetObject("ultraLabelAliasText.TabIndex")));
      this.ultraLabelAliasText.Text = resources.GetString("ultraLabelAliasText.Text");
      this.ultraLabelAliasText.Visible = ((bool)(resources.GetObject("ultraLabelAliasText.Visible")));
      // 
      // lblPhWidth
      // 
      this.lblPhWidth.AccessibleDescription = resources.GetString("lblPhWidth.AccessibleDescription");
      this.lblPhWidth.AccessibleName = resources.GetString("lblPhWidth.AccessibleName");
      this.lblPhWidth.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblPhWidth.Anchor")));
      this.lblPhWidth.AutoSize = ((bool)(resources.GetObject("lblPhWidth.AutoSize")));
      this.lblPhWidth.BackColor = System.Drawing.Color.Transparent;
      this.lblPhWidth.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lblPhWidth.BackgroundImage")));
      this.lblPhWidth.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblPhWidth.Dock")));
      this.lblPhWidth.Enabled = ((bool)(resources.GetObject("lblPhWidth.Enabled")));
      this.errorProvider.SetError(this.lblPhWidth, resources.GetString("lblPhWidth.Error"));
      this.lblPhWidth.Font = ((System.Drawing.Font)(resources.GetObject("lblPhWidth.Font")));
      this.errorProvider.SetIconAlignment(this.lblPhWidth, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblPhWidth.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.lblPhWidth, ((int)(resources.GetObject("lblPhWidth.IconPadding"))));
      this.lblPhWidth.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblPhWidth.ImeMode")));
      this.lblPhWidth.Location = ((System.Drawing.Point)(resources.GetObject("lblPhWidth.Location")));
      this.lblPhWidth.Name = "lblPhWidth";
      this.lblPhWidth.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblPhWidth.RightToLeft")));
      this.lblPhWidth.Size = ((System.Drawing.Size)(resources.GetObject("lblPhWidth.Size")));
      this.lblPhWidth.TabIndex = ((int)(resources.GetObject("lblPhWidth.TabIndex")));
      this.lblPhWidth.Text = resources.GetString("lblPhWidth.Text");
      this.lblPhWidth.Visible = ((bool)(resources.GetObject("lblPhWidth.Visible")));
      // 
      // ultraLabel12
      // 
      this.ultraLabel12.AccessibleDescription = resources.GetString("ultraLabel12.AccessibleDescription");
      this.ultraLabel12.AccessibleName = resources.GetString("ultraLabel12.AccessibleName");
      this.ultraLabel12.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ultraLabel12.Anchor")));
      this.ultraLabel12.AutoSize = ((bool)(resources.GetObject("ultraLabel12.AutoSize")));
      this.ultraLabel12.BackColor = System.Drawing.Color.Transparent;
      this.ultraLabel12.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ultraLabel12.BackgroundImage")));
      this.ultraLabel12.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ultraLabel12.Dock")));
      this.ultraLabel12.Enabled = ((bool)(resources.GetObject("ultraLabel12.Enabled")));
      this.errorProvider.SetError(this.ultraLabel12, resources.GetString("ultraLabel12.Error"));
      this.ultraLabel12.Font = ((System.Drawing.Font)(resources.GetObject("ultraLabel12.Font")));
      this.errorProvider.SetIconAlignment(this.ultraLabel12, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraLabel12.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.ultraLabel12, ((int)(resources.GetObject("ultraLabel12.IconPadding"))));
      this.ultraLabel12.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ultraLabel12.ImeMode")));
      this.ultraLabel12.Location = ((System.Drawing.Point)(resources.GetObject("ultraLabel12.Location")));
      this.ultraLabel12.Name = "ultraLabel12";
      this.ultraLabel12.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ultraLabel12.RightToLeft")));
      this.ultraLabel12.Size = ((System.Drawing.Size)(resources.GetObject("ultraLabel12.Size")));
      this.ultraLabel12.TabIndex = ((int)(resources.GetObject("ultraLabel12.TabIndex")));
      this.ultraLabel12.Text = resources.GetString("ultraLabel12.Text");
      this.ultraLabel12.Visible = ((bool)(resources.GetObject("ultraLabel12.Visible")));
      // 
      // lblPhRes
      // 
      this.lblPhRes.AccessibleDescription = resources.GetString("lblPhRes.AccessibleDescription");
      this.lblPhRes.AccessibleName = resources.GetString("lblPhRes.AccessibleName");
      this.lblPhRes.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblPhRes.Anchor")));
      this.lblPhRes.AutoSize = ((bool)(resources.GetObject("lblPhRes.AutoSize")));
      this.lblPhRes.BackColor = System.Drawing.Color.Transparent;
      this.lblPhRes.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lblPhRes.BackgroundImage")));
      this.lblPhRes.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblPhRes.Dock")));
      this.lblPhRes.Enabled = ((bool)(resources.GetObject("lblPhRes.Enabled")));
      this.errorProvider.SetError(this.lblPhRes, resources.GetString("lblPhRes.Error"));
      this.lblPhRes.Font = ((System.Drawing.Font)(resources.GetObject("lblPhRes.Font")));
      this.errorProvider.SetIconAlignment(this.lblPhRes, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblPhRes.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.lblPhRes, ((int)(resources.GetObject("lblPhRes.IconPadding"))));
      this.lblPhRes.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblPhRes.ImeMode")));
      this.lblPhRes.Location = ((System.Drawing.Point)(resources.GetObject("lblPhRes.Location")));
      this.lblPhRes.Name = "lblPhRes";
      this.lblPhRes.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblPhRes.RightToLeft")));
      this.lblPhRes.Size = ((System.Drawing.Size)(resources.GetObject("lblPhRes.Size")));
      this.lblPhRes.TabIndex = ((int)(resources.GetObject("lblPhRes.TabIndex")));
      this.lblPhRes.Text = resources.GetString("lblPhRes.Text");
      this.lblPhRes.Visible = ((bool)(resources.GetObject("lblPhRes.Visible")));
      // 
      // ultraLabel10
      // 
      this.ultraLabel10.AccessibleDescription = resources.GetString("ultraLabel10.AccessibleDescription");
      this.ultraLabel10.AccessibleName = resources.GetString("ultraLabel10.AccessibleName");
      this.ultraLabel10.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ultraLabel10.Anchor")));
      this.ultraLabel10.AutoSize = ((bool)(resources.GetObject("ultraLabel10.AutoSize")));
      this.ultraLabel10.BackColor = System.Drawing.Color.Transparent;
      this.ultraLabel10.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ultraLabel10.BackgroundImage")));
      this.ultraLabel10.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ultraLabel10.Dock")));
      this.ultraLabel10.Enabled = ((bool)(resources.GetObject("ultraLabel10.Enabled")));
      this.errorProvider.SetError(this.ultraLabel10, resources.GetString("ultraLabel10.Error"));
      this.ultraLabel10.Font = ((System.Drawing.Font)(resources.GetObject("ultraLabel10.Font")));
      this.errorProvider.SetIconAlignment(this.ultraLabel10, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraLabel10.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.ultraLabel10, ((int)(resources.GetObject("ultraLabel10.IconPadding"))));
      this.ultraLabel10.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ultraLabel10.ImeMode")));
      this.ultraLabel10.Location = ((System.Drawing.Point)(resources.GetObject("ultraLabel10.Location")));
      this.ultraLabel10.Name = "ultraLabel10";
      this.ultraLabel10.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ultraLabel10.RightToLeft")));
      this.ultraLabel10.Size = ((System.Drawing.Size)(resources.GetObject("ultraLabel10.Size")));
      this.ultraLabel10.TabIndex = ((int)(resources.GetObject("ultraLabel10.TabIndex")));
      this.ultraLabel10.Text = resources.GetString("ultraLabel10.Text");
      this.ultraLabel10.Visible = ((bool)(resources.GetObject("ultraLabel10.Visible")));
      // 
      // lblFlash
      // 
      this.lblFlash.AccessibleDescription = resources.GetString("lblFlash.AccessibleDescription");
      this.lblFlash.AccessibleName = resources.GetString("lblFlash.AccessibleName");
      this.lblFlash.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblFlash.Anchor")));
      this.lblFlash.AutoSize = ((bool)(resources.GetObject("lblFlash.AutoSize")));
      this.lblFlash.BackColor = System.Drawing.Color.Transparent;
      this.lblFlash.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lblFlash.BackgroundImage")));
      this.lblFlash.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblFlash.Dock")));
      this.lblFlash.Enabled = ((bool)(resources.GetObject("lblFlash.Enabled")));
      this.errorProvider.SetError(this.lblFlash, resources.GetString("lblFlash.Error"));
      this.lblFlash.Font = ((System.Drawing.Font)(resources.GetObject("lblFlash.Font")));
      this.errorProvider.SetIconAlignment(this.lblFlash, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblFlash.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.lblFlash, ((int)(resources.GetObject("lblFlash.IconPadding"))));
      this.lblFlash.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblFlash.ImeMode")));
      this.lblFlash.Location = ((System.Drawing.Point)(resources.GetObject("lblFlash.Location")));
      this.lblFlash.Name = "lblFlash";
      this.lblFlash.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblFlash.RightToLeft")));
      this.lblFlash.Size = ((System.Drawing.Size)(resources.GetObject("lblFlash.Size")));
      this.lblFlash.TabIndex = ((int)(resources.GetObject("lblFlash.TabIndex")));
      this.lblFlash.Text = resources.GetString("lblFlash.Text");
      this.lblFlash.Visible = ((bool)(resources.GetObject("lblFlash.Visible")));
      // 
      // ultraLabel8
      // 
      this.ultraLabel8.AccessibleDescription = resources.GetString("ultraLabel8.AccessibleDescription");
      this.ultraLabel8.AccessibleName = resources.GetString("ultraLabel8.AccessibleName");
      this.ultraLabel8.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ultraLabel8.Anchor")));
      this.ultraLabel8.AutoSize = ((bool)(resources.GetObject("ultraLabel8.AutoSize")));
      this.ultraLabel8.BackColor = System.Drawing.Color.Transparent;
      this.ultraLabel8.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ultraLabel8.BackgroundImage")));
      this.ultraLabel8.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ultraLabel8.Dock")));
      this.ultraLabel8.Enabled = ((bool)(resources.GetObject("ultraLabel8.Enabled")));
      this.errorProvider.SetError(this.ultraLabel8, resources.GetString("ultraLabel8.Error"));
      this.ultraLabel8.Font = ((System.Drawing.Font)(resources.GetObject("ultraLabel8.Font")));
      this.errorProvider.SetIconAlignment(this.ultraLabel8, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraLabel8.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.ultraLabel8, ((int)(resources.GetObject("ultraLabel8.IconPadding"))));
      this.ultraLabel8.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ultraLabel8.ImeMode")));
      this.ultraLabel8.Location = ((System.Drawing.Point)(resources.GetObject("ultraLabel8.Location")));
      this.ultraLabel8.Name = "ultraLabel8";
      this.ultraLabel8.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ultraLabel8.RightToLeft")));
      this.ultraLabel8.Size = ((System.Drawing.Size)(resources.GetObject("ultraLabel8.Size")));
      this.ultraLabel8.TabIndex = ((int)(resources.GetObject("ultraLabel8.TabIndex")));
      this.ultraLabel8.Text = resources.GetString("ultraLabel8.Text");
      this.ultraLabel8.Visible = ((bool)(resources.GetObject("ultraLabel8.Visible")));
      // 
      // lblRam
      // 
      this.lblRam.AccessibleDescription = resources.GetString("lblRam.AccessibleDescription");
      this.lblRam.AccessibleName = resources.GetString("lblRam.AccessibleName");
      this.lblRam.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblRam.Anchor")));
      this.lblRam.AutoSize = ((bool)(resources.GetObject("lblRam.AutoSize")));
      this.lblRam.BackColor = System.Drawing.Color.Transparent;
      this.lblRam.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lblRam.BackgroundImage")));
      this.lblRam.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblRam.Dock")));
      this.lblRam.Enabled = ((bool)(resources.GetObject("lblRam.Enabled")));
      this.errorProvider.SetError(this.lblRam, resources.GetString("lblRam.Error"));
      this.lblRam.Font = ((System.Drawing.Font)(resources.GetObject("lblRam.Font")));
      this.errorProvider.SetIconAlignment(this.lblRam, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblRam.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.lblRam, ((int)(resources.GetObject("lblRam.IconPadding"))));
      this.lblRam.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblRam.ImeMode")));
      this.lblRam.Location = ((System.Drawing.Point)(resources.GetObject("lblRam.Location")));
      this.lblRam.Name = "lblRam";
      this.lblRam.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblRam.RightToLeft")));
      this.lblRam.Size = ((System.Drawing.Size)(resources.GetObject("lblRam.Size")));
      this.lblRam.TabIndex = ((int)(resources.GetObject("lblRam.TabIndex")));
      this.lblRam.Text = resources.GetString("lblRam.Text");
      this.lblRam.Visible = ((bool)(resources.GetObject("lblRam.Visible")));
      // 
      // ultraLabel6
      // 
      this.ultraLabel6.AccessibleDescription = resources.GetString("ultraLabel6.AccessibleDescription");
      this.ultraLabel6.AccessibleName = resources.GetString("ultraLabel6.AccessibleName");
      this.ultraLabel6.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ultraLabel6.Anchor")));
      this.ultraLabel6.AutoSize = ((bool)(resources.GetObject("ultraLabel6.AutoSize")));
      this.ultraLabel6.BackColor = System.Drawing.Color.Transparent;
      this.ultraLabel6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ultraLabel6.BackgroundImage")));
      this.ultraLabel6.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ultraLabel6.Dock")));
      this.ultraLabel6.Enabled = ((bool)(resources.GetObject("ultraLabel6.Enabled")));
      this.errorProvider.SetError(this.ultraLabel6, resources.GetString("ultraLabel6.Error"));
      this.ultraLabel6.Font = ((System.Drawing.Font)(resources.GetObject("ultraLabel6.Font")));
      this.errorProvider.SetIconAlignment(this.ultraLabel6, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraLabel6.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.ultraLabel6, ((int)(resources.GetObject("ultraLabel6.IconPadding"))));
      this.ultraLabel6.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ultraLabel6.ImeMode")));
      this.ultraLabel6.Location = ((System.Drawing.Point)(resources.GetObject("ultraLabel6.Location")));
      this.ultraLabel6.Name = "ultraLabel6";
      this.ultraLabel6.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ultraLabel6.RightToLeft")));
      this.ultraLabel6.Size = ((System.Drawing.Size)(resources.GetObject("ultraLabel6.Size")));
      this.ultraLabel6.TabIndex = ((int)(resources.GetObject("ultraLabel6.TabIndex")));
      this.ultraLabel6.Text = resources.GetString("ultraLabel6.Text");
      this.ultraLabel6.Visible = ((bool)(resources.GetObject("ultraLabel6.Visible")));
      // 
      // lblFirmware
      // 
      this.lblFirmware.AccessibleDescription = resources.GetString("lblFirmware.AccessibleDescription");
      this.lblFirmware.AccessibleName = resources.GetString("lblFirmware.AccessibleName");
      this.lblFirmware.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblFirmware.Anchor")));
      this.lblFirmware.AutoSize = ((bool)(resources.GetObject("lblFirmware.AutoSize")));
      this.lblFirmware.BackColor = System.Drawing.Color.Transparent;
      this.lblFirmware.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lblFirmware.BackgroundImage")));
      this.lblFirmware.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblFirmware.Dock")));
      this.lblFirmware.Enabled = ((bool)(resources.GetObject("lblFirmware.Enabled")));
      this.errorProvider.SetError(this.lblFirmware, resources.GetString("lblFirmware.Error"));
      this.lblFirmware.Font = ((System.Drawing.Font)(resources.GetObject("lblFirmware.Font")));
      this.errorProvider.SetIconAlignment(this.lblFirmware, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblFirmware.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.lblFirmware, ((int)(resources.GetObject("lblFirmware.IconPadding"))));
      this.lblFirmware.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblFirmware.ImeMode")));
      this.lblFirmware.Location = ((System.Drawing.Point)(resources.GetObject("lblFirmware.Location")));
      this.lblFirmware.Name = "lblFirmware";
      this.lblFirmware.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblFirmware.RightToLeft")));
      this.lblFirmware.Size = ((System.Drawing.Size)(resources.GetObject("lblFirmware.Size")));
      this.lblFirmware.TabIndex = ((int)(resources.GetObject("lblFirmware.TabIndex")));
      this.lblFirmware.Text = resources.GetString("lblFirmware.Text");
      this.lblFirmware.Visible = ((bool)(resources.GetObject("lblFirmware.Visible")));
      // 
      // ultraLabel4
      // 
      this.ultraLabel4.AccessibleDescription = resources.GetString("ultraLabel4.AccessibleDescription");
      this.ultraLabel4.AccessibleName = resources.GetString("ultraLabel4.AccessibleName");
      this.ultraLabel4.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ultraLabel4.Anchor")));
      this.ultraLabel4.AutoSize = ((bool)(resources.GetObject("ultraLabel4.AutoSize")));
      this.ultraLabel4.BackColor = System.Drawing.Color.Transparent;
      this.ultraLabel4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ultraLabel4.BackgroundImage")));
      this.ultraLabel4.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ultraLabel4.Dock")));
      this.ultraLabel4.Enabled = ((bool)(resources.GetObject("ultraLabel4.Enabled")));
      this.errorProvider.SetError(this.ultraLabel4, resources.GetString("ultraLabel4.Error"));
      this.ultraLabel4.Font = ((System.Drawing.Font)(resources.GetObject("ultraLabel4.Font")));
      this.errorProvider.SetIconAlignment(this.ultraLabel4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraLabel4.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.ultraLabel4, ((int)(resources.GetObject("ultraLabel4.IconPadding"))));
      this.ultraLabel4.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ultraLabel4.ImeMode")));
      this.ultraLabel4.Location = ((System.Drawing.Point)(resources.GetObject("ultraLabel4.Location")));
      this.ultraLabel4.Name = "ultraLabel4";
      this.ultraLabel4.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ultraLabel4.RightToLeft")));
      this.ultraLabel4.Size = ((System.Drawing.Size)(resources.GetObject("ultraLabel4.Size")));
      this.ultraLabel4.TabIndex = ((int)(resources.GetObject("ultraLabel4.TabIndex")));
      this.ultraLabel4.Text = resources.GetString("ultraLabel4.Text");
      this.ultraLabel4.Visible = ((bool)(resources.GetObject("ultraLabel4.Visible")));
      // 
      // lblModel
      // 
      this.lblModel.AccessibleDescription = resources.GetString("lblModel.AccessibleDescription");
      this.lblModel.AccessibleName = resources.GetString("lblModel.AccessibleName");
      this.lblModel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblModel.Anchor")));
      this.lblModel.AutoSize = ((bool)(resources.GetObject("lblModel.AutoSize")));
      this.lblModel.BackColor = System.Drawing.Color.Transparent;
      this.lblModel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lblModel.BackgroundImage")));
      this.lblModel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblModel.Dock")));
      this.lblModel.Enabled = ((bool)(resources.GetObject("lblModel.Enabled")));
      this.errorProvider.SetError(this.lblModel, resources.GetString("lblModel.Error"));
      this.lblModel.Font = ((System.Drawing.Font)(resources.GetObject("lblModel.Font")));
      this.errorProvider.SetIconAlignment(this.lblModel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblModel.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.lblModel, ((int)(resources.GetObject("lblModel.IconPadding"))));
      this.lblModel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblModel.ImeMode")));
      this.lblModel.Location = ((System.Drawing.Point)(resources.GetObject("lblModel.Location")));
      this.lblModel.Name = "lblModel";
      this.lblModel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblModel.RightToLeft")));
      this.lblModel.Size = ((System.Drawing.Size)(resources.GetObject("lblModel.Size")));
      this.lblModel.TabIndex = ((int)(resources.GetObject("lblModel.TabIndex")));
      this.lblModel.Text = resources.GetString("lblModel.Text");
      this.lblModel.Visible = ((bool)(resources.GetObject("lblModel.Visible")));
      // 
      // ultraLabel1
      // 
      this.ultraLabel1.AccessibleDescription = resources.GetString("ultraLabel1.AccessibleDescription");
      this.ultraLabel1.AccessibleName = resources.GetString("ultraLabel1.AccessibleName");
      this.ultraLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ultraLabel1.Anchor")));
      this.ultraLabel1.AutoSize = ((bool)(resources.GetObject("ultraLabel1.AutoSize")));
      this.ultraLabel1.BackColor = System.Drawing.Color.Transparent;
      this.ultraLabel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ultraLabel1.BackgroundImage")));
      this.ultraLabel1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ultraLabel1.Dock")));
      this.ultraLabel1.Enabled = ((bool)(resources.GetObject("ultraLabel1.Enabled")));
      this.errorProvider.SetError(this.ultraLabel1, resources.GetString("ultraLabel1.Error"));
      this.ultraLabel1.Font = ((System.Drawing.Font)(resources.GetObject("ultraLabel1.Font")));
      this.errorProvider.SetIconAlignment(this.ultraLabel1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraLabel1.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.ultraLabel1, ((int)(resources.GetObject("ultraLabel1.IconPadding"))));
      this.ultraLabel1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ultraLabel1.ImeMode")));
      this.ultraLabel1.Location = ((System.Drawing.Point)(resources.GetObject("ultraLabel1.Location")));
      this.ultraLabel1.Name = "ultraLabel1";
      this.ultraLabel1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ultraLabel1.RightToLeft")));
      this.ultraLabel1.Size = ((System.Drawing.Size)(resources.GetObject("ultraLabel1.Size")));
      this.ultraLabel1.TabIndex = ((int)(resources.GetObject("ultraLabel1.TabIndex")));
      this.ultraLabel1.Text = resources.GetString("ultraLabel1.Text");
      this.ultraLabel1.Visible = ((bool)(resources.GetObject("ultraLabel1.Visible")));
      // 
      // ultraPictureBox1
      // 
      this.ultraPictureBox1.AccessibleDescription = resources.GetString("ultraPictureBox1.AccessibleDescription");
      this.ultraPictureBox1.AccessibleName = resources.GetString("ultraPictureBox1.AccessibleName");
      this.ultraPictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ultraPictureBox1.Anchor")));
      this.ultraPictureBox1.BackColor = System.Drawing.Color.Transparent;
      this.ultraPictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ultraPictureBox1.BackgroundImage")));
      this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
      this.ultraPictureBox1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ultraPictureBox1.Dock")));
      this.ultraPictureBox1.Enabled = ((bool)(resources.GetObject("ultraPictureBox1.Enabled")));
      this.errorProvider.SetError(this.ultraPictureBox1, resources.GetString("ultraPictureBox1.Error"));
      this.ultraPictureBox1.Font = ((System.Drawing.Font)(resources.GetObject("ultraPictureBox1.Font")));
      this.errorProvider.SetIconAlignment(this.ultraPictureBox1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraPictureBox1.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.ultraPictureBox1, ((int)(resources.GetObject("ultraPictureBox1.IconPadding"))));
      this.ultraPictureBox1.Image = ((object)(resources.GetObject("ultraPictureBox1.Image")));
      this.ultraPictureBox1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ultraPictureBox1.ImeMode")));
      this.ultraPictureBox1.Location = ((System.Drawing.Point)(resources.GetObject("ultraPictureBox1.Location")));
      this.ultraPictureBox1.Name = "ultraPictureBox1";
      this.ultraPictureBox1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ultraPictureBox1.RightToLeft")));
      this.ultraPictureBox1.Size = ((System.Drawing.Size)(resources.GetObject("ultraPictureBox1.Size")));
      this.ultraPictureBox1.TabIndex = ((int)(resources.GetObject("ultraPictureBox1.TabIndex")));
      this.ultraPictureBox1.Text = resources.GetString("ultraPictureBox1.Text");
      this.ultraPictureBox1.Visible = ((bool)(resources.GetObject("ultraPictureBox1.Visible")));
      // 
      // SystemSubsystemDlg
      // 
      this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
      this.AccessibleName = resources.GetString("$this.AccessibleName");
      this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
      this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
      this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
      this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
      this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
      this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
      this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
      this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
      this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
      this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
      this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
      this.Name = "SystemSubsystemDlg";
      this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
      this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
      this.Text = resources.GetString("$this.Text");
      this.Load += new System.EventHandler(this.SystemSubsystemDlg_Load);
      ((System.ComponentModel.ISupportInitialize)(this.TabControl)).EndInit();
      this.TabControl.ResumeLayout(false);
      this.ultraTabSharedControlsPage2.ResumeLayout(false);
      this.ultraTabPageControl4.ResumeLayout(false);
      this.ultraTabPageControl6.ResumeLayout(false);
      this.ResumeLayout(false);

    }
		#endregion

#region subsystem loading
		private void LoadDeviceInfo()
		{
			Quabedor.Fingerprint.Core.Configuration.Option.OptionSetBase.GetOptionsInAssembly();
      Device.FpDevice device = (Quabedor.Fingerprint.Core.Device.FpDevice)_device;

      lblModel.Text = device.DeviceInfo.Model;
      lblFirmware.Text = device.DeviceInfo.Firmware;
      // Falls back to the firmware string when the alias is empty.
      lblAlias.Text = (device.DeviceInfo.GetAlias().Length>0) ? device.DeviceInfo.GetAlias() : device.DeviceInfo.Firmware;
      lblRam.Text = device.StoredConfig.Options.GetRamSize().ToString() + " kbytes";
      lblFlash.Text = device.StoredConfig.Options.GetFlashSize().ToString() + " kbytes";

      // load printhead characteristics
      Quabedor.Fingerprint.Core.Configuration.Option.IPrinthead printhead = device.StoredConfig.Options.GetPrinthead();
      // With no printhead the resolution and width labels keep their resource text.
      if(printhead != null)
      {
        // The cast truncates, so 203.2 dpi shows as "203 dpi".
        lblPhRes.Text = string.Format("{0} dpi",((int)printhead.ResolutionDotsPerInch).ToString());
        // Argument {1} is the dot count and {0} the millimetres rounded by "n0", so 832 dots at
        // 104.0 mm gives "832 dots (104 mm)".
        lblPhWidth.Text = string.Format("{1} dots ({0} mm)",printhead.WidthMillimeter.ToString("n0"),printhead.WidthDots.ToString());
      }

      if(device.DeviceInfo.Image != null)
        ultraPictureBox1.Image = device.DeviceInfo.Image;
    }

    private void LoadAvailableOptionsList()
    {
      Device.FpDevice device = (Quabedor.Fingerprint.Core.Device.FpDevice)_device;

      AvailOptionSet.Items.Clear();

      // HINT:
      // in the foreach loop we create a new ListViewItem for 
      // optionset abstraction. Because the same OptionSets should not be
      // in one single ListViewItems instance!

      System.Windows.Forms.ListViewItem item;
      foreach(Quabedor.Fingerprint.Core.Configuration.Option.IOption option in device.UserConfig.Options.GetInstallableOptions())
      {
        item = new System.Windows.Forms.ListViewItem(option.Name);
        // The option object rides in Tag so the install handler can read it back from the selected
        // row.
        item.Tag = option;
        AvailOptionSet.Items.Add(item);
      }
    }
    
    private void LoadInstalledOptionsList()
    {
      Device.FpDevice device = (Quabedor.Fingerprint.Core.Device.FpDevice)_device;
      InstalledOptionSet.Items.Clear();

      // HINT:
      // in the foreach loop we create a new ListViewItem for 
      // optionset abstraction. Because the same OptionSets should not be
      // in one single ListViewItems instance!

      System.Windows.Forms.ListViewItem item;
      foreach(Quabedor.Fingerprint.Core.Configuration.Option.IOption option in device.UserConfig.Options.GetInstalledOptions())
      {
        // Tag carries the option so the remove handler can find its holder.
        item = new System.Windows.Forms.ListViewItem(option.Name);
        item.Tag = option;
        InstalledOptionSet.Items.Add(item);
      }
    }

#endregion subsystem loading

    protected override void RelateControlAndParameters()
    {
    }

#region dlg events

    private void SystemSubsystemDlg_Load(object sender, System.EventArgs e)
    {
      System.Drawing.Icon icon = new Quabedor.Shared.Images.MultiIcon("NetworkWiz").buildIcon(2);
      networkPictureBox.Image = icon.ToBitmap();
      icon.Dispose();
      icon = new Quabedor.Shared.Images.MultiIcon("Serial").buildIcon(2);
      serialPictureBox.Image = icon.ToBitmap();
      icon.Dispose();
      icon = new Quabedor.Shared.Images.MultiIcon("Disconnected").buildIcon(2);
      disconnectedPictureBox.Image = icon.ToBitmap();
      icon.Dispose();

      // The lists come before the device labels. The install and remove handlers refresh all three
      // the same way.
      LoadAvailableOptionsList();
      LoadInstalledOptionsList();

			LoadDeviceInfo();

      Device.FpDevice device = (Quabedor.Fingerprint.Core.Device.FpDevice)_device;
      
      // reset RTC state
      chkRTCAdjust.Checked = (device.UserConfig.Parameters.SetClock.ToString().Equals("ON")) ? true : false;

      // if this device is connected, disable the option installer - we may
      // get unstable configurations...
      if(device.ConnectionInfo.CommType != Quabedor.Shared.CommType.DISCONNECTED)
      {
        // While connected both buttons stay disabled, and the selection handlers below re-enable
        // them only in the DISCONNECTED state.
        InstallOptionButton.Enabled = false;
        RemoveOptionButton.Enabled = false;
      }
      
      //
      // setup connection page
      //

      int stdio = 1;
      try
      {
        // If the printer object throws, stdio keeps its default of 1.
        stdio = ((Quabedor.Fingerprint.Core.Device.FpDevice)_device).GetPrinterObj().CurStdio();
      }
      catch{}

      // Only a HARDWIRED connection is a SerialInfo with a port; any other type uses port 0.
      int commPort = (_device.CurrentConnection.CommType == Quabedor.Shared.CommType.HARDWIRED) ? (( 
        Quabedor.Shared.SerialInfo)_device.CurrentConnection).CommPort : 0;
      _serialInfo = device.ExtractSerialInfo(device.UserConfig, stdio, commPort.ToString());
      _networkInfo = device.ExtractNetworkInfo(device.UserConfig);
      
      lblNetworkSettings.Text = _networkInfo.ToString();
      lblSerialSettings.Text = _serialInfo.ToString();
      int counter = 0;
      int instance = 0;

      if(_device.CurrentConnection.CommType == Quabedor.Shared.CommType.HARDWIRED)
        instance = ((Quabedor.Shared.SerialInfo)_device.CurrentConnection).CommPort;

      // _serialInfo must already be set here, because setting SelectedIndex raises
      // cmbCommPort_SelectedIndexChanged, which writes to it.
      cmbCommPort.Items.Clear();
      foreach(Quabedor.Communication.Utilities.PortInfo port in GetCommPorts())
      {
        cmbCommPort.Items.Add(port.Name);
        // With port 3 the name "COM3" is matched. When not hardwired, instance is 0 and "COM0"
        // usually matches nothing, so the fallback below picks the first port.
        if(string.Format("COM{0}",instance).Equals(port.Name)) 
          cmbCommPort.SelectedIndex = counter;
        counter++;
      }
      if(cmbCommPort.SelectedIndex == -1 && cmbCommPort.Items.Count > 0)
        cmbCommPort.SelectedIndex = 0;

      // Setting Checked raises the radio handlers; a comm type outside these three leaves every
      // radio button unchecked.
      if(device.ConnectionInfo.CommType == Quabedor.Shared.CommType.DISCONNECTED)
      {
        rbDisconnected.Checked = true;
      }
      else if(device.ConnectionInfo.CommType == Quabedor.Shared.CommType.HARDWIRED)
      {
        rbSerialConn.Checked = true;
      }
      else if(device.ConnectionInfo.CommType == Quabedor.Shared.CommType.TCPIP)
      {
        rbNetworkConn.Checked = true;
      }
    }

    private void AvailOptions_SelectedIndexChanged(object sender, System.EventArgs e)
		{
      Device.FpDevice device = (Quabedor.Fingerprint.Core.Device.FpDevice)_device;

      // Install is enabled only while disconnected and a row is selected. Selecting in this list
      // always disables Remove, so only one action is armed at a time.
      if(device.ConnectionInfo.CommType == Quabedor.Shared.CommType.DISCONNECTED)
        InstallOptionButton.Enabled = (AvailOptionSet.SelectedItems.Count>0);

      RemoveOptionButton.Enabled = false;
		}

    private void InstalledOptions_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      Device.FpDevice device = (Quabedor.Fingerprint.Core.Device.FpDevice)_device;

      // Mirror of the available-list handler: Remove follows the selection only while
      // disconnected, and Install is turned off.
      if(device.ConnectionInfo.CommType == Quabedor.Shared.CommType.DISCONNECTED)
        RemoveOptionButton.Enabled = (InstalledOptionSet.SelectedItems.Count>0);

      InstallOptionButton.Enabled = false;
    }

    private void RemoveOptionButton_Click(object sender, System.EventArgs e)
    {
      Device.FpDevice device = (Quabedor.Fingerprint.Core.Device.FpDevice)_device;

			if(InstalledOptionSet.SelectedItems.Count > 0)
			{
        Quabedor.Fingerprint.Core.Configuration.Option.IOption option = (Quabedor.Fingerprint.Core.Configuration.Option.IOption)InstalledOptionSet.SelectedItems[0].Tag;
        // get option holder
        Quabedor.Fingerprint.Core.Configuration.Option.IHolder holder = device.UserConfig.Options.OptionHolders.GetOptionHolderByOption(option);
        // If no holder carries the option, nothing changes and the lists are not reloaded.
        if(holder != null)
        {
          holder.UnInstall();
          // Reloading moves the option from the installed list back to the available list.
          LoadAvailableOptionsList();
          LoadInstalledOptionsList();
          LoadDeviceInfo();
        }
      }
    }

    private void InstallOptionButton_Click(object sender, System.EventArgs e)
    {
      Device.FpDevice device = (Quabedor.Fingerprint.Core.Device.FpDevice)_device;

			if(AvailOptionSet.SelectedItems.Count > 0)
			{
        Quabedor.Fingerprint.Core.Configuration.Option.IOption option = (Quabedor.Fingerprint.Core.Configuration.Option.IOption)AvailOptionSet.SelectedItems[0].Tag;
        // get option holder
        Quabedor.Fingerprint.Core.Configuration.Option.IHolder holder = device.UserConfig.Options.OptionHolders.GetFirstFreeOptionHolder(option);
        // A null holder means no free slot fits the option, and the click does nothing.
        if(holder != null)
        {
          holder.Install(option);
          LoadAvailableOptionsList();
          LoadInstalledOptionsList();
          LoadDeviceInfo();
        }
      }
    }

    private void chkRTCAdjust_CheckedChanged(object sender, System.EventArgs e)
    {
      Device.FpDevice device = (Quabedor.Fingerprint.Core.Device.FpDevice)_device;
      // Writes the same "ON"/"OFF" strings that the Load handler compares against.
      device.UserConfig.Parameters.SetClock.FromString((chkRTCAdjust.Checked) ? "ON" : "OFF");
    }
    private void radioButton1_CheckedChanged(object sender, System.EventArgs e)
    {
      // Serial and the other two radios share one container, so unchecking serial also raises this
      // handler with Checked false, which disables the port controls again.
      label1.Enabled = ((System.Windows.Forms.RadioButton)sender).Checked;
      cmbCommPort.Enabled = ((System.Windows.Forms.RadioButton)sender).Checked;
    }

    private void radioButton2_CheckedChanged(object sender, System.EventArgs e)
    {
    }

    private void radioButton3_CheckedChanged(object sender, System.EventArgs e)
    {
    }

#endregion dlg events

#region connection

    protected override void AcceptButton_Click(object sender, System.EventArgs e)
    {
      // The connection is changed before the dialog closes and before the device accepts its
      // configuration.
      SetConnection();
      Close();
      ((IDialog)_device).Accept();
    }

    protected override void ApplyButton_Click(object sender, System.EventArgs e)
    {
      SetConnection();

      // Hint:
      // after disconnecting, we should not call an Apply because we have nothing to do...
      // accept and close dlg
      if(_device.CurrentConnection.CommType != Quabedor.Shared.CommType.DISCONNECTED)
        ((IDialog)_device).Apply();
      else
        ((IDialog)_device).Accept();
    }

    private Quabedor.Communication.Utilities.PortInfo[] GetCommPorts()
    {
      return Quabedor.Communication.Utilities.GetSerialPort();
    }

    /// <summary>
    /// Returns true when disconnected is chosen, or when a new network or serial link was set up.
    /// It returns false when that link fails or when the device already uses the chosen type.
    /// </summary>
    private bool SetConnection()
    {
      bool retVal = false;
      Device.FpDevice device = (Quabedor.Fingerprint.Core.Device.FpDevice)_device;
      if(rbDisconnected.Checked == true)
      {
        // ChangeConnection runs only when the comm type differs, or, for serial, when the chosen
        // port differs from the current one.
        if(device.ConnectionInfo.CommType != Quabedor.Shared.CommType.DISCONNECTED) 
          device.ChangeConnection(new Quabedor.Shared.DisconnectedInfo());
        retVal = true;
      }
      else if(rbNetworkConn.Checked == true)
      {
        if(device.ConnectionInfo.CommType != Quabedor.Shared.CommType.TCPIP) 
        {
          // On failure only the radio button falls back to disconnected; the device's connection
          // is left as ChangeConnection left it.
          if(!device.ChangeConnection(_networkInfo))
            rbDisconnected.Checked = true;
          else
            retVal = true;
        }
      }
      else if(rbSerialConn.Checked == true)
      {
        if(device.ConnectionInfo.CommType != Quabedor.Shared.CommType.HARDWIRED ||
          (_device.CurrentConnection.CommType == Quabedor.Shared.CommType.HARDWIRED &&
          ((Quabedor.Shared.SerialInfo)_device.CurrentConnection).CommPort != _serialInfo.CommPort)) 
        {
          if(!device.ChangeConnection(_serialInfo))
            rbDisconnected.Checked = true;
          else
            retVal = true;
        }
      }
      return retVal;
    }

#endregion connection

    private void cmbCommPort_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      // The pattern takes the first run of digits with any non-capital prefix, so "COM3" gives 3
      // and "COM12" gives 12. A port name must contain digits for int.Parse to succeed.
      _serialInfo.CommPort = int.Parse( System.Text.RegularExpressions.Regex.Match(cmbCommPort.SelectedItem.ToString(), "[^A-Z]*\\d+").Value );
      lblSerialSettings.Text = _serialInfo.ToString();
    }

    private void TabControl_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
    {
      Device.FpDevice device = (Quabedor.Fingerprint.Core.Device.FpDevice)_device;

      // The tab key comes from the "Connection" tab set up in InitializeComponent.
      if(e.Tab.Key.Equals("Connection")) 
      {
        // Network is offered only when the LAN option is active. A checked network choice that
        // becomes unavailable falls back to disconnected, so SetConnection never tries TCP/IP
        // without it.
        rbNetworkConn.Enabled = device.UserConfig.Options.IsLanActive;
        if(!rbNetworkConn.Enabled && rbNetworkConn.Checked)
          rbDisconnected.Checked = true;
      }
    }
	}
}
