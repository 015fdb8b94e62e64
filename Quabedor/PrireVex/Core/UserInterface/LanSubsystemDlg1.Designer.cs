#region Using directives
using Quabedor.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
#endregion

namespace Quabedor.PrireVex.Core.UserInterface
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using Infragistics.Win.Misc;

	public class LanSubsystemDlg1 : SubsystemDlgBase
	{
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
		private System.Windows.Forms.ComboBox IPSelect;
		private Infragistics.Win.Misc.UltraButton FactoryDefaultTcp;
		private Infragistics.Win.Misc.UltraLabel ultraLabel21;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor TcpPort;
		private Infragistics.Win.Misc.UltraLabel ultraLabel23;
		private Infragistics.Win.Misc.UltraLabel ultraLabel20;
		private Infragistics.Win.Misc.UltraButton ultraButton1;
		private System.Windows.Forms.ComboBox TrapEnable;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor SnmpSystemName;
		private Infragistics.Win.Misc.UltraLabel ultraLabel46;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl7;
		private System.Windows.Forms.ComboBox TrapEnable1;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor TrapName1;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor TrapCommunity1;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor TrapPort1;
		private Infragistics.Win.Misc.UltraLabel ultraLabel30;
		private Infragistics.Win.Misc.UltraLabel ultraLabel29;
		private Infragistics.Win.Misc.UltraLabel ultraLabel28;
		private Infragistics.Win.Misc.UltraLabel ultraLabel27;
		private Infragistics.Win.Misc.UltraLabel ultraLabel10;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl8;
		private System.Windows.Forms.ComboBox TrapEnable2;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor TrapName2;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor TrapCommunity2;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor TrapPort2;
		private Infragistics.Win.Misc.UltraLabel ultraLabel31;
		private Infragistics.Win.Misc.UltraLabel ultraLabel32;
		private Infragistics.Win.Misc.UltraLabel ultraLabel33;
		private Infragistics.Win.Misc.UltraLabel ultraLabel34;
		private Infragistics.Win.Misc.UltraLabel ultraLabel35;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl9;
		private System.Windows.Forms.ComboBox TrapEnable3;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor TrapName3;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor TrapCommunity3;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor TrapPort3;
		private Infragistics.Win.Misc.UltraLabel ultraLabel36;
		private Infragistics.Win.Misc.UltraLabel ultraLabel37;
		private Infragistics.Win.Misc.UltraLabel ultraLabel38;
		private Infragistics.Win.Misc.UltraLabel ultraLabel39;
		private Infragistics.Win.Misc.UltraLabel ultraLabel40;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl10;
		private System.Windows.Forms.ComboBox TrapEnable4;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor TrapName4;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor TrapCommunity4;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor TrapPort4;
		private Infragistics.Win.Misc.UltraLabel ultraLabel41;
		private Infragistics.Win.Misc.UltraLabel ultraLabel42;
		private Infragistics.Win.Misc.UltraLabel ultraLabel43;
		private Infragistics.Win.Misc.UltraLabel ultraLabel44;
		private Infragistics.Win.Misc.UltraLabel ultraLabel45;
		private Infragistics.Win.Misc.UltraLabel ultraLabel22;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor SnmpPort;
		private Infragistics.Win.Misc.UltraLabel ultraLabel15;
		private Infragistics.Win.Misc.UltraLabel ultraLabel16;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor SnmpReadCommunity;
		private Infragistics.Win.Misc.UltraLabel ultraLabel9;
		private Infragistics.Win.Misc.UltraLabel ultraLabel8;
		private Infragistics.Win.Misc.UltraLabel ultraLabel7;
		private Infragistics.Win.Misc.UltraLabel ultraLabel4;
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;
		private Infragistics.Win.Misc.UltraButton FactoryDefaultDns;
		private Infragistics.Win.Misc.UltraLabel ultraLabel47;
		private Infragistics.Win.Misc.UltraLabel ultraLabel48;
		private Infragistics.Win.Misc.UltraLabel ultraLabel49;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor PrinterName;
		private Infragistics.Win.Misc.UltraButton FactoryDefaultSnmp;
		private Infragistics.Win.Misc.UltraLabel lblDNSName;
		private Infragistics.Win.Misc.UltraLabel ultraLabel17;
		private Infragistics.Win.Misc.UltraLabel lblNetmask;
		private Infragistics.Win.Misc.UltraLabel lblDefaultRouter;
		private Infragistics.Win.Misc.UltraLabel lblIPAddress;
		private Infragistics.Win.Misc.UltraLabel lblIPSelection;
		private Infragistics.Win.Misc.UltraLabel ultraLabel11;
		private Infragistics.Win.Misc.UltraLabel ultraLabel12;
		private Infragistics.Win.Misc.UltraLabel ultraLabel13;
		private Infragistics.Win.Misc.UltraLabel ultraLabel14;
		private Quabedor.IPAddressControl.IPAddressControl NameServer;
		private Quabedor.IPAddressControl.IPAddressControl TrapAddress1;
		private Quabedor.IPAddressControl.IPAddressControl TrapAddress2;
		private Quabedor.IPAddressControl.IPAddressControl TrapAddress4;
		private Quabedor.IPAddressControl.IPAddressControl TrapAddress3;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
		private Infragistics.Win.Misc.UltraLabel lblConnected;
		private Infragistics.Win.Misc.UltraLabel ultraLabel6;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox3;
		private Quabedor.IPAddressControl.IPAddressControl DefaultRouter;
		private Quabedor.IPAddressControl.IPAddressControl Netmask;
		private Quabedor.IPAddressControl.IPAddressControl IpAddress;
		private Infragistics.Win.Misc.UltraLabel ultraLabel24;
		private Infragistics.Win.Misc.UltraLabel ultraLabel25;
		private Infragistics.Win.Misc.UltraLabel ultraLabel26;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl11;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl12;
		private Infragistics.Win.Misc.UltraLabel ultraLabel52;
		private Infragistics.Win.Misc.UltraLabel ultraLabel51;
		private Infragistics.Win.Misc.UltraLabel ultraLabel53;
		private Infragistics.Win.Misc.UltraLabel ultraLabel54;
		private Infragistics.Win.Misc.UltraLabel ultraLabel55;
		private System.Windows.Forms.RadioButton rbEthernet;
		private System.Windows.Forms.RadioButton rbWireless;
		private Infragistics.Win.Misc.UltraLabel ultraLabel56;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor TrapAddress;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor TrapCommunity;
		private Infragistics.Win.Misc.UltraLabel ultraLabel19;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor SystemContact;
		private Infragistics.Win.Misc.UltraLabel ultraLabel18;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor TrapPort;
		private Infragistics.Win.Misc.UltraLabel ultraLabel5;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor SystemLocation;
		private Infragistics.Win.Misc.UltraLabel ultraLabel50;
		private Infragistics.Win.Misc.UltraLabel EthernetFirmwareLabel;
		private Infragistics.Win.Misc.UltraLabel EthernetFirmwareVersionLabel;
		private System.ComponentModel.IContainer components;
		private int _lastIpAddressWidth;

		public LanSubsystemDlg1()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		public LanSubsystemDlg1(IDevice device, string title)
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
			if(disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LanSubsystemDlg1));
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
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
			this.ultraLabel20 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.SystemLocation = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel50 = new Infragistics.Win.Misc.UltraLabel();
			this.TrapCommunity = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel19 = new Infragistics.Win.Misc.UltraLabel();
			this.SystemContact = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel18 = new Infragistics.Win.Misc.UltraLabel();
			this.TrapPort = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
			this.TrapAddress = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
			this.TrapEnable = new System.Windows.Forms.ComboBox();
			this.SnmpSystemName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel46 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel22 = new Infragistics.Win.Misc.UltraLabel();
			this.SnmpPort = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel16 = new Infragistics.Win.Misc.UltraLabel();
			this.SnmpReadCommunity = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraTabPageControl12 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.rbEthernet = new System.Windows.Forms.RadioButton();
			this.rbWireless = new System.Windows.Forms.RadioButton();
			this.ultraLabel56 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel54 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel55 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel53 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel52 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel51 = new Infragistics.Win.Misc.UltraLabel();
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
			this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			this.FactoryDefaultDns = new Infragistics.Win.Misc.UltraButton();
			this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.ultraLabel47 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel48 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel49 = new Infragistics.Win.Misc.UltraLabel();
			this.PrinterName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.FactoryDefaultSnmp = new Infragistics.Win.Misc.UltraButton();
			this.ultraTabPageControl11 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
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
			this.lblConnected = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
			this.EthernetFirmwareLabel = new Infragistics.Win.Misc.UltraLabel();
			this.EthernetFirmwareVersionLabel = new Infragistics.Win.Misc.UltraLabel();
			((System.ComponentModel.ISupportInitialize)(this.TabControl)).BeginInit();
			this.TabControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.ultraTabPageControl2.SuspendLayout();
			this.ultraTabPageControl3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).BeginInit();
			this.ultraGroupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.TcpPort)).BeginInit();
			this.ultraTabPageControl4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.SystemLocation)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TrapCommunity)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SystemContact)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TrapPort)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TrapAddress)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SnmpSystemName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SnmpPort)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SnmpReadCommunity)).BeginInit();
			this.ultraTabPageControl12.SuspendLayout();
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
			this.ultraTabPageControl5.SuspendLayout();
			this.ultraTabPageControl6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.PrinterName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
			this.ultraGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
			this.ultraGroupBox2.SuspendLayout();
			this.SuspendLayout();
			this.TabControl.BackColorInternal = System.Drawing.SystemColors.Control;
			this.TabControl.Controls.Add(this.ultraTabPageControl3);
			this.TabControl.Controls.Add(this.ultraTabPageControl4);
			resources.ApplyResources(this.TabControl, "TabControl");
			this.TabControl.TabPageMargins.ForceSerialization = true;
			ultraTab1.TabPage = this.ultraTabPageControl3;
			resources.ApplyResources(ultraTab1, "ultraTab1");
			ultraTab2.Key = "snmp";
			ultraTab2.TabPage = this.ultraTabPageControl4;
			resources.ApplyResources(ultraTab2, "ultraTab2");
			this.TabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
			this.TabControl.Controls.SetChildIndex(this.ultraTabPageControl4, 0);
			this.TabControl.Controls.SetChildIndex(this.ultraTabPageControl3, 0);
			this.TabControl.Controls.SetChildIndex(this.ultraTabSharedControlsPage2, 0);
			this.TabControl.Controls.SetChildIndex(this.ultraTabPageControl2, 0);
			resources.ApplyResources(this.AcceptButton, "AcceptButton");
			resources.ApplyResources(this.ApplyButton, "ApplyButton");
			resources.ApplyResources(this.DiscardButton, "DiscardButton");
			resources.ApplyResources(this.ultraTabSharedControlsPage2, "ultraTabSharedControlsPage2");
			this.ultraTabPageControl2.Controls.Add(this.EthernetFirmwareVersionLabel);
			this.ultraTabPageControl2.Controls.Add(this.EthernetFirmwareLabel);
			this.ultraTabPageControl2.Controls.Add(this.ultraGroupBox2);
			this.ultraTabPageControl2.Controls.Add(this.ultraGroupBox1);
			resources.ApplyResources(this.ultraTabPageControl2, "ultraTabPageControl2");
			resources.ApplyResources(this.BackButton, "BackButton");
			this.ultraTabPageControl3.Controls.Add(this.ultraGroupBox3);
			this.ultraTabPageControl3.Controls.Add(this.NameServer);
			this.ultraTabPageControl3.Controls.Add(this.IPSelect);
			this.ultraTabPageControl3.Controls.Add(this.FactoryDefaultTcp);
			this.ultraTabPageControl3.Controls.Add(this.ultraLabel21);
			this.ultraTabPageControl3.Controls.Add(this.TcpPort);
			this.ultraTabPageControl3.Controls.Add(this.ultraLabel23);
			this.ultraTabPageControl3.Controls.Add(this.ultraLabel20);
			resources.ApplyResources(this.ultraTabPageControl3, "ultraTabPageControl3");
			this.ultraTabPageControl3.Name = "ultraTabPageControl3";
			this.ultraGroupBox3.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraGroupBox3.Controls.Add(this.DefaultRouter);
			this.ultraGroupBox3.Controls.Add(this.Netmask);
			this.ultraGroupBox3.Controls.Add(this.IpAddress);
			this.ultraGroupBox3.Controls.Add(this.ultraLabel24);
			this.ultraGroupBox3.Controls.Add(this.ultraLabel25);
			this.ultraGroupBox3.Controls.Add(this.ultraLabel26);
			resources.ApplyResources(this.ultraGroupBox3, "ultraGroupBox3");
			this.ultraGroupBox3.Name = "ultraGroupBox3";
			this.DefaultRouter.BackColor = System.Drawing.SystemColors.Window;
			this.DefaultRouter.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.DefaultRouter, "DefaultRouter");
			this.DefaultRouter.MinimumSize = new System.Drawing.Size(108, 20);
			this.DefaultRouter.Name = "DefaultRouter";
			this.DefaultRouter.ReadOnly = false;
			this.DefaultRouter.Size = new System.Drawing.Size(108, 20);
			this.Netmask.BackColor = System.Drawing.SystemColors.Window;
			this.Netmask.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.Netmask, "Netmask");
			this.Netmask.MinimumSize = new System.Drawing.Size(108, 20);
			this.Netmask.Name = "Netmask";
			this.Netmask.ReadOnly = false;
			this.Netmask.Size = new System.Drawing.Size(108, 20);
			this.IpAddress.BackColor = System.Drawing.SystemColors.Window;
			this.IpAddress.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.IpAddress, "IpAddress");
			this.IpAddress.MinimumSize = new System.Drawing.Size(108, 20);
			this.IpAddress.Name = "IpAddress";
			this.IpAddress.ReadOnly = false;
			this.IpAddress.Size = new System.Drawing.Size(108, 20);
			this.IpAddress.SizeChanged += new System.EventHandler(this.ipAddress_SizeChanged);
			resources.ApplyResources(this.ultraLabel24, "ultraLabel24");
			this.ultraLabel24.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraLabel24.Name = "ultraLabel24";
			resources.ApplyResources(this.ultraLabel25, "ultraLabel25");
			this.ultraLabel25.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraLabel25.Name = "ultraLabel25";
			resources.ApplyResources(this.ultraLabel26, "ultraLabel26");
			this.ultraLabel26.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraLabel26.Name = "ultraLabel26";
			this.NameServer.BackColor = System.Drawing.SystemColors.Window;
			this.NameServer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.NameServer, "NameServer");
			this.NameServer.MinimumSize = new System.Drawing.Size(108, 20);
			this.NameServer.Name = "NameServer";
			this.NameServer.ReadOnly = false;
			this.NameServer.Size = new System.Drawing.Size(108, 20);
			this.IPSelect.BackColor = System.Drawing.Color.White;
			this.IPSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.IPSelect, "IPSelect");
			this.IPSelect.Name = "IPSelect";
			this.IPSelect.SelectedIndexChanged += new System.EventHandler(this.IPSelect_SelectedIndexChanged);
			this.FactoryDefaultTcp.CausesValidation = false;
			resources.ApplyResources(this.FactoryDefaultTcp, "FactoryDefaultTcp");
			this.FactoryDefaultTcp.Name = "FactoryDefaultTcp";
			this.FactoryDefaultTcp.Click += new System.EventHandler(this.FactoryDefaultTcp_Click);
			resources.ApplyResources(this.ultraLabel21, "ultraLabel21");
			this.ultraLabel21.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraLabel21.Name = "ultraLabel21";
			resources.ApplyResources(this.TcpPort, "TcpPort");
			this.TcpPort.Name = "TcpPort";
			resources.ApplyResources(this.ultraLabel23, "ultraLabel23");
			this.ultraLabel23.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraLabel23.Name = "ultraLabel23";
			resources.ApplyResources(this.ultraLabel20, "ultraLabel20");
			this.ultraLabel20.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraLabel20.Name = "ultraLabel20";
			this.ultraTabPageControl4.Controls.Add(this.SystemLocation);
			this.ultraTabPageControl4.Controls.Add(this.ultraLabel50);
			this.ultraTabPageControl4.Controls.Add(this.TrapCommunity);
			this.ultraTabPageControl4.Controls.Add(this.ultraLabel19);
			this.ultraTabPageControl4.Controls.Add(this.SystemContact);
			this.ultraTabPageControl4.Controls.Add(this.ultraLabel18);
			this.ultraTabPageControl4.Controls.Add(this.TrapPort);
			this.ultraTabPageControl4.Controls.Add(this.ultraLabel5);
			this.ultraTabPageControl4.Controls.Add(this.TrapAddress);
			this.ultraTabPageControl4.Controls.Add(this.ultraLabel2);
			this.ultraTabPageControl4.Controls.Add(this.ultraButton1);
			this.ultraTabPageControl4.Controls.Add(this.TrapEnable);
			this.ultraTabPageControl4.Controls.Add(this.SnmpSystemName);
			this.ultraTabPageControl4.Controls.Add(this.ultraLabel46);
			this.ultraTabPageControl4.Controls.Add(this.ultraLabel22);
			this.ultraTabPageControl4.Controls.Add(this.SnmpPort);
			this.ultraTabPageControl4.Controls.Add(this.ultraLabel15);
			this.ultraTabPageControl4.Controls.Add(this.ultraLabel16);
			this.ultraTabPageControl4.Controls.Add(this.SnmpReadCommunity);
			resources.ApplyResources(this.ultraTabPageControl4, "ultraTabPageControl4");
			this.ultraTabPageControl4.Name = "ultraTabPageControl4";
			resources.ApplyResources(this.SystemLocation, "SystemLocation");
			this.SystemLocation.MaxLength = 120;
			this.SystemLocation.Name = "SystemLocation";
			resources.ApplyResources(this.ultraLabel50, "ultraLabel50");
			this.ultraLabel50.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraLabel50.Name = "ultraLabel50";
			resources.ApplyResources(this.TrapCommunity, "TrapCommunity");
			this.TrapCommunity.MaxLength = 15;
			this.TrapCommunity.Name = "TrapCommunity";
			resources.ApplyResources(this.ultraLabel19, "ultraLabel19");
			this.ultraLabel19.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraLabel19.Name = "ultraLabel19";
			resources.ApplyResources(this.SystemContact, "SystemContact");
			this.SystemContact.MaxLength = 60;
			this.SystemContact.Name = "SystemContact";
			resources.ApplyResources(this.ultraLabel18, "ultraLabel18");
			this.ultraLabel18.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraLabel18.Name = "ultraLabel18";
			resources.ApplyResources(this.TrapPort, "TrapPort");
			this.TrapPort.Name = "TrapPort";
			resources.ApplyResources(this.ultraLabel5, "ultraLabel5");
			this.ultraLabel5.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraLabel5.Name = "ultraLabel5";
			resources.ApplyResources(this.TrapAddress, "TrapAddress");
			this.TrapAddress.Name = "TrapAddress";
			resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
			this.ultraLabel2.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraLabel2.Name = "ultraLabel2";
			this.ultraButton1.CausesValidation = false;
			resources.ApplyResources(this.ultraButton1, "ultraButton1");
			this.ultraButton1.Name = "ultraButton1";
			this.ultraButton1.Click += new System.EventHandler(this.ultraButton1_Click);
			this.TrapEnable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.TrapEnable, "TrapEnable");
			this.TrapEnable.Name = "TrapEnable";
			resources.ApplyResources(this.SnmpSystemName, "SnmpSystemName");
			this.SnmpSystemName.MaxLength = 60;
			this.SnmpSystemName.Name = "SnmpSystemName";
			resources.ApplyResources(this.ultraLabel46, "ultraLabel46");
			this.ultraLabel46.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraLabel46.Name = "ultraLabel46";
			resources.ApplyResources(this.ultraLabel22, "ultraLabel22");
			this.ultraLabel22.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraLabel22.Name = "ultraLabel22";
			resources.ApplyResources(this.SnmpPort, "SnmpPort");
			this.SnmpPort.Name = "SnmpPort";
			resources.ApplyResources(this.ultraLabel15, "ultraLabel15");
			this.ultraLabel15.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraLabel15.Name = "ultraLabel15";
			resources.ApplyResources(this.ultraLabel16, "ultraLabel16");
			this.ultraLabel16.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraLabel16.Name = "ultraLabel16";
			resources.ApplyResources(this.SnmpReadCommunity, "SnmpReadCommunity");
			this.SnmpReadCommunity.MaxLength = 15;
			this.SnmpReadCommunity.Name = "SnmpReadCommunity";
			this.ultraTabPageControl12.Controls.Add(this.rbEthernet);
			this.ultraTabPageControl12.Controls.Add(this.rbWireless);
			this.ultraTabPageControl12.Controls.Add(this.ultraLabel56);
			this.ultraTabPageControl12.Controls.Add(this.ultraLabel54);
			this.ultraTabPageControl12.Controls.Add(this.ultraLabel55);
			this.ultraTabPageControl12.Controls.Add(this.ultraLabel53);
			this.ultraTabPageControl12.Controls.Add(this.ultraLabel52);
			this.ultraTabPageControl12.Controls.Add(this.ultraLabel51);
			resources.ApplyResources(this.ultraTabPageControl12, "ultraTabPageControl12");
			this.ultraTabPageControl12.Name = "ultraTabPageControl12";
			resources.ApplyResources(this.rbEthernet, "rbEthernet");
			this.rbEthernet.Name = "rbEthernet";
			this.rbEthernet.TabStop = true;
			this.rbEthernet.UseVisualStyleBackColor = true;
			resources.ApplyResources(this.rbWireless, "rbWireless");
			this.rbWireless.Name = "rbWireless";
			this.rbWireless.TabStop = true;
			this.rbWireless.UseVisualStyleBackColor = true;
			resources.ApplyResources(this.ultraLabel56, "ultraLabel56");
			this.ultraLabel56.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraLabel56.Name = "ultraLabel56";
			resources.ApplyResources(this.ultraLabel54, "ultraLabel54");
			this.ultraLabel54.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraLabel54.Name = "ultraLabel54";
			resources.ApplyResources(this.ultraLabel55, "ultraLabel55");
			this.ultraLabel55.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraLabel55.Name = "ultraLabel55";
			resources.ApplyResources(this.ultraLabel53, "ultraLabel53");
			this.ultraLabel53.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraLabel53.Name = "ultraLabel53";
			resources.ApplyResources(this.ultraLabel52, "ultraLabel52");
			this.ultraLabel52.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraLabel52.Name = "ultraLabel52";
			resources.ApplyResources(this.ultraLabel51, "ultraLabel51");
			this.ultraLabel51.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraLabel51.Name = "ultraLabel51";
			this.ultraTabPageControl7.Controls.Add(this.TrapAddress1);
			this.ultraTabPageControl7.Controls.Add(this.TrapEnable1);
			this.ultraTabPageControl7.Controls.Add(this.TrapName1);
			this.ultraTabPageControl7.Controls.Add(this.TrapCommunity1);
			this.ultraTabPageControl7.Controls.Add(this.TrapPort1);
			this.ultraTabPageControl7.Controls.Add(this.ultraLabel30);
			this.ultraTabPageControl7.Controls.Add(this.ultraLabel29);
			this.ultraTabPageControl7.Controls.Add(this.ultraLabel28);
			this.ultraTabPageControl7.Controls.Add(this.ultraLabel27);
			this.ultraTabPageControl7.Controls.Add(this.ultraLabel10);
			resources.ApplyResources(this.ultraTabPageControl7, "ultraTabPageControl7");
			this.ultraTabPageControl7.Name = "ultraTabPageControl7";
			this.TrapAddress1.BackColor = System.Drawing.SystemColors.Window;
			this.TrapAddress1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.TrapAddress1, "TrapAddress1");
			this.TrapAddress1.MinimumSize = new System.Drawing.Size(108, 20);
			this.TrapAddress1.Name = "TrapAddress1";
			this.TrapAddress1.ReadOnly = false;
			this.TrapAddress1.Size = new System.Drawing.Size(108, 20);
			this.TrapEnable1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.TrapEnable1, "TrapEnable1");
			this.TrapEnable1.Name = "TrapEnable1";
			resources.ApplyResources(this.TrapName1, "TrapName1");
			this.TrapName1.Name = "TrapName1";
			resources.ApplyResources(this.TrapCommunity1, "TrapCommunity1");
			this.TrapCommunity1.Name = "TrapCommunity1";
			resources.ApplyResources(this.TrapPort1, "TrapPort1");
			this.TrapPort1.Name = "TrapPort1";
			resources.ApplyResources(this.ultraLabel30, "ultraLabel30");
			this.ultraLabel30.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraLabel30.Name = "ultraLabel30";
			resources.ApplyResources(this.ultraLabel29, "ultraLabel29");
			this.ultraLabel29.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraLabel29.Name = "ultraLabel29";
			resources.ApplyResources(this.ultraLabel28, "ultraLabel28");
			this.ultraLabel28.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraLabel28.Name = "ultraLabel28";
			resources.ApplyResources(this.ultraLabel27, "ultraLabel27");
			this.ultraLabel27.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraLabel27.Name = "ultraLabel27";
			resources.ApplyResources(this.ultraLabel10, "ultraLabel10");
			this.ultraLabel10.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraLabel10.Name = "ultraLabel10";
			this.ultraTabPageControl8.Controls.Add(this.TrapAddress2);
			this.ultraTabPageControl8.Controls.Add(this.TrapEnable2);
			this.ultraTabPageControl8.Controls.Add(this.TrapName2);
			this.ultraTabPageControl8.Controls.Add(this.TrapCommunity2);
			this.ultraTabPageControl8.Controls.Add(this.TrapPort2);
			this.ultraTabPageControl8.Controls.Add(this.ultraLabel31);
			this.ultraTabPageControl8.Controls.Add(this.ultraLabel32);
			this.ultraTabPageControl8.Controls.Add(this.ultraLabel33);
			this.ultraTabPageControl8.Controls.Add(this.ultraLabel34);
			this.ultraTabPageControl8.Controls.Add(this.ultraLabel35);
			resources.ApplyResources(this.ultraTabPageControl8, "ultraTabPageControl8");
			this.ultraTabPageControl8.Name = "ultraTabPageControl8";
			this.TrapAddress2.BackColor = System.Drawing.SystemColors.Window;
			this.TrapAddress2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.TrapAddress2, "TrapAddress2");
			this.TrapAddress2.MinimumSize = new System.Drawing.Size(108, 20);
			this.TrapAddress2.Name = "TrapAddress2";
			this.TrapAddress2.ReadOnly = false;
			this.TrapAddress2.Size = new System.Drawing.Size(108, 20);
			this.TrapEnable2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.TrapEnable2, "TrapEnable2");
			this.TrapEnable2.Name = "TrapEnable2";
			resources.ApplyResources(this.TrapName2, "TrapName2");
			this.TrapName2.Name = "TrapName2";
			resources.ApplyResources(this.TrapCommunity2, "TrapCommunity2");
			this.TrapCommunity2.Name = "TrapCommunity2";
			resources.ApplyResources(this.TrapPort2, "TrapPort2");
			this.TrapPort2.Name = "TrapPort2";
			resources.ApplyResources(this.ultraLabel31, "ultraLabel31");
			this.ultraLabel31.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraLabel31.Name = "ultraLabel31";
			resources.ApplyResources(this.ultraLabel32, "ultraLabel32");
			this.ultraLabel32.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraLabel32.Name = "ultraLabel32";
			resources.ApplyResources(this.ultraLabel33, "ultraLabel33");
			this.ultraLabel33.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraLabel33.Name = "ultraLabel33";
			resources.ApplyResources(this.ultraLabel34, "ultraLabel34");
			this.ultraLabel34.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraLabel34.Name = "ultraLabel34";
			resources.ApplyResources(this.ultraLabel35, "ultraLabel35");
			this.ultraLabel35.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraLabel35.Name = "ultraLabel35";
			this.ultraTabPageControl9.Controls.Add(this.TrapAddress3);
			this.ultraTabPageControl9.Controls.Add(this.TrapEnable3);
			this.ultraTabPageControl9.Controls.Add(this.TrapName3);
			this.ultraTabPageControl9.Controls.Add(this.TrapCommunity3);
			this.ultraTabPageControl9.Controls.Add(this.TrapPort3);
			this.ultraTabPageControl9.Controls.Add(this.ultraLabel36);
			this.ultraTabPageControl9.Controls.Add(this.ultraLabel37);
			this.ultraTabPageControl9.Controls.Add(this.ultraLabel38);
			this.ultraTabPageControl9.Controls.Add(this.ultraLabel39);
			this.ultraTabPageControl9.Controls.Add(this.ultraLabel40);
			resources.ApplyResources(this.ultraTabPageControl9, "ultraTabPageControl9");
			this.ultraTabPageControl9.Name = "ultraTabPageControl9";
			this.TrapAddress3.BackColor = System.Drawing.SystemColors.Window;
			this.TrapAddress3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.TrapAddress3, "TrapAddress3");
			this.TrapAddress3.MinimumSize = new System.Drawing.Size(108, 20);
			this.TrapAddress3.Name = "TrapAddress3";
			this.TrapAddress3.ReadOnly = false;
			this.TrapAddress3.Size = new System.Drawing.Size(108, 20);
			this.TrapEnable3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.TrapEnable3, "TrapEnable3");
			this.TrapEnable3.Name = "TrapEnable3";
			resources.ApplyResources(this.TrapName3, "TrapName3");
			this.TrapName3.Name = "TrapName3";
			resources.ApplyResources(this.TrapCommunity3, "TrapCommunity3");
			this.TrapCommunity3.Name = "TrapCommunity3";
			resources.ApplyResources(this.TrapPort3, "TrapPort3");
			this.TrapPort3.Name = "TrapPort3";
			resources.ApplyResources(this.ultraLabel36, "ultraLabel36");
			this.ultraLabel36.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraLabel36.Name = "ultraLabel36";
			resources.ApplyResources(this.ultraLabel37, "ultraLabel37");
			this.ultraLabel37.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraLabel37.Name = "ultraLabel37";
			resources.ApplyResources(this.ultraLabel38, "ultraLabel38");
			this.ultraLabel38.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraLabel38.Name = "ultraLabel38";
			resources.ApplyResources(this.ultraLabel39, "ultraLabel39");
			this.ultraLabel39.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraLabel39.Name = "ultraLabel39";
			resources.ApplyResources(this.ultraLabel40, "ultraLabel40");
			this.ultraLabel40.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraLabel40.Name = "ultraLabel40";
			this.ultraTabPageControl10.Controls.Add(this.TrapAddress4);
			this.ultraTabPageControl10.Controls.Add(this.TrapEnable4);
			this.ultraTabPageControl10.Controls.Add(this.TrapName4);
			this.ultraTabPageControl10.Controls.Add(this.TrapCommunity4);
			this.ultraTabPageControl10.Controls.Add(this.TrapPort4);
			this.ultraTabPageControl10.Controls.Add(this.ultraLabel41);
			this.ultraTabPageControl10.Controls.Add(this.ultraLabel42);
			this.ultraTabPageControl10.Controls.Add(this.ultraLabel43);
			this.ultraTabPageControl10.Controls.Add(this.ultraLabel44);
			this.ultraTabPageControl10.Controls.Add(this.ultraLabel45);
			resources.ApplyResources(this.ultraTabPageControl10, "ultraTabPageControl10");
			this.ultraTabPageControl10.Name = "ultraTabPageControl10";
			this.TrapAddress4.BackColor = System.Drawing.SystemColors.Window;
			this.TrapAddress4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.TrapAddress4, "TrapAddress4");
			this.TrapAddress4.MinimumSize = new System.Drawing.Size(108, 20);
			this.TrapAddress4.Name = "TrapAddress4";
			this.TrapAddress4.ReadOnly = false;
			this.TrapAddress4.Size = new System.Drawing.Size(108, 20);
			this.TrapEnable4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.TrapEnable4, "TrapEnable4");
			this.TrapEnable4.Name = "TrapEnable4";
			resources.ApplyResources(this.TrapName4, "TrapName4");
			this.TrapName4.Name = "TrapName4";
			resources.ApplyResources(this.TrapCommunity4, "TrapCommunity4");
			this.TrapCommunity4.Name = "TrapCommunity4";
			resources.ApplyResources(this.TrapPort4, "TrapPort4");
			this.TrapPort4.Name = "TrapPort4";
			resources.ApplyResources(this.ultraLabel41, "ultraLabel41");
			this.ultraLabel41.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraLabel41.Name = "ultraLabel41";
			resources.ApplyResources(this.ultraLabel42, "ultraLabel42");
			this.ultraLabel42.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraLabel42.Name = "ultraLabel42";
			resources.ApplyResources(this.ultraLabel43, "ultraLabel43");
			this.ultraLabel43.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraLabel43.Name = "ultraLabel43";
			resources.ApplyResources(this.ultraLabel44, "ultraLabel44");
			this.ultraLabel44.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraLabel44.Name = "ultraLabel44";
			resources.ApplyResources(this.ultraLabel45, "ultraLabel45");
			this.ultraLabel45.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraLabel45.Name = "ultraLabel45";
			this.ultraTabPageControl5.Controls.Add(this.ultraLabel1);
			this.ultraTabPageControl5.Controls.Add(this.ultraLabel9);
			this.ultraTabPageControl5.Controls.Add(this.ultraLabel8);
			this.ultraTabPageControl5.Controls.Add(this.ultraLabel7);
			this.ultraTabPageControl5.Controls.Add(this.ultraLabel4);
			this.ultraTabPageControl5.Controls.Add(this.ultraLabel3);
			this.ultraTabPageControl5.Controls.Add(this.FactoryDefaultDns);
			resources.ApplyResources(this.ultraTabPageControl5, "ultraTabPageControl5");
			this.ultraTabPageControl5.Name = "ultraTabPageControl5";
			resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
			this.ultraLabel1.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel9.BackColorInternal = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.ultraLabel9, "ultraLabel9");
			this.ultraLabel9.Name = "ultraLabel9";
			this.ultraLabel8.BackColorInternal = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.ultraLabel8, "ultraLabel8");
			this.ultraLabel8.Name = "ultraLabel8";
			this.ultraLabel7.BackColorInternal = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.ultraLabel7, "ultraLabel7");
			this.ultraLabel7.Name = "ultraLabel7";
			this.ultraLabel4.BackColorInternal = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.ultraLabel4, "ultraLabel4");
			this.ultraLabel4.Name = "ultraLabel4";
			this.ultraLabel3.BackColorInternal = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.ultraLabel3, "ultraLabel3");
			this.ultraLabel3.Name = "ultraLabel3";
			this.FactoryDefaultDns.CausesValidation = false;
			resources.ApplyResources(this.FactoryDefaultDns, "FactoryDefaultDns");
			this.FactoryDefaultDns.Name = "FactoryDefaultDns";
			this.FactoryDefaultDns.Click += new System.EventHandler(this.FactoryDefaultDns_Click);
			this.ultraTabPageControl6.Controls.Add(this.ultraLabel47);
			this.ultraTabPageControl6.Controls.Add(this.ultraLabel48);
			this.ultraTabPageControl6.Controls.Add(this.ultraLabel49);
			this.ultraTabPageControl6.Controls.Add(this.PrinterName);
			this.ultraTabPageControl6.Controls.Add(this.FactoryDefaultSnmp);
			resources.ApplyResources(this.ultraTabPageControl6, "ultraTabPageControl6");
			this.ultraTabPageControl6.Name = "ultraTabPageControl6";
			resources.ApplyResources(this.ultraLabel47, "ultraLabel47");
			this.ultraLabel47.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraLabel47.Name = "ultraLabel47";
			resources.ApplyResources(this.ultraLabel48, "ultraLabel48");
			this.ultraLabel48.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraLabel48.Name = "ultraLabel48";
			resources.ApplyResources(this.ultraLabel49, "ultraLabel49");
			this.ultraLabel49.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraLabel49.Name = "ultraLabel49";
			resources.ApplyResources(this.PrinterName, "PrinterName");
			this.PrinterName.Name = "PrinterName";
			this.FactoryDefaultSnmp.CausesValidation = false;
			resources.ApplyResources(this.FactoryDefaultSnmp, "FactoryDefaultSnmp");
			this.FactoryDefaultSnmp.Name = "FactoryDefaultSnmp";
			this.FactoryDefaultSnmp.Click += new System.EventHandler(this.FactoryDefaultSnmp_Click);
			resources.ApplyResources(this.ultraTabPageControl11, "ultraTabPageControl11");
			this.ultraTabPageControl11.Name = "ultraTabPageControl11";
			resources.ApplyResources(this.lblDNSName, "lblDNSName");
			this.lblDNSName.BackColorInternal = System.Drawing.Color.Transparent;
			this.lblDNSName.Name = "lblDNSName";
			resources.ApplyResources(this.ultraLabel17, "ultraLabel17");
			this.ultraLabel17.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraLabel17.Name = "ultraLabel17";
			resources.ApplyResources(this.lblNetmask, "lblNetmask");
			this.lblNetmask.BackColorInternal = System.Drawing.Color.Transparent;
			this.lblNetmask.Name = "lblNetmask";
			resources.ApplyResources(this.lblDefaultRouter, "lblDefaultRouter");
			this.lblDefaultRouter.BackColorInternal = System.Drawing.Color.Transparent;
			this.lblDefaultRouter.Name = "lblDefaultRouter";
			resources.ApplyResources(this.lblIPAddress, "lblIPAddress");
			this.lblIPAddress.BackColorInternal = System.Drawing.Color.Transparent;
			this.lblIPAddress.Name = "lblIPAddress";
			resources.ApplyResources(this.lblIPSelection, "lblIPSelection");
			this.lblIPSelection.BackColorInternal = System.Drawing.Color.Transparent;
			this.lblIPSelection.Name = "lblIPSelection";
			resources.ApplyResources(this.ultraLabel11, "ultraLabel11");
			this.ultraLabel11.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraLabel11.Name = "ultraLabel11";
			resources.ApplyResources(this.ultraLabel12, "ultraLabel12");
			this.ultraLabel12.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraLabel12.Name = "ultraLabel12";
			resources.ApplyResources(this.ultraLabel13, "ultraLabel13");
			this.ultraLabel13.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraLabel13.Name = "ultraLabel13";
			resources.ApplyResources(this.ultraLabel14, "ultraLabel14");
			this.ultraLabel14.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraLabel14.Name = "ultraLabel14";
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
			this.ultraGroupBox2.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraGroupBox2.Controls.Add(this.lblConnected);
			this.ultraGroupBox2.Controls.Add(this.ultraLabel6);
			resources.ApplyResources(this.ultraGroupBox2, "ultraGroupBox2");
			this.ultraGroupBox2.Name = "ultraGroupBox2";
			resources.ApplyResources(this.lblConnected, "lblConnected");
			this.lblConnected.BackColorInternal = System.Drawing.Color.Transparent;
			this.lblConnected.Name = "lblConnected";
			resources.ApplyResources(this.ultraLabel6, "ultraLabel6");
			this.ultraLabel6.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraLabel6.Name = "ultraLabel6";
			resources.ApplyResources(this.EthernetFirmwareLabel, "EthernetFirmwareLabel");
			this.EthernetFirmwareLabel.BackColorInternal = System.Drawing.Color.Transparent;
			this.EthernetFirmwareLabel.Name = "EthernetFirmwareLabel";
			resources.ApplyResources(this.EthernetFirmwareVersionLabel, "EthernetFirmwareVersionLabel");
			this.EthernetFirmwareVersionLabel.BackColorInternal = System.Drawing.Color.Transparent;
			this.EthernetFirmwareVersionLabel.Name = "EthernetFirmwareVersionLabel";
			resources.ApplyResources(this, "$this");
			this.Name = "LanSubsystemDlg1";
			this.Load += new System.EventHandler(this.LanSubsystemDlg1_Load);
			this.TabControl.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.TabControl_SelectedTabChanged);
			((System.ComponentModel.ISupportInitialize)(this.TabControl)).EndInit();
			this.TabControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ultraTabPageControl2.ResumeLayout(false);
			this.ultraTabPageControl2.PerformLayout();
			this.ultraTabPageControl3.ResumeLayout(false);
			this.ultraTabPageControl3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).EndInit();
			this.ultraGroupBox3.ResumeLayout(false);
			this.ultraGroupBox3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.TcpPort)).EndInit();
			this.ultraTabPageControl4.ResumeLayout(false);
			this.ultraTabPageControl4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.SystemLocation)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TrapCommunity)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SystemContact)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TrapPort)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TrapAddress)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SnmpSystemName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SnmpPort)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SnmpReadCommunity)).EndInit();
			this.ultraTabPageControl12.ResumeLayout(false);
			this.ultraTabPageControl12.PerformLayout();
			this.ultraTabPageControl7.ResumeLayout(false);
			this.ultraTabPageControl7.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.TrapName1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TrapCommunity1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TrapPort1)).EndInit();
			this.ultraTabPageControl8.ResumeLayout(false);
			this.ultraTabPageControl8.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.TrapName2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TrapCommunity2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TrapPort2)).EndInit();
			this.ultraTabPageControl9.ResumeLayout(false);
			this.ultraTabPageControl9.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.TrapName3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TrapCommunity3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TrapPort3)).EndInit();
			this.ultraTabPageControl10.ResumeLayout(false);
			this.ultraTabPageControl10.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.TrapName4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TrapCommunity4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TrapPort4)).EndInit();
			this.ultraTabPageControl5.ResumeLayout(false);
			this.ultraTabPageControl5.PerformLayout();
			this.ultraTabPageControl6.ResumeLayout(false);
			this.ultraTabPageControl6.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.PrinterName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
			this.ultraGroupBox1.ResumeLayout(false);
			this.ultraGroupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
			this.ultraGroupBox2.ResumeLayout(false);
			this.ultraGroupBox2.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		private void LanSubsystemDlg1_Load(object sender, EventArgs e)
		{
			if (((Quabedor.PrireVex.Core.Device.DALDEBEXDevice)_device).ConnectionInfo.CommType == CommType.Network)
			{
				TabControl.Tabs["snmp"].Visible = true;
			}
			else
			{
				TabControl.Tabs["snmp"].Visible = false;
			}
		}

		protected override void RelateControlAndParameters()
		{
			Configuration.Configset cfg = ((Quabedor.PrireVex.Core.Device.DALDEBEXDevice)_device).UserConfig;

			_relations.Add(IPSelect, cfg.Parameters.IpSelection);
			_relations.Add(IpAddress, cfg.Parameters.IpAddress);
			_relations.Add(Netmask, cfg.Parameters.Netmask);
			_relations.Add(DefaultRouter, cfg.Parameters.DefaultRouter);
			_relations.Add(NameServer, cfg.Parameters.NameServer);
			_relations.Add(TcpPort, cfg.Parameters.TcpPort);
			EthernetFirmwareVersionLabel.Text = cfg.Parameters.EthernetFirmwareVersion.ToString();

			if(TabControl.Tabs["snmp"].Visible)
			{

				_relations.Add(SnmpPort, cfg.Parameters.SnmpPort);
				_relations.Add(SnmpReadCommunity, cfg.Parameters.SnmpReadCommunity);
				_relations.Add(TrapCommunity, cfg.Parameters.TrapCommunity);
				_relations.Add(TrapAddress, cfg.Parameters.TrapAddress);
				_relations.Add(TrapPort, cfg.Parameters.TrapPort);
				_relations.Add(TrapEnable, cfg.Parameters.TrapEnable);
				_relations.Add(SystemContact, cfg.Parameters.SystemContact);
				_relations.Add(SystemLocation, cfg.Parameters.SystemLocation);
				_relations.Add(SnmpSystemName, cfg.Parameters.SnmpSystemName);
			}

			UpdateGeneralInfo();
		}


		private void IPSelect_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Static IP address selected and therefore this group box needs to be enabled 
			ultraGroupBox3.Enabled = (IPSelect.SelectedIndex == 1);
		}

		private void TabControl_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
		{
			if(e.Tab.Index == 0)
			{
				UpdateGeneralInfo();
			}
		}

		private void UpdateGeneralInfo()
		{
			Configuration.Parameter.ParameterCol cfg = ((Quabedor.PrireVex.Core.Device.DALDEBEXDevice)_device).UserConfig.Parameters;
			
			if (((Quabedor.PrireVex.Core.Device.DALDEBEXDevice)_device).ConnectionInfo.CommType == CommType.Network)
				lblConnected.Text = "Connected";
			else
				lblConnected.Text = "Disconnected";

			lblDefaultRouter.Text = cfg.DefaultRouter.ToString();
			lblDNSName.Text = cfg.PrinterName.ToString();
			lblIPAddress.Text = cfg.IpAddress.ToString();
			lblIPSelection.Text = cfg.IpSelection.ToString();
			lblNetmask.Text = cfg.Netmask.ToString();
		}

		private void _device_CanAcceptChanged()
		{
			AcceptButton.Enabled = ((IDialog)_device).CanAccept();
		}

		private void _device_CanApplyChanged()
		{
			ApplyButton.Enabled = ((IDialog)_device).CanApply();
			UpdateGeneralInfo();
		}

		protected override void ApplyButton_Click(object sender, System.EventArgs e)
		{
			base.ApplyButton_Click (sender, e);
			UpdateGeneralInfo();
		}

		private void FactoryDefaultDns_Click(object sender, System.EventArgs e)
		{
			FactoryDefault_Click(sender, e);
		}

		private void ultraButton1_Click(object sender, System.EventArgs e)
		{
			FactoryDefault_Click(sender, e);
		}

		private void FactoryDefaultTcp_Click(object sender, System.EventArgs e)
		{
			FactoryDefault_Click(sender, e);
		}

		private void FactoryDefaultSnmp_Click(object sender, System.EventArgs e)
		{
			FactoryDefault_Click(sender, e);
		}

		private void ipAddress_SizeChanged(object sender, EventArgs e)
		{
			int previous = (_lastIpAddressWidth == 0) ? IpAddress.MinimumSize.Width : _lastIpAddressWidth;
			int diff = IpAddress.Size.Width - previous;
			_lastIpAddressWidth = IpAddress.Size.Width;

			this.Size = new Size(this.Size.Width + diff, this.Size.Height);
			this.ultraGroupBox3.Size = new System.Drawing.Size(this.ultraGroupBox3.Size.Width + diff, this.ultraGroupBox3.Size.Height);
		}
	}
}
