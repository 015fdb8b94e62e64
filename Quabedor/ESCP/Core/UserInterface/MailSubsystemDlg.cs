/*
 * Dialog for editing a device's mail alert settings: the SMTP server address and port, whether the
 * server comes from DHCP or is set by hand, and the sender and recipient addresses for alert mail.
 * RelateControlAndParameters links each editor to a parameter of the device's user configuration
 * through the inherited _relations. The test mail button reads its values from those configuration
 * parameters, not from the editors. Choosing between the DHCP and manual options turns the server
 * fields on or off.
 */
using Quabedor.ESCP.Core.Device;
using Quabedor.Shared;

namespace Quabedor.ESCP.Core.UserInterface
{
	/// <summary>
	/// Summary description for MailSubsystemDlg.
	/// </summary>
	public class MailSubsystemDlg : SubsystemDlgBase
	{
		private Infragistics.Win.Misc.UltraButton ultraButton6;
		private Infragistics.Win.Misc.UltraLabel ultraLabel5;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Infragistics.Win.Misc.UltraLabel ultraLabel4;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor SmtpPort;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor SmtpAddress;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor AlertMailToAddress;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor AlertMailFromAddress;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
		private Infragistics.Win.UltraWinEditors.UltraOptionSet SmtpFromDhcp;
		private Infragistics.Win.Misc.UltraButton btnSendMail;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;
		/// <summary> Required designer variable.</summary>
		private System.ComponentModel.IContainer components = null;

		public MailSubsystemDlg()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		public MailSubsystemDlg(IDevice device, string title) : base(device,title)
		{
			InitializeComponent();
			// This must run after InitializeComponent, which fills the tab list. It removes
			// whichever tab is first at that point, and only this constructor does so, not the
			// designer one.
			TabControl.Tabs.RemoveAt(0);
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MailSubsystemDlg));
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.Appearance appearance139 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
			this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.btnSendMail = new Infragistics.Win.Misc.UltraButton();
			this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
			this.SmtpAddress = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.SmtpPort = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.SmtpFromDhcp = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			this.ultraButton6 = new Infragistics.Win.Misc.UltraButton();
			this.AlertMailToAddress = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.AlertMailFromAddress = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
			((System.ComponentModel.ISupportInitialize)(this.TabControl)).BeginInit();
			this.TabControl.SuspendLayout();
			this.ultraTabPageControl3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
			this.ultraGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.SmtpAddress)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SmtpPort)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SmtpFromDhcp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.AlertMailToAddress)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.AlertMailFromAddress)).BeginInit();
			this.SuspendLayout();
			// 
			// TabControl
			// 
			this.TabControl.Controls.Add(this.ultraTabPageControl3);
			this.TabControl.Name = "TabControl";
			this.TabControl.Size = ((System.Drawing.Size)(resources.GetObject("TabControl.Size")));
			// 
			// TabControl.TabPageMargins
			// 
			this.TabControl.TabPageMargins.ForceSerialization = true;
			ultraTab1.TabPage = this.ultraTabPageControl3;
			ultraTab1.Text = resources.GetString("ultraTab1.Text");
			ultraTab1.ToolTipText = resources.GetString("ultraTab1.ToolTipText");
			this.TabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
																								 ultraTab1});
			this.TabControl.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.TabControl_SelectedTabChanged);
			this.TabControl.Controls.SetChildIndex(this.ultraTabSharedControlsPage2, 0);
			this.TabControl.Controls.SetChildIndex(this.ultraTabPageControl3, 0);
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
			this.ultraTabPageControl1.Size = ((System.Drawing.Size)(resources.GetObject("ultraTabPageControl1.Size")));
			// 
			// ultraTabSharedControlsPage2
			// 
			this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
			this.ultraTabSharedControlsPage2.Size = ((System.Drawing.Size)(resources.GetObject("ultraTabSharedControlsPage2.Size")));
			// 
			// ultraTabPageControl3
			// 
			this.ultraTabPageControl3.AccessibleDescription = resources.GetString("ultraTabPageControl3.AccessibleDescription");
			this.ultraTabPageControl3.AccessibleName = resources.GetString("ultraTabPageControl3.AccessibleName");
			this.ultraTabPageControl3.AutoScroll = ((bool)(resources.GetObject("ultraTabPageControl3.AutoScroll")));
			this.ultraTabPageControl3.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ultraTabPageControl3.AutoScrollMargin")));
			this.ultraTabPageControl3.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ultraTabPageControl3.AutoScrollMinSize")));
			this.ultraTabPageControl3.Controls.Add(this.btnSendMail);
			this.ultraTabPageControl3.Controls.Add(this.ultraGroupBox1);
			this.ultraTabPageControl3.Controls.Add(this.ultraButton6);
			this.ultraTabPageControl3.Controls.Add(this.AlertMailToAddress);
			this.ultraTabPageControl3.Controls.Add(this.AlertMailFromAddress);
			this.ultraTabPageControl3.Controls.Add(this.ultraLabel4);
			this.ultraTabPageControl3.Controls.Add(this.ultraLabel3);
			this.ultraTabPageControl3.Controls.Add(this.ultraLabel5);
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
			// btnSendMail
			// 
			this.btnSendMail.AccessibleDescription = resources.GetString("btnSendMail.AccessibleDescription");
			this.btnSendMail.AccessibleName = resources.GetString("btnSendMail.AccessibleName");
			this.btnSendMail.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnSendMail.Anchor")));
			this.btnSendMail.AutoSize = ((bool)(resources.GetObject("btnSendMail.AutoSize")));
			this.btnSendMail.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSendMail.BackgroundImage")));
			this.btnSendMail.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnSendMail.Dock")));
			this.btnSendMail.Enabled = ((bool)(resources.GetObject("btnSendMail.Enabled")));
			this.errorProvider.SetError(this.btnSendMail, resources.GetString("btnSendMail.Error"));
			this.btnSendMail.Font = ((System.Drawing.Font)(resources.GetObject("btnSendMail.Font")));
			this.errorProvider.SetIconAlignment(this.btnSendMail, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnSendMail.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.btnSendMail, ((int)(resources.GetObject("btnSendMail.IconPadding"))));
			this.btnSendMail.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnSendMail.ImeMode")));
			this.btnSendMail.Location = ((System.Drawing.Point)(resources.GetObject("btnSendMail.Location")));
			this.btnSendMail.Name = "btnSendMail";
			this.btnSendMail.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnSendMail.RightToLeft")));
			this.btnSendMail.Size = ((System.Drawing.Size)(resources.GetObject("btnSendMail.Size")));
			this.btnSendMail.TabIndex = ((int)(resources.GetObject("btnSendMail.TabIndex")));
			this.btnSendMail.Text = resources.GetString("btnSendMail.Text");
			this.btnSendMail.Visible = ((bool)(resources.GetObject("btnSendMail.Visible")));
			this.btnSendMail.Click += new System.EventHandler(this.btnSendMail_Click);
			// 
			// ultraGroupBox1
			// 
			this.ultraGroupBox1.AccessibleDescription = resources.GetString("ultraGroupBox1.AccessibleDescription");
			this.ultraGroupBox1.AccessibleName = resources.GetString("ultraGroupBox1.AccessibleName");
			this.ultraGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ultraGroupBox1.Anchor")));
			this.ultraGroupBox1.BackColor = System.Drawing.Color.Transparent;
			this.ultraGroupBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ultraGroupBox1.BackgroundImage")));
			this.ultraGroupBox1.Controls.Add(this.SmtpAddress);
			this.ultraGroupBox1.Controls.Add(this.SmtpPort);
			this.ultraGroupBox1.Controls.Add(this.ultraLabel1);
			this.ultraGroupBox1.Controls.Add(this.ultraLabel2);
			this.ultraGroupBox1.Controls.Add(this.SmtpFromDhcp);
			this.ultraGroupBox1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ultraGroupBox1.Dock")));
			this.ultraGroupBox1.Enabled = ((bool)(resources.GetObject("ultraGroupBox1.Enabled")));
			this.errorProvider.SetError(this.ultraGroupBox1, resources.GetString("ultraGroupBox1.Error"));
			this.ultraGroupBox1.Font = ((System.Drawing.Font)(resources.GetObject("ultraGroupBox1.Font")));
			this.errorProvider.SetIconAlignment(this.ultraGroupBox1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraGroupBox1.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.ultraGroupBox1, ((int)(resources.GetObject("ultraGroupBox1.IconPadding"))));
			this.ultraGroupBox1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ultraGroupBox1.ImeMode")));
			this.ultraGroupBox1.Location = ((System.Drawing.Point)(resources.GetObject("ultraGroupBox1.Location")));
			this.ultraGroupBox1.Name = "ultraGroupBox1";
			this.ultraGroupBox1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ultraGroupBox1.RightToLeft")));
			this.ultraGroupBox1.Size = ((System.Drawing.Size)(resources.GetObject("ultraGroupBox1.Size")));
			this.ultraGroupBox1.SupportThemes = false;
			this.ultraGroupBox1.TabIndex = ((int)(resources.GetObject("ultraGroupBox1.TabIndex")));
			this.ultraGroupBox1.Text = resources.GetString("ultraGroupBox1.Text");
			this.ultraGroupBox1.Visible = ((bool)(resources.GetObject("ultraGroupBox1.Visible")));
			// 
			// SmtpAddress
			// 
			this.SmtpAddress.AccessibleDescription = resources.GetString("SmtpAddress.AccessibleDescription");
			this.SmtpAddress.AccessibleName = resources.GetString("SmtpAddress.AccessibleName");
			this.SmtpAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SmtpAddress.Anchor")));
			this.SmtpAddress.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SmtpAddress.BackgroundImage")));
			this.SmtpAddress.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SmtpAddress.Dock")));
			this.SmtpAddress.Enabled = ((bool)(resources.GetObject("SmtpAddress.Enabled")));
			this.errorProvider.SetError(this.SmtpAddress, resources.GetString("SmtpAddress.Error"));
			this.SmtpAddress.Font = ((System.Drawing.Font)(resources.GetObject("SmtpAddress.Font")));
			this.errorProvider.SetIconAlignment(this.SmtpAddress, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("SmtpAddress.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.SmtpAddress, ((int)(resources.GetObject("SmtpAddress.IconPadding"))));
			this.SmtpAddress.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SmtpAddress.ImeMode")));
			this.SmtpAddress.Location = ((System.Drawing.Point)(resources.GetObject("SmtpAddress.Location")));
			this.SmtpAddress.Multiline = ((bool)(resources.GetObject("SmtpAddress.Multiline")));
			this.SmtpAddress.Name = "SmtpAddress";
			this.SmtpAddress.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SmtpAddress.RightToLeft")));
			this.SmtpAddress.Size = ((System.Drawing.Size)(resources.GetObject("SmtpAddress.Size")));
			this.SmtpAddress.TabIndex = ((int)(resources.GetObject("SmtpAddress.TabIndex")));
			this.SmtpAddress.Text = resources.GetString("SmtpAddress.Text");
			this.SmtpAddress.Visible = ((bool)(resources.GetObject("SmtpAddress.Visible")));
			// 
			// SmtpPort
			// 
			this.SmtpPort.AccessibleDescription = resources.GetString("SmtpPort.AccessibleDescription");
			this.SmtpPort.AccessibleName = resources.GetString("SmtpPort.AccessibleName");
			this.SmtpPort.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SmtpPort.Anchor")));
			this.SmtpPort.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SmtpPort.BackgroundImage")));
			this.SmtpPort.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SmtpPort.Dock")));
			this.SmtpPort.Enabled = ((bool)(resources.GetObject("SmtpPort.Enabled")));
			this.errorProvider.SetError(this.SmtpPort, resources.GetString("SmtpPort.Error"));
			this.SmtpPort.Font = ((System.Drawing.Font)(resources.GetObject("SmtpPort.Font")));
			this.errorProvider.SetIconAlignment(this.SmtpPort, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("SmtpPort.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.SmtpPort, ((int)(resources.GetObject("SmtpPort.IconPadding"))));
			this.SmtpPort.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SmtpPort.ImeMode")));
			this.SmtpPort.Location = ((System.Drawing.Point)(resources.GetObject("SmtpPort.Location")));
			this.SmtpPort.Multiline = ((bool)(resources.GetObject("SmtpPort.Multiline")));
			this.SmtpPort.Name = "SmtpPort";
			this.SmtpPort.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SmtpPort.RightToLeft")));
			this.SmtpPort.Size = ((System.Drawing.Size)(resources.GetObject("SmtpPort.Size")));
			this.SmtpPort.TabIndex = ((int)(resources.GetObject("SmtpPort.TabIndex")));
			this.SmtpPort.Text = resources.GetString("SmtpPort.Text");
			this.SmtpPort.Visible = ((bool)(resources.GetObject("SmtpPort.Visible")));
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
			// SmtpFromDhcp
			// 
			this.SmtpFromDhcp.AccessibleDescription = resources.GetString("SmtpFromDhcp.AccessibleDescription");
			this.SmtpFromDhcp.AccessibleName = resources.GetString("SmtpFromDhcp.AccessibleName");
			this.SmtpFromDhcp.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SmtpFromDhcp.Anchor")));
			this.SmtpFromDhcp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SmtpFromDhcp.BackgroundImage")));
			this.SmtpFromDhcp.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.SmtpFromDhcp.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SmtpFromDhcp.Dock")));
			this.SmtpFromDhcp.Enabled = ((bool)(resources.GetObject("SmtpFromDhcp.Enabled")));
			this.errorProvider.SetError(this.SmtpFromDhcp, resources.GetString("SmtpFromDhcp.Error"));
			this.SmtpFromDhcp.Font = ((System.Drawing.Font)(resources.GetObject("SmtpFromDhcp.Font")));
			this.errorProvider.SetIconAlignment(this.SmtpFromDhcp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("SmtpFromDhcp.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.SmtpFromDhcp, ((int)(resources.GetObject("SmtpFromDhcp.IconPadding"))));
			this.SmtpFromDhcp.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SmtpFromDhcp.ImeMode")));
			this.SmtpFromDhcp.ItemAppearance = appearance139;
			valueListItem1.DataValue = "dhcp";
			valueListItem1.DisplayText = resources.GetString("valueListItem1.DisplayText");
			valueListItem2.DataValue = "manual";
			valueListItem2.DisplayText = resources.GetString("valueListItem2.DisplayText");
			this.SmtpFromDhcp.Items.AddRange(new Infragistics.Win.ValueListItem[] {
																					 valueListItem1,
																					 valueListItem2});
			this.SmtpFromDhcp.ItemSpacingVertical = 3;
			this.SmtpFromDhcp.Location = ((System.Drawing.Point)(resources.GetObject("SmtpFromDhcp.Location")));
			this.SmtpFromDhcp.Name = "SmtpFromDhcp";
			this.SmtpFromDhcp.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SmtpFromDhcp.RightToLeft")));
			this.SmtpFromDhcp.Size = ((System.Drawing.Size)(resources.GetObject("SmtpFromDhcp.Size")));
			this.SmtpFromDhcp.TabIndex = ((int)(resources.GetObject("SmtpFromDhcp.TabIndex")));
			this.SmtpFromDhcp.Text = resources.GetString("SmtpFromDhcp.Text");
			this.SmtpFromDhcp.Visible = ((bool)(resources.GetObject("SmtpFromDhcp.Visible")));
			this.SmtpFromDhcp.ValueChanged += new System.EventHandler(this.SmtpFromDhcp_ValueChanged);
			// 
			// ultraButton6
			// 
			this.ultraButton6.AccessibleDescription = resources.GetString("ultraButton6.AccessibleDescription");
			this.ultraButton6.AccessibleName = resources.GetString("ultraButton6.AccessibleName");
			this.ultraButton6.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ultraButton6.Anchor")));
			this.ultraButton6.AutoSize = ((bool)(resources.GetObject("ultraButton6.AutoSize")));
			this.ultraButton6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ultraButton6.BackgroundImage")));
			this.ultraButton6.CausesValidation = false;
			this.ultraButton6.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ultraButton6.Dock")));
			this.ultraButton6.Enabled = ((bool)(resources.GetObject("ultraButton6.Enabled")));
			this.errorProvider.SetError(this.ultraButton6, resources.GetString("ultraButton6.Error"));
			this.ultraButton6.Font = ((System.Drawing.Font)(resources.GetObject("ultraButton6.Font")));
			this.errorProvider.SetIconAlignment(this.ultraButton6, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraButton6.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.ultraButton6, ((int)(resources.GetObject("ultraButton6.IconPadding"))));
			this.ultraButton6.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ultraButton6.ImeMode")));
			this.ultraButton6.Location = ((System.Drawing.Point)(resources.GetObject("ultraButton6.Location")));
			this.ultraButton6.Name = "ultraButton6";
			this.ultraButton6.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ultraButton6.RightToLeft")));
			this.ultraButton6.Size = ((System.Drawing.Size)(resources.GetObject("ultraButton6.Size")));
			this.ultraButton6.TabIndex = ((int)(resources.GetObject("ultraButton6.TabIndex")));
			this.ultraButton6.Text = resources.GetString("ultraButton6.Text");
			this.ultraButton6.Visible = ((bool)(resources.GetObject("ultraButton6.Visible")));
			// 
			// AlertMailToAddress
			// 
			this.AlertMailToAddress.AccessibleDescription = resources.GetString("AlertMailToAddress.AccessibleDescription");
			this.AlertMailToAddress.AccessibleName = resources.GetString("AlertMailToAddress.AccessibleName");
			this.AlertMailToAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("AlertMailToAddress.Anchor")));
			this.AlertMailToAddress.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("AlertMailToAddress.BackgroundImage")));
			this.AlertMailToAddress.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("AlertMailToAddress.Dock")));
			this.AlertMailToAddress.Enabled = ((bool)(resources.GetObject("AlertMailToAddress.Enabled")));
			this.errorProvider.SetError(this.AlertMailToAddress, resources.GetString("AlertMailToAddress.Error"));
			this.AlertMailToAddress.Font = ((System.Drawing.Font)(resources.GetObject("AlertMailToAddress.Font")));
			this.errorProvider.SetIconAlignment(this.AlertMailToAddress, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("AlertMailToAddress.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.AlertMailToAddress, ((int)(resources.GetObject("AlertMailToAddress.IconPadding"))));
			this.AlertMailToAddress.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("AlertMailToAddress.ImeMode")));
			this.AlertMailToAddress.Location = ((System.Drawing.Point)(resources.GetObject("AlertMailToAddress.Location")));
			this.AlertMailToAddress.Multiline = ((bool)(resources.GetObject("AlertMailToAddress.Multiline")));
			this.AlertMailToAddress.Name = "AlertMailToAddress";
			this.AlertMailToAddress.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("AlertMailToAddress.RightToLeft")));
			this.AlertMailToAddress.Size = ((System.Drawing.Size)(resources.GetObject("AlertMailToAddress.Size")));
			this.AlertMailToAddress.TabIndex = ((int)(resources.GetObject("AlertMailToAddress.TabIndex")));
			this.AlertMailToAddress.Text = resources.GetString("AlertMailToAddress.Text");
			this.AlertMailToAddress.Visible = ((bool)(resources.GetObject("AlertMailToAddress.Visible")));
			// 
			// AlertMailFromAddress
			// 
			this.AlertMailFromAddress.AccessibleDescription = resources.GetString("AlertMailFromAddress.AccessibleDescription");
			this.AlertMailFromAddress.AccessibleName = resources.GetString("AlertMailFromAddress.AccessibleName");
			this.AlertMailFromAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("AlertMailFromAddress.Anchor")));
			this.AlertMailFromAddress.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("AlertMailFromAddress.BackgroundImage")));
			this.AlertMailFromAddress.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("AlertMailFromAddress.Dock")));
			this.AlertMailFromAddress.Enabled = ((bool)(resources.GetObject("AlertMailFromAddress.Enabled")));
			this.errorProvider.SetError(this.AlertMailFromAddress, resources.GetString("AlertMailFromAddress.Error"));
			this.AlertMailFromAddress.Font = ((System.Drawing.Font)(resources.GetObject("AlertMailFromAddress.Font")));
			this.errorProvider.SetIconAlignment(this.AlertMailFromAddress, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("AlertMailFromAddress.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.AlertMailFromAddress, ((int)(resources.GetObject("AlertMailFromAddress.IconPadding"))));
			this.AlertMailFromAddress.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("AlertMailFromAddress.ImeMode")));
			this.AlertMailFromAddress.Location = ((System.Drawing.Point)(resources.GetObject("AlertMailFromAddress.Location")));
			this.AlertMailFromAddress.Multiline = ((bool)(resources.GetObject("AlertMailFromAddress.Multiline")));
			this.AlertMailFromAddress.Name = "AlertMailFromAddress";
			this.AlertMailFromAddress.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("AlertMailFromAddress.RightToLeft")));
			this.AlertMailFromAddress.Size = ((System.Drawing.Size)(resources.GetObject("AlertMailFromAddress.Size")));
			this.AlertMailFromAddress.TabIndex = ((int)(resources.GetObject("AlertMailFromAddress.TabIndex")));
			this.AlertMailFromAddress.Text = resources.GetString("AlertMailFromAddress.Text");
			this.AlertMailFromAddress.Visible = ((bool)(resources.GetObject("AlertMailFromAddress.Visible")));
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
			// ultraLabel3
			// 
			this.ultraLabel3.AccessibleDescription = resources.GetString("ultraLabel3.AccessibleDescription");
			this.ultraLabel3.AccessibleName = resources.GetString("ultraLabel3.AccessibleName");
			this.ultraLabel3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ultraLabel3.Anchor")));
			this.ultraLabel3.AutoSize = ((bool)(resources.GetObject("ultraLabel3.AutoSize")));
			this.ultraLabel3.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ultraLabel3.BackgroundImage")));
			this.ultraLabel3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ultraLabel3.Dock")));
			this.ultraLabel3.Enabled = ((bool)(resources.GetObject("ultraLabel3.Enabled")));
			this.errorProvider.SetError(this.ultraLabel3, resources.GetString("ultraLabel3.Error"));
			this.ultraLabel3.Font = ((System.Drawing.Font)(resources.GetObject("ultraLabel3.Font")));
			this.errorProvider.SetIconAlignment(this.ultraLabel3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraLabel3.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.ultraLabel3, ((int)(resources.GetObject("ultraLabel3.IconPadding"))));
			this.ultraLabel3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ultraLabel3.ImeMode")));
			this.ultraLabel3.Location = ((System.Drawing.Point)(resources.GetObject("ultraLabel3.Location")));
			this.ultraLabel3.Name = "ultraLabel3";
			this.ultraLabel3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ultraLabel3.RightToLeft")));
			this.ultraLabel3.Size = ((System.Drawing.Size)(resources.GetObject("ultraLabel3.Size")));
			this.ultraLabel3.TabIndex = ((int)(resources.GetObject("ultraLabel3.TabIndex")));
			this.ultraLabel3.Text = resources.GetString("ultraLabel3.Text");
			this.ultraLabel3.Visible = ((bool)(resources.GetObject("ultraLabel3.Visible")));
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
			// $this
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
			this.Name = "MailSubsystemDlg";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Closing += new System.ComponentModel.CancelEventHandler(this.MailSubsystemDlg_Closing);
			this.Load += new System.EventHandler(this.MailSubsystemDlg_Load);
			((System.ComponentModel.ISupportInitialize)(this.TabControl)).EndInit();
			this.TabControl.ResumeLayout(false);
			this.ultraTabPageControl3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
			this.ultraGroupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.SmtpAddress)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SmtpPort)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SmtpFromDhcp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.AlertMailToAddress)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.AlertMailFromAddress)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

        private void MailSubsystemDlg_Load(object sender, System.EventArgs e)
        {
            // The test mail button is disabled while disconnected and stays as set
            // here for the life of the dialog.
            btnSendMail.Enabled = (_device.CurrentConnection.CommType != CommType.Disconnected);
        }

        private void MailSubsystemDlg_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        /// <summary>
        /// Each pair links an editor to the configuration parameter it shows. The cast to
        /// ESCPDevice throws InvalidCastException for a device of any other type.
        /// </summary>
        protected override void RelateControlAndParameters() {
            Configuration.Configset set = ((ESCPDevice)_device).UserConfig;

            _relations.Add(this.SmtpAddress,set.Parameters.SmtpAddress); // unique identifier / relation between control and configuration parameter      
            _relations.Add(this.SmtpPort,set.Parameters.SmtpPort); // unique identifier / relation between control and configuration parameter      

            _relations.Add(this.AlertMailFromAddress,set.Parameters.AlertMailFromAddress); // unique identifier / relation between control and configuration parameter      
            _relations.Add(this.AlertMailToAddress,set.Parameters.AlertMailToAddress); // unique identifier / relation between control and configuration parameter      
            _relations.Add(this.SmtpFromDhcp,set.Parameters.SmtpFromDhcp); // unique identifier / relation between control and configuration parameter      
     
      }

 
        private void _device_CanAcceptChanged()
		{
			// Accept is enabled from the device's own state, read through its IDialog interface.
			AcceptButton.Enabled = ((IDialog)_device).CanAccept();
		}

		private void _device_CanApplyChanged()
		{
			ApplyButton.Enabled = ((IDialog)_device).CanApply();
			// The apply state and the general info are refreshed together, so both change whenever
			// the device's apply state changes.
			UpdateGeneralInfo();
		}

		private void TabControl_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
		{
			// The refresh runs only when the first tab becomes selected.
			if (e.Tab.Index == 0) UpdateGeneralInfo();
		}

		private void UpdateGeneralInfo()
		{
		}

		private void btnSendMail_Click(object sender, System.EventArgs e)
		{
			ESCPDevice device = (ESCPDevice)_device;
			try
			{
				// The arguments are passed in this order: DHCP choice, server address, port,
				// sender, recipient. Each comes from the stored configuration, so edits count only
				// once they reach the parameters. A value that is not a string makes the cast
				// throw.
				device.SendTestMail((string)device.UserConfig.Parameters.SmtpFromDhcp,(string)device.UserConfig.Parameters.SmtpAddress,(string)device.UserConfig.Parameters.SmtpPort,(string)device.UserConfig.Parameters.AlertMailFromAddress,(string)device.UserConfig.Parameters.AlertMailToAddress);
			}
			catch (System.Exception ex)
			{
				// Any exception, including a failed cast, is shown to the user as a warning with
				// an OK button instead of leaving the handler.
				device.OnMessage(this, new MessageEventArgs(ex.Message,"Message",MessageEventArgs.Buttons.OK, MessageEventArgs.DefaultButtons.Button1, MessageEventArgs.Icons.Warning));
			}
		}

		private void SmtpFromDhcp_ValueChanged(object sender, System.EventArgs e)
		{
			// Index 1 is the "manual" item. With "dhcp" at index 0, or any other index, the
			// address and port fields are disabled.
			SmtpAddress.Enabled = SmtpFromDhcp.CheckedIndex == 1;
			SmtpPort.Enabled =  SmtpFromDhcp.CheckedIndex == 1;
		}
	}
}
