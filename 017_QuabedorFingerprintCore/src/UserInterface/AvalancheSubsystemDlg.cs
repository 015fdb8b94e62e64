/*
 * Shows a device's remote agent settings on one tab page that InitializeComponent builds from
 * localized resources. The device constructor builds that page and then removes the tab at index
 * 0. RelateControlAndParameters pairs each editor with a parameter of the device's user
 * configuration through the inherited _relations collection. The password editor starts masked
 * with '*', and DisablePasswordChars drops the mask once its text is empty.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using Quabedor.Shared;
using Quabedor.Fingerprint.Core.Device;

namespace Quabedor.Fingerprint.Core.UserInterface
{
	public class AvalancheSubsystemDlg : Quabedor.Fingerprint.Core.UserInterface.SubsystemDlgBase
	{
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
		private Infragistics.Win.Misc.UltraLabel ultraLabel7;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor AvalanchePassword;
		private Infragistics.Win.Misc.UltraLabel ultraLabel5;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor AvalancheAgentUser;
		private Infragistics.Win.Misc.UltraLabel ultraLabel4;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor AvalancheAgentPort;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private System.Windows.Forms.ComboBox AvalancheAgentMode;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.Misc.UltraButton ultraButton6;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor AvalancheAgentAddress;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;


		/// <summary>
		/// Builds the controls without a device and removes no tab.
		/// </summary>
		public AvalancheSubsystemDlg()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Builds the controls first and only then removes index 0, so the removal acts on the tab
		/// list exactly as InitializeComponent left it.
		/// </summary>
		public AvalancheSubsystemDlg(IDevice device,String title) : base(device, title)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// remove the 1st tab
			this.TabControl.Tabs.RemoveAt(0);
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
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AvalancheSubsystemDlg));
			this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.AvalanchePassword = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
			this.AvalancheAgentUser = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
			this.AvalancheAgentPort = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.AvalancheAgentMode = new System.Windows.Forms.ComboBox();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraButton6 = new Infragistics.Win.Misc.UltraButton();
			this.AvalancheAgentAddress = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			((System.ComponentModel.ISupportInitialize)(this.TabControl)).BeginInit();
			this.TabControl.SuspendLayout();
			this.ultraTabPageControl3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.AvalanchePassword)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.AvalancheAgentUser)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.AvalancheAgentPort)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.AvalancheAgentAddress)).BeginInit();
			this.SuspendLayout();
			// 
			// TabControl
			// 
			this.TabControl.Controls.Add(this.ultraTabPageControl3);
			this.TabControl.Name = "TabControl";
			this.TabControl.TabPageMargins.ForceSerialization = true;
			ultraTab1.TabPage = this.ultraTabPageControl3;
			ultraTab1.Text = resources.GetString("ultraTab1.Text");
			ultraTab1.ToolTipText = resources.GetString("ultraTab1.ToolTipText");
			this.TabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
																								 ultraTab1});
			this.TabControl.Controls.SetChildIndex(this.ultraTabSharedControlsPage2, 0);
			this.TabControl.Controls.SetChildIndex(this.ultraTabPageControl2, 0);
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
			// 
			// ultraTabSharedControlsPage2
			// 
			this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
			// 
			// ultraTabPageControl2
			// 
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
			this.ultraTabPageControl3.Controls.Add(this.AvalanchePassword);
			this.ultraTabPageControl3.Controls.Add(this.ultraLabel7);
			this.ultraTabPageControl3.Controls.Add(this.ultraLabel5);
			this.ultraTabPageControl3.Controls.Add(this.AvalancheAgentUser);
			this.ultraTabPageControl3.Controls.Add(this.ultraLabel4);
			this.ultraTabPageControl3.Controls.Add(this.AvalancheAgentPort);
			this.ultraTabPageControl3.Controls.Add(this.ultraLabel2);
			this.ultraTabPageControl3.Controls.Add(this.AvalancheAgentMode);
			this.ultraTabPageControl3.Controls.Add(this.ultraLabel1);
			this.ultraTabPageControl3.Controls.Add(this.ultraButton6);
			this.ultraTabPageControl3.Controls.Add(this.AvalancheAgentAddress);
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
			// AvalanchePassword
			// 
			this.AvalanchePassword.AccessibleDescription = resources.GetString("AvalanchePassword.AccessibleDescription");
			this.AvalanchePassword.AccessibleName = resources.GetString("AvalanchePassword.AccessibleName");
			this.AvalanchePassword.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("AvalanchePassword.Anchor")));
			this.AvalanchePassword.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("AvalanchePassword.BackgroundImage")));
			this.AvalanchePassword.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("AvalanchePassword.Dock")));
			this.AvalanchePassword.Enabled = ((bool)(resources.GetObject("AvalanchePassword.Enabled")));
			this.errorProvider.SetError(this.AvalanchePassword, resources.GetString("AvalanchePassword.Error"));
			this.AvalanchePassword.Font = ((System.Drawing.Font)(resources.GetObject("AvalanchePassword.Font")));
			this.errorProvider.SetIconAlignment(this.AvalanchePassword, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("AvalanchePassword.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.AvalanchePassword, ((int)(resources.GetObject("AvalanchePassword.IconPadding"))));
			this.AvalanchePassword.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("AvalanchePassword.ImeMode")));
			this.AvalanchePassword.Location = ((System.Drawing.Point)(resources.GetObject("AvalanchePassword.Location")));
			this.AvalanchePassword.Multiline = ((bool)(resources.GetObject("AvalanchePassword.Multiline")));
			this.AvalanchePassword.Name = "AvalanchePassword";
			this.AvalanchePassword.PasswordChar = '*';
			this.AvalanchePassword.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("AvalanchePassword.RightToLeft")));
			this.AvalanchePassword.Size = ((System.Drawing.Size)(resources.GetObject("AvalanchePassword.Size")));
			this.AvalanchePassword.TabIndex = ((int)(resources.GetObject("AvalanchePassword.TabIndex")));
			this.AvalanchePassword.Text = resources.GetString("AvalanchePassword.Text");
			this.AvalanchePassword.Visible = ((bool)(resources.GetObject("AvalanchePassword.Visible")));
			this.AvalanchePassword.ValueChanged += new System.EventHandler(this.DisablePasswordChars);
			// 
			// ultraLabel7
			// 
			this.ultraLabel7.AccessibleDescription = resources.GetString("ultraLabel7.AccessibleDescription");
			this.ultraLabel7.AccessibleName = resources.GetString("ultraLabel7.AccessibleName");
			this.ultraLabel7.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ultraLabel7.Anchor")));
			this.ultraLabel7.AutoSize = ((bool)(resources.GetObject("ultraLabel7.AutoSize")));
			this.ultraLabel7.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel7.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ultraLabel7.BackgroundImage")));
			this.ultraLabel7.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ultraLabel7.Dock")));
			this.ultraLabel7.Enabled = ((bool)(resources.GetObject("ultraLabel7.Enabled")));
			this.errorProvider.SetError(this.ultraLabel7, resources.GetString("ultraLabel7.Error"));
			this.ultraLabel7.Font = ((System.Drawing.Font)(resources.GetObject("ultraLabel7.Font")));
			this.errorProvider.SetIconAlignment(this.ultraLabel7, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraLabel7.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.ultraLabel7, ((int)(resources.GetObject("ultraLabel7.IconPadding"))));
			this.ultraLabel7.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ultraLabel7.ImeMode")));
			this.ultraLabel7.Location = ((System.Drawing.Point)(resources.GetObject("ultraLabel7.Location")));
			this.ultraLabel7.Name = "ultraLabel7";
			this.ultraLabel7.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ultraLabel7.RightToLeft")));
			this.ultraLabel7.Size = ((System.Drawing.Size)(resources.GetObject("ultraLabel7.Size")));
			this.ultraLabel7.TabIndex = ((int)(resources.GetObject("ultraLabel7.TabIndex")));
			this.ultraLabel7.Text = resources.GetString("ultraLabel7.Text");
			this.ultraLabel7.Visible = ((bool)(resources.GetObject("ultraLabel7.Visible")));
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
			// AvalancheAgentUser
			// 
			this.AvalancheAgentUser.AccessibleDescription = resources.GetString("AvalancheAgentUser.AccessibleDescription");
			this.AvalancheAgentUser.AccessibleName = resources.GetString("AvalancheAgentUser.AccessibleName");
			this.AvalancheAgentUser.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("AvalancheAgentUser.Anchor")));
			this.AvalancheAgentUser.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("AvalancheAgentUser.BackgroundImage")));
			this.AvalancheAgentUser.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("AvalancheAgentUser.Dock")));
			this.AvalancheAgentUser.Enabled = ((bool)(resources.GetObject("AvalancheAgentUser.Enabled")));
			this.errorProvider.SetError(this.AvalancheAgentUser, resources.GetString("AvalancheAgentUser.Error"));
			this.AvalancheAgentUser.Font = ((System.Drawing.Font)(resources.GetObject("AvalancheAgentUser.Font")));
			this.errorProvider.SetIconAlignment(this.AvalancheAgentUser, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("AvalancheAgentUser.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.AvalancheAgentUser, ((int)(resources.GetObject("AvalancheAgentUser.IconPadding"))));
			this.AvalancheAgentUser.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("AvalancheAgentUser.ImeMode")));
			this.AvalancheAgentUser.Location = ((System.Drawing.Point)(resources.GetObject("AvalancheAgentUser.Location")));
			this.AvalancheAgentUser.Multiline = ((bool)(resources.GetObject("AvalancheAgentUser.Multiline")));
			this.AvalancheAgentUser.Name = "AvalancheAgentUser";
			this.AvalancheAgentUser.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("AvalancheAgentUser.RightToLeft")));
			this.AvalancheAgentUser.Size = ((System.Drawing.Size)(resources.GetObject("AvalancheAgentUser.Size")));
			this.AvalancheAgentUser.TabIndex = ((int)(resources.GetObject("AvalancheAgentUser.TabIndex")));
			this.AvalancheAgentUser.Text = resources.GetString("AvalancheAgentUser.Text");
			this.AvalancheAgentUser.Visible = ((bool)(resources.GetObject("AvalancheAgentUser.Visible")));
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
			// AvalancheAgentPort
			// 
			this.AvalancheAgentPort.AccessibleDescription = resources.GetString("AvalancheAgentPort.AccessibleDescription");
			this.AvalancheAgentPort.AccessibleName = resources.GetString("AvalancheAgentPort.AccessibleName");
			this.AvalancheAgentPort.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("AvalancheAgentPort.Anchor")));
			this.AvalancheAgentPort.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("AvalancheAgentPort.BackgroundImage")));
			this.AvalancheAgentPort.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("AvalancheAgentPort.Dock")));
			this.AvalancheAgentPort.Enabled = ((bool)(resources.GetObject("AvalancheAgentPort.Enabled")));
			this.errorProvider.SetError(this.AvalancheAgentPort, resources.GetString("AvalancheAgentPort.Error"));
			this.AvalancheAgentPort.Font = ((System.Drawing.Font)(resources.GetObject("AvalancheAgentPort.Font")));
			this.errorProvider.SetIconAlignment(this.AvalancheAgentPort, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("AvalancheAgentPort.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.AvalancheAgentPort, ((int)(resources.GetObject("AvalancheAgentPort.IconPadding"))));
			this.AvalancheAgentPort.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("AvalancheAgentPort.ImeMode")));
			this.AvalancheAgentPort.Location = ((System.Drawing.Point)(resources.GetObject("AvalancheAgentPort.Location")));
			this.AvalancheAgentPort.Multiline = ((bool)(resources.GetObject("AvalancheAgentPort.Multiline")));
			this.AvalancheAgentPort.Name = "AvalancheAgentPort";
			this.AvalancheAgentPort.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("AvalancheAgentPort.RightToLeft")));
			this.AvalancheAgentPort.Size = ((System.Drawing.Size)(resources.GetObject("AvalancheAgentPort.Size")));
			this.AvalancheAgentPort.TabIndex = ((int)(resources.GetObject("AvalancheAgentPort.TabIndex")));
			this.AvalancheAgentPort.Text = resources.GetString("AvalancheAgentPort.Text");
			this.AvalancheAgentPort.Visible = ((bool)(resources.GetObject("AvalancheAgentPort.Visible")));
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
			// AvalancheAgentMode
			// 
			this.AvalancheAgentMode.AccessibleDescription = resources.GetString("AvalancheAgentMode.AccessibleDescription");
			this.AvalancheAgentMode.AccessibleName = resources.GetString("AvalancheAgentMode.AccessibleName");
			this.AvalancheAgentMode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("AvalancheAgentMode.Anchor")));
			this.AvalancheAgentMode.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("AvalancheAgentMode.BackgroundImage")));
			this.AvalancheAgentMode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("AvalancheAgentMode.Dock")));
			this.AvalancheAgentMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.AvalancheAgentMode.Enabled = ((bool)(resources.GetObject("AvalancheAgentMode.Enabled")));
			this.errorProvider.SetError(this.AvalancheAgentMode, resources.GetString("AvalancheAgentMode.Error"));
			this.AvalancheAgentMode.Font = ((System.Drawing.Font)(resources.GetObject("AvalancheAgentMode.Font")));
			this.errorProvider.SetIconAlignment(this.AvalancheAgentMode, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("AvalancheAgentMode.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.AvalancheAgentMode, ((int)(resources.GetObject("AvalancheAgentMode.IconPadding"))));
			this.AvalancheAgentMode.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("AvalancheAgentMode.ImeMode")));
			this.AvalancheAgentMode.IntegralHeight = ((bool)(resources.GetObject("AvalancheAgentMode.IntegralHeight")));
			this.AvalancheAgentMode.ItemHeight = ((int)(resources.GetObject("AvalancheAgentMode.ItemHeight")));
			this.AvalancheAgentMode.Items.AddRange(new object[] {
																	resources.GetString("AvalancheAgentMode.Items"),
																	resources.GetString("AvalancheAgentMode.Items1"),
																	resources.GetString("AvalancheAgentMode.Items2")});
			this.AvalancheAgentMode.Location = ((System.Drawing.Point)(resources.GetObject("AvalancheAgentMode.Location")));
			this.AvalancheAgentMode.MaxDropDownItems = ((int)(resources.GetObject("AvalancheAgentMode.MaxDropDownItems")));
			this.AvalancheAgentMode.MaxLength = ((int)(resources.GetObject("AvalancheAgentMode.MaxLength")));
			this.AvalancheAgentMode.Name = "AvalancheAgentMode";
			this.AvalancheAgentMode.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("AvalancheAgentMode.RightToLeft")));
			this.AvalancheAgentMode.Size = ((System.Drawing.Size)(resources.GetObject("AvalancheAgentMode.Size")));
			this.AvalancheAgentMode.TabIndex = ((int)(resources.GetObject("AvalancheAgentMode.TabIndex")));
			this.AvalancheAgentMode.Text = resources.GetString("AvalancheAgentMode.Text");
			this.AvalancheAgentMode.Visible = ((bool)(resources.GetObject("AvalancheAgentMode.Visible")));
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
			this.ultraButton6.Click += new System.EventHandler(this.FactoryDefault_Click);
			// 
			// AvalancheAgentAddress
			// 
			this.AvalancheAgentAddress.AccessibleDescription = resources.GetString("AvalancheAgentAddress.AccessibleDescription");
			this.AvalancheAgentAddress.AccessibleName = resources.GetString("AvalancheAgentAddress.AccessibleName");
			this.AvalancheAgentAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("AvalancheAgentAddress.Anchor")));
			this.AvalancheAgentAddress.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("AvalancheAgentAddress.BackgroundImage")));
			this.AvalancheAgentAddress.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("AvalancheAgentAddress.Dock")));
			this.AvalancheAgentAddress.Enabled = ((bool)(resources.GetObject("AvalancheAgentAddress.Enabled")));
			this.errorProvider.SetError(this.AvalancheAgentAddress, resources.GetString("AvalancheAgentAddress.Error"));
			this.AvalancheAgentAddress.Font = ((System.Drawing.Font)(resources.GetObject("AvalancheAgentAddress.Font")));
			this.errorProvider.SetIconAlignment(this.AvalancheAgentAddress, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("AvalancheAgentAddress.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.AvalancheAgentAddress, ((int)(resources.GetObject("AvalancheAgentAddress.IconPadding"))));
			this.AvalancheAgentAddress.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("AvalancheAgentAddress.ImeMode")));
			this.AvalancheAgentAddress.Location = ((System.Drawing.Point)(resources.GetObject("AvalancheAgentAddress.Location")));
			this.AvalancheAgentAddress.Multiline = ((bool)(resources.GetObject("AvalancheAgentAddress.Multiline")));
			this.AvalancheAgentAddress.Name = "AvalancheAgentAddress";
			this.AvalancheAgentAddress.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("AvalancheAgentAddress.RightToLeft")));
			this.AvalancheAgentAddress.Size = ((System.Drawing.Size)(resources.GetObject("AvalancheAgentAddress.Size")));
			this.AvalancheAgentAddress.TabIndex = ((int)(resources.GetObject("AvalancheAgentAddress.TabIndex")));
			this.AvalancheAgentAddress.Text = resources.GetString("AvalancheAgentAddress.Text");
			this.AvalancheAgentAddress.Visible = ((bool)(resources.GetObject("AvalancheAgentAddress.Visible")));
			// 
			// AvalancheSubsystemDlg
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
			this.Name = "AvalancheSubsystemDlg";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			((System.ComponentModel.ISupportInitialize)(this.TabControl)).EndInit();
			this.TabControl.ResumeLayout(false);
			this.ultraTabPageControl3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.AvalanchePassword)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.AvalancheAgentUser)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.AvalancheAgentPort)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.AvalancheAgentAddress)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region -- overridden relation binding --
		protected override void RelateControlAndParameters()
		{
			// A device that is not an FpDevice makes this cast throw InvalidCastException.
			FpDevice dev = (FpDevice)this._device;

			Quabedor.Fingerprint.Core.Configuration.Configset c = dev.UserConfig;

			// Each entry links one control to the matching user configuration parameter; the mode
			// box is a DropDownList, so it can hold only its three resource items.
			_relations.Add(this.AvalancheAgentMode, c.Parameters.AvalancheAgentMode);
			_relations.Add(this.AvalancheAgentAddress, c.Parameters.AvalancheAgentAddress);
			_relations.Add(this.AvalancheAgentPort, c.Parameters.AvalancheAgentPort);
			_relations.Add(this.AvalancheAgentUser, c.Parameters.AvalancheAgentUser);
			_relations.Add(this.AvalanchePassword, c.Parameters.AvalancheAgentPassword);
		}
		#endregion

		/// <summary>
		/// When the text becomes empty, the mask is set to '\0', which shows text unmasked; the
		/// mask '*' is restored as soon as the text is not empty again.
		/// </summary>
		private void DisablePasswordChars(object sender, EventArgs e)
		{
			try
			{
				// A plain TextBox is handled the same way; any other sender is ignored, and the
				// empty catch swallows any exception.
				if (sender is Infragistics.Win.UltraWinEditors.UltraTextEditor)
				{
					Infragistics.Win.UltraWinEditors.UltraTextEditor textbox = (Infragistics.Win.UltraWinEditors.UltraTextEditor)sender;

					if (textbox.Text.Length == 0)
						textbox.PasswordChar = '\x0000';
					else
						textbox.PasswordChar = '*';
				}
				else if (sender is TextBox)
				{
					System.Windows.Forms.TextBox textbox = (System.Windows.Forms.TextBox)sender;

					if (textbox.Text.Length == 0)
						textbox.PasswordChar = '\x0000';
					else
						textbox.PasswordChar = '*';
				}
			}
			catch { }
		}
	}
}
