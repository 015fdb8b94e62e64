using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;

namespace Quabedor.Fingerprint.Core.UserInterface
{
	public partial class SerialcommSubsystemDlg : SubsystemDlgBase
	{
		#region Designer Generated Code
		
		//This method is required by the Windows Form Designer.
		//Do not modify it using the code editor.
        private void InitializeComponent() {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SerialcommSubsystemDlg));
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.FactoryDefaultButton = new Infragistics.Win.Misc.UltraButton();
            this.Group1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.TransmitBufferSize = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ReceiveBufferSize = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.Newline = new System.Windows.Forms.ComboBox();
            this.ultraLabel51 = new Infragistics.Win.Misc.UltraLabel();
            this.XonXoffToHostHandshake = new System.Windows.Forms.ComboBox();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.XonXoffFromHostHandshake = new System.Windows.Forms.ComboBox();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.EnqAckHandshake = new System.Windows.Forms.ComboBox();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.RtsCtsHandshake = new System.Windows.Forms.ComboBox();
            this.Stopbits = new System.Windows.Forms.ComboBox();
            this.Parity = new System.Windows.Forms.ComboBox();
            this.Databits = new System.Windows.Forms.ComboBox();
            this.Baudrate = new System.Windows.Forms.ComboBox();
            this.lblTransBuffer = new Infragistics.Win.Misc.UltraLabel();
            this.lblRecBuffer = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.Group2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.TransmitBufferSize2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ReceiveBufferSize2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.Newline2 = new System.Windows.Forms.ComboBox();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.XonXoffToHostHandshake2 = new System.Windows.Forms.ComboBox();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.XonXoffFromHostHandshake2 = new System.Windows.Forms.ComboBox();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.EnqAckHandshake2 = new System.Windows.Forms.ComboBox();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.RtsCtsHandshake2 = new System.Windows.Forms.ComboBox();
            this.Stopbits2 = new System.Windows.Forms.ComboBox();
            this.Parity2 = new System.Windows.Forms.ComboBox();
            this.Databits2 = new System.Windows.Forms.ComboBox();
            this.Baudrate2 = new System.Windows.Forms.ComboBox();
            this.lblTransBuffer2 = new Infragistics.Win.Misc.UltraLabel();
            this.lblRecBuffer2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel16 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel17 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel18 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel19 = new Infragistics.Win.Misc.UltraLabel();
            this.FactoryDefaultButton2 = new Infragistics.Win.Misc.UltraButton();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.Group3 = new Infragistics.Win.Misc.UltraGroupBox();
            this.TransmitBufferSize3 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ReceiveBufferSize3 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.Newline3 = new System.Windows.Forms.ComboBox();
            this.ultraLabel20 = new Infragistics.Win.Misc.UltraLabel();
            this.XonXoffToHostHandshake3 = new System.Windows.Forms.ComboBox();
            this.ultraLabel21 = new Infragistics.Win.Misc.UltraLabel();
            this.XonXoffFromHostHandshake3 = new System.Windows.Forms.ComboBox();
            this.ultraLabel22 = new Infragistics.Win.Misc.UltraLabel();
            this.EnqAckHandshake3 = new System.Windows.Forms.ComboBox();
            this.ultraLabel23 = new Infragistics.Win.Misc.UltraLabel();
            this.RtsCtsHandshake3 = new System.Windows.Forms.ComboBox();
            this.Stopbits3 = new System.Windows.Forms.ComboBox();
            this.Parity3 = new System.Windows.Forms.ComboBox();
            this.Databits3 = new System.Windows.Forms.ComboBox();
            this.Baudrate3 = new System.Windows.Forms.ComboBox();
            this.lblTransBuffer3 = new Infragistics.Win.Misc.UltraLabel();
            this.lblRecBuffer3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel26 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel27 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel28 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel29 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel30 = new Infragistics.Win.Misc.UltraLabel();
            this.FactoryDefaultButton3 = new Infragistics.Win.Misc.UltraButton();
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.Group4 = new Infragistics.Win.Misc.UltraGroupBox();
            this.TransmitBufferSize4 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ReceiveBufferSize4 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.Newline4 = new System.Windows.Forms.ComboBox();
            this.ultraLabel31 = new Infragistics.Win.Misc.UltraLabel();
            this.XonXoffToHostHandshake4 = new System.Windows.Forms.ComboBox();
            this.ultraLabel32 = new Infragistics.Win.Misc.UltraLabel();
            this.XonXoffFromHostHandshake4 = new System.Windows.Forms.ComboBox();
            this.ultraLabel33 = new Infragistics.Win.Misc.UltraLabel();
            this.EnqAckHandshake4 = new System.Windows.Forms.ComboBox();
            this.ultraLabel34 = new Infragistics.Win.Misc.UltraLabel();
            this.RtsCtsHandshake4 = new System.Windows.Forms.ComboBox();
            this.Stopbits4 = new System.Windows.Forms.ComboBox();
            this.Parity4 = new System.Windows.Forms.ComboBox();
            this.Databits4 = new System.Windows.Forms.ComboBox();
            this.Baudrate4 = new System.Windows.Forms.ComboBox();
            this.lblTransBuffer4 = new Infragistics.Win.Misc.UltraLabel();
            this.lblRecBuffer4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel37 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel38 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel39 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel40 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel41 = new Infragistics.Win.Misc.UltraLabel();
            this.FactoryDefaultButton4 = new Infragistics.Win.Misc.UltraButton();
            this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.Group5 = new Infragistics.Win.Misc.UltraGroupBox();
            this.TransmitBufferSize5 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ReceiveBufferSize5 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.Newline5 = new System.Windows.Forms.ComboBox();
            this.ultraLabel42 = new Infragistics.Win.Misc.UltraLabel();
            this.XonXoffToHostHandshake5 = new System.Windows.Forms.ComboBox();
            this.ultraLabel43 = new Infragistics.Win.Misc.UltraLabel();
            this.XonXoffFromHostHandshake5 = new System.Windows.Forms.ComboBox();
            this.ultraLabel44 = new Infragistics.Win.Misc.UltraLabel();
            this.EnqAckHandshake5 = new System.Windows.Forms.ComboBox();
            this.ultraLabel45 = new Infragistics.Win.Misc.UltraLabel();
            this.RtsCtsHandshake5 = new System.Windows.Forms.ComboBox();
            this.Stopbits5 = new System.Windows.Forms.ComboBox();
            this.Parity5 = new System.Windows.Forms.ComboBox();
            this.Databits5 = new System.Windows.Forms.ComboBox();
            this.Baudrate5 = new System.Windows.Forms.ComboBox();
            this.lblTransBuffer5 = new Infragistics.Win.Misc.UltraLabel();
            this.lblRecBuffer5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel48 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel49 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel50 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel52 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel53 = new Infragistics.Win.Misc.UltraLabel();
            this.FactoryDefaultButton5 = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.TabControl)).BeginInit();
            this.TabControl.SuspendLayout();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Group1)).BeginInit();
            this.Group1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TransmitBufferSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReceiveBufferSize)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Group2)).BeginInit();
            this.Group2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TransmitBufferSize2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReceiveBufferSize2)).BeginInit();
            this.ultraTabPageControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Group3)).BeginInit();
            this.Group3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TransmitBufferSize3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReceiveBufferSize3)).BeginInit();
            this.ultraTabPageControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Group4)).BeginInit();
            this.Group4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TransmitBufferSize4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReceiveBufferSize4)).BeginInit();
            this.ultraTabPageControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Group5)).BeginInit();
            this.Group5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TransmitBufferSize5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReceiveBufferSize5)).BeginInit();
            this.SuspendLayout();
            // 
            // TabControl
            // 
            this.TabControl.BackColor = System.Drawing.Color.Transparent;
            this.TabControl.Controls.Add(this.ultraTabPageControl2);
            this.TabControl.Controls.Add(this.ultraTabPageControl3);
            this.TabControl.Controls.Add(this.ultraTabPageControl4);
            this.TabControl.Controls.Add(this.ultraTabPageControl5);
            this.TabControl.Controls.Add(this.ultraTabPageControl6);
            this.TabControl.Name = "TabControl";
            this.TabControl.TabPageMargins.ForceSerialization = true;
            ultraTab1.Key = "uart1";
            ultraTab1.TabPage = this.ultraTabPageControl2;
            ultraTab1.Text = resources.GetString("ultraTab1.Text");
            ultraTab1.ToolTipText = resources.GetString("ultraTab1.ToolTipText");
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            ultraTab2.Key = "uart2";
            ultraTab2.TabPage = this.ultraTabPageControl3;
            ultraTab2.Text = resources.GetString("ultraTab2.Text");
            ultraTab2.ToolTipText = resources.GetString("ultraTab2.ToolTipText");
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            ultraTab3.Key = "uart3";
            ultraTab3.TabPage = this.ultraTabPageControl4;
            ultraTab3.Text = resources.GetString("ultraTab3.Text");
            ultraTab3.ToolTipText = resources.GetString("ultraTab3.ToolTipText");
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            ultraTab4.Key = "uart4";
            ultraTab4.TabPage = this.ultraTabPageControl5;
            ultraTab4.Text = resources.GetString("ultraTab4.Text");
            ultraTab4.ToolTipText = resources.GetString("ultraTab4.ToolTipText");
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            ultraTab5.Key = "uart5";
            ultraTab5.TabPage = this.ultraTabPageControl6;
            ultraTab5.Text = resources.GetString("ultraTab5.Text");
            ultraTab5.ToolTipText = resources.GetString("ultraTab5.ToolTipText");
            this.TabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5});
            this.TabControl.Controls.SetChildIndex(this.ultraTabSharedControlsPage2, 0);
            this.TabControl.Controls.SetChildIndex(this.ultraTabPageControl6, 0);
            this.TabControl.Controls.SetChildIndex(this.ultraTabPageControl5, 0);
            this.TabControl.Controls.SetChildIndex(this.ultraTabPageControl4, 0);
            this.TabControl.Controls.SetChildIndex(this.ultraTabPageControl3, 0);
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
            this.ultraTabPageControl2.AccessibleDescription = resources.GetString("ultraTabPageControl2.AccessibleDescription");
            this.ultraTabPageControl2.AccessibleName = resources.GetString("ultraTabPageControl2.AccessibleName");
            this.ultraTabPageControl2.AutoScroll = ((bool)(resources.GetObject("ultraTabPageControl2.AutoScroll")));
            this.ultraTabPageControl2.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ultraTabPageControl2.AutoScrollMargin")));
            this.ultraTabPageControl2.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ultraTabPageControl2.AutoScrollMinSize")));
            this.ultraTabPageControl2.Controls.Add(this.FactoryDefaultButton);
            this.ultraTabPageControl2.Controls.Add(this.Group1);
            this.ultraTabPageControl2.Enabled = ((bool)(resources.GetObject("ultraTabPageControl2.Enabled")));
            this.errorProvider.SetError(this.ultraTabPageControl2, resources.GetString("ultraTabPageControl2.Error"));
            this.ultraTabPageControl2.Font = ((System.Drawing.Font)(resources.GetObject("ultraTabPageControl2.Font")));
            this.errorProvider.SetIconAlignment(this.ultraTabPageControl2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraTabPageControl2.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.ultraTabPageControl2, ((int)(resources.GetObject("ultraTabPageControl2.IconPadding"))));
            this.ultraTabPageControl2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ultraTabPageControl2.ImeMode")));
            this.ultraTabPageControl2.Location = ((System.Drawing.Point)(resources.GetObject("ultraTabPageControl2.Location")));
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ultraTabPageControl2.RightToLeft")));
            this.ultraTabPageControl2.Size = ((System.Drawing.Size)(resources.GetObject("ultraTabPageControl2.Size")));
            // 
            // FactoryDefaultButton
            // 
            this.FactoryDefaultButton.AccessibleDescription = resources.GetString("FactoryDefaultButton.AccessibleDescription");
            this.FactoryDefaultButton.AccessibleName = resources.GetString("FactoryDefaultButton.AccessibleName");
            this.FactoryDefaultButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("FactoryDefaultButton.Anchor")));
            this.FactoryDefaultButton.AutoSize = ((bool)(resources.GetObject("FactoryDefaultButton.AutoSize")));
            this.FactoryDefaultButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("FactoryDefaultButton.BackgroundImage")));
            this.FactoryDefaultButton.CausesValidation = false;
            this.FactoryDefaultButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("FactoryDefaultButton.Dock")));
            this.FactoryDefaultButton.Enabled = ((bool)(resources.GetObject("FactoryDefaultButton.Enabled")));
            this.errorProvider.SetError(this.FactoryDefaultButton, resources.GetString("FactoryDefaultButton.Error"));
            this.FactoryDefaultButton.Font = ((System.Drawing.Font)(resources.GetObject("FactoryDefaultButton.Font")));
            this.errorProvider.SetIconAlignment(this.FactoryDefaultButton, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("FactoryDefaultButton.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.FactoryDefaultButton, ((int)(resources.GetObject("FactoryDefaultButton.IconPadding"))));
            this.FactoryDefaultButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("FactoryDefaultButton.ImeMode")));
            this.FactoryDefaultButton.Location = ((System.Drawing.Point)(resources.GetObject("FactoryDefaultButton.Location")));
            this.FactoryDefaultButton.Name = "FactoryDefaultButton";
            this.FactoryDefaultButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("FactoryDefaultButton.RightToLeft")));
            this.FactoryDefaultButton.Size = ((System.Drawing.Size)(resources.GetObject("FactoryDefaultButton.Size")));
            this.FactoryDefaultButton.TabIndex = ((int)(resources.GetObject("FactoryDefaultButton.TabIndex")));
            this.FactoryDefaultButton.Text = resources.GetString("FactoryDefaultButton.Text");
            this.FactoryDefaultButton.Visible = ((bool)(resources.GetObject("FactoryDefaultButton.Visible")));
            this.FactoryDefaultButton.Click += new System.EventHandler(this.FactoryDefault_Click);
            // 
            // Group1
            // 
            this.Group1.AccessibleDescription = resources.GetString("Group1.AccessibleDescription");
            this.Group1.AccessibleName = resources.GetString("Group1.AccessibleName");
            this.Group1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Group1.Anchor")));
            this.Group1.BackColor = System.Drawing.Color.Transparent;
            this.Group1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Group1.BackgroundImage")));
            this.Group1.Controls.Add(this.TransmitBufferSize);
            this.Group1.Controls.Add(this.ReceiveBufferSize);
            this.Group1.Controls.Add(this.Newline);
            this.Group1.Controls.Add(this.ultraLabel51);
            this.Group1.Controls.Add(this.XonXoffToHostHandshake);
            this.Group1.Controls.Add(this.ultraLabel10);
            this.Group1.Controls.Add(this.XonXoffFromHostHandshake);
            this.Group1.Controls.Add(this.ultraLabel9);
            this.Group1.Controls.Add(this.EnqAckHandshake);
            this.Group1.Controls.Add(this.ultraLabel8);
            this.Group1.Controls.Add(this.RtsCtsHandshake);
            this.Group1.Controls.Add(this.Stopbits);
            this.Group1.Controls.Add(this.Parity);
            this.Group1.Controls.Add(this.Databits);
            this.Group1.Controls.Add(this.Baudrate);
            this.Group1.Controls.Add(this.lblTransBuffer);
            this.Group1.Controls.Add(this.lblRecBuffer);
            this.Group1.Controls.Add(this.ultraLabel3);
            this.Group1.Controls.Add(this.ultraLabel4);
            this.Group1.Controls.Add(this.ultraLabel5);
            this.Group1.Controls.Add(this.ultraLabel6);
            this.Group1.Controls.Add(this.ultraLabel7);
            this.Group1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Group1.Dock")));
            this.Group1.Enabled = ((bool)(resources.GetObject("Group1.Enabled")));
            this.errorProvider.SetError(this.Group1, resources.GetString("Group1.Error"));
            this.Group1.Font = ((System.Drawing.Font)(resources.GetObject("Group1.Font")));
            this.errorProvider.SetIconAlignment(this.Group1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Group1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.Group1, ((int)(resources.GetObject("Group1.IconPadding"))));
            this.Group1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Group1.ImeMode")));
            this.Group1.Location = ((System.Drawing.Point)(resources.GetObject("Group1.Location")));
            this.Group1.Name = "Group1";
            this.Group1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Group1.RightToLeft")));
            this.Group1.Size = ((System.Drawing.Size)(resources.GetObject("Group1.Size")));
            this.Group1.SupportThemes = false;
            this.Group1.TabIndex = ((int)(resources.GetObject("Group1.TabIndex")));
            this.Group1.Text = resources.GetString("Group1.Text");
            this.Group1.Visible = ((bool)(resources.GetObject("Group1.Visible")));
            // 
            // TransmitBufferSize
            // 
            this.TransmitBufferSize.AccessibleDescription = resources.GetString("TransmitBufferSize.AccessibleDescription");
            this.TransmitBufferSize.AccessibleName = resources.GetString("TransmitBufferSize.AccessibleName");
            this.TransmitBufferSize.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("TransmitBufferSize.Anchor")));
            this.TransmitBufferSize.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("TransmitBufferSize.BackgroundImage")));
            this.TransmitBufferSize.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("TransmitBufferSize.Dock")));
            this.TransmitBufferSize.Enabled = ((bool)(resources.GetObject("TransmitBufferSize.Enabled")));
            this.errorProvider.SetError(this.TransmitBufferSize, resources.GetString("TransmitBufferSize.Error"));
            this.TransmitBufferSize.Font = ((System.Drawing.Font)(resources.GetObject("TransmitBufferSize.Font")));
            this.errorProvider.SetIconAlignment(this.TransmitBufferSize, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("TransmitBufferSize.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.TransmitBufferSize, ((int)(resources.GetObject("TransmitBufferSize.IconPadding"))));
            this.TransmitBufferSize.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("TransmitBufferSize.ImeMode")));
            this.TransmitBufferSize.Location = ((System.Drawing.Point)(resources.GetObject("TransmitBufferSize.Location")));
            this.TransmitBufferSize.Multiline = ((bool)(resources.GetObject("TransmitBufferSize.Multiline")));
            this.TransmitBufferSize.Name = "TransmitBufferSize";
            this.TransmitBufferSize.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("TransmitBufferSize.RightToLeft")));
            this.TransmitBufferSize.Size = ((System.Drawing.Size)(resources.GetObject("TransmitBufferSize.Size")));
            this.TransmitBufferSize.TabIndex = ((int)(resources.GetObject("TransmitBufferSize.TabIndex")));
            this.TransmitBufferSize.Text = resources.GetString("TransmitBufferSize.Text");
            this.TransmitBufferSize.Visible = ((bool)(resources.GetObject("TransmitBufferSize.Visible")));
            // 
            // ReceiveBufferSize
            // 
            this.ReceiveBufferSize.AccessibleDescription = resources.GetString("ReceiveBufferSize.AccessibleDescription");
            this.ReceiveBufferSize.AccessibleName = resources.GetString("ReceiveBufferSize.AccessibleName");
            this.ReceiveBufferSize.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ReceiveBufferSize.Anchor")));
            this.ReceiveBufferSize.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ReceiveBufferSize.BackgroundImage")));
            this.ReceiveBufferSize.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ReceiveBufferSize.Dock")));
            this.ReceiveBufferSize.Enabled = ((bool)(resources.GetObject("ReceiveBufferSize.Enabled")));
            this.errorProvider.SetError(this.ReceiveBufferSize, resources.GetString("ReceiveBufferSize.Error"));
            this.ReceiveBufferSize.Font = ((System.Drawing.Font)(resources.GetObject("ReceiveBufferSize.Font")));
            this.errorProvider.SetIconAlignment(this.ReceiveBufferSize, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ReceiveBufferSize.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.ReceiveBufferSize, ((int)(resources.GetObject("ReceiveBufferSize.IconPadding"))));
            this.ReceiveBufferSize.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ReceiveBufferSize.ImeMode")));
            this.ReceiveBufferSize.Location = ((System.Drawing.Point)(resources.GetObject("ReceiveBufferSize.Location")));
            this.ReceiveBufferSize.Multiline = ((bool)(resources.GetObject("ReceiveBufferSize.Multiline")));
            this.ReceiveBufferSize.Name = "ReceiveBufferSize";
            this.ReceiveBufferSize.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ReceiveBufferSize.RightToLeft")));
            this.ReceiveBufferSize.Size = ((System.Drawing.Size)(resources.GetObject("ReceiveBufferSize.Size")));
            this.ReceiveBufferSize.TabIndex = ((int)(resources.GetObject("ReceiveBufferSize.TabIndex")));
            this.ReceiveBufferSize.Text = resources.GetString("ReceiveBufferSize.Text");
            this.ReceiveBufferSize.Visible = ((bool)(resources.GetObject("ReceiveBufferSize.Visible")));
            // 
            // Newline
            // 
            this.Newline.AccessibleDescription = resources.GetString("Newline.AccessibleDescription");
            this.Newline.AccessibleName = resources.GetString("Newline.AccessibleName");
            this.Newline.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Newline.Anchor")));
            this.Newline.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Newline.BackgroundImage")));
            this.Newline.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Newline.Dock")));
            this.Newline.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Newline.Enabled = ((bool)(resources.GetObject("Newline.Enabled")));
            this.errorProvider.SetError(this.Newline, resources.GetString("Newline.Error"));
            this.Newline.Font = ((System.Drawing.Font)(resources.GetObject("Newline.Font")));
            this.errorProvider.SetIconAlignment(this.Newline, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Newline.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.Newline, ((int)(resources.GetObject("Newline.IconPadding"))));
            this.Newline.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Newline.ImeMode")));
            this.Newline.IntegralHeight = ((bool)(resources.GetObject("Newline.IntegralHeight")));
            this.Newline.ItemHeight = ((int)(resources.GetObject("Newline.ItemHeight")));
            this.Newline.Location = ((System.Drawing.Point)(resources.GetObject("Newline.Location")));
            this.Newline.MaxDropDownItems = ((int)(resources.GetObject("Newline.MaxDropDownItems")));
            this.Newline.MaxLength = ((int)(resources.GetObject("Newline.MaxLength")));
            this.Newline.Name = "Newline";
            this.Newline.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Newline.RightToLeft")));
            this.Newline.Size = ((System.Drawing.Size)(resources.GetObject("Newline.Size")));
            this.Newline.TabIndex = ((int)(resources.GetObject("Newline.TabIndex")));
            this.Newline.Text = resources.GetString("Newline.Text");
            this.Newline.Visible = ((bool)(resources.GetObject("Newline.Visible")));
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
            this.ultraLabel51.WrapText = false;
            // 
            // XonXoffToHostHandshake
            // 
            this.XonXoffToHostHandshake.AccessibleDescription = resources.GetString("XonXoffToHostHandshake.AccessibleDescription");
            this.XonXoffToHostHandshake.AccessibleName = resources.GetString("XonXoffToHostHandshake.AccessibleName");
            this.XonXoffToHostHandshake.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("XonXoffToHostHandshake.Anchor")));
            this.XonXoffToHostHandshake.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("XonXoffToHostHandshake.BackgroundImage")));
            this.XonXoffToHostHandshake.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("XonXoffToHostHandshake.Dock")));
            this.XonXoffToHostHandshake.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.XonXoffToHostHandshake.Enabled = ((bool)(resources.GetObject("XonXoffToHostHandshake.Enabled")));
            this.errorProvider.SetError(this.XonXoffToHostHandshake, resources.GetString("XonXoffToHostHandshake.Error"));
            this.XonXoffToHostHandshake.Font = ((System.Drawing.Font)(resources.GetObject("XonXoffToHostHandshake.Font")));
            this.errorProvider.SetIconAlignment(this.XonXoffToHostHandshake, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("XonXoffToHostHandshake.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.XonXoffToHostHandshake, ((int)(resources.GetObject("XonXoffToHostHandshake.IconPadding"))));
            this.XonXoffToHostHandshake.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("XonXoffToHostHandshake.ImeMode")));
            this.XonXoffToHostHandshake.IntegralHeight = ((bool)(resources.GetObject("XonXoffToHostHandshake.IntegralHeight")));
            this.XonXoffToHostHandshake.ItemHeight = ((int)(resources.GetObject("XonXoffToHostHandshake.ItemHeight")));
            this.XonXoffToHostHandshake.Location = ((System.Drawing.Point)(resources.GetObject("XonXoffToHostHandshake.Location")));
            this.XonXoffToHostHandshake.MaxDropDownItems = ((int)(resources.GetObject("XonXoffToHostHandshake.MaxDropDownItems")));
            this.XonXoffToHostHandshake.MaxLength = ((int)(resources.GetObject("XonXoffToHostHandshake.MaxLength")));
            this.XonXoffToHostHandshake.Name = "XonXoffToHostHandshake";
            this.XonXoffToHostHandshake.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("XonXoffToHostHandshake.RightToLeft")));
            this.XonXoffToHostHandshake.Size = ((System.Drawing.Size)(resources.GetObject("XonXoffToHostHandshake.Size")));
            this.XonXoffToHostHandshake.TabIndex = ((int)(resources.GetObject("XonXoffToHostHandshake.TabIndex")));
            this.XonXoffToHostHandshake.Text = resources.GetString("XonXoffToHostHandshake.Text");
            this.XonXoffToHostHandshake.Visible = ((bool)(resources.GetObject("XonXoffToHostHandshake.Visible")));
            // 
            // ultraLabel10
            // 
            this.ultraLabel10.AccessibleDescription = resources.GetString("ultraLabel10.AccessibleDescription");
            this.ultraLabel10.AccessibleName = resources.GetString("ultraLabel10.AccessibleName");
            this.ultraLabel10.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ultraLabel10.Anchor")));
            this.ultraLabel10.AutoSize = ((bool)(resources.GetObject("ultraLabel10.AutoSize")));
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
            this.ultraLabel10.WrapText = false;
            // 
            // XonXoffFromHostHandshake
            // 
            this.XonXoffFromHostHandshake.AccessibleDescription = resources.GetString("XonXoffFromHostHandshake.AccessibleDescription");
            this.XonXoffFromHostHandshake.AccessibleName = resources.GetString("XonXoffFromHostHandshake.AccessibleName");
            this.XonXoffFromHostHandshake.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("XonXoffFromHostHandshake.Anchor")));
            this.XonXoffFromHostHandshake.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("XonXoffFromHostHandshake.BackgroundImage")));
            this.XonXoffFromHostHandshake.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("XonXoffFromHostHandshake.Dock")));
            this.XonXoffFromHostHandshake.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.XonXoffFromHostHandshake.Enabled = ((bool)(resources.GetObject("XonXoffFromHostHandshake.Enabled")));
            this.errorProvider.SetError(this.XonXoffFromHostHandshake, resources.GetString("XonXoffFromHostHandshake.Error"));
            this.XonXoffFromHostHandshake.Font = ((System.Drawing.Font)(resources.GetObject("XonXoffFromHostHandshake.Font")));
            this.errorProvider.SetIconAlignment(this.XonXoffFromHostHandshake, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("XonXoffFromHostHandshake.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.XonXoffFromHostHandshake, ((int)(resources.GetObject("XonXoffFromHostHandshake.IconPadding"))));
            this.XonXoffFromHostHandshake.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("XonXoffFromHostHandshake.ImeMode")));
            this.XonXoffFromHostHandshake.IntegralHeight = ((bool)(resources.GetObject("XonXoffFromHostHandshake.IntegralHeight")));
            this.XonXoffFromHostHandshake.ItemHeight = ((int)(resources.GetObject("XonXoffFromHostHandshake.ItemHeight")));
            this.XonXoffFromHostHandshake.Location = ((System.Drawing.Point)(resources.GetObject("XonXoffFromHostHandshake.Location")));
            this.XonXoffFromHostHandshake.MaxDropDownItems = ((int)(resources.GetObject("XonXoffFromHostHandshake.MaxDropDownItems")));
            this.XonXoffFromHostHandshake.MaxLength = ((int)(resources.GetObject("XonXoffFromHostHandshake.MaxLength")));
            this.XonXoffFromHostHandshake.Name = "XonXoffFromHostHandshake";
            this.XonXoffFromHostHandshake.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("XonXoffFromHostHandshake.RightToLeft")));
            this.XonXoffFromHostHandshake.Size = ((System.Drawing.Size)(resources.GetObject("XonXoffFromHostHandshake.Size")));
            this.XonXoffFromHostHandshake.TabIndex = ((int)(resources.GetObject("XonXoffFromHostHandshake.TabIndex")));
            this.XonXoffFromHostHandshake.Text = resources.GetString("XonXoffFromHostHandshake.Text");
            this.XonXoffFromHostHandshake.Visible = ((bool)(resources.GetObject("XonXoffFromHostHandshake.Visible")));
            // 
            // ultraLabel9
            // 
            this.ultraLabel9.AccessibleDescription = resources.GetString("ultraLabel9.AccessibleDescription");
            this.ultraLabel9.AccessibleName = resources.GetString("ultraLabel9.AccessibleName");
            this.ultraLabel9.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ultraLabel9.Anchor")));
            this.ultraLabel9.AutoSize = ((bool)(resources.GetObject("ultraLabel9.AutoSize")));
            this.ultraLabel9.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ultraLabel9.BackgroundImage")));
            this.ultraLabel9.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ultraLabel9.Dock")));
            this.ultraLabel9.Enabled = ((bool)(resources.GetObject("ultraLabel9.Enabled")));
            this.errorProvider.SetError(this.ultraLabel9, resources.GetString("ultraLabel9.Error"));
            this.ultraLabel9.Font = ((System.Drawing.Font)(resources.GetObject("ultraLabel9.Font")));
            this.errorProvider.SetIconAlignment(this.ultraLabel9, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraLabel9.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.ultraLabel9, ((int)(resources.GetObject("ultraLabel9.IconPadding"))));
            this.ultraLabel9.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ultraLabel9.ImeMode")));
            this.ultraLabel9.Location = ((System.Drawing.Point)(resources.GetObject("ultraLabel9.Location")));
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ultraLabel9.RightToLeft")));
            this.ultraLabel9.Size = ((System.Drawing.Size)(resources.GetObject("ultraLabel9.Size")));
            this.ultraLabel9.TabIndex = ((int)(resources.GetObject("ultraLabel9.TabIndex")));
            this.ultraLabel9.Text = resources.GetString("ultraLabel9.Text");
            this.ultraLabel9.Visible = ((bool)(resources.GetObject("ultraLabel9.Visible")));
            this.ultraLabel9.WrapText = false;
            // 
            // EnqAckHandshake
            // 
            this.EnqAckHandshake.AccessibleDescription = resources.GetString("EnqAckHandshake.AccessibleDescription");
            this.EnqAckHandshake.AccessibleName = resources.GetString("EnqAckHandshake.AccessibleName");
            this.EnqAckHandshake.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("EnqAckHandshake.Anchor")));
            this.EnqAckHandshake.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("EnqAckHandshake.BackgroundImage")));
            this.EnqAckHandshake.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("EnqAckHandshake.Dock")));
            this.EnqAckHandshake.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.EnqAckHandshake.Enabled = ((bool)(resources.GetObject("EnqAckHandshake.Enabled")));
            this.errorProvider.SetError(this.EnqAckHandshake, resources.GetString("EnqAckHandshake.Error"));
            this.EnqAckHandshake.Font = ((System.Drawing.Font)(resources.GetObject("EnqAckHandshake.Font")));
            this.errorProvider.SetIconAlignment(this.EnqAckHandshake, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("EnqAckHandshake.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.EnqAckHandshake, ((int)(resources.GetObject("EnqAckHandshake.IconPadding"))));
            this.EnqAckHandshake.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("EnqAckHandshake.ImeMode")));
            this.EnqAckHandshake.IntegralHeight = ((bool)(resources.GetObject("EnqAckHandshake.IntegralHeight")));
            this.EnqAckHandshake.ItemHeight = ((int)(resources.GetObject("EnqAckHandshake.ItemHeight")));
            this.EnqAckHandshake.Location = ((System.Drawing.Point)(resources.GetObject("EnqAckHandshake.Location")));
            this.EnqAckHandshake.MaxDropDownItems = ((int)(resources.GetObject("EnqAckHandshake.MaxDropDownItems")));
            this.EnqAckHandshake.MaxLength = ((int)(resources.GetObject("EnqAckHandshake.MaxLength")));
            this.EnqAckHandshake.Name = "EnqAckHandshake";
            this.EnqAckHandshake.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("EnqAckHandshake.RightToLeft")));
            this.EnqAckHandshake.Size = ((System.Drawing.Size)(resources.GetObject("EnqAckHandshake.Size")));
            this.EnqAckHandshake.TabIndex = ((int)(resources.GetObject("EnqAckHandshake.TabIndex")));
            this.EnqAckHandshake.Text = resources.GetString("EnqAckHandshake.Text");
            this.EnqAckHandshake.Visible = ((bool)(resources.GetObject("EnqAckHandshake.Visible")));
            // 
            // ultraLabel8
            // 
            this.ultraLabel8.AccessibleDescription = resources.GetString("ultraLabel8.AccessibleDescription");
            this.ultraLabel8.AccessibleName = resources.GetString("ultraLabel8.AccessibleName");
            this.ultraLabel8.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ultraLabel8.Anchor")));
            this.ultraLabel8.AutoSize = ((bool)(resources.GetObject("ultraLabel8.AutoSize")));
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
            this.ultraLabel8.WrapText = false;
            // 
            // RtsCtsHandshake
            // 
            this.RtsCtsHandshake.AccessibleDescription = resources.GetString("RtsCtsHandshake.AccessibleDescription");
            this.RtsCtsHandshake.AccessibleName = resources.GetString("RtsCtsHandshake.AccessibleName");
            this.RtsCtsHandshake.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("RtsCtsHandshake.Anchor")));
            this.RtsCtsHandshake.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("RtsCtsHandshake.BackgroundImage")));
            this.RtsCtsHandshake.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("RtsCtsHandshake.Dock")));
            this.RtsCtsHandshake.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.RtsCtsHandshake.Enabled = ((bool)(resources.GetObject("RtsCtsHandshake.Enabled")));
            this.errorProvider.SetError(this.RtsCtsHandshake, resources.GetString("RtsCtsHandshake.Error"));
            this.RtsCtsHandshake.Font = ((System.Drawing.Font)(resources.GetObject("RtsCtsHandshake.Font")));
            this.errorProvider.SetIconAlignment(this.RtsCtsHandshake, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("RtsCtsHandshake.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.RtsCtsHandshake, ((int)(resources.GetObject("RtsCtsHandshake.IconPadding"))));
            this.RtsCtsHandshake.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("RtsCtsHandshake.ImeMode")));
            this.RtsCtsHandshake.IntegralHeight = ((bool)(resources.GetObject("RtsCtsHandshake.IntegralHeight")));
            this.RtsCtsHandshake.ItemHeight = ((int)(resources.GetObject("RtsCtsHandshake.ItemHeight")));
            this.RtsCtsHandshake.Location = ((System.Drawing.Point)(resources.GetObject("RtsCtsHandshake.Location")));
            this.RtsCtsHandshake.MaxDropDownItems = ((int)(resources.GetObject("RtsCtsHandshake.MaxDropDownItems")));
            this.RtsCtsHandshake.MaxLength = ((int)(resources.GetObject("RtsCtsHandshake.MaxLength")));
            this.RtsCtsHandshake.Name = "RtsCtsHandshake";
            this.RtsCtsHandshake.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("RtsCtsHandshake.RightToLeft")));
            this.RtsCtsHandshake.Size = ((System.Drawing.Size)(resources.GetObject("RtsCtsHandshake.Size")));
            this.RtsCtsHandshake.TabIndex = ((int)(resources.GetObject("RtsCtsHandshake.TabIndex")));
            this.RtsCtsHandshake.Text = resources.GetString("RtsCtsHandshake.Text");
            this.RtsCtsHandshake.Visible = ((bool)(resources.GetObject("RtsCtsHandshake.Visible")));
            // 
            // Stopbits
            // 
            this.Stopbits.AccessibleDescription = resources.GetString("Stopbits.AccessibleDescription");
            this.Stopbits.AccessibleName = resources.GetString("Stopbits.AccessibleName");
            this.Stopbits.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Stopbits.Anchor")));
            this.Stopbits.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Stopbits.BackgroundImage")));
            this.Stopbits.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Stopbits.Dock")));
            this.Stopbits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Stopbits.Enabled = ((bool)(resources.GetObject("Stopbits.Enabled")));
            this.errorProvider.SetError(this.Stopbits, resources.GetString("Stopbits.Error"));
            this.Stopbits.Font = ((System.Drawing.Font)(resources.GetObject("Stopbits.Font")));
            this.errorProvider.SetIconAlignment(this.Stopbits, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Stopbits.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.Stopbits, ((int)(resources.GetObject("Stopbits.IconPadding"))));
            this.Stopbits.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Stopbits.ImeMode")));
            this.Stopbits.IntegralHeight = ((bool)(resources.GetObject("Stopbits.IntegralHeight")));
            this.Stopbits.ItemHeight = ((int)(resources.GetObject("Stopbits.ItemHeight")));
            this.Stopbits.Location = ((System.Drawing.Point)(resources.GetObject("Stopbits.Location")));
            this.Stopbits.MaxDropDownItems = ((int)(resources.GetObject("Stopbits.MaxDropDownItems")));
            this.Stopbits.MaxLength = ((int)(resources.GetObject("Stopbits.MaxLength")));
            this.Stopbits.Name = "Stopbits";
            this.Stopbits.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Stopbits.RightToLeft")));
            this.Stopbits.Size = ((System.Drawing.Size)(resources.GetObject("Stopbits.Size")));
            this.Stopbits.TabIndex = ((int)(resources.GetObject("Stopbits.TabIndex")));
            this.Stopbits.Text = resources.GetString("Stopbits.Text");
            this.Stopbits.Visible = ((bool)(resources.GetObject("Stopbits.Visible")));
            // 
            // Parity
            // 
            this.Parity.AccessibleDescription = resources.GetString("Parity.AccessibleDescription");
            this.Parity.AccessibleName = resources.GetString("Parity.AccessibleName");
            this.Parity.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Parity.Anchor")));
            this.Parity.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Parity.BackgroundImage")));
            this.Parity.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Parity.Dock")));
            this.Parity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Parity.Enabled = ((bool)(resources.GetObject("Parity.Enabled")));
            this.errorProvider.SetError(this.Parity, resources.GetString("Parity.Error"));
            this.Parity.Font = ((System.Drawing.Font)(resources.GetObject("Parity.Font")));
            this.errorProvider.SetIconAlignment(this.Parity, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Parity.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.Parity, ((int)(resources.GetObject("Parity.IconPadding"))));
            this.Parity.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Parity.ImeMode")));
            this.Parity.IntegralHeight = ((bool)(resources.GetObject("Parity.IntegralHeight")));
            this.Parity.ItemHeight = ((int)(resources.GetObject("Parity.ItemHeight")));
            this.Parity.Location = ((System.Drawing.Point)(resources.GetObject("Parity.Location")));
            this.Parity.MaxDropDownItems = ((int)(resources.GetObject("Parity.MaxDropDownItems")));
            this.Parity.MaxLength = ((int)(resources.GetObject("Parity.MaxLength")));
            this.InitializeComponentPart2();
			this.InitializeComponentPart3();
			this.InitializeComponentPart4();
			this.InitializeComponentPart5();
			this.InitializeComponentPart6();
        }
		#endregion
    }
}
