/*
 * Shows and edits one device's system settings in a tabbed dialog: hardware options, the
 * connection type and, when a CF card is active, which memory is selected. On Load it fills the
 * option lists and the device summary labels from the device's configuration. It also builds the
 * serial, network, USB and parallel connection candidates and checks the radio button that matches
 * the current connection. The option buttons install or uninstall options through option holders
 * and then reload the lists and labels. Accept and Apply run SetConnection to switch the link,
 * then ask the device to accept, apply or re-read.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Quabedor.PrireVex.Core.Device;
using Quabedor.PrireVex.Core.Configuration;
using Quabedor.PrireVex.Core.Configuration.Option;
using Quabedor.Shared;
using Quabedor.Shared.Images;

namespace Quabedor.PrireVex.Core.UserInterface
{
	/// <summary>
	/// Dialog for the device's system settings: hardware options, connection and memory selection.
	/// </summary>
	public class SystemSubsystemDlg : SubsystemDlgBase
	{
		#region IDE Generated
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
		private System.Windows.Forms.ColumnHeader columnHeader9;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ListView InstalledOptionSet;
		private System.Windows.Forms.ListView AvailOptionSet;
		private Infragistics.Win.Misc.UltraButton RemoveOptionButton;
		private Infragistics.Win.Misc.UltraButton InstallOptionButton;
		private Infragistics.Win.Misc.UltraLabel lblAlias;
		private Infragistics.Win.Misc.UltraLabel ultraLabelAliasText;
		private Infragistics.Win.Misc.UltraLabel lblCFCardMemory;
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

		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Serial candidate built from the user configuration on Load; the port combo's handler
		/// rewrites its CommPort, and SetConnection passes it to ChangeConnection.
		/// </summary>
		private Quabedor.Shared.SerialInfo _serialInfo;
		private System.Windows.Forms.Label label2;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor	chkRTCAdjust;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
		private System.Windows.Forms.PictureBox USBPictureBox;
		private System.Windows.Forms.RadioButton rbUSBConn;
		/// <summary>
		/// Network candidate extracted from the user configuration on Load, shown in
		/// lblNetworkSettings and used when the network radio is accepted.
		/// </summary>
		private Quabedor.Shared.NetworkInfo _networkInfo;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.GroupBox groupBox3;
		/// <summary>
		/// USB candidate: a copy of the live USB connection's name, VidPid and CPU when already on
		/// USB, otherwise extracted from the configuration.
		/// </summary>
		private Quabedor.Shared.USBInfo _usbInfo;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl7;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.ComboBox cmbCommInterface;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.PictureBox ParallelPictureBox;
		private System.Windows.Forms.RadioButton rbParallelConn;
		private System.Windows.Forms.ComboBox cmbParallel;
		private System.Windows.Forms.RadioButton rbCFCard;
		private System.Windows.Forms.RadioButton rbFlash;
		private System.Windows.Forms.Label lblUSBSettings;
		private System.Windows.Forms.Label label3;
		/// <summary>
		/// Connection type recorded once on Load; RefreshIfNecessary compares the accepted radio
		/// choice against it to decide whether to re-read the device.
		/// </summary>
		private Quabedor.Shared.CommType _prevCommType;

		private SystemSubsystemDlg() 
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		public SystemSubsystemDlg(IDevice device, string title) 
			: base(device, title)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose (disposing);
		}
		/// <summary>
		/// The tab keys set here matter elsewhere: TabControl_SelectedTabChanged reacts to the
		/// "Connection" key, and RelateControlAndParameters removes the page behind the "CFCard"
		/// tab.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemSubsystemDlg));
			this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.chkRTCAdjust = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.RemoveOptionButton = new Infragistics.Win.Misc.UltraButton();
			this.InstallOptionButton = new Infragistics.Win.Misc.UltraButton();
			this.InstalledOptionSet = new System.Windows.Forms.ListView();
			this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
			this.AvailOptionSet = new System.Windows.Forms.ListView();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.lblUSBSettings = new System.Windows.Forms.Label();
			this.cmbParallel = new System.Windows.Forms.ComboBox();
			this.ParallelPictureBox = new System.Windows.Forms.PictureBox();
			this.rbParallelConn = new System.Windows.Forms.RadioButton();
			this.USBPictureBox = new System.Windows.Forms.PictureBox();
			this.rbUSBConn = new System.Windows.Forms.RadioButton();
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
			this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.rbCFCard = new System.Windows.Forms.RadioButton();
			this.rbFlash = new System.Windows.Forms.RadioButton();
			this.label3 = new System.Windows.Forms.Label();
			this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.ultraTabPageControl7 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.label12 = new System.Windows.Forms.Label();
			this.cmbCommInterface = new System.Windows.Forms.ComboBox();
			this.label13 = new System.Windows.Forms.Label();
			this.lblAlias = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabelAliasText = new Infragistics.Win.Misc.UltraLabel();
			this.lblCFCardMemory = new Infragistics.Win.Misc.UltraLabel();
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
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.ultraTabPageControl2.SuspendLayout();
			this.ultraTabPageControl4.SuspendLayout();
			this.ultraTabPageControl6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ParallelPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.USBPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.disconnectedPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.serialPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.networkPictureBox)).BeginInit();
			this.ultraTabPageControl3.SuspendLayout();
			this.ultraTabPageControl5.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.ultraTabPageControl7.SuspendLayout();
			this.SuspendLayout();
			// 
			// TabControl
			// 
			this.TabControl.Controls.Add(this.ultraTabPageControl4);
			this.TabControl.Controls.Add(this.ultraTabPageControl6);
			this.TabControl.Controls.Add(this.ultraTabPageControl3);
			this.TabControl.TabPageMargins.ForceSerialization = true;
			ultraTab1.Key = "HwOptions";
			ultraTab1.TabPage = this.ultraTabPageControl4;
			resources.ApplyResources(ultraTab1, "ultraTab1");
			ultraTab2.Key = "Connection";
			ultraTab2.TabPage = this.ultraTabPageControl6;
			resources.ApplyResources(ultraTab2, "ultraTab2");
			ultraTab3.Key = "CFCard";
			ultraTab3.TabPage = this.ultraTabPageControl3;
			resources.ApplyResources(ultraTab3, "ultraTab3");
			this.TabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3});
			this.TabControl.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.TabControl_SelectedTabChanged);
			this.TabControl.Controls.SetChildIndex(this.ultraTabPageControl3, 0);
			this.TabControl.Controls.SetChildIndex(this.ultraTabPageControl6, 0);
			this.TabControl.Controls.SetChildIndex(this.ultraTabPageControl4, 0);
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
			// ultraTabPageControl2
			// 
			this.ultraTabPageControl2.Controls.Add(this.lblAlias);
			this.ultraTabPageControl2.Controls.Add(this.ultraLabelAliasText);
			this.ultraTabPageControl2.Controls.Add(this.lblCFCardMemory);
			this.ultraTabPageControl2.Controls.Add(this.ultraLabel12);
			this.ultraTabPageControl2.Controls.Add(this.lblPhRes);
			this.ultraTabPageControl2.Controls.Add(this.ultraLabel10);
			this.ultraTabPageControl2.Controls.Add(this.lblFlash);
			this.ultraTabPageControl2.Controls.Add(this.ultraLabel8);
			this.ultraTabPageControl2.Controls.Add(this.lblRam);
			this.ultraTabPageControl2.Controls.Add(this.ultraLabel6);
			this.ultraTabPageControl2.Controls.Add(this.lblFirmware);
			this.ultraTabPageControl2.Controls.Add(this.ultraLabel4);
			this.ultraTabPageControl2.Controls.Add(this.lblModel);
			this.ultraTabPageControl2.Controls.Add(this.ultraLabel1);
			this.ultraTabPageControl2.Controls.Add(this.ultraPictureBox1);
			resources.ApplyResources(this.ultraTabPageControl2, "ultraTabPageControl2");
			// 
			// BackButton
			// 
			resources.ApplyResources(this.BackButton, "BackButton");
			// 
			// ultraTabPageControl4
			// 
			this.ultraTabPageControl4.Controls.Add(this.chkRTCAdjust);
			this.ultraTabPageControl4.Controls.Add(this.RemoveOptionButton);
			this.ultraTabPageControl4.Controls.Add(this.InstallOptionButton);
			this.ultraTabPageControl4.Controls.Add(this.InstalledOptionSet);
			this.ultraTabPageControl4.Controls.Add(this.AvailOptionSet);
			resources.ApplyResources(this.ultraTabPageControl4, "ultraTabPageControl4");
			this.ultraTabPageControl4.Name = "ultraTabPageControl4";
			// 
			// chkRTCAdjust
			// 
			this.chkRTCAdjust.BackColor = System.Drawing.Color.Transparent;
			this.chkRTCAdjust.BackColorInternal = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.chkRTCAdjust, "chkRTCAdjust");
			this.chkRTCAdjust.Name = "chkRTCAdjust";
			// 
			// RemoveOptionButton
			// 
			resources.ApplyResources(this.RemoveOptionButton, "RemoveOptionButton");
			this.RemoveOptionButton.Name = "RemoveOptionButton";
			this.RemoveOptionButton.Click += new System.EventHandler(this.RemoveOptionButton_Click);
			// 
			// InstallOptionButton
			// 
			resources.ApplyResources(this.InstallOptionButton, "InstallOptionButton");
			this.InstallOptionButton.Name = "InstallOptionButton";
			this.InstallOptionButton.Click += new System.EventHandler(this.InstallOptionButton_Click);
			// 
			// InstalledOptionSet
			// 
			this.InstalledOptionSet.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader9});
			this.InstalledOptionSet.FullRowSelect = true;
			this.InstalledOptionSet.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			resources.ApplyResources(this.InstalledOptionSet, "InstalledOptionSet");
			this.InstalledOptionSet.MultiSelect = false;
			this.InstalledOptionSet.Name = "InstalledOptionSet";
			this.InstalledOptionSet.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.InstalledOptionSet.UseCompatibleStateImageBehavior = false;
			this.InstalledOptionSet.View = System.Windows.Forms.View.Details;
			this.InstalledOptionSet.SelectedIndexChanged += new System.EventHandler(this.InstalledOptions_SelectedIndexChanged);
			// 
			// columnHeader9
			// 
			resources.ApplyResources(this.columnHeader9, "columnHeader9");
			// 
			// AvailOptionSet
			// 
			this.AvailOptionSet.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3});
			this.AvailOptionSet.FullRowSelect = true;
			this.AvailOptionSet.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			resources.ApplyResources(this.AvailOptionSet, "AvailOptionSet");
			this.AvailOptionSet.MultiSelect = false;
			this.AvailOptionSet.Name = "AvailOptionSet";
			this.AvailOptionSet.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.AvailOptionSet.UseCompatibleStateImageBehavior = false;
			this.AvailOptionSet.View = System.Windows.Forms.View.Details;
			this.AvailOptionSet.SelectedIndexChanged += new System.EventHandler(this.AvailOptions_SelectedIndexChanged);
			// 
			// columnHeader3
			// 
			resources.ApplyResources(this.columnHeader3, "columnHeader3");
			// 
			// ultraTabPageControl6
			// 
			this.ultraTabPageControl6.Controls.Add(this.lblUSBSettings);
			this.ultraTabPageControl6.Controls.Add(this.cmbParallel);
			this.ultraTabPageControl6.Controls.Add(this.ParallelPictureBox);
			this.ultraTabPageControl6.Controls.Add(this.rbParallelConn);
			this.ultraTabPageControl6.Controls.Add(this.USBPictureBox);
			this.ultraTabPageControl6.Controls.Add(this.rbUSBConn);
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
			resources.ApplyResources(this.ultraTabPageControl6, "ultraTabPageControl6");
			this.ultraTabPageControl6.Name = "ultraTabPageControl6";
			// 
			// lblUSBSettings
			// 
			this.lblUSBSettings.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.lblUSBSettings, "lblUSBSettings");
			this.lblUSBSettings.Name = "lblUSBSettings";
			// 
			// cmbParallel
			// 
			resources.ApplyResources(this.cmbParallel, "cmbParallel");
			this.cmbParallel.Name = "cmbParallel";
			// 
			// ParallelPictureBox
			// 
			this.ParallelPictureBox.BackColor = System.Drawing.Color.Transparent;
			this.ParallelPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.ParallelPictureBox, "ParallelPictureBox");
			this.ParallelPictureBox.Name = "ParallelPictureBox";
			this.ParallelPictureBox.TabStop = false;
			// 
			// rbParallelConn
			// 
			this.rbParallelConn.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.rbParallelConn, "rbParallelConn");
			this.rbParallelConn.Name = "rbParallelConn";
			this.rbParallelConn.UseVisualStyleBackColor = false;
			this.rbParallelConn.CheckedChanged += new System.EventHandler(this.rbParallelConn_CheckedChanged);
			// 
			// USBPictureBox
			// 
			this.USBPictureBox.BackColor = System.Drawing.Color.Transparent;
			this.USBPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.USBPictureBox, "USBPictureBox");
			this.USBPictureBox.Name = "USBPictureBox";
			this.USBPictureBox.TabStop = false;
			// 
			// rbUSBConn
			// 
			this.rbUSBConn.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.rbUSBConn, "rbUSBConn");
			this.rbUSBConn.Name = "rbUSBConn";
			this.rbUSBConn.UseVisualStyleBackColor = false;
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// cmbCommPort
			// 
			resources.ApplyResources(this.cmbCommPort, "cmbCommPort");
			this.cmbCommPort.Name = "cmbCommPort";
			this.cmbCommPort.SelectedIndexChanged += new System.EventHandler(this.cmbCommPort_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// lblNetworkSettings
			// 
			this.lblNetworkSettings.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.lblNetworkSettings, "lblNetworkSettings");
			this.lblNetworkSettings.Name = "lblNetworkSettings";
			// 
			// lblSerialSettings
			// 
			this.lblSerialSettings.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.lblSerialSettings, "lblSerialSettings");
			this.lblSerialSettings.Name = "lblSerialSettings";
			// 
			// disconnectedPictureBox
			// 
			this.disconnectedPictureBox.BackColor = System.Drawing.Color.Transparent;
			this.disconnectedPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.disconnectedPictureBox, "disconnectedPictureBox");
			this.disconnectedPictureBox.Name = "disconnectedPictureBox";
			this.disconnectedPictureBox.TabStop = false;
			// 
			// serialPictureBox
			// 
			this.serialPictureBox.BackColor = System.Drawing.Color.Transparent;
			this.serialPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.serialPictureBox, "serialPictureBox");
			this.serialPictureBox.Name = "serialPictureBox";
			this.serialPictureBox.TabStop = false;
			// 
			// networkPictureBox
			// 
			this.networkPictureBox.BackColor = System.Drawing.Color.Transparent;
			this.networkPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.networkPictureBox, "networkPictureBox");
			this.networkPictureBox.Name = "networkPictureBox";
			this.networkPictureBox.TabStop = false;
			// 
			// rbDisconnected
			// 
			this.rbDisconnected.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.rbDisconnected, "rbDisconnected");
			this.rbDisconnected.Name = "rbDisconnected";
			this.rbDisconnected.UseVisualStyleBackColor = false;
			this.rbDisconnected.CheckedChanged += new System.EventHandler(this.radioButton3_CheckedChanged);
			// 
			// rbNetworkConn
			// 
			this.rbNetworkConn.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.rbNetworkConn, "rbNetworkConn");
			this.rbNetworkConn.Name = "rbNetworkConn";
			this.rbNetworkConn.UseVisualStyleBackColor = false;
			this.rbNetworkConn.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
			// 
			// rbSerialConn
			// 
			this.rbSerialConn.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.rbSerialConn, "rbSerialConn");
			this.rbSerialConn.Name = "rbSerialConn";
			this.rbSerialConn.UseVisualStyleBackColor = false;
			this.rbSerialConn.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
			// 
			// ultraTabPageControl3
			// 
			this.ultraTabPageControl3.Controls.Add(this.rbCFCard);
			this.ultraTabPageControl3.Controls.Add(this.rbFlash);
			this.ultraTabPageControl3.Controls.Add(this.label3);
			resources.ApplyResources(this.ultraTabPageControl3, "ultraTabPageControl3");
			this.ultraTabPageControl3.Name = "ultraTabPageControl3";
			// 
			// rbCFCard
			// 
			resources.ApplyResources(this.rbCFCard, "rbCFCard");
			this.rbCFCard.Name = "rbCFCard";
			this.rbCFCard.TabStop = true;
			this.rbCFCard.UseVisualStyleBackColor = true;
			this.rbCFCard.CheckedChanged += new System.EventHandler(this.rbCFCard_CheckedChanged);
			// 
			// rbFlash
			// 
			resources.ApplyResources(this.rbFlash, "rbFlash");
			this.rbFlash.Name = "rbFlash";
			this.rbFlash.TabStop = true;
			this.rbFlash.UseVisualStyleBackColor = true;
			this.rbFlash.CheckedChanged += new System.EventHandler(this.rbFlash_CheckedChanged);
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// ultraTabPageControl5
			// 
			this.ultraTabPageControl5.Controls.Add(this.groupBox3);
			resources.ApplyResources(this.ultraTabPageControl5, "ultraTabPageControl5");
			this.ultraTabPageControl5.Name = "ultraTabPageControl5";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.label8);
			this.groupBox3.Controls.Add(this.label9);
			resources.ApplyResources(this.groupBox3, "groupBox3");
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.TabStop = false;
			// 
			// label8
			// 
			resources.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			// 
			// label9
			// 
			resources.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
			// 
			// ultraTabPageControl7
			// 
			this.ultraTabPageControl7.Controls.Add(this.label12);
			this.ultraTabPageControl7.Controls.Add(this.cmbCommInterface);
			this.ultraTabPageControl7.Controls.Add(this.label13);
			resources.ApplyResources(this.ultraTabPageControl7, "ultraTabPageControl7");
			this.ultraTabPageControl7.Name = "ultraTabPageControl7";
			// 
			// label12
			// 
			resources.ApplyResources(this.label12, "label12");
			this.label12.Name = "label12";
			// 
			// cmbCommInterface
			// 
			resources.ApplyResources(this.cmbCommInterface, "cmbCommInterface");
			this.cmbCommInterface.Name = "cmbCommInterface";
			// 
			// label13
			// 
			resources.ApplyResources(this.label13, "label13");
			this.label13.Name = "label13";
			// 
			// lblAlias
			// 
			this.lblAlias.BackColorInternal = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.lblAlias, "lblAlias");
			this.lblAlias.Name = "lblAlias";
			// 
			// ultraLabelAliasText
			// 
			this.ultraLabelAliasText.BackColorInternal = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.ultraLabelAliasText, "ultraLabelAliasText");
			this.ultraLabelAliasText.Name = "ultraLabelAliasText";
			// 
			// lblCFCardMemory
			// 
			this.lblCFCardMemory.BackColorInternal = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.lblCFCardMemory, "lblCFCardMemory");
			this.lblCFCardMemory.Name = "lblCFCardMemory";
			// 
			// ultraLabel12
			// 
			this.ultraLabel12.BackColorInternal = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.ultraLabel12, "ultraLabel12");
			this.ultraLabel12.Name = "ultraLabel12";
			// 
			// lblPhRes
			// 
			this.lblPhRes.BackColorInternal = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.lblPhRes, "lblPhRes");
			this.lblPhRes.Name = "lblPhRes";
			// 
			// ultraLabel10
			// 
			this.ultraLabel10.BackColorInternal = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.ultraLabel10, "ultraLabel10");
			this.ultraLabel10.Name = "ultraLabel10";
			// 
			// lblFlash
			// 
			this.lblFlash.BackColorInternal = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.lblFlash, "lblFlash");
			this.lblFlash.Name = "lblFlash";
			// 
			// ultraLabel8
			// 
			this.ultraLabel8.BackColorInternal = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.ultraLabel8, "ultraLabel8");
			this.ultraLabel8.Name = "ultraLabel8";
			// 
			// lblRam
			// 
			this.lblRam.BackColorInternal = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.lblRam, "lblRam");
			this.lblRam.Name = "lblRam";
			// 
			// ultraLabel6
			// 
			this.ultraLabel6.BackColorInternal = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.ultraLabel6, "ultraLabel6");
			this.ultraLabel6.Name = "ultraLabel6";
			// 
			// lblFirmware
			// 
			this.lblFirmware.BackColorInternal = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.lblFirmware, "lblFirmware");
			this.lblFirmware.Name = "lblFirmware";
			// 
			// ultraLabel4
			// 
			this.ultraLabel4.BackColorInternal = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.ultraLabel4, "ultraLabel4");
			this.ultraLabel4.Name = "ultraLabel4";
			// 
			// lblModel
			// 
			this.lblModel.BackColorInternal = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.lblModel, "lblModel");
			this.lblModel.Name = "lblModel";
			// 
			// ultraLabel1
			// 
			this.ultraLabel1.BackColorInternal = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
			this.ultraLabel1.Name = "ultraLabel1";
			// 
			// ultraPictureBox1
			// 
			this.ultraPictureBox1.BackColor = System.Drawing.Color.Transparent;
			this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
			this.ultraPictureBox1.Image = ((object)(resources.GetObject("ultraPictureBox1.Image")));
			resources.ApplyResources(this.ultraPictureBox1, "ultraPictureBox1");
			this.ultraPictureBox1.Name = "ultraPictureBox1";
			// 
			// SystemSubsystemDlg
			// 
			resources.ApplyResources(this, "$this");
			this.Name = "SystemSubsystemDlg";
			this.Load += new System.EventHandler(this.SystemSubsystemDlg_Load);
			((System.ComponentModel.ISupportInitialize)(this.TabControl)).EndInit();
			this.TabControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ultraTabPageControl2.ResumeLayout(false);
			this.ultraTabPageControl4.ResumeLayout(false);
			this.ultraTabPageControl6.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ParallelPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.USBPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.disconnectedPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.serialPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.networkPictureBox)).EndInit();
			this.ultraTabPageControl3.ResumeLayout(false);
			this.ultraTabPageControl3.PerformLayout();
			this.ultraTabPageControl5.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.ultraTabPageControl7.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		#region Device Control
		/// <summary>
		/// Fills the summary labels from the device's user configuration and is re-run after every
		/// option install or removal so the sizes and printhead resolution follow the new option
		/// set.
		/// </summary>
		private void LoadDeviceInfo()
		{
			OptionSetBase.GetOptionsInNamespace(typeof(OptionSetBase).Namespace);
			DALDEBEXDevice device = _device as DALDEBEXDevice;

			lblAlias.Visible = false;
			ultraLabelAliasText.Visible = false;

			this.lblModel.Text	= device.DeviceInfo.Model;
			this.lblFirmware.Text = device.DeviceInfo.Firmware;
			// Falls back to the firmware string when the alias is empty, although both alias
			// labels are hidden just above.
			lblAlias.Text = device.DeviceInfo.GetAlias().Length > 0 ? device.DeviceInfo.GetAlias() : device.DeviceInfo.Firmware;
			// Memory values are divided by 1024 for display, so a RAM value of 65536 shows as "64
			// MB".
			lblRam.Text = (device.UserConfig.Parameters.RAM.Value / 1024).ToString() + " MB";
			//Get the free flash memory to two decimal points (i.e. 27.23 Mb)
			float flashMegs = ((float)device.UserConfig.Parameters.FlashFree.Value / 1024);
			string temp = flashMegs.ToString("0.00");
			// Drops a ".00" suffix so whole sizes show as "5" rather than "5.00", for any number
			// of integer digits.
			if(temp.Substring(temp.Length-2,2) == "00")
				temp = temp.Substring(0,temp.Length-3);
			// The flash line is cleared and greyed only when CFCard is active with value 0 and
			// SelectedMemory is not 0; every other combination shows total and free flash.
			if(device.UserConfig.Parameters.CFCard.Active)
			{
				if(device.UserConfig.Parameters.CFCard.Value == 0)
				{
					if(device.UserConfig.Parameters.SelectedMemory.Value == 0)
					{
						lblFlash.Text = (device.UserConfig.Parameters.FlashAvailable.Value / 1024).ToString() + " MB/" + temp + " MB free";
						lblFlash.Enabled = true;
						ultraLabel8.Enabled = true;
					}
					else
					{
						this.lblFlash.Text = "";
						lblFlash.Enabled = false;
						ultraLabel8.Enabled = false;
					}
				}
				else
				{
					lblFlash.Text = (device.UserConfig.Parameters.FlashAvailable.Value / 1024).ToString() + " MB/" + temp + " MB free";
					lblFlash.Enabled = true;
					ultraLabel8.Enabled = true;
				}
			}
			else
			{
				lblFlash.Text = (device.UserConfig.Parameters.FlashAvailable.Value / 1024).ToString() + " MB/" + temp + " MB free";
				lblFlash.Enabled = true;
				ultraLabel8.Enabled = true;
			}

			// The resolution label is left as it was when no printhead option is installed.
			IPrinthead printhead = device.UserConfig.Options.GetPrinthead();
			if(printhead != null)
				lblPhRes.Text = string.Format("{0} dpi", ((int) printhead.ResolutionDotsPerInch).ToString());

			// The CF card line is visible only when CFCard is active with value 0, and enabled
			// with sizes only when SelectedMemory is 1, the value RelateControlAndParameters shows
			// as the CF card radio.
			if(device.UserConfig.Parameters.CFCard.Active)
			{
				if(device.UserConfig.Parameters.CFCard.Value == 0)
				{
					//Display CF Card memory available information
					if(device.UserConfig.Parameters.SelectedMemory.Value == 1)
					{
						//Get the CF card memory to two decimal points (i.e. 27.23 Mb)
						if(device.UserConfig.Parameters.CFCardMemoryAvailable.ToString() != "" && device.UserConfig.Parameters.CFCardMemoryFree.ToString() != "")
						{
							// The CF sizes are parsed from their string form, so "2048" becomes
							// 2.00, then "2 MB" once the ".00" is dropped.
							float cfAvailableMegs = ((float.Parse((string)device.UserConfig.Parameters.CFCardMemoryAvailable)) / 1024);
							string cfAvailable = cfAvailableMegs.ToString("0.00");
							int decimalLocation = 0;
							decimalLocation = cfAvailable.IndexOf(".");
							if(cfAvailable.Substring(decimalLocation+1,2) == "00")
							{
								cfAvailable = cfAvailable.Substring(0, decimalLocation);
							}

							float cfFreeMegs = ((float.Parse((string)device.UserConfig.Parameters.CFCardMemoryFree)) / 1024);
							string cfFree = cfFreeMegs.ToString("0.00");
							decimalLocation = cfFree.IndexOf(".");
							if(cfFree.Substring(decimalLocation+1,2) == "00")
								cfFree = cfFree.Substring(0, decimalLocation);
							this.lblCFCardMemory.Text = cfAvailable + " MB/" + cfFree + " MB free";
						}
						else
						{
							this.lblCFCardMemory.Text = "";
						}
						ultraLabel12.Visible = true;
						lblCFCardMemory.Visible = true;
						ultraLabel12.Enabled = true;
						lblCFCardMemory.Enabled = true;
					}
					else
					{
						this.lblCFCardMemory.Text = "";
						ultraLabel12.Visible = true;
						lblCFCardMemory.Visible = true;
						ultraLabel12.Enabled = false;
						lblCFCardMemory.Enabled = false;
					}
				}
				else
				{
					ultraLabel12.Visible = false;
					lblCFCardMemory.Visible = false;
				}
			}
			else
			{
				ultraLabel12.Visible = false;
				lblCFCardMemory.Visible = false;
			}

			// Keeps the designer image when the device supplies none.
			if(device.DeviceInfo.Image != null)
				ultraPictureBox1.Image = device.DeviceInfo.Image;
		}

		/// <summary>
		/// Rebuilds the available list from the installable options, keeping only Browsable ones;
		/// each item's Tag holds the IOption that InstallOptionButton_Click reads back.
		/// </summary>
		private void LoadAvailableOptionsList()
		{
			DALDEBEXDevice device = _device as DALDEBEXDevice;
			AvailOptionSet.Items.Clear();
			foreach(IOption option in device.UserConfig.Options.GetInstallableOptions())
			{
				ListViewItem li = new ListViewItem(option.Name);
				li.Tag = option;
				if(((OptionBase)option).Browsable)
				{
					AvailOptionSet.Items.Add(li);
				}
			}
		}

		/// <summary>
		/// Same as the available list, but from the installed options, feeding
		/// RemoveOptionButton_Click through each item's Tag.
		/// </summary>
		private void LoadInstalledOptionsList()
		{
			DALDEBEXDevice device = _device as DALDEBEXDevice;
			InstalledOptionSet.Items.Clear();
			foreach(IOption option in device.UserConfig.Options.GetInstalledOptions())
			{
				ListViewItem li = new ListViewItem(option.Name);
				li.Tag = option;
				if (((OptionBase)option).Browsable)
				{
					InstalledOptionSet.Items.Add(li);
				}
			}
		}
		#endregion

		#region SubsystemDlgBase Virtual Overrides & Virtual Function Support
		/// <summary>
		/// Removes the CF card tab unless CFCard is active with a value other than 1, then mirrors
		/// SelectedMemory into the two memory radios.
		/// </summary>
		protected override void RelateControlAndParameters()
		{
			Configset set = ((DALDEBEXDevice)_device).UserConfig;
			if(set.Parameters.CFCard.Active)
			{
				if(set.Parameters.CFCard.Value == 1)
				{
					RemoveTab(this.ultraTabPageControl3.Tab);
				}
			}
			else RemoveTab(this.ultraTabPageControl3.Tab);
			// Setting Checked fires rbFlash_CheckedChanged or rbCFCard_CheckedChanged, which write
			// the same choice back into SelectedMemory.
			if(set.Parameters.SelectedMemory.Value == 1)
			{
				rbCFCard.Checked = true;
				rbFlash.Checked = false;
			}
			else
			{
				rbCFCard.Checked = false;
				rbFlash.Checked = true;
			}
		}
		#endregion

		#region Event Handlers
		/// <summary>
		/// The order matters: _serialInfo must exist before the port combo is filled, because
		/// selecting an index fires cmbCommPort_SelectedIndexChanged, which writes to it.
		/// </summary>
		private void SystemSubsystemDlg_Load(object sender, System.EventArgs e)
		{
			Quabedor.Shared.Images.MultiIcon pIcon = new Quabedor.Shared.Images.MultiIcon("NetworkWiz");
			System.Drawing.Icon networkIcon = pIcon.buildIcon(2);
			this.networkPictureBox.Image = networkIcon.ToBitmap();
			networkIcon.Dispose();

			pIcon = new Quabedor.Shared.Images.MultiIcon("USB");
			System.Drawing.Icon usbIcon = pIcon.buildIcon(2);
			this.USBPictureBox.Image = usbIcon.ToBitmap();
			usbIcon.Dispose();

			pIcon = new Quabedor.Shared.Images.MultiIcon("Parallel");
			System.Drawing.Icon parallelIcon = pIcon.buildIcon(2);
			this.ParallelPictureBox.Image = parallelIcon.ToBitmap();
			parallelIcon.Dispose();

			pIcon = new Quabedor.Shared.Images.MultiIcon("Serial");
			System.Drawing.Icon serialIcon = pIcon.buildIcon(2);
			this.serialPictureBox.Image = serialIcon.ToBitmap();
			serialIcon.Dispose();

			pIcon = new Quabedor.Shared.Images.MultiIcon("Disconnected");
			System.Drawing.Icon disconnectedIcon = pIcon.buildIcon(2);
			this.disconnectedPictureBox.Image = disconnectedIcon.ToBitmap();
			disconnectedIcon.Dispose();

			// The option lists and labels are loaded before the connection setup so they reflect
			// the configuration as it is when the dialog opens.
			this.LoadAvailableOptionsList();
			this.LoadInstalledOptionsList();
			this.LoadDeviceInfo();

			DALDEBEXDevice device = _device as DALDEBEXDevice;

			// Options can only be installed or removed while disconnected; the selection handlers
			// respect the same rule.
			if(device.ConnectionInfo.CommType != Quabedor.Shared.CommType.Disconnected)
			{
				this.InstallOptionButton.Enabled = false;
				this.RemoveOptionButton.Enabled = false;
			}
			_prevCommType = device.ConnectionInfo.CommType;

			//Load device parameters as current parameters

			int portNum = 0;
			// Uses the live serial port number when connected over serial, otherwise 0, when
			// extracting the serial settings.
			if(_device.CurrentConnection.CommType == CommType.Serial)
				portNum = (_device.CurrentConnection as SerialInfo).CommPort;
			this._serialInfo = device.ExtractSerialInfo(device.UserConfig,portNum.ToString());
			this._networkInfo = device.ExtractNetworkInfo(device.UserConfig);

			// Copies the live USB identity rather than re-extracting it, so the current printer
			// name, VidPid and CPU are kept.
			if(device.ConnectionInfo.CommType == CommType.USB)
			{
				string name = ((USBInfo)(device.ConnectionInfo)).WindowsPrinterName;
				this._usbInfo = new USBInfo(name);
				this._usbInfo.VidPid = ((USBInfo)(device.ConnectionInfo)).VidPid;
				this._usbInfo.CPU = ((USBInfo)(device.ConnectionInfo)).CPU;
			}		
			else
			{
				this._usbInfo = device.ExtractUSBInfo(device.UserConfig);
			}
			
			this.lblUSBSettings.Text = this._usbInfo.WindowsPrinterName;
			// USB is offered only when a printer name is known and the device configuration does
			// not report LAN as active.
			if(this.lblUSBSettings.Text.Length == 0 || device.DeviceConfig.Options.IsLanActive)
			{
				rbUSBConn.Enabled = false;
				lblUSBSettings.Enabled = false;
			}

			this.lblNetworkSettings.Text = this._networkInfo.ToString();
			string serialSettings = this._serialInfo.ToString();
			// Only the displayed text is changed; _serialInfo itself keeps its own wording.
			if(serialSettings.Contains("Flow control"))
			{
				serialSettings = serialSettings.Replace("Flow control" , "Handshake");
			}
			
			this.lblSerialSettings.Text = serialSettings;

			int selIndex = 0;
			int commPort = 0;
			
			if(_device.CurrentConnection.CommType == CommType.Serial)
				commPort = (_device.CurrentConnection as SerialInfo).CommPort;

			// The port matching the live serial port is preselected, for example "COM3" when
			// CommPort is 3; otherwise the first listed port is used.
			this.cmbCommPort.Items.Clear();

			// add the serial port list
			foreach(Quabedor.Communication.Utilities.PortInfo pi in GetCommPorts())
			{
				this.cmbCommPort.Items.Add(pi.Name);

				if(String.Format("COM{0}", commPort).Equals(pi.Name))
				{		
					cmbCommPort.SelectedIndex = selIndex;
				}
				selIndex++;
			}

			if(cmbCommPort.SelectedIndex == -1 && cmbCommPort.Items.Count > 0)
				cmbCommPort.SelectedIndex = 0;

			// add the installed parallel printers.
			AddParallelPrinters();

			// Parallel printers are added before this point because checking rbParallelConn fires
			// rbParallelConn_CheckedChanged, which re-enables the combo that AddParallelPrinters
			// disabled.
			if (device.ConnectionInfo.CommType == CommType.Disconnected)
			{
				rbDisconnected.Checked = true;
			}
			else if (device.ConnectionInfo.CommType == CommType.Serial)
			{
				rbSerialConn.Checked = true;
			}
			else if (device.ConnectionInfo.CommType == CommType.Network)
			{
				rbNetworkConn.Checked = true;
			}
			else if (device.ConnectionInfo.CommType == CommType.USB)
			{
				rbUSBConn.Checked = true;
			}
			else if (device.ConnectionInfo.CommType == CommType.Parallel)
			{
				rbParallelConn.Checked = true;
				// Note: At this time communications over parallel does not support other connections. So having a parallel 
				// connection is exclusive and mutually exclusive with all other connection types.
				rbNetworkConn.Enabled = false;
				rbSerialConn.Enabled = false;
				rbUSBConn.Enabled = false;
			}

			USBEnabled usbEnabled = new USBEnabled(this._device.Firmware);
		}

		/// <summary>
		/// Selecting in one list disables the other list's button, so only one action is armed at a
		/// time; Install is enabled only while disconnected and something is selected.
		/// </summary>
		private void AvailOptions_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			DALDEBEXDevice device = _device as DALDEBEXDevice;
			if (device.ConnectionInfo.CommType == CommType.Disconnected)
			{
				this.InstallOptionButton.Enabled = (AvailOptionSet.SelectedItems.Count > 0);
			} 
			this.RemoveOptionButton.Enabled = false;
		}

		/// <summary>
		/// Mirror of AvailOptions_SelectedIndexChanged for the Remove button.
		/// </summary>
		private void InstalledOptions_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			DALDEBEXDevice device = _device as DALDEBEXDevice;
			if (device.ConnectionInfo.CommType == CommType.Disconnected)
			{
				this.RemoveOptionButton.Enabled = (this.InstalledOptionSet.SelectedItems.Count > 0);
			} 
			this.InstallOptionButton.Enabled = false;
		}

		/// <summary>
		/// Uninstalls the selected option from the holder that contains it and reloads both lists
		/// and the summary; nothing happens when no holder is found.
		/// </summary>
		private void RemoveOptionButton_Click(object sender, System.EventArgs e)
		{
			DALDEBEXDevice device = _device as DALDEBEXDevice;			
			if (this.InstalledOptionSet.SelectedItems.Count > 0)
			{
				IOption option = this.InstalledOptionSet.SelectedItems[0].Tag as IOption;
				IHolder holder = device.UserConfig.Options.OptionHolders.GetOptionHolderByOption(option);
				if (holder != null)
				{
					holder.UnInstall();
					this.LoadAvailableOptionsList();
					this.LoadInstalledOptionsList();
					this.LoadDeviceInfo();
				}
			}
		}

		/// <summary>
		/// Installs the selected option into the first free holder that accepts it; with no free
		/// holder the lists are left untouched.
		/// </summary>
		private void InstallOptionButton_Click(object sender, System.EventArgs e)
		{
			DALDEBEXDevice device = _device as DALDEBEXDevice;
			if (this.AvailOptionSet.SelectedItems.Count > 0)
			{
				IOption option = this.AvailOptionSet.SelectedItems[0].Tag as IOption;
				IHolder holder = device.UserConfig.Options.OptionHolders.GetFirstFreeOptionHolder(option);
				if (holder != null)
				{
					holder.Install(option);
					this.LoadAvailableOptionsList();
					this.LoadInstalledOptionsList();
					this.LoadDeviceInfo();
				}
				// A new printhead resets the label length to that printhead's default; this runs
				// only when a free holder took the option.
				if(holder != null && option is IPrinthead)
				{
					Configset configSet = ((DALDEBEXDevice)_device).UserConfig;
					configSet.Parameters.Length.Value = ((IPrinthead)option).LengthDefault;
				}
			}
		}

		/// <summary>
		/// The serial port label and combo are usable only while the serial radio is checked.
		/// </summary>
		private void radioButton1_CheckedChanged(object sender, System.EventArgs e)
		{
			bool isChecked = ((RadioButton)sender).Checked;
			label1.Enabled = ((RadioButton)sender).Checked;
			cmbCommPort.Enabled = ((RadioButton)sender).Checked;
		}

		private void radioButton2_CheckedChanged(object sender, System.EventArgs e)
		{
			bool isChecked = ((RadioButton)sender).Checked;
		}

		private void radioButton3_CheckedChanged(object sender, System.EventArgs e)
		{
			bool isChecked = ((RadioButton)sender).Checked;
		}
		#endregion

		/// <summary>
		/// Decides whether the device must be re-read after a connection change. For example,
		/// Disconnected to Serial re-reads, Serial to Network re-reads, and Network to Serial does
		/// not.
		/// </summary>
		private void RefreshIfNecessary()
		{
			bool refresh = false;
			// Disconnected and parallel never trigger a re-read; network does only when the
			// previous type was not network.
			if(this.rbDisconnected.Checked || this.rbParallelConn.Checked)
				refresh = false;
			else if(this.rbNetworkConn.Checked && _prevCommType != CommType.Network)
				refresh = true;

			// Serial and USB re-read only when coming from Disconnected or Parallel.
			if(this.rbSerialConn.Checked || this.rbUSBConn.Checked)
				if(_prevCommType == CommType.Disconnected || _prevCommType == CommType.Parallel)
					refresh = true;

			if(refresh)
				((IDialog)_device).Read();

		}

		/// <summary>
		/// When SetConnection fails it checks rbDisconnected, so the refresh call below then finds
		/// nothing to re-read.
		/// </summary>
		protected override void AcceptButton_Click(object sender, System.EventArgs e)
		{
			if(SetConnection())
			{
				Close();
				((IDialog)_device).Accept();
			}
			RefreshIfNecessary();

		}

		/// <summary>
		/// With a live connection the settings are applied; when disconnected they are accepted and
		/// the device may be re-read.
		/// </summary>
		protected override void ApplyButton_Click(object sender, System.EventArgs e)
		{
			if(SetConnection())
			{
				if(_device.CurrentConnection.CommType != CommType.Disconnected)
				{
					((IDialog)_device).Apply();	 
				}
				else
				{
					((IDialog)_device).Accept();
					RefreshIfNecessary();
				}
			}
		}

		private Quabedor.Communication.Utilities.PortInfo[] GetCommPorts()
		{
			return Quabedor.Communication.Utilities.GetSerialPort();
		}

		/// <summary>
		/// Switches the device to the checked connection type and returns false if that fails.
		/// After a failed switch the device is set to disconnected and the disconnected radio is
		/// checked, so the dialog and device agree.
		/// </summary>
		private bool SetConnection()
		{
			bool success = true;
			DALDEBEXDevice device = _device as DALDEBEXDevice;
			if (this.rbDisconnected.Checked)
			{
				// A connection is changed only when the type differs (or, for serial, the port),
				// so re-accepting the same type keeps the current link and its settings.
				if (device.ConnectionInfo.CommType != Quabedor.Shared.CommType.Disconnected)
				{
					device.ChangeConnection(new Quabedor.Shared.DisconnectedInfo());
				}
			}
			else if (this.rbNetworkConn.Checked)
			{
				if (device.ConnectionInfo.CommType != Quabedor.Shared.CommType.Network)
				{
					if(!device.ChangeConnection(_networkInfo))
					{ 
						device.ChangeConnection(new Quabedor.Shared.DisconnectedInfo());
						rbDisconnected.Checked = true;
						success = false;
					}
				}
			}
			else if (this.rbSerialConn.Checked)
			{
				// Serial also reconnects when only the port number differs, and on success the
				// device's ConnectionInfo is replaced with _serialInfo.
				if (device.ConnectionInfo.CommType != Quabedor.Shared.CommType.Serial ||
					((Quabedor.Shared.SerialInfo)device.ConnectionInfo).CommPort != _serialInfo.CommPort)
				{
					bool x = device.ChangeConnection(_serialInfo);

					if(!x)
					{
						device.ChangeConnection(new Quabedor.Shared.DisconnectedInfo());
						rbDisconnected.Checked = true;
						success = false;
					}
					else
						device.ConnectionInfo = _serialInfo;
				}
			}
			else if (this.rbUSBConn.Checked)
			{
				if (device.ConnectionInfo.CommType != Quabedor.Shared.CommType.USB)
				{
					if(!device.ChangeConnection(_usbInfo))
					{ 
						device.ChangeConnection(new Quabedor.Shared.DisconnectedInfo());
						rbDisconnected.Checked = true;
						success = false;
					}
				}
			}
			else if (this.rbParallelConn.Checked)
			{
				if(device.ConnectionInfo.CommType != Quabedor.Shared.CommType.Parallel)
				{
					// Relies on a selected parallel item; AddParallelPrinters selects the first
					// one whenever the list is not empty, and the radio is disabled when it is
					// empty.
					if(!device.ChangeConnection(new Quabedor.Shared.ParallelInfo( ((AddParallel)(this.cmbParallel.SelectedItem)).Port)))
					{
						device.ChangeConnection(new Quabedor.Shared.DisconnectedInfo());
						this.rbDisconnected.Checked = true;
						success = false;
					}
				}
			}
			return success;
		}

		#region Miscellaneous Methods and Event Handlers
		#region Parallel Printer Methods
		/// <summary>
		/// Combo item for a parallel printer: Name is displayed through DisplayMember, Port is read
		/// by SetConnection to build the connection.
		/// </summary>
		class AddParallel
		{
			public AddParallel(string name, string port)
			{
				this.Name = name;
				this.Port = port;
			}

			public string Name
			{
				get; set;
			}

			public string Port
			{
				get; set;
			}
		}

		/// <summary>
		/// Finds all installed printers whose driver name starts with "Intermec" and the device model and that are
		/// attached to LPT# ports, and adds them as selectable parallel printers to the Combo Box.
		/// </summary>
		private void AddParallelPrinters()
		{
			string currentParallelPort = string.Empty;
			if (_device.CurrentConnection.CommType == CommType.Parallel)
			{
				DALDEBEXDevice device = _device as DALDEBEXDevice;
				currentParallelPort = device.ExtractParallelInfo().Port;
			}

			// Queries the Windows printer list through WMI's Win32_Printer class.
			WindowsPrinters.ManagementObjectSearcher printers = new WindowsPrinters.ManagementObjectSearcher("root\\CIMV2","SELECT * FROM Win32_Printer");
			this.cmbParallel.Items.Clear();

			int itemIndex = -1;
			foreach(WindowsPrinters.ManagementObject printer in printers.Get())
			{
				String driverName = printer["DriverName"].ToString();
				String model = _device.DeviceInfo.Model;
				// Any model containing "PF8" is matched by that shorter string.
				if(_device.DeviceInfo.Model.Contains("PF8"))
				{
					model = "PF8";
				}
                // A printer is kept only if its driver name starts with the fixed prefix plus the
                // model and its port name starts with "LPT".
                if( driverName.StartsWith("Intermec " + model))
				{
                    string pName = printer["DeviceID"].ToString();
					if(printer["PortName"].ToString().StartsWith("LPT"))
					{
						var devType = _device.CurrentConnection.CommType; 
						this.cmbParallel.Items.Add(new AddParallel(pName, printer["PortName"].ToString()));
						// Remembers the row for the live parallel port so it can be preselected
						// below.
						if(printer["PortName"].ToString().Equals(currentParallelPort))
						{
							itemIndex = this.cmbParallel.Items.Count - 1;
						}
					}
				}
			}
			// The combo starts disabled; rbParallelConn_CheckedChanged enables it when the
			// parallel radio is checked.
			this.cmbParallel.Enabled = false;
			this.cmbParallel.DisplayMember = "Name";
			this.cmbParallel.ValueMember = "Port";

			// If the current parallel port is in the list, select it.
			// else set to the first item.
			if (itemIndex >= 0)
			{
				this.cmbParallel.SelectedIndex = itemIndex;
			}
			else if (cmbParallel.Items.Count > 0)
			{
				cmbParallel.SelectedIndex = 0;
			}

			// Parallel can be chosen only when at least one matching printer was found.
			this.rbParallelConn.Enabled = this.cmbParallel.Items.Count > 0;
		}
		#endregion

		private void rbParallelConn_CheckedChanged(object sender, System.EventArgs e)
		{
			bool isChecked = ((RadioButton)sender).Checked;
			this.cmbParallel.Enabled = isChecked;
		}

		/// <summary>
		/// Takes the digits from the selected port name, so "COM12" gives 12, and refreshes the
		/// serial settings label to match.
		/// </summary>
		private void cmbCommPort_SelectedIndexChanged(object sender, EventArgs e)
		{
			_serialInfo.CommPort = int.Parse(System.Text.RegularExpressions.Regex.Match(this.cmbCommPort.SelectedItem.ToString(), @"[^A-Z]*\d+").Value);
			string serialSettings = this._serialInfo.ToString();
			if(serialSettings.Contains("Flow control"))
			{
				serialSettings = serialSettings.Replace("Flow control" , "Handshake");
			}
			this.lblSerialSettings.Text = serialSettings;
		}

		/// <summary>
		/// Recomputes which connection choices are allowed each time the Connection tab is shown.
		/// </summary>
		private void TabControl_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
		{
			DALDEBEXDevice device = _device as DALDEBEXDevice;

			if(e.Tab.Key.Equals("Connection"))
			{
				// Network requires LAN to be active in the user configuration and no live parallel
				// connection; a checked but now disallowed network radio falls back to
				// disconnected.
				rbNetworkConn.Enabled = device.UserConfig.Options.IsLanActive && device.ConnectionInfo.CommType != CommType.Parallel;
				if(!rbNetworkConn.Enabled && rbNetworkConn.Checked)
				{
					rbDisconnected.Checked = true;
				}
				// Network is also disabled when the IP address parameter text starts with this
				// prefix, and the picture and settings label follow the radio's enabled state.
				if(device.UserConfig.Parameters.IpAddress.ToString().StartsWith("0.0.0.0"))
				{
					rbNetworkConn.Enabled = false;
				}

				networkPictureBox.Enabled = rbNetworkConn.Enabled;
				lblNetworkSettings.Enabled = rbNetworkConn.Enabled;
			}
		}
		#endregion

		
		/// <summary>
		/// Only the newly checked radio writes SelectedMemory, so unchecking the other one does not
		/// overwrite the choice.
		/// </summary>
		private void rbFlash_CheckedChanged(object sender, EventArgs e)
		{
			Configset device = ((DALDEBEXDevice)_device).UserConfig;
			if(this.rbFlash.Checked == true)
			{
				device.Parameters.SelectedMemory.FromString("FLASH");
			}
		}

		private void rbCFCard_CheckedChanged(object sender, EventArgs e)
		{
			Configset device = ((DALDEBEXDevice)_device).UserConfig;
			if(this.rbCFCard.Checked == true)
			{
				device.Parameters.SelectedMemory.FromString("CFCARD");
			}
		}
	}
}
