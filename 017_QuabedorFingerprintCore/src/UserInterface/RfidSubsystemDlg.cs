/*
 * Builds the RFID tab of a device settings dialog and ties its four editors to the printer's user
 * configuration. The device constructor runs the designer setup and then drops the first tab from
 * the inherited tab control. RelateControlAndParameters pairs each editor with one configuration
 * parameter in the inherited _relations collection. The layout and text of every control come from
 * the form's resource file.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Quabedor.Shared;
using Quabedor.Fingerprint.Core.Configuration;
using Quabedor.Fingerprint.Core.Device;

namespace Quabedor.Fingerprint.Core.UserInterface
{
	/// <summary>
	/// Summary description for RfidSubsystemDlg.
	/// </summary>
	public class RfidSubsystemDlg : Quabedor.Fingerprint.Core.UserInterface.SubsystemDlgBase
	{
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
		private Infragistics.Win.Misc.UltraButton ultraButton6;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor RFIDVoidText;
		private System.Windows.Forms.ComboBox RFIDActive;
		private Infragistics.Win.Misc.UltraLabel ultraLabel4;
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor RFIDTagAdjust;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor RFIDRetries;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public RfidSubsystemDlg()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// The base constructor runs with the device first, and the tab removal comes after
		/// InitializeComponent has added this dialog's tab. The parameterless constructor keeps
		/// every tab.
		/// </summary>
		public RfidSubsystemDlg(IDevice device, string title) : base(device, title)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// remove commstab - handled by common dialog box
			this.TabControl.Tabs.RemoveAt(0);
		}

		// Override methods
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only when disposing is true. The base call runs in
			// both cases.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		///     Populate controls with initial values.
		/// </summary>
		protected override void RelateControlAndParameters()
		{
			// The cast throws InvalidCastException when the device is not an FpDevice.
			Configset config = ((FpDevice)_device).UserConfig;

			// Each editor is paired with exactly one parameter, so a new editor needs its own
			// entry here.
			this._relations.Add(this.RFIDActive, config.Parameters.RfidEnable);
			this._relations.Add(this.RFIDRetries, config.Parameters.RfidRetries);
			this._relations.Add(this.RFIDTagAdjust, config.Parameters.RfidTagAdjust);
			this._relations.Add(this.RFIDVoidText, config.Parameters.RfidVoidText);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(RfidSubsystemDlg));
			this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.RFIDVoidText = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.RFIDActive = new System.Windows.Forms.ComboBox();
			this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.RFIDTagAdjust = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.RFIDRetries = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraButton6 = new Infragistics.Win.Misc.UltraButton();
			((System.ComponentModel.ISupportInitialize)(this.TabControl)).BeginInit();
			this.TabControl.SuspendLayout();
			this.ultraTabPageControl3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.RFIDVoidText)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.RFIDTagAdjust)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.RFIDRetries)).BeginInit();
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
			this.ultraTabPageControl3.Controls.Add(this.RFIDVoidText);
			this.ultraTabPageControl3.Controls.Add(this.RFIDActive);
			this.ultraTabPageControl3.Controls.Add(this.ultraLabel4);
			this.ultraTabPageControl3.Controls.Add(this.ultraLabel3);
			this.ultraTabPageControl3.Controls.Add(this.ultraLabel1);
			this.ultraTabPageControl3.Controls.Add(this.RFIDTagAdjust);
			this.ultraTabPageControl3.Controls.Add(this.RFIDRetries);
			this.ultraTabPageControl3.Controls.Add(this.ultraLabel2);
			this.ultraTabPageControl3.Controls.Add(this.ultraButton6);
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
			// RFIDVoidText
			// 
			this.RFIDVoidText.AccessibleDescription = resources.GetString("RFIDVoidText.AccessibleDescription");
			this.RFIDVoidText.AccessibleName = resources.GetString("RFIDVoidText.AccessibleName");
			this.RFIDVoidText.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("RFIDVoidText.Anchor")));
			this.RFIDVoidText.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("RFIDVoidText.BackgroundImage")));
			this.RFIDVoidText.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("RFIDVoidText.Dock")));
			this.RFIDVoidText.Enabled = ((bool)(resources.GetObject("RFIDVoidText.Enabled")));
			this.errorProvider.SetError(this.RFIDVoidText, resources.GetString("RFIDVoidText.Error"));
			this.RFIDVoidText.Font = ((System.Drawing.Font)(resources.GetObject("RFIDVoidText.Font")));
			this.errorProvider.SetIconAlignment(this.RFIDVoidText, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("RFIDVoidText.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.RFIDVoidText, ((int)(resources.GetObject("RFIDVoidText.IconPadding"))));
			this.RFIDVoidText.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("RFIDVoidText.ImeMode")));
			this.RFIDVoidText.Location = ((System.Drawing.Point)(resources.GetObject("RFIDVoidText.Location")));
			this.RFIDVoidText.Multiline = ((bool)(resources.GetObject("RFIDVoidText.Multiline")));
			this.RFIDVoidText.Name = "RFIDVoidText";
			this.RFIDVoidText.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("RFIDVoidText.RightToLeft")));
			this.RFIDVoidText.Size = ((System.Drawing.Size)(resources.GetObject("RFIDVoidText.Size")));
			this.RFIDVoidText.TabIndex = ((int)(resources.GetObject("RFIDVoidText.TabIndex")));
			this.RFIDVoidText.Text = resources.GetString("RFIDVoidText.Text");
			this.RFIDVoidText.Visible = ((bool)(resources.GetObject("RFIDVoidText.Visible")));
			this.RFIDVoidText.ValueChanged += new System.EventHandler(this.RFIDVoidText_ValueChanged);
			// 
			// RFIDActive
			// 
			this.RFIDActive.AccessibleDescription = resources.GetString("RFIDActive.AccessibleDescription");
			this.RFIDActive.AccessibleName = resources.GetString("RFIDActive.AccessibleName");
			this.RFIDActive.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("RFIDActive.Anchor")));
			this.RFIDActive.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("RFIDActive.BackgroundImage")));
			this.RFIDActive.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("RFIDActive.Dock")));
			this.RFIDActive.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.RFIDActive.Enabled = ((bool)(resources.GetObject("RFIDActive.Enabled")));
			this.errorProvider.SetError(this.RFIDActive, resources.GetString("RFIDActive.Error"));
			this.RFIDActive.Font = ((System.Drawing.Font)(resources.GetObject("RFIDActive.Font")));
			this.errorProvider.SetIconAlignment(this.RFIDActive, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("RFIDActive.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.RFIDActive, ((int)(resources.GetObject("RFIDActive.IconPadding"))));
			this.RFIDActive.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("RFIDActive.ImeMode")));
			this.RFIDActive.IntegralHeight = ((bool)(resources.GetObject("RFIDActive.IntegralHeight")));
			this.RFIDActive.ItemHeight = ((int)(resources.GetObject("RFIDActive.ItemHeight")));
			this.RFIDActive.Items.AddRange(new object[] {
															resources.GetString("RFIDActive.Items"),
															resources.GetString("RFIDActive.Items1")});
			this.RFIDActive.Location = ((System.Drawing.Point)(resources.GetObject("RFIDActive.Location")));
			this.RFIDActive.MaxDropDownItems = ((int)(resources.GetObject("RFIDActive.MaxDropDownItems")));
			this.RFIDActive.MaxLength = ((int)(resources.GetObject("RFIDActive.MaxLength")));
			this.RFIDActive.Name = "RFIDActive";
			this.RFIDActive.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("RFIDActive.RightToLeft")));
			this.RFIDActive.Size = ((System.Drawing.Size)(resources.GetObject("RFIDActive.Size")));
			this.RFIDActive.TabIndex = ((int)(resources.GetObject("RFIDActive.TabIndex")));
			this.RFIDActive.Text = resources.GetString("RFIDActive.Text");
			this.RFIDActive.Visible = ((bool)(resources.GetObject("RFIDActive.Visible")));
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
			// RFIDTagAdjust
			// 
			this.RFIDTagAdjust.AccessibleDescription = resources.GetString("RFIDTagAdjust.AccessibleDescription");
			this.RFIDTagAdjust.AccessibleName = resources.GetString("RFIDTagAdjust.AccessibleName");
			this.RFIDTagAdjust.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("RFIDTagAdjust.Anchor")));
			this.RFIDTagAdjust.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("RFIDTagAdjust.BackgroundImage")));
			this.RFIDTagAdjust.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("RFIDTagAdjust.Dock")));
			this.RFIDTagAdjust.Enabled = ((bool)(resources.GetObject("RFIDTagAdjust.Enabled")));
			this.errorProvider.SetError(this.RFIDTagAdjust, resources.GetString("RFIDTagAdjust.Error"));
			this.RFIDTagAdjust.Font = ((System.Drawing.Font)(resources.GetObject("RFIDTagAdjust.Font")));
			this.errorProvider.SetIconAlignment(this.RFIDTagAdjust, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("RFIDTagAdjust.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.RFIDTagAdjust, ((int)(resources.GetObject("RFIDTagAdjust.IconPadding"))));
			this.RFIDTagAdjust.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("RFIDTagAdjust.ImeMode")));
			this.RFIDTagAdjust.Location = ((System.Drawing.Point)(resources.GetObject("RFIDTagAdjust.Location")));
			this.RFIDTagAdjust.Multiline = ((bool)(resources.GetObject("RFIDTagAdjust.Multiline")));
			this.RFIDTagAdjust.Name = "RFIDTagAdjust";
			this.RFIDTagAdjust.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("RFIDTagAdjust.RightToLeft")));
			this.RFIDTagAdjust.Size = ((System.Drawing.Size)(resources.GetObject("RFIDTagAdjust.Size")));
			this.RFIDTagAdjust.TabIndex = ((int)(resources.GetObject("RFIDTagAdjust.TabIndex")));
			this.RFIDTagAdjust.Text = resources.GetString("RFIDTagAdjust.Text");
			this.RFIDTagAdjust.Visible = ((bool)(resources.GetObject("RFIDTagAdjust.Visible")));
			// 
			// RFIDRetries
			// 
			this.RFIDRetries.AccessibleDescription = resources.GetString("RFIDRetries.AccessibleDescription");
			this.RFIDRetries.AccessibleName = resources.GetString("RFIDRetries.AccessibleName");
			this.RFIDRetries.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("RFIDRetries.Anchor")));
			this.RFIDRetries.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("RFIDRetries.BackgroundImage")));
			this.RFIDRetries.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("RFIDRetries.Dock")));
			this.RFIDRetries.Enabled = ((bool)(resources.GetObject("RFIDRetries.Enabled")));
			this.errorProvider.SetError(this.RFIDRetries, resources.GetString("RFIDRetries.Error"));
			this.RFIDRetries.Font = ((System.Drawing.Font)(resources.GetObject("RFIDRetries.Font")));
			this.errorProvider.SetIconAlignment(this.RFIDRetries, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("RFIDRetries.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.RFIDRetries, ((int)(resources.GetObject("RFIDRetries.IconPadding"))));
			this.RFIDRetries.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("RFIDRetries.ImeMode")));
			this.RFIDRetries.Location = ((System.Drawing.Point)(resources.GetObject("RFIDRetries.Location")));
			this.RFIDRetries.Multiline = ((bool)(resources.GetObject("RFIDRetries.Multiline")));
			this.RFIDRetries.Name = "RFIDRetries";
			this.RFIDRetries.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("RFIDRetries.RightToLeft")));
			this.RFIDRetries.Size = ((System.Drawing.Size)(resources.GetObject("RFIDRetries.Size")));
			this.RFIDRetries.TabIndex = ((int)(resources.GetObject("RFIDRetries.TabIndex")));
			this.RFIDRetries.Text = resources.GetString("RFIDRetries.Text");
			this.RFIDRetries.Visible = ((bool)(resources.GetObject("RFIDRetries.Visible")));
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
			// RfidSubsystemDlg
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
			this.Name = "RfidSubsystemDlg";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			((System.ComponentModel.ISupportInitialize)(this.TabControl)).EndInit();
			this.TabControl.ResumeLayout(false);
			this.ultraTabPageControl3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.RFIDVoidText)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.RFIDTagAdjust)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.RFIDRetries)).EndInit();
			this.ResumeLayout(false);

		}

		private void RFIDVoidText_ValueChanged(object sender, System.EventArgs e)
		{
		
		}
	}
}
