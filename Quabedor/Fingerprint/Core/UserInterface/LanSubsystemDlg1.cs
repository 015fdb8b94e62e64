/*
 * Edits a device's network settings (TCP/IP, IPv6, SNMP, trap targets, system info, options and
 * network type) in a tabbed dialog built on SubsystemDlgBase, and shows a summary of the current
 * connection and addresses. Most controls are paired with UserConfig parameters in
 * RelateControlAndParameters and left to the base class. The IPv6 fields, the trap address editors
 * and the network type radio buttons write to UserConfig themselves from their event handlers. The
 * Load handler decides which tabs, group boxes and labels are shown from the platform string, the
 * CPU board revision and whether IPv6 selection is active, and rearranges the trap pages to match.
 * Validating handlers block focus changes on malformed IPv4 or IPv6 text.
 */
#region
using System;
using System.Drawing;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Quabedor.Fingerprint.Core.Configuration;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Device;
using Quabedor.Shared;
using Quabedor.Shared.IPv6;
#endregion

namespace Quabedor.Fingerprint.Core.UserInterface
{
    /// <summary>
    /// Dialog for the device's network subsystem; all of its state is read from and written to the
    /// UserConfig of the FpDevice held in the base class's _device.
    /// </summary>
    public class LanSubsystemDlg1 : SubsystemDlgBase
    {
        private UltraTabPageControl ultraTabPageControl3;
        private UltraTabPageControl ultraTabPageControl4;
        private UltraTabPageControl ultraTabPageControl5;
        private UltraTabPageControl ultraTabPageControl6;
        private ComboBox IPSelect;
        private Infragistics.Win.Misc.UltraButton FactoryDefaultTcp;
        private Infragistics.Win.Misc.UltraLabel ultraLabel21;
        private UltraTextEditor TcpPort;
        private Infragistics.Win.Misc.UltraLabel ultraLabel23;
        private Infragistics.Win.Misc.UltraLabel ultraLabel18;
        private Infragistics.Win.Misc.UltraLabel ultraLabel19;
        private UltraTextEditor SecondaryWins;
        private UltraTextEditor PrimaryWins;
        private Infragistics.Win.Misc.UltraLabel ultraLabel20;
        private Infragistics.Win.Misc.UltraButton ultraButton1;
        private ComboBox SnmpAuthenticationFalureTrap;
        private UltraTextEditor SnmpSystemName;
        private Infragistics.Win.Misc.UltraLabel ultraLabel46;
        private UltraTabControl TrapAddresses;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage3;
        private UltraTabPageControl ultraTabPageControl7;
        private ComboBox TrapEnable1;
        private UltraTextEditor TrapName1;
        private UltraTextEditor TrapCommunity1;
        private UltraTextEditor TrapPort1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel30;
        private Infragistics.Win.Misc.UltraLabel ultraLabel29;
        private Infragistics.Win.Misc.UltraLabel ultraLabel28;
        private Infragistics.Win.Misc.UltraLabel ultraLabel27;
        private Infragistics.Win.Misc.UltraLabel ultraLabel10;
        private UltraTabPageControl ultraTabPageControl8;
        private ComboBox TrapEnable2;
        private UltraTextEditor TrapName2;
        private UltraTextEditor TrapCommunity2;
        private UltraTextEditor TrapPort2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel31;
        private Infragistics.Win.Misc.UltraLabel ultraLabel32;
        private Infragistics.Win.Misc.UltraLabel ultraLabel33;
        private Infragistics.Win.Misc.UltraLabel ultraLabel34;
        private Infragistics.Win.Misc.UltraLabel ultraLabel35;
        private UltraTabPageControl ultraTabPageControl9;
        private ComboBox TrapEnable3;
        private UltraTextEditor TrapName3;
        private UltraTextEditor TrapCommunity3;
        private UltraTextEditor TrapPort3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel36;
        private Infragistics.Win.Misc.UltraLabel ultraLabel37;
        private Infragistics.Win.Misc.UltraLabel ultraLabel38;
        private Infragistics.Win.Misc.UltraLabel ultraLabel39;
        private Infragistics.Win.Misc.UltraLabel ultraLabel40;
        private UltraTabPageControl ultraTabPageControl10;
        private ComboBox TrapEnable4;
        private UltraTextEditor TrapName4;
        private UltraTextEditor TrapCommunity4;
        private UltraTextEditor TrapPort4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel41;
        private Infragistics.Win.Misc.UltraLabel ultraLabel42;
        private Infragistics.Win.Misc.UltraLabel ultraLabel43;
        private Infragistics.Win.Misc.UltraLabel ultraLabel44;
        private Infragistics.Win.Misc.UltraLabel ultraLabel45;
        private Infragistics.Win.Misc.UltraLabel ultraLabel22;
        private UltraTextEditor SnmpWriteCommunity;
        private Infragistics.Win.Misc.UltraLabel ultraLabel15;
        private Infragistics.Win.Misc.UltraLabel ultraLabel16;
        private UltraTextEditor SnmpReadCommunity;
        private UltraTextEditor SystemContact;
        private UltraTextEditor SystemLocation;
        private Infragistics.Win.Misc.UltraLabel ultraLabel47;
        private Infragistics.Win.Misc.UltraLabel ultraLabel48;
        private Infragistics.Win.Misc.UltraLabel ultraLabel49;
        private UltraTextEditor PrinterName;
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
        private IPAddressControl.IPAddressControl NameServer;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        /// <summary>
        /// Plain IPv4 trap address controls, shown only in the layout without IPv6 selection, where
        /// they are paired with TrapAddress1 to TrapAddress4 through _relations.
        /// </summary>
        private IPAddressControl.IPAddressControl TrapAddress1;
        private IPAddressControl.IPAddressControl TrapAddress2;
        private IPAddressControl.IPAddressControl TrapAddress4;
        private IPAddressControl.IPAddressControl TrapAddress3;
        /// <summary>
        /// Each trap group box holds an IPv4 control, an IPv6 editor and a radio button pair
        /// choosing between them; it is used only when IPv6 selection is active.
        /// </summary>
        private GroupBox TrapAddress1GroupBox;
        private IPAddressControl.IPAddressControl IPv4TrapAddress1IpAddressControl;
        private RadioButton IPv61RadioButton;
        private RadioButton IPv41RadioButton;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor IPv6TrapAddress1UltraTextEditor;
        private GroupBox TrapAddress2GroupBox;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor IPv6TrapAddress2UltraTextEditor;
        private IPAddressControl.IPAddressControl IPv4TrapAddress2IpAddressControl;
        private RadioButton IPv62RadioButton;
        private RadioButton IPv42RadioButton;
        private GroupBox TrapAddress3GroupBox;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor IPv6TrapAddress3UltraTextEditor;
        private IPAddressControl.IPAddressControl IPv4TrapAddress3IpAddressControl;
        private RadioButton IPv63RadioButton;
        private RadioButton IPv43RadioButton;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor IPv6TrapAddress4UltraTextEditor;
        private GroupBox TrapAddress4GroupBox;
        private IPAddressControl.IPAddressControl IPv4TrapAddress4IpAddressControl;
        private RadioButton IPv64RadioButton;
        private RadioButton IPv44RadioButton;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private Infragistics.Win.Misc.UltraLabel lblSpeed;
        private Infragistics.Win.Misc.UltraLabel lblConnected;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox3;
        private IPAddressControl.IPAddressControl DefaultRouter;
        private IPAddressControl.IPAddressControl Netmask;
        private IPAddressControl.IPAddressControl IpAddress;
        private Infragistics.Win.Misc.UltraLabel ultraLabel24;
        private Infragistics.Win.Misc.UltraLabel ultraLabel25;
        private Infragistics.Win.Misc.UltraLabel ultraLabel26;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl11;
        /// <summary>
        /// Both check editors keep "ON" or "OFF" in Tag, starting at "OFF" and updated by
        /// chk_CheckedChanged.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkSetupKey;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkHpJetAdmin;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private ComboBox cmbNewline;
        private Infragistics.Win.Misc.UltraLabel lblNetworkType;
        private Infragistics.Win.Misc.UltraLabel ultraLabel50;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl12;
        private Infragistics.Win.Misc.UltraLabel ultraLabel52;
        private Infragistics.Win.Misc.UltraLabel ultraLabel51;
        private Infragistics.Win.Misc.UltraLabel ultraLabel53;
        private Infragistics.Win.Misc.UltraLabel ultraLabel54;
        private Infragistics.Win.Misc.UltraLabel ultraLabel55;
        private RadioButton rbEthernet;
        private RadioButton rbWireless;
        private Infragistics.Win.Misc.UltraLabel ultraLabel56;
        private Infragistics.Win.Misc.UltraLabel lblIPv6Address;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private UltraTextEditor IPv6Address;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private ComboBox IPv6Select;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private UltraTextEditor IPv6NameServer;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Builds the controls only; no device or title is handed to the base.
        /// </summary>
        public LanSubsystemDlg1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The base constructor receives the device and title before any control exists, and
        /// InitializeComponent then creates and lays out the controls.
        /// </summary>
        public LanSubsystemDlg1(IDevice device, string title)
            : base(device, title)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Disposes the components container when managed resources are released, then lets the
        /// base release its own.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates six outer tabs, three of which have the keys "ipv6", "type" and "options" that
        /// the Load handler and UpdateGeneralInfo use to hide them. It also builds four inner trap
        /// tabs and takes text, position and size from the resource file. The factory default
        /// buttons have CausesValidation off, so clicking them does not fire Validating on a
        /// focused field that holds invalid text. Every address editor has its Validating and
        /// Validated handlers attached here, and the IP address control's SizeChanged handler
        /// drives the width changes in ipAddress_SizeChanged.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab10 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LanSubsystemDlg1));
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab7 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab8 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab9 = new Infragistics.Win.UltraWinTabControl.UltraTab();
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
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.IPv6NameServer = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.IPv6Address = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.IPv6Select = new System.Windows.Forms.ComboBox();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl12 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.rbEthernet = new System.Windows.Forms.RadioButton();
            this.rbWireless = new System.Windows.Forms.RadioButton();
            this.ultraLabel56 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel54 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel55 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel53 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel52 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel51 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
            this.SnmpAuthenticationFalureTrap = new System.Windows.Forms.ComboBox();
            this.SnmpSystemName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel46 = new Infragistics.Win.Misc.UltraLabel();
            this.TrapAddresses = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage3 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControl7 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.TrapAddress1GroupBox = new System.Windows.Forms.GroupBox();
            this.IPv6TrapAddress1UltraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.IPv4TrapAddress1IpAddressControl = new Quabedor.IPAddressControl.IPAddressControl();
            this.IPv61RadioButton = new System.Windows.Forms.RadioButton();
            this.IPv41RadioButton = new System.Windows.Forms.RadioButton();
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
            this.TrapAddress2GroupBox = new System.Windows.Forms.GroupBox();
            this.IPv6TrapAddress2UltraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.IPv4TrapAddress2IpAddressControl = new Quabedor.IPAddressControl.IPAddressControl();
            this.IPv62RadioButton = new System.Windows.Forms.RadioButton();
            this.IPv42RadioButton = new System.Windows.Forms.RadioButton();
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
            this.TrapAddress3GroupBox = new System.Windows.Forms.GroupBox();
            this.IPv6TrapAddress3UltraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.IPv4TrapAddress3IpAddressControl = new Quabedor.IPAddressControl.IPAddressControl();
            this.IPv63RadioButton = new System.Windows.Forms.RadioButton();
            this.IPv43RadioButton = new System.Windows.Forms.RadioButton();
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
            this.TrapAddress4GroupBox = new System.Windows.Forms.GroupBox();
            this.IPv6TrapAddress4UltraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.IPv4TrapAddress4IpAddressControl = new Quabedor.IPAddressControl.IPAddressControl();
            this.IPv64RadioButton = new System.Windows.Forms.RadioButton();
            this.IPv44RadioButton = new System.Windows.Forms.RadioButton();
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
            this.lblIPv6Address = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.lblSpeed = new Infragistics.Win.Misc.UltraLabel();
            this.lblConnected = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel50 = new Infragistics.Win.Misc.UltraLabel();
            this.lblNetworkType = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.TabControl)).BeginInit();
            this.TabControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).BeginInit();
            this.ultraGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TcpPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SecondaryWins)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PrimaryWins)).BeginInit();
            this.ultraTabPageControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IPv6NameServer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IPv6Address)).BeginInit();
            this.ultraTabPageControl12.SuspendLayout();
            this.ultraTabPageControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SnmpSystemName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrapAddresses)).BeginInit();
            this.TrapAddresses.SuspendLayout();
            this.ultraTabPageControl7.SuspendLayout();
            this.TrapAddress1GroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IPv6TrapAddress1UltraTextEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrapName1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrapCommunity1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrapPort1)).BeginInit();
            this.ultraTabPageControl8.SuspendLayout();
            this.TrapAddress2GroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IPv6TrapAddress2UltraTextEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrapName2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrapCommunity2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrapPort2)).BeginInit();
            this.ultraTabPageControl9.SuspendLayout();
            this.TrapAddress3GroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IPv6TrapAddress3UltraTextEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrapName3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrapCommunity3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrapPort3)).BeginInit();
            this.ultraTabPageControl10.SuspendLayout();
            this.TrapAddress4GroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IPv6TrapAddress4UltraTextEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrapName4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrapCommunity4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrapPort4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SnmpWriteCommunity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SnmpReadCommunity)).BeginInit();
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
            this.TabControl.BackColorInternal = System.Drawing.SystemColors.Control;
            this.TabControl.Controls.Add(this.ultraTabPageControl3);
            this.TabControl.Controls.Add(this.ultraTabPageControl4);
            this.TabControl.Controls.Add(this.ultraTabPageControl5);
            this.TabControl.Controls.Add(this.ultraTabPageControl6);
            this.TabControl.Controls.Add(this.ultraTabPageControl11);
            this.TabControl.Controls.Add(this.ultraTabPageControl12);
            resources.ApplyResources(this.TabControl, "TabControl");
            this.TabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab3,
            ultraTab10,
            ultraTab2,
            ultraTab4,
            ultraTab5});
            this.TabControl.TabPageMargins.ForceSerialization = true;
            this.TabControl.Controls.SetChildIndex(this.ultraTabPageControl12, 0);
            this.TabControl.Controls.SetChildIndex(this.ultraTabPageControl11, 0);
            this.TabControl.Controls.SetChildIndex(this.ultraTabPageControl6, 0);
            this.TabControl.Controls.SetChildIndex(this.ultraTabPageControl5, 0);
            this.TabControl.Controls.SetChildIndex(this.ultraTabPageControl4, 0);
            this.TabControl.Controls.SetChildIndex(this.ultraTabPageControl3, 0);
            this.TabControl.Controls.SetChildIndex(this.ultraTabSharedControlsPage2, 0);
            this.TabControl.Controls.SetChildIndex(this.ultraTabPageControl2, 0);
            // 
            // ultraTab1
            // 
            ultraTab1.TabPage = this.ultraTabPageControl3;
            resources.ApplyResources(ultraTab1, "ultraTab1");
            // 
            // ultraTab3
            // 
            ultraTab3.Key = "ipv6";
            ultraTab3.TabPage = this.ultraTabPageControl5;
            resources.ApplyResources(ultraTab3, "ultraTab3");
            // 
            // ultraTab10
            // 
            ultraTab10.Key = "type";
            ultraTab10.TabPage = this.ultraTabPageControl12;
            resources.ApplyResources(ultraTab10, "ultraTab10");
            // 
            // ultraTab2
            // 
            ultraTab2.TabPage = this.ultraTabPageControl4;
            resources.ApplyResources(ultraTab2, "ultraTab2");
            // 
            // ultraTab4
            // 
            ultraTab4.TabPage = this.ultraTabPageControl6;
            resources.ApplyResources(ultraTab4, "ultraTab4");
            // 
            // ultraTab5
            // 
            ultraTab5.Key = "options";
            ultraTab5.TabPage = this.ultraTabPageControl11;
            resources.ApplyResources(ultraTab5, "ultraTab5");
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
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.lblNetworkType);
            this.ultraTabPageControl2.Controls.Add(this.ultraLabel50);
            this.ultraTabPageControl2.Controls.Add(this.ultraGroupBox2);
            this.ultraTabPageControl2.Controls.Add(this.ultraGroupBox1);
            resources.ApplyResources(this.ultraTabPageControl2, "ultraTabPageControl2");
            // 
            // BackButton
            // 
            resources.ApplyResources(this.BackButton, "BackButton");
            // 
            // ultraTabPageControl3
            // 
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
            resources.ApplyResources(this.ultraTabPageControl3, "ultraTabPageControl3");
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
            this.ultraLabel2.Name = "ultraLabel2";
            // 
            // cmbNewline
            // 
            this.cmbNewline.BackColor = System.Drawing.Color.White;
            this.cmbNewline.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbNewline, "cmbNewline");
            this.cmbNewline.Name = "cmbNewline";
            // 
            // ultraGroupBox3
            // 
            this.ultraGroupBox3.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraGroupBox3.Controls.Add(this.DefaultRouter);
            this.ultraGroupBox3.Controls.Add(this.Netmask);
            this.ultraGroupBox3.Controls.Add(this.IpAddress);
            this.ultraGroupBox3.Controls.Add(this.ultraLabel24);
            this.ultraGroupBox3.Controls.Add(this.ultraLabel25);
            this.ultraGroupBox3.Controls.Add(this.ultraLabel26);
            resources.ApplyResources(this.ultraGroupBox3, "ultraGroupBox3");
            this.ultraGroupBox3.Name = "ultraGroupBox3";
            // 
            // DefaultRouter
            // 
            this.DefaultRouter.BackColor = System.Drawing.SystemColors.Window;
            this.DefaultRouter.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.DefaultRouter, "DefaultRouter");
            this.DefaultRouter.MinimumSize = new System.Drawing.Size(108, 20);
            this.DefaultRouter.Name = "DefaultRouter";
            this.DefaultRouter.ReadOnly = false;
            // 
            // Netmask
            // 
            this.Netmask.BackColor = System.Drawing.SystemColors.Window;
            this.Netmask.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.Netmask, "Netmask");
            this.Netmask.MinimumSize = new System.Drawing.Size(108, 20);
            this.Netmask.Name = "Netmask";
            this.Netmask.ReadOnly = false;
            // 
            // IpAddress
            // 
            this.IpAddress.BackColor = System.Drawing.SystemColors.Window;
            this.IpAddress.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.IpAddress, "IpAddress");
            this.IpAddress.MinimumSize = new System.Drawing.Size(108, 20);
            this.IpAddress.Name = "IpAddress";
            this.IpAddress.ReadOnly = false;
            this.IpAddress.SizeChanged += new System.EventHandler(this.ipAddress_SizeChanged);
            // 
            // ultraLabel24
            // 
            this.ultraLabel24.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel24, "ultraLabel24");
            this.ultraLabel24.Name = "ultraLabel24";
            // 
            // ultraLabel25
            // 
            this.ultraLabel25.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel25, "ultraLabel25");
            this.ultraLabel25.Name = "ultraLabel25";
            // 
            // ultraLabel26
            // 
            this.ultraLabel26.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel26, "ultraLabel26");
            this.ultraLabel26.Name = "ultraLabel26";
            // 
            // NameServer
            // 
            this.NameServer.BackColor = System.Drawing.SystemColors.Window;
            this.NameServer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.NameServer, "NameServer");
            this.NameServer.MinimumSize = new System.Drawing.Size(108, 20);
            this.NameServer.Name = "NameServer";
            this.NameServer.ReadOnly = false;
            // 
            // IPSelect
            // 
            this.IPSelect.BackColor = System.Drawing.Color.White;
            this.IPSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.IPSelect, "IPSelect");
            this.IPSelect.Name = "IPSelect";
            this.IPSelect.SelectedIndexChanged += new System.EventHandler(this.IPSelect_SelectedIndexChanged);
            // 
            // FactoryDefaultTcp
            // 
            this.FactoryDefaultTcp.CausesValidation = false;
            resources.ApplyResources(this.FactoryDefaultTcp, "FactoryDefaultTcp");
            this.FactoryDefaultTcp.Name = "FactoryDefaultTcp";
            this.FactoryDefaultTcp.Click += new System.EventHandler(this.FactoryDefaultTcp_Click);
            // 
            // ultraLabel21
            // 
            this.ultraLabel21.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel21, "ultraLabel21");
            this.ultraLabel21.Name = "ultraLabel21";
            // 
            // TcpPort
            // 
            resources.ApplyResources(this.TcpPort, "TcpPort");
            this.TcpPort.Name = "TcpPort";
            // 
            // ultraLabel23
            // 
            this.ultraLabel23.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel23, "ultraLabel23");
            this.ultraLabel23.Name = "ultraLabel23";
            // 
            // ultraLabel18
            // 
            this.ultraLabel18.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel18, "ultraLabel18");
            this.ultraLabel18.Name = "ultraLabel18";
            // 
            // ultraLabel19
            // 
            this.ultraLabel19.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel19, "ultraLabel19");
            this.ultraLabel19.Name = "ultraLabel19";
            // 
            // SecondaryWins
            // 
            resources.ApplyResources(this.SecondaryWins, "SecondaryWins");
            this.SecondaryWins.Name = "SecondaryWins";
            // 
            // PrimaryWins
            // 
            resources.ApplyResources(this.PrimaryWins, "PrimaryWins");
            this.PrimaryWins.Name = "PrimaryWins";
            // 
            // ultraLabel20
            // 
            this.ultraLabel20.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel20, "ultraLabel20");
            this.ultraLabel20.Name = "ultraLabel20";
            // 
            // ultraTabPageControl5
            // 
            this.ultraTabPageControl5.Controls.Add(this.ultraLabel8);
            this.ultraTabPageControl5.Controls.Add(this.IPv6NameServer);
            this.ultraTabPageControl5.Controls.Add(this.IPv6Address);
            this.ultraTabPageControl5.Controls.Add(this.ultraLabel4);
            this.ultraTabPageControl5.Controls.Add(this.IPv6Select);
            this.ultraTabPageControl5.Controls.Add(this.ultraLabel1);
            resources.ApplyResources(this.ultraTabPageControl5, "ultraTabPageControl5");
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            // 
            // ultraLabel8
            // 
            this.ultraLabel8.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel8, "ultraLabel8");
            this.ultraLabel8.Name = "ultraLabel8";
            // 
            // IPv6NameServer
            // 
            resources.ApplyResources(this.IPv6NameServer, "IPv6NameServer");
            this.IPv6NameServer.Name = "IPv6NameServer";
            this.IPv6NameServer.Validating += new System.ComponentModel.CancelEventHandler(this.IPv6AddressWithoutPrefix_Validating);
            this.IPv6NameServer.Validated += new System.EventHandler(this.IPv6NameServer_Validated);
            // 
            // IPv6Address
            // 
            resources.ApplyResources(this.IPv6Address, "IPv6Address");
            this.IPv6Address.Name = "IPv6Address";
            this.IPv6Address.Validating += new System.ComponentModel.CancelEventHandler(this.IPv6AddressWithPrefix_Validating);
            this.IPv6Address.Validated += new System.EventHandler(this.IPv6Address_Validated);
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel4, "ultraLabel4");
            this.ultraLabel4.Name = "ultraLabel4";
            // 
            // IPv6Select
            // 
            this.IPv6Select.BackColor = System.Drawing.Color.White;
            this.IPv6Select.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.IPv6Select, "IPv6Select");
            this.IPv6Select.Name = "IPv6Select";
            this.IPv6Select.SelectedIndexChanged += new System.EventHandler(this.IPv6Select_SelectedIndexChanged);
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            // 
            // ultraTabPageControl12
            // 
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
            // 
            // rbEthernet
            // 
            resources.ApplyResources(this.rbEthernet, "rbEthernet");
            this.rbEthernet.Name = "rbEthernet";
            this.rbEthernet.TabStop = true;
            this.rbEthernet.UseVisualStyleBackColor = true;
            this.rbEthernet.CheckedChanged += new System.EventHandler(this.rbEthernet_CheckedChanged);
            // 
            // rbWireless
            // 
            resources.ApplyResources(this.rbWireless, "rbWireless");
            this.rbWireless.Name = "rbWireless";
            this.rbWireless.TabStop = true;
            this.rbWireless.UseVisualStyleBackColor = true;
            this.rbWireless.CheckedChanged += new System.EventHandler(this.rbWireless_CheckedChanged);
            // 
            // ultraLabel56
            // 
            this.ultraLabel56.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel56, "ultraLabel56");
            this.ultraLabel56.Name = "ultraLabel56";
            // 
            // ultraLabel54
            // 
            this.ultraLabel54.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel54, "ultraLabel54");
            this.ultraLabel54.Name = "ultraLabel54";
            // 
            // ultraLabel55
            // 
            this.ultraLabel55.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel55, "ultraLabel55");
            this.ultraLabel55.Name = "ultraLabel55";
            // 
            // ultraLabel53
            // 
            this.ultraLabel53.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel53, "ultraLabel53");
            this.ultraLabel53.Name = "ultraLabel53";
            // 
            // ultraLabel52
            // 
            this.ultraLabel52.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel52, "ultraLabel52");
            this.ultraLabel52.Name = "ultraLabel52";
            // 
            // ultraLabel51
            // 
            this.ultraLabel51.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel51, "ultraLabel51");
            this.ultraLabel51.Name = "ultraLabel51";
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.ultraButton1);
            this.ultraTabPageControl4.Controls.Add(this.SnmpAuthenticationFalureTrap);
            this.ultraTabPageControl4.Controls.Add(this.SnmpSystemName);
            this.ultraTabPageControl4.Controls.Add(this.ultraLabel46);
            this.ultraTabPageControl4.Controls.Add(this.TrapAddresses);
            this.ultraTabPageControl4.Controls.Add(this.ultraLabel22);
            this.ultraTabPageControl4.Controls.Add(this.SnmpWriteCommunity);
            this.ultraTabPageControl4.Controls.Add(this.ultraLabel15);
            this.ultraTabPageControl4.Controls.Add(this.ultraLabel16);
            this.ultraTabPageControl4.Controls.Add(this.SnmpReadCommunity);
            resources.ApplyResources(this.ultraTabPageControl4, "ultraTabPageControl4");
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            // 
            // ultraButton1
            // 
            this.ultraButton1.CausesValidation = false;
            resources.ApplyResources(this.ultraButton1, "ultraButton1");
            this.ultraButton1.Name = "ultraButton1";
            this.ultraButton1.Click += new System.EventHandler(this.ultraButton1_Click);
            // 
            // SnmpAuthenticationFalureTrap
            // 
            this.SnmpAuthenticationFalureTrap.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.SnmpAuthenticationFalureTrap, "SnmpAuthenticationFalureTrap");
            this.SnmpAuthenticationFalureTrap.Name = "SnmpAuthenticationFalureTrap";
            // 
            // SnmpSystemName
            // 
            resources.ApplyResources(this.SnmpSystemName, "SnmpSystemName");
            this.SnmpSystemName.Name = "SnmpSystemName";
            // 
            // ultraLabel46
            // 
            this.ultraLabel46.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel46, "ultraLabel46");
            this.ultraLabel46.Name = "ultraLabel46";
            // 
            // TrapAddresses
            // 
            this.TrapAddresses.BackColorInternal = System.Drawing.Color.Transparent;
            this.TrapAddresses.Controls.Add(this.ultraTabSharedControlsPage3);
            this.TrapAddresses.Controls.Add(this.ultraTabPageControl7);
            this.TrapAddresses.Controls.Add(this.ultraTabPageControl8);
            this.TrapAddresses.Controls.Add(this.ultraTabPageControl9);
            this.TrapAddresses.Controls.Add(this.ultraTabPageControl10);
            resources.ApplyResources(this.TrapAddresses, "TrapAddresses");
            this.TrapAddresses.Name = "TrapAddresses";
            this.TrapAddresses.SharedControlsPage = this.ultraTabSharedControlsPage3;
            ultraTab6.TabPage = this.ultraTabPageControl7;
            resources.ApplyResources(ultraTab6, "ultraTab6");
            ultraTab7.TabPage = this.ultraTabPageControl8;
            resources.ApplyResources(ultraTab7, "ultraTab7");
            ultraTab8.TabPage = this.ultraTabPageControl9;
            resources.ApplyResources(ultraTab8, "ultraTab8");
            ultraTab9.TabPage = this.ultraTabPageControl10;
            resources.ApplyResources(ultraTab9, "ultraTab9");
            this.TrapAddresses.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab6,
            ultraTab7,
            ultraTab8,
            ultraTab9});
            // 
            // ultraTabSharedControlsPage3
            // 
            resources.ApplyResources(this.ultraTabSharedControlsPage3, "ultraTabSharedControlsPage3");
            this.ultraTabSharedControlsPage3.Name = "ultraTabSharedControlsPage3";
            // 
            // ultraTabPageControl7
            // 
            this.ultraTabPageControl7.Controls.Add(this.TrapAddress1GroupBox);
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
            // 
            // TrapAddress1GroupBox
            // 
            this.TrapAddress1GroupBox.Controls.Add(this.IPv6TrapAddress1UltraTextEditor);
            this.TrapAddress1GroupBox.Controls.Add(this.IPv4TrapAddress1IpAddressControl);
            this.TrapAddress1GroupBox.Controls.Add(this.IPv61RadioButton);
            this.TrapAddress1GroupBox.Controls.Add(this.IPv41RadioButton);
            resources.ApplyResources(this.TrapAddress1GroupBox, "TrapAddress1GroupBox");
            this.TrapAddress1GroupBox.Name = "TrapAddress1GroupBox";
            this.TrapAddress1GroupBox.TabStop = false;
            // 
            // IPv6TrapAddress1UltraTextEditor
            // 
            resources.ApplyResources(this.IPv6TrapAddress1UltraTextEditor, "IPv6TrapAddress1UltraTextEditor");
            this.IPv6TrapAddress1UltraTextEditor.Name = "IPv6TrapAddress1UltraTextEditor";
            this.IPv6TrapAddress1UltraTextEditor.Validating += new System.ComponentModel.CancelEventHandler(this.IPv6AddressWithoutPrefix_Validating);
            this.IPv6TrapAddress1UltraTextEditor.Validated += new System.EventHandler(this.TrapAddress1_Validated);
            // 
            // IPv4TrapAddress1IpAddressControl
            // 
            this.IPv4TrapAddress1IpAddressControl.BackColor = System.Drawing.SystemColors.Window;
            this.IPv4TrapAddress1IpAddressControl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.IPv4TrapAddress1IpAddressControl, "IPv4TrapAddress1IpAddressControl");
            this.IPv4TrapAddress1IpAddressControl.MinimumSize = new System.Drawing.Size(108, 20);
            this.IPv4TrapAddress1IpAddressControl.Name = "IPv4TrapAddress1IpAddressControl";
            this.IPv4TrapAddress1IpAddressControl.ReadOnly = false;
            this.IPv4TrapAddress1IpAddressControl.Validated += new System.EventHandler(this.TrapAddress1_Validated);
            this.IPv4TrapAddress1IpAddressControl.Validating += new System.ComponentModel.CancelEventHandler(this.IPv4Address_Validating);
            // 
            // IPv61RadioButton
            // 
            resources.ApplyResources(this.IPv61RadioButton, "IPv61RadioButton");
            this.IPv61RadioButton.Name = "IPv61RadioButton";
            this.IPv61RadioButton.TabStop = true;
            this.IPv61RadioButton.UseVisualStyleBackColor = true;
            this.IPv61RadioButton.CheckedChanged += new System.EventHandler(this.IPv61RadioButton_CheckedChanged);
            // 
            // IPv41RadioButton
            // 
            resources.ApplyResources(this.IPv41RadioButton, "IPv41RadioButton");
            this.IPv41RadioButton.Name = "IPv41RadioButton";
            this.IPv41RadioButton.TabStop = true;
            this.IPv41RadioButton.UseVisualStyleBackColor = true;
            this.IPv41RadioButton.CheckedChanged += new System.EventHandler(this.IPv41RadioButton_CheckedChanged);
            // 
            // TrapAddress1
            // 
            this.TrapAddress1.BackColor = System.Drawing.SystemColors.Window;
            this.TrapAddress1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.TrapAddress1, "TrapAddress1");
            this.TrapAddress1.MinimumSize = new System.Drawing.Size(108, 20);
            this.TrapAddress1.Name = "TrapAddress1";
            this.TrapAddress1.ReadOnly = false;
            // 
            // TrapEnable1
            // 
            this.TrapEnable1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.TrapEnable1, "TrapEnable1");
            this.TrapEnable1.Name = "TrapEnable1";
            // 
            // TrapName1
            // 
            resources.ApplyResources(this.TrapName1, "TrapName1");
            this.TrapName1.Name = "TrapName1";
            // 
            // TrapCommunity1
            // 
            resources.ApplyResources(this.TrapCommunity1, "TrapCommunity1");
            this.TrapCommunity1.Name = "TrapCommunity1";
            // 
            // TrapPort1
            // 
            resources.ApplyResources(this.TrapPort1, "TrapPort1");
            this.TrapPort1.Name = "TrapPort1";
            // 
            // ultraLabel30
            // 
            this.ultraLabel30.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel30, "ultraLabel30");
            this.ultraLabel30.Name = "ultraLabel30";
            // 
            // ultraLabel29
            // 
            this.ultraLabel29.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel29, "ultraLabel29");
            this.ultraLabel29.Name = "ultraLabel29";
            // 
            // ultraLabel28
            // 
            this.ultraLabel28.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel28, "ultraLabel28");
            this.ultraLabel28.Name = "ultraLabel28";
            // 
            // ultraLabel27
            // 
            this.ultraLabel27.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel27, "ultraLabel27");
            this.ultraLabel27.Name = "ultraLabel27";
            // 
            // ultraLabel10
            // 
            this.ultraLabel10.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel10, "ultraLabel10");
            this.ultraLabel10.Name = "ultraLabel10";
            // 
            // ultraTabPageControl8
            // 
            this.ultraTabPageControl8.Controls.Add(this.TrapAddress2GroupBox);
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
            // 
            // TrapAddress2GroupBox
            // 
            this.TrapAddress2GroupBox.Controls.Add(this.IPv6TrapAddress2UltraTextEditor);
            this.TrapAddress2GroupBox.Controls.Add(this.IPv4TrapAddress2IpAddressControl);
            this.TrapAddress2GroupBox.Controls.Add(this.IPv62RadioButton);
            this.TrapAddress2GroupBox.Controls.Add(this.IPv42RadioButton);
            resources.ApplyResources(this.TrapAddress2GroupBox, "TrapAddress2GroupBox");
            this.TrapAddress2GroupBox.Name = "TrapAddress2GroupBox";
            this.TrapAddress2GroupBox.TabStop = false;
            // 
            // IPv6TrapAddress2UltraTextEditor
            // 
            resources.ApplyResources(this.IPv6TrapAddress2UltraTextEditor, "IPv6TrapAddress2UltraTextEditor");
            this.IPv6TrapAddress2UltraTextEditor.Name = "IPv6TrapAddress2UltraTextEditor";
            this.IPv6TrapAddress2UltraTextEditor.Validating += new System.ComponentModel.CancelEventHandler(this.IPv6AddressWithoutPrefix_Validating);
            this.IPv6TrapAddress2UltraTextEditor.Validated += new System.EventHandler(this.TrapAddress2_Validated);
            // 
            // IPv4TrapAddress2IpAddressControl
            // 
            this.IPv4TrapAddress2IpAddressControl.BackColor = System.Drawing.SystemColors.Window;
            this.IPv4TrapAddress2IpAddressControl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.IPv4TrapAddress2IpAddressControl, "IPv4TrapAddress2IpAddressControl");
            this.IPv4TrapAddress2IpAddressControl.MinimumSize = new System.Drawing.Size(108, 20);
            this.IPv4TrapAddress2IpAddressControl.Name = "IPv4TrapAddress2IpAddressControl";
            this.IPv4TrapAddress2IpAddressControl.ReadOnly = false;
            this.IPv4TrapAddress2IpAddressControl.Validated += new System.EventHandler(this.TrapAddress2_Validated);
            this.IPv4TrapAddress2IpAddressControl.Validating += new System.ComponentModel.CancelEventHandler(this.IPv4Address_Validating);

            // 
            // IPv62RadioButton
            // 
            resources.ApplyResources(this.IPv62RadioButton, "IPv62RadioButton");
            this.IPv62RadioButton.Name = "IPv62RadioButton";
            this.IPv62RadioButton.TabStop = true;
            this.IPv62RadioButton.UseVisualStyleBackColor = true;
            this.IPv62RadioButton.CheckedChanged += new System.EventHandler(this.IPv62RadioButton_CheckedChanged);
            // 
            // IPv42RadioButton
            // 
            resources.ApplyResources(this.IPv42RadioButton, "IPv42RadioButton");
            this.IPv42RadioButton.Name = "IPv42RadioButton";
            this.IPv42RadioButton.TabStop = true;
            this.IPv42RadioButton.UseVisualStyleBackColor = true;
            this.IPv42RadioButton.CheckedChanged += new System.EventHandler(this.IPv42RadioButton_CheckedChanged);
            // 
            // TrapAddress2
            // 
            this.TrapAddress2.BackColor = System.Drawing.SystemColors.Window;
            this.TrapAddress2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.TrapAddress2, "TrapAddress2");
            this.TrapAddress2.MinimumSize = new System.Drawing.Size(108, 20);
            this.TrapAddress2.Name = "TrapAddress2";
            this.TrapAddress2.ReadOnly = false;
            // 
            // TrapEnable2
            // 
            this.TrapEnable2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.TrapEnable2, "TrapEnable2");
            this.TrapEnable2.Name = "TrapEnable2";
            // 
            // TrapName2
            // 
            resources.ApplyResources(this.TrapName2, "TrapName2");
            this.TrapName2.Name = "TrapName2";
            // 
            // TrapCommunity2
            // 
            resources.ApplyResources(this.TrapCommunity2, "TrapCommunity2");
            this.TrapCommunity2.Name = "TrapCommunity2";
            // 
            // TrapPort2
            // 
            resources.ApplyResources(this.TrapPort2, "TrapPort2");
            this.TrapPort2.Name = "TrapPort2";
            // 
            // ultraLabel31
            // 
            this.ultraLabel31.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel31, "ultraLabel31");
            this.ultraLabel31.Name = "ultraLabel31";
            // 
            // ultraLabel32
            // 
            this.ultraLabel32.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel32, "ultraLabel32");
            this.ultraLabel32.Name = "ultraLabel32";
            // 
            // ultraLabel33
            // 
            this.ultraLabel33.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel33, "ultraLabel33");
            this.ultraLabel33.Name = "ultraLabel33";
            // 
            // ultraLabel34
            // 
            this.ultraLabel34.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel34, "ultraLabel34");
            this.ultraLabel34.Name = "ultraLabel34";
            // 
            // ultraLabel35
            // 
            this.ultraLabel35.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel35, "ultraLabel35");
            this.ultraLabel35.Name = "ultraLabel35";
            // 
            // ultraTabPageControl9
            // 
            this.ultraTabPageControl9.Controls.Add(this.TrapAddress3GroupBox);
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
            // 
            // TrapAddress3GroupBox
            // 
            this.TrapAddress3GroupBox.Controls.Add(this.IPv6TrapAddress3UltraTextEditor);
            this.TrapAddress3GroupBox.Controls.Add(this.IPv4TrapAddress3IpAddressControl);
            this.TrapAddress3GroupBox.Controls.Add(this.IPv63RadioButton);
            this.TrapAddress3GroupBox.Controls.Add(this.IPv43RadioButton);
            resources.ApplyResources(this.TrapAddress3GroupBox, "TrapAddress3GroupBox");
            this.TrapAddress3GroupBox.Name = "TrapAddress3GroupBox";
            this.TrapAddress3GroupBox.TabStop = false;
            // 
            // IPv6TrapAddress3UltraTextEditor
            // 
            resources.ApplyResources(this.IPv6TrapAddress3UltraTextEditor, "IPv6TrapAddress3UltraTextEditor");
            this.IPv6TrapAddress3UltraTextEditor.Name = "IPv6TrapAddress3UltraTextEditor";
            this.IPv6TrapAddress3UltraTextEditor.Validating += new System.ComponentModel.CancelEventHandler(this.IPv6AddressWithoutPrefix_Validating);
            this.IPv6TrapAddress3UltraTextEditor.Validated += new System.EventHandler(this.TrapAddress3_Validated);
            // 
            // IPv4TrapAddress3IpAddressControl
            // 
            this.IPv4TrapAddress3IpAddressControl.BackColor = System.Drawing.SystemColors.Window;
            this.IPv4TrapAddress3IpAddressControl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.IPv4TrapAddress3IpAddressControl, "IPv4TrapAddress3IpAddressControl");
            this.IPv4TrapAddress3IpAddressControl.MinimumSize = new System.Drawing.Size(108, 20);
            this.IPv4TrapAddress3IpAddressControl.Name = "IPv4TrapAddress3IpAddressControl";
            this.IPv4TrapAddress3IpAddressControl.ReadOnly = false;
            this.IPv4TrapAddress3IpAddressControl.Validated += new System.EventHandler(this.TrapAddress3_Validated);
            this.IPv4TrapAddress3IpAddressControl.Validating += new System.ComponentModel.CancelEventHandler(this.IPv4Address_Validating);
            // 
            // IPv63RadioButton
            // 
            resources.ApplyResources(this.IPv63RadioButton, "IPv63RadioButton");
            this.IPv63RadioButton.Name = "IPv63RadioButton";
            this.IPv63RadioButton.TabStop = true;
            this.IPv63RadioButton.UseVisualStyleBackColor = true;
            this.IPv63RadioButton.CheckedChanged += new System.EventHandler(this.IPv63RadioButton_CheckedChanged);
            // 
            // IPv43RadioButton
            // 
            resources.ApplyResources(this.IPv43RadioButton, "IPv43RadioButton");
            this.IPv43RadioButton.Name = "IPv43RadioButton";
            this.IPv43RadioButton.TabStop = true;
            this.IPv43RadioButton.UseVisualStyleBackColor = true;
            this.IPv43RadioButton.CheckedChanged += new System.EventHandler(this.IPv43RadioButton_CheckedChanged);
            // 
            // TrapAddress3
            // 
            this.TrapAddress3.BackColor = System.Drawing.SystemColors.Window;
            this.TrapAddress3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.TrapAddress3, "TrapAddress3");
            this.TrapAddress3.MinimumSize = new System.Drawing.Size(108, 20);
            this.TrapAddress3.Name = "TrapAddress3";
            this.TrapAddress3.ReadOnly = false;
            // 
            // TrapEnable3
            // 
            this.TrapEnable3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.TrapEnable3, "TrapEnable3");
            this.TrapEnable3.Name = "TrapEnable3";
            // 
            // TrapName3
            // 
            resources.ApplyResources(this.TrapName3, "TrapName3");
            this.TrapName3.Name = "TrapName3";
            // 
            // TrapCommunity3
            // 
            resources.ApplyResources(this.TrapCommunity3, "TrapCommunity3");
            this.TrapCommunity3.Name = "TrapCommunity3";
            // 
            // TrapPort3
            // 
            resources.ApplyResources(this.TrapPort3, "TrapPort3");
            this.TrapPort3.Name = "TrapPort3";
            // 
            // ultraLabel36
            // 
            this.ultraLabel36.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel36, "ultraLabel36");
            this.ultraLabel36.Name = "ultraLabel36";
            // 
            // ultraLabel37
            // 
            this.ultraLabel37.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel37, "ultraLabel37");
            this.ultraLabel37.Name = "ultraLabel37";
            // 
            // ultraLabel38
            // 
            this.ultraLabel38.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel38, "ultraLabel38");
            this.ultraLabel38.Name = "ultraLabel38";
            // 
            // ultraLabel39
            // 
            this.ultraLabel39.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel39, "ultraLabel39");
            this.ultraLabel39.Name = "ultraLabel39";
            // 
            // ultraLabel40
            // 
            this.ultraLabel40.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel40, "ultraLabel40");
            this.ultraLabel40.Name = "ultraLabel40";
            // 
            // ultraTabPageControl10
            // 
            this.ultraTabPageControl10.Controls.Add(this.TrapAddress4GroupBox);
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
            // 
            // TrapAddress4GroupBox
            // 
            this.TrapAddress4GroupBox.Controls.Add(this.IPv6TrapAddress4UltraTextEditor);
            this.TrapAddress4GroupBox.Controls.Add(this.IPv4TrapAddress4IpAddressControl);
            this.TrapAddress4GroupBox.Controls.Add(this.IPv64RadioButton);
            this.TrapAddress4GroupBox.Controls.Add(this.IPv44RadioButton);
            resources.ApplyResources(this.TrapAddress4GroupBox, "TrapAddress4GroupBox");
            this.TrapAddress4GroupBox.Name = "TrapAddress4GroupBox";
            this.TrapAddress4GroupBox.TabStop = false;
            // 
            // IPv6TrapAddress4UltraTextEditor
            // 
            resources.ApplyResources(this.IPv6TrapAddress4UltraTextEditor, "IPv6TrapAddress4UltraTextEditor");
            this.IPv6TrapAddress4UltraTextEditor.Name = "IPv6TrapAddress4UltraTextEditor";
            this.IPv6TrapAddress4UltraTextEditor.Validating += new System.ComponentModel.CancelEventHandler(this.IPv6AddressWithoutPrefix_Validating);
            this.IPv6TrapAddress4UltraTextEditor.Validated += new System.EventHandler(this.TrapAddress4_Validated);
            // 
            // IPv4TrapAddress4IpAddressControl
            // 
            this.IPv4TrapAddress4IpAddressControl.BackColor = System.Drawing.SystemColors.Window;
            this.IPv4TrapAddress4IpAddressControl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.IPv4TrapAddress4IpAddressControl, "IPv4TrapAddress4IpAddressControl");
            this.IPv4TrapAddress4IpAddressControl.MinimumSize = new System.Drawing.Size(108, 20);
            this.IPv4TrapAddress4IpAddressControl.Name = "IPv4TrapAddress4IpAddressControl";
            this.IPv4TrapAddress4IpAddressControl.ReadOnly = false;
            this.IPv4TrapAddress4IpAddressControl.Validated += new System.EventHandler(this.TrapAddress4_Validated);
            this.IPv4TrapAddress4IpAddressControl.Validating += new System.ComponentModel.CancelEventHandler(this.IPv4Address_Validating);
            // 
            // IPv64RadioButton
            // 
            resources.ApplyResources(this.IPv64RadioButton, "IPv64RadioButton");
            this.IPv64RadioButton.Name = "IPv64RadioButton";
            this.IPv64RadioButton.TabStop = true;
            this.IPv64RadioButton.UseVisualStyleBackColor = true;
            this.IPv64RadioButton.CheckedChanged += new System.EventHandler(this.IPv64RadioButton_CheckedChanged);
            // 
            // IPv44RadioButton
            // 
            resources.ApplyResources(this.IPv44RadioButton, "IPv44RadioButton");
            this.IPv44RadioButton.Name = "IPv44RadioButton";
            this.IPv44RadioButton.TabStop = true;
            this.IPv44RadioButton.UseVisualStyleBackColor = true;
            this.IPv44RadioButton.CheckedChanged += new System.EventHandler(this.IPv44RadioButton_CheckedChanged);
            // 
            // TrapAddress4
            // 
            this.TrapAddress4.BackColor = System.Drawing.SystemColors.Window;
            this.TrapAddress4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.TrapAddress4, "TrapAddress4");
            this.TrapAddress4.MinimumSize = new System.Drawing.Size(108, 20);
            this.TrapAddress4.Name = "TrapAddress4";
            this.TrapAddress4.ReadOnly = false;
            // 
            // TrapEnable4
            // 
            this.TrapEnable4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.TrapEnable4, "TrapEnable4");
            this.TrapEnable4.Name = "TrapEnable4";
            // 
            // TrapName4
            // 
            resources.ApplyResources(this.TrapName4, "TrapName4");
            this.TrapName4.Name = "TrapName4";
            // 
            // TrapCommunity4
            // 
            resources.ApplyResources(this.TrapCommunity4, "TrapCommunity4");
            this.TrapCommunity4.Name = "TrapCommunity4";
            // 
            // TrapPort4
            // 
            resources.ApplyResources(this.TrapPort4, "TrapPort4");
            this.TrapPort4.Name = "TrapPort4";
            // 
            // ultraLabel41
            // 
            this.ultraLabel41.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel41, "ultraLabel41");
            this.ultraLabel41.Name = "ultraLabel41";
            // 
            // ultraLabel42
            // 
            this.ultraLabel42.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel42, "ultraLabel42");
            this.ultraLabel42.Name = "ultraLabel42";
            // 
            // ultraLabel43
            // 
            this.ultraLabel43.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel43, "ultraLabel43");
            this.ultraLabel43.Name = "ultraLabel43";
            // 
            // ultraLabel44
            // 
            this.ultraLabel44.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel44, "ultraLabel44");
            this.ultraLabel44.Name = "ultraLabel44";
            // 
            // ultraLabel45
            // 
            this.ultraLabel45.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel45, "ultraLabel45");
            this.ultraLabel45.Name = "ultraLabel45";
            // 
            // ultraLabel22
            // 
            this.ultraLabel22.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel22, "ultraLabel22");
            this.ultraLabel22.Name = "ultraLabel22";
            // 
            // SnmpWriteCommunity
            // 
            resources.ApplyResources(this.SnmpWriteCommunity, "SnmpWriteCommunity");
            this.SnmpWriteCommunity.Name = "SnmpWriteCommunity";
            // 
            // ultraLabel15
            // 
            this.ultraLabel15.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel15, "ultraLabel15");
            this.ultraLabel15.Name = "ultraLabel15";
            // 
            // ultraLabel16
            // 
            this.ultraLabel16.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel16, "ultraLabel16");
            this.ultraLabel16.Name = "ultraLabel16";
            // 
            // SnmpReadCommunity
            // 
            resources.ApplyResources(this.SnmpReadCommunity, "SnmpReadCommunity");
            this.SnmpReadCommunity.Name = "SnmpReadCommunity";
            // 
            // ultraTabPageControl6
            // 
            this.ultraTabPageControl6.Controls.Add(this.SystemContact);
            this.ultraTabPageControl6.Controls.Add(this.SystemLocation);
            this.ultraTabPageControl6.Controls.Add(this.ultraLabel47);
            this.ultraTabPageControl6.Controls.Add(this.ultraLabel48);
            this.ultraTabPageControl6.Controls.Add(this.ultraLabel49);
            this.ultraTabPageControl6.Controls.Add(this.PrinterName);
            this.ultraTabPageControl6.Controls.Add(this.FactoryDefaultSnmp);
            resources.ApplyResources(this.ultraTabPageControl6, "ultraTabPageControl6");
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            // 
            // SystemContact
            // 
            resources.ApplyResources(this.SystemContact, "SystemContact");
            this.SystemContact.Name = "SystemContact";
            // 
            // SystemLocation
            // 
            resources.ApplyResources(this.SystemLocation, "SystemLocation");
            this.SystemLocation.Name = "SystemLocation";
            // 
            // ultraLabel47
            // 
            this.ultraLabel47.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel47, "ultraLabel47");
            this.ultraLabel47.Name = "ultraLabel47";
            // 
            // ultraLabel48
            // 
            this.ultraLabel48.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel48, "ultraLabel48");
            this.ultraLabel48.Name = "ultraLabel48";
            // 
            // ultraLabel49
            // 
            this.ultraLabel49.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel49, "ultraLabel49");
            this.ultraLabel49.Name = "ultraLabel49";
            // 
            // PrinterName
            // 
            resources.ApplyResources(this.PrinterName, "PrinterName");
            this.PrinterName.Name = "PrinterName";
            // 
            // FactoryDefaultSnmp
            // 
            this.FactoryDefaultSnmp.CausesValidation = false;
            resources.ApplyResources(this.FactoryDefaultSnmp, "FactoryDefaultSnmp");
            this.FactoryDefaultSnmp.Name = "FactoryDefaultSnmp";
            this.FactoryDefaultSnmp.Click += new System.EventHandler(this.FactoryDefaultSnmp_Click);
            // 
            // ultraTabPageControl11
            // 
            this.ultraTabPageControl11.Controls.Add(this.chkSetupKey);
            this.ultraTabPageControl11.Controls.Add(this.chkHpJetAdmin);
            resources.ApplyResources(this.ultraTabPageControl11, "ultraTabPageControl11");
            this.ultraTabPageControl11.Name = "ultraTabPageControl11";
            // 
            // chkSetupKey
            // 
            this.chkSetupKey.BackColor = System.Drawing.Color.Transparent;
            this.chkSetupKey.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.chkSetupKey, "chkSetupKey");
            this.chkSetupKey.Name = "chkSetupKey";
            this.chkSetupKey.Tag = "OFF";
            this.chkSetupKey.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chkHpJetAdmin
            // 
            this.chkHpJetAdmin.BackColor = System.Drawing.Color.Transparent;
            this.chkHpJetAdmin.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.chkHpJetAdmin, "chkHpJetAdmin");
            this.chkHpJetAdmin.Name = "chkHpJetAdmin";
            this.chkHpJetAdmin.Tag = "OFF";
            this.chkHpJetAdmin.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // lblDNSName
            // 
            this.lblDNSName.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblDNSName, "lblDNSName");
            this.lblDNSName.Name = "lblDNSName";
            // 
            // ultraLabel17
            // 
            this.ultraLabel17.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel17, "ultraLabel17");
            this.ultraLabel17.Name = "ultraLabel17";
            // 
            // lblNetmask
            // 
            this.lblNetmask.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblNetmask, "lblNetmask");
            this.lblNetmask.Name = "lblNetmask";
            // 
            // lblDefaultRouter
            // 
            this.lblDefaultRouter.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblDefaultRouter, "lblDefaultRouter");
            this.lblDefaultRouter.Name = "lblDefaultRouter";
            // 
            // lblIPAddress
            // 
            this.lblIPAddress.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblIPAddress, "lblIPAddress");
            this.lblIPAddress.Name = "lblIPAddress";
            // 
            // lblIPSelection
            // 
            this.lblIPSelection.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblIPSelection, "lblIPSelection");
            this.lblIPSelection.Name = "lblIPSelection";
            // 
            // ultraLabel11
            // 
            this.ultraLabel11.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel11, "ultraLabel11");
            this.ultraLabel11.Name = "ultraLabel11";
            // 
            // ultraLabel12
            // 
            this.ultraLabel12.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel12, "ultraLabel12");
            this.ultraLabel12.Name = "ultraLabel12";
            // 
            // ultraLabel13
            // 
            this.ultraLabel13.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel13, "ultraLabel13");
            this.ultraLabel13.Name = "ultraLabel13";
            // 
            // ultraLabel14
            // 
            this.ultraLabel14.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel14, "ultraLabel14");
            this.ultraLabel14.Name = "ultraLabel14";
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraGroupBox1.Controls.Add(this.lblIPv6Address);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel3);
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
            // lblIPv6Address
            // 
            this.lblIPv6Address.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblIPv6Address, "lblIPv6Address");
            this.lblIPv6Address.Name = "lblIPv6Address";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel3, "ultraLabel3");
            this.ultraLabel3.Name = "ultraLabel3";
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraGroupBox2.Controls.Add(this.lblSpeed);
            this.ultraGroupBox2.Controls.Add(this.lblConnected);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel5);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel6);
            resources.ApplyResources(this.ultraGroupBox2, "ultraGroupBox2");
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            // 
            // lblSpeed
            // 
            this.lblSpeed.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblSpeed, "lblSpeed");
            this.lblSpeed.Name = "lblSpeed";
            // 
            // lblConnected
            // 
            this.lblConnected.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblConnected, "lblConnected");
            this.lblConnected.Name = "lblConnected";
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel5, "ultraLabel5");
            this.ultraLabel5.Name = "ultraLabel5";
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel6, "ultraLabel6");
            this.ultraLabel6.Name = "ultraLabel6";
            // 
            // ultraLabel50
            // 
            this.ultraLabel50.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel50, "ultraLabel50");
            this.ultraLabel50.Name = "ultraLabel50";
            // 
            // lblNetworkType
            // 
            this.lblNetworkType.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblNetworkType, "lblNetworkType");
            this.lblNetworkType.Name = "lblNetworkType";
            // 
            // LanSubsystemDlg1
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "LanSubsystemDlg1";
            this.Load += new System.EventHandler(this.LanSubsystemDlg1_Load);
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
            ((System.ComponentModel.ISupportInitialize)(this.SecondaryWins)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PrimaryWins)).EndInit();
            this.ultraTabPageControl5.ResumeLayout(false);
            this.ultraTabPageControl5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IPv6NameServer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IPv6Address)).EndInit();
            this.ultraTabPageControl12.ResumeLayout(false);
            this.ultraTabPageControl12.PerformLayout();
            this.ultraTabPageControl4.ResumeLayout(false);
            this.ultraTabPageControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SnmpSystemName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrapAddresses)).EndInit();
            this.TrapAddresses.ResumeLayout(false);
            this.ultraTabPageControl7.ResumeLayout(false);
            this.ultraTabPageControl7.PerformLayout();
            this.TrapAddress1GroupBox.ResumeLayout(false);
            this.TrapAddress1GroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IPv6TrapAddress1UltraTextEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrapName1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrapCommunity1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrapPort1)).EndInit();
            this.ultraTabPageControl8.ResumeLayout(false);
            this.ultraTabPageControl8.PerformLayout();
            this.TrapAddress2GroupBox.ResumeLayout(false);
            this.TrapAddress2GroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IPv6TrapAddress2UltraTextEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrapName2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrapCommunity2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrapPort2)).EndInit();
            this.ultraTabPageControl9.ResumeLayout(false);
            this.ultraTabPageControl9.PerformLayout();
            this.TrapAddress3GroupBox.ResumeLayout(false);
            this.TrapAddress3GroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IPv6TrapAddress3UltraTextEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrapName3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrapCommunity3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrapPort3)).EndInit();
            this.ultraTabPageControl10.ResumeLayout(false);
            this.ultraTabPageControl10.PerformLayout();
            this.TrapAddress4GroupBox.ResumeLayout(false);
            this.TrapAddress4GroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IPv6TrapAddress4UltraTextEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrapName4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrapCommunity4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrapPort4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SnmpWriteCommunity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SnmpReadCommunity)).EndInit();
            this.ultraTabPageControl6.ResumeLayout(false);
            this.ultraTabPageControl6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SystemContact)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SystemLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PrinterName)).EndInit();
            this.ultraTabPageControl11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            this.ultraGroupBox2.PerformLayout();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Runs when the dialog loads and sets which tabs, labels and trap editors are visible; it
        /// loads only the IPv6 and trap address texts, because _relations handles every other
        /// field.
        /// </summary>
        private void LanSubsystemDlg1_Load(object sender, EventArgs e)
        {
            // UserConfig is the editable configuration; the handlers below read and write this
            // set, not DeviceConfig.
            Configset configset = ((FpDevice)_device).UserConfig;

            // For the first platform string, the options tab is shown only for model numbers of
            // 8700 or higher; the three other platform strings always show it, and any other
            // platform keeps the tab's state from the designer.
            if (_device.DeviceInfo.GetPlatform().Equals("Fensanor"))
            {
                // Takes the digits after "FP" in the device type's namespace, so a namespace
                // containing "FP8700" gives 8700 and shows the tab, while "FP7500" gives 7500 and
                // hides it; if nothing matches, the tab is left as it was.
                Match match = Regex.Match(_device.GetType().Namespace, "FP(\\d+)");
                if (match.Success)
                {
                    int fpNumber = int.Parse(match.Groups[1].Value);
                    if (fpNumber >= 8700)
                    {
                        TabControl.Tabs["options"].Visible = true;
                    }
                    else
                    {
                        TabControl.Tabs["options"].Visible = false;
                    }
                }
            }
            else if (_device.DeviceInfo.GetPlatform().Equals("Delta") || _device.DeviceInfo.GetPlatform().Equals("Carnival") || _device.DeviceInfo.GetPlatform().Equals("LidoRhodes"))
            {
                TabControl.Tabs["options"].Visible = true;
            }

            // The network type label and the "type" tab stay visible only if both parameters are
            // active and the board revision is one of the two upgrade values; any other case hides
            // all three.
            if (!configset.Parameters.CPUBoardRev.Active || !configset.Parameters.NetworkType.Active || 
                (configset.Parameters.CPUBoardRev.Value != (int)CPUBoardRevParameter.enumedValueList.FensanorUpgrade && configset.Parameters.CPUBoardRev.Value != (int)CPUBoardRevParameter.enumedValueList.DeltaUpgrade))
            {
                ultraLabel50.Visible = false;
                lblNetworkType.Visible = false;
                TabControl.Tabs["type"].Visible = false;
            }

            // With IPv6 selection active, the IPv6 fields are filled and each trap address is
            // routed to the editor for its address family.
            if (configset.Parameters.Ipv6Selection.Active)
            {
                IPv6Address.Text = configset.Parameters.Ipv6Address.ToString();
                IPv6NameServer.Text = configset.Parameters.Ipv6NameServer.ToString();

                // All eight editors start hidden; checking a radio button below fires its
                // CheckedChanged handler, which shows the matching editor through
                // RadioButton_Changed.
                IPv4TrapAddress1IpAddressControl.Visible = false;
                IPv6TrapAddress1UltraTextEditor.Visible = false;

                IPv4TrapAddress2IpAddressControl.Visible = false;
                IPv6TrapAddress2UltraTextEditor.Visible = false;

                IPv4TrapAddress3IpAddressControl.Visible = false;
                IPv6TrapAddress3UltraTextEditor.Visible = false;

                IPv4TrapAddress4IpAddressControl.Visible = false;
                IPv6TrapAddress4UltraTextEditor.Visible = false;

                // A stored address that IPV6Address.ValidAddress accepts goes to the IPv6 editor;
                // anything else, including an empty value, goes to the IPv4 control. The text is
                // assigned after Checked because RadioButton_Changed clears the editor's text when
                // its button becomes checked.
                if (IPV6Address.ValidAddress((string)configset.Parameters.TrapAddress1))
                {
                    IPv61RadioButton.Checked = true;
                    IPv6TrapAddress1UltraTextEditor.Text = (string)configset.Parameters.TrapAddress1;
                }
                else
                {
                    IPv41RadioButton.Checked = true;
                    IPv4TrapAddress1IpAddressControl.Text = (string)configset.Parameters.TrapAddress1;
                }
                if (IPV6Address.ValidAddress((string)configset.Parameters.TrapAddress2))
                {
                    IPv62RadioButton.Checked = true;
                    IPv6TrapAddress2UltraTextEditor.Text = (string)configset.Parameters.TrapAddress2;
                }
                else
                {
                    IPv42RadioButton.Checked = true;
                    IPv4TrapAddress2IpAddressControl.Text = (string)configset.Parameters.TrapAddress2;
                }
                if (IPV6Address.ValidAddress((string)configset.Parameters.TrapAddress3))
                {
                    IPv63RadioButton.Checked = true;
                    IPv6TrapAddress3UltraTextEditor.Text = (string)configset.Parameters.TrapAddress3;
                }
                else
                {
                    IPv43RadioButton.Checked = true;
                    IPv4TrapAddress3IpAddressControl.Text = (string)configset.Parameters.TrapAddress3;
                }
                if (IPV6Address.ValidAddress((string)configset.Parameters.TrapAddress4))
                {
                    IPv64RadioButton.Checked = true;
                    IPv6TrapAddress4UltraTextEditor.Text = (string)configset.Parameters.TrapAddress4;
                }
                else
                {
                    IPv44RadioButton.Checked = true;
                    IPv4TrapAddress4IpAddressControl.Text = (string)configset.Parameters.TrapAddress4;
                }


                // In this layout the group boxes replace the plain trap address controls and their
                // labels.
                TrapAddress1.Visible = false;
                TrapAddress2.Visible = false;
                TrapAddress3.Visible = false;
                TrapAddress4.Visible = false;
                ultraLabel27.Visible = false;
                ultraLabel34.Visible = false;
                ultraLabel39.Visible = false;
                ultraLabel44.Visible = false;
            }
            else
            {
                // Without IPv6 selection, the IPv6 tab, the IPv6 summary labels and all four trap
                // group boxes are hidden, and the plain TrapAddress controls remain.
                TabControl.Tabs["ipv6"].Visible = false;
                lblIPv6Address.Visible = false;
                ultraLabel3.Visible = false;
                ultraLabel50.Visible = false;
                TrapAddress1GroupBox.Visible = false;
                TrapAddress2GroupBox.Visible = false;
                TrapAddress3GroupBox.Visible = false;
                TrapAddress4GroupBox.Visible = false;

                // On each trap page the port row moves up 12 pixels and the community row moves up
                // 6 to close the gap left by the hidden group box; the offsets are relative, so
                // running this again would move the rows further.
                ultraLabel28.Location = new Point(ultraLabel28.Location.X, ultraLabel28.Location.Y - 12);
                TrapPort1.Location = new Point(TrapPort1.Location.X, TrapPort1.Location.Y - 12);
                ultraLabel29.Location = new Point(ultraLabel29.Location.X, ultraLabel29.Location.Y - 6);
                TrapCommunity1.Location = new Point(TrapCommunity1.Location.X, TrapCommunity1.Location.Y - 6);

                ultraLabel33.Location = new Point(ultraLabel33.Location.X, ultraLabel33.Location.Y - 12);
                TrapPort2.Location = new Point(TrapPort2.Location.X, TrapPort2.Location.Y - 12);
                ultraLabel32.Location = new Point(ultraLabel32.Location.X, ultraLabel32.Location.Y - 6);
                TrapCommunity2.Location = new Point(TrapCommunity2.Location.X, TrapCommunity2.Location.Y - 6);

                ultraLabel38.Location = new Point(ultraLabel38.Location.X, ultraLabel38.Location.Y - 12);
                TrapPort3.Location = new Point(TrapPort3.Location.X, TrapPort3.Location.Y - 12);
                ultraLabel37.Location = new Point(ultraLabel37.Location.X, ultraLabel37.Location.Y - 6);
                TrapCommunity3.Location = new Point(TrapCommunity3.Location.X, TrapCommunity3.Location.Y - 6);

                ultraLabel43.Location = new Point(ultraLabel43.Location.X, ultraLabel43.Location.Y - 12);
                TrapPort4.Location = new Point(TrapPort4.Location.X, TrapPort4.Location.Y - 12);
                ultraLabel42.Location = new Point(ultraLabel42.Location.X, ultraLabel42.Location.Y - 6);
                TrapCommunity4.Location = new Point(TrapCommunity4.Location.X, TrapCommunity4.Location.Y - 6);
            }
        }

        /// <summary>
        /// Pairs each control with the parameter it edits by adding it to _relations.
        /// </summary>
        protected override void RelateControlAndParameters()
        {
            // Trap addresses are paired only when Ipv6Address is inactive; otherwise the
            // TrapAddressN_Validated handlers write them.
            Configset configset = ((FpDevice)_device).UserConfig;
            _relations.Add(IPSelect, configset.Parameters.IpSelection);
            _relations.Add(IpAddress, configset.Parameters.IpAddress);
            _relations.Add(Netmask, configset.Parameters.Netmask);
            _relations.Add(DefaultRouter, configset.Parameters.DefaultRouter);
            _relations.Add(NameServer, configset.Parameters.NameServer);
            _relations.Add(PrimaryWins, configset.Parameters.PrimaryWins);
            _relations.Add(SecondaryWins, configset.Parameters.SecondaryWins);
            _relations.Add(TcpPort, configset.Parameters.TcpPort);
            _relations.Add(cmbNewline, configset.Parameters.NewlineNet);
            _relations.Add(SnmpReadCommunity, configset.Parameters.SnmpReadCommunity);
            _relations.Add(SnmpWriteCommunity, configset.Parameters.SnmpWriteCommunity);
            _relations.Add(SnmpSystemName, configset.Parameters.SnmpSystemName);
            _relations.Add(SnmpAuthenticationFalureTrap, configset.Parameters.SnmpAutFailureTrap);
            if (!configset.Parameters.Ipv6Address.Active)
            {
                _relations.Add(TrapAddress1, configset.Parameters.TrapAddress1);
                _relations.Add(TrapAddress2, configset.Parameters.TrapAddress2);
                _relations.Add(TrapAddress3, configset.Parameters.TrapAddress3);
                _relations.Add(TrapAddress4, configset.Parameters.TrapAddress4);
            }
            _relations.Add(TrapCommunity1, configset.Parameters.TrapCommunity1);
            _relations.Add(TrapCommunity2, configset.Parameters.TrapCommunity2);
            _relations.Add(TrapCommunity3, configset.Parameters.TrapCommunity3);
            _relations.Add(TrapCommunity4, configset.Parameters.TrapCommunity4);
            _relations.Add(TrapEnable1, configset.Parameters.TrapEnable1);
            _relations.Add(TrapEnable2, configset.Parameters.TrapEnable2);
            _relations.Add(TrapEnable3, configset.Parameters.TrapEnable3);
            _relations.Add(TrapEnable4, configset.Parameters.TrapEnable4);
            _relations.Add(TrapName1, configset.Parameters.TrapName1);
            _relations.Add(TrapName2, configset.Parameters.TrapName2);
            _relations.Add(TrapName3, configset.Parameters.TrapName3);
            _relations.Add(TrapName4, configset.Parameters.TrapName4);
            _relations.Add(TrapPort1, configset.Parameters.TrapPort1);
            _relations.Add(TrapPort2, configset.Parameters.TrapPort2);
            _relations.Add(TrapPort3, configset.Parameters.TrapPort3);
            _relations.Add(TrapPort4, configset.Parameters.TrapPort4);
            _relations.Add(PrinterName, configset.Parameters.PrinterName);
            _relations.Add(SystemLocation, configset.Parameters.SystemLocation);
            _relations.Add(SystemContact, configset.Parameters.SystemContact);
            _relations.Add(chkHpJetAdmin, configset.Parameters.HpJetAdmin);
            _relations.Add(chkSetupKey, configset.Parameters.SetupKey);

            // Binds the network type label under the same board revision and activity checks that
            // Load uses to keep it visible.
            if (configset.Parameters.CPUBoardRev.Active)
            {
                if (configset.Parameters.CPUBoardRev.Value == (int)CPUBoardRevParameter.enumedValueList.FensanorUpgrade || configset.Parameters.CPUBoardRev.Value == (int)CPUBoardRevParameter.enumedValueList.DeltaUpgrade)
                {
                    if (configset.Parameters.NetworkType.Active)
                    {
                        _relations.Add(lblNetworkType, configset.Parameters.NetworkType);
                    }
                }
            }

            // The IPv6 selection combo box is paired only when that parameter is active, which
            // matches the Load handler's check for showing the IPv6 tab.
            if (configset.Parameters.Ipv6Selection.Active)
            {
                _relations.Add(IPv6Select, configset.Parameters.Ipv6Selection);
            }

            // Fills the summary labels once the pairs exist.
            UpdateGeneralInfo();
        }

        /// <summary>
        /// The group box holding the IP address, netmask and default router can be edited only when
        /// the first IP selection entry (index 0) is chosen; any other index disables it.
        /// </summary>
        private void IPSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            ultraGroupBox3.Enabled = IPSelect.SelectedIndex == 0;
        }

        /// <summary>
        /// Refreshes the summary when the first tab is selected, so values edited on other tabs
        /// show up there.
        /// </summary>
        private void TabControl_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            if (e.Tab.Index == 0)
            {
                UpdateGeneralInfo();
            }
        }

        /// <summary>
        /// Fills the summary labels from UserConfig and the connection state.
        /// </summary>
        private void UpdateGeneralInfo()
        {
            ParameterCol parameter = ((FpDevice)_device).UserConfig.Parameters;

            // A disconnected device shows a speed of 0; a serial connection is also reported as
            // "Disconnected" but shows the Speed parameter, so a Speed of 100 gives "100 Mbps".
            if (((FpDevice)_device).ConnectionInfo.CommType == CommType.Disconnected)
            {
                lblConnected.Text = "Disconnected";
                lblSpeed.Text = String.Format("{0} Mbps", 0);
            }
            else if (((FpDevice)_device).ConnectionInfo.CommType == CommType.Serial)
            {
                lblConnected.Text = "Disconnected";
                lblSpeed.Text = String.Format("{0} Mbps", parameter.Speed.ToString());
            }
            else
            {
                lblConnected.Text = "Connected";
                lblSpeed.Text = String.Format("{0} Mbps", parameter.Speed.ToString());
            }

            // The DNS name label shows the printer name parameter.
            lblDefaultRouter.Text =  parameter.DefaultRouter.ToString();
            lblDNSName.Text = parameter.PrinterName.ToString();
            lblIPAddress.Text = parameter.IpAddress.ToString();
            lblIPv6Address.Text = parameter.Ipv6Address.ToString();
            lblIPSelection.Text = parameter.IpSelection.ToString();
            lblNetmask.Text = parameter.Netmask.ToString();

            // The radio buttons are synced only while the "type" tab is visible. Setting Checked
            // fires rbWireless_CheckedChanged and rbEthernet_CheckedChanged, but those write only
            // when the parameter holds the other type, so syncing from the parameter never writes
            // it back.
            if (TabControl.Tabs["type"].Visible)
            {
                if (parameter.NetworkType.Value == (int)NetworkTypeParameter.enumedValueList.NetworkType_Wireless)
                {
                    rbEthernet.Checked = false;
                    rbWireless.Checked = true;
                }
                else
                {
                    rbEthernet.Checked = true;
                    rbWireless.Checked = false;
                }
            }
        }

        /// <summary>
        /// Enables the accept button according to the device's CanAccept result.
        /// </summary>
        private void _device_CanAcceptChanged()
        {
            AcceptButton.Enabled = ((IDialog)_device).CanAccept();
        }

        /// <summary>
        /// Enables the apply button according to CanApply and refreshes the summary.
        /// </summary>
        private void _device_CanApplyChanged()
        {
            ApplyButton.Enabled = ((IDialog)_device).CanApply();
            UpdateGeneralInfo();
        }

        /// <summary>
        /// Keeps the sender's Tag in step with its check state as "ON" or "OFF"; this is shared by
        /// both check editors.
        /// </summary>
        private void chk_CheckedChanged(object sender, EventArgs e)
        {
            UltraCheckEditor chk = (UltraCheckEditor)sender;
            chk.Tag = chk.Checked ? "ON" : "OFF";
        }

        /// <summary>
        /// Refreshes the summary after the base class applies the changes, so the labels show the
        /// applied values.
        /// </summary>
        protected override void ApplyButton_Click(object sender, EventArgs e)
        {
            base.ApplyButton_Click(sender, e);
            UpdateGeneralInfo();
        }

        /// <summary>
        /// All of the button handlers below start with the base class's FactoryDefault_Click.
        /// </summary>
        private void FactoryDefaultDns_Click(object sender, EventArgs e)
        {
            FactoryDefault_Click(sender, e);
        }

        private void ultraButton1_Click(object sender, EventArgs e)
        {
            FactoryDefault_Click(sender, e);
        }

        private void FactoryDefaultTcp_Click(object sender, EventArgs e)
        {
            FactoryDefault_Click(sender, e);
        }

        /// <summary>
        /// After the base defaults, rebuilds the printer name as the fixed prefix plus the last six
        /// hex digits of the MAC address. For example, "00:10:40:ab:cd:ef" loses its colons, keeps
        /// "abcdef" and adds "ABCDEF"; an empty MAC gives the prefix alone. Both the parameter and
        /// the text box are set so that they agree.
        /// </summary>
        private void FactoryDefaultSnmp_Click(object sender, EventArgs e)
        {
            FactoryDefault_Click(sender, e);

            string prefix = "INTERMEC";
            ParameterCol param = ((FpDevice)_device).UserConfig.Parameters;
            if (param.MacAddressHex.ToString() != "")
            {
                string lastSixChar = param.MacAddressHex.ToString().Replace(":", "");
                lastSixChar = lastSixChar.Substring(lastSixChar.Length - 6, 6);
                prefix += lastSixChar.ToUpper();
            }
            param.PrinterName.FromString(prefix);
            PrinterName.Text = prefix;
        }

        /// <summary>
        /// Writes "Wireless 802.11" only when the parameter holds Ethernet, so checking a button
        /// that already matches the parameter changes nothing.
        /// </summary>
        private void rbWireless_CheckedChanged(object sender, EventArgs e)
        {
            var parameter = ((FpDevice)_device).UserConfig.Parameters;
            if (rbWireless.Checked && parameter.NetworkType.Value == (int)NetworkTypeParameter.enumedValueList.NetworkType_Ethernet)
            {
                parameter.NetworkType.FromString("Wireless 802.11");
            }
        }

        /// <summary>
        /// Writes "Ethernet" only when the parameter holds wireless; unchecking a button never
        /// writes anything.
        /// </summary>
        private void rbEthernet_CheckedChanged(object sender, EventArgs e)
        {
            var parameter = ((FpDevice)_device).UserConfig.Parameters;
            if (rbEthernet.Checked && parameter.NetworkType.Value == (int)NetworkTypeParameter.enumedValueList.NetworkType_Wireless)
            {
                parameter.NetworkType.FromString("Ethernet");
            }
        }

        /// <summary>
        /// Index 3 makes both IPv6 fields editable, index 0 makes only the name server editable,
        /// and any other index disables both.
        /// </summary>
        private void IPv6Select_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (IPv6Select.SelectedIndex == 3)
            {
                IPv6Address.Enabled = true;
                IPv6NameServer.Enabled = true;
            }
            else if (IPv6Select.SelectedIndex == 0)
            {
                IPv6Address.Enabled = false;
                IPv6NameServer.Enabled = true;
            }
            else
            {
                IPv6Address.Enabled = false;
                IPv6NameServer.Enabled = false;
            }

            // A disabled field is reset from DeviceConfig, in both the text box and UserConfig, so
            // edits made before the mode change are dropped.
            if (!IPv6Address.Enabled)
            {
                IPv6Address.Text = ((FpDevice)_device).DeviceConfig.Parameters.Ipv6Address.ToString();
                ((FpDevice)_device).UserConfig.Parameters.Ipv6Address.FromString(((FpDevice)_device).DeviceConfig.Parameters.Ipv6Address.ToString());
            }

            if (!IPv6NameServer.Enabled)
            {
                IPv6NameServer.Text = ((FpDevice)_device).DeviceConfig.Parameters.Ipv6NameServer.ToString();
                ((FpDevice)_device).UserConfig.Parameters.Ipv6NameServer.FromString(((FpDevice)_device).DeviceConfig.Parameters.Ipv6NameServer.ToString());
            }

        }

        /// <summary>
        /// Accepts an empty field or an address with a prefix length; any other text cancels the
        /// focus change and shows an error next to the field until it is corrected.
        /// </summary>
        private void IPv6AddressWithPrefix_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Control ctl = (Control)sender;
            if (ctl.Text.Length == 0 || IPV6Address.ValidAddressWithPrefix(ctl.Text))
            {
                errorProvider.SetError(ctl, "");
            }
            else
            {
                e.Cancel = true;
                errorProvider.SetError(ctl, "Invalid IPv6 address.\rPrefix length is required.");
            }
        }

        /// <summary>
        /// Same rule as the prefixed check, except the address must not carry a prefix length; it
        /// is used for the IPv6 name server and the four IPv6 trap editors.
        /// </summary>
        private void IPv6AddressWithoutPrefix_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Control ctl = (Control)sender;
            if (ctl.Text.Length == 0 || IPV6Address.ValidAddressWithoutPrefix(((Control)sender).Text))
            {
                errorProvider.SetError(ctl, "");
            }
            else
            {
                e.Cancel = true;
                errorProvider.SetError(ctl, "Invalid IPv6 address.");
            }
        }

        /// <summary>
        /// Accepts the exact text "..." as an empty entry, or text that IPAddress.TryParse reads as
        /// an IPv4 address; IPv6 text fails the address family check. Anything else cancels the
        /// focus change.
        /// </summary>
        private void IPv4Address_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Control ctl = (Control)sender;
            IPAddress ip;
            if (ctl.Text.Equals("...") ||
                (IPAddress.TryParse(ctl.Text, out ip) && ip.AddressFamily == AddressFamily.InterNetwork))
            {
                errorProvider.SetError(ctl, "");
            }
            else
            {
                e.Cancel = true;
                errorProvider.SetError(ctl, "Invalid IP address.");
            }
        }

        #region IPv4/IPv6 Trap Address

        /// <summary>
        /// Called for both buttons of a pair, because unchecking one also raises CheckedChanged.
        /// The checked family's editor is shown, focused and cleared, and the other is hidden, so
        /// switching family drops the typed address.
        /// </summary>
        private void RadioButton_Changed(RadioButton rButton, Control ctl)
        {
            ctl.Visible = rButton.Checked;
            if (rButton.Checked)
            {
                ctl.Focus();
                ctl.Text = String.Empty;
            }
        }

        /// <summary>
        /// Validated runs only when Validating did not cancel, so only empty or well-formed IPv6
        /// text reaches the parameter.
        /// </summary>
        private void IPv6NameServer_Validated(object sender, EventArgs e)
        {
            ((FpDevice)_device).UserConfig.Parameters.Ipv6NameServer.FromString(((Control)sender).Text);
        }

        /// <summary>
        /// Stores the prefixed IPv6 address once validation has passed.
        /// </summary>
        private void IPv6Address_Validated(object sender, EventArgs e)
        {
            ((FpDevice)_device).UserConfig.Parameters.Ipv6Address.FromString(((Control)sender).Text);
        }

        /// <summary>
        /// The IPv4 control and the IPv6 editor of the first trap both write to TrapAddress1, but
        /// only while shown: closing the dialog validates hidden editors too (the other family's,
        /// or both in the layout without IPv6), whose text must not replace the address. The
        /// same holds for traps 2 to 4.
        /// </summary>
        private void TrapAddress1_Validated(object sender, EventArgs e)
        {
            if (((Control)sender).Visible)
                ((FpDevice)_device).UserConfig.Parameters.TrapAddress1.FromString(((Control)sender).Text);
        }

        private void TrapAddress2_Validated(object sender, EventArgs e)
        {
            if (((Control)sender).Visible)
                ((FpDevice)_device).UserConfig.Parameters.TrapAddress2.FromString(((Control)sender).Text);
        }

        private void TrapAddress3_Validated(object sender, EventArgs e)
        {
            if (((Control)sender).Visible)
                ((FpDevice)_device).UserConfig.Parameters.TrapAddress3.FromString(((Control)sender).Text);
        }

        private void TrapAddress4_Validated(object sender, EventArgs e)
        {
            if (((Control)sender).Visible)
                ((FpDevice)_device).UserConfig.Parameters.TrapAddress4.FromString(((Control)sender).Text);
        }

        /// <summary>
        /// Each of the eight handlers below links a radio button to the editor it shows.
        /// </summary>
        private void IPv41RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton_Changed((RadioButton)sender, IPv4TrapAddress1IpAddressControl);
        }

        private void IPv61RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton_Changed((RadioButton)sender, IPv6TrapAddress1UltraTextEditor);
        }

        private void IPv42RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton_Changed((RadioButton)sender, IPv4TrapAddress2IpAddressControl);
        }

        private void IPv62RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton_Changed((RadioButton)sender, IPv6TrapAddress2UltraTextEditor);
        }

        private void IPv43RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton_Changed((RadioButton)sender, IPv4TrapAddress3IpAddressControl);
        }

        private void IPv63RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton_Changed((RadioButton)sender, IPv6TrapAddress3UltraTextEditor);
        }

        private void IPv44RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton_Changed((RadioButton)sender, IPv4TrapAddress4IpAddressControl);
        }

        private void IPv64RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton_Changed((RadioButton)sender, IPv6TrapAddress4UltraTextEditor);
        }
        #endregion

        /// <summary>
        /// The width already added to the dialog and the IP group box by earlier resizes, so each
        /// event adds only the difference.
        /// </summary>
        private int _appliedGrowth = 0;
        /// <summary>
        /// Widens the dialog, the IP group box and the trap tab pages when the IP address control
        /// grows beyond its minimum width.
        /// </summary>
        private void ipAddress_SizeChanged(object sender, EventArgs e)
        {
            int delta;
            Size s = IpAddress.Size;
            // With a minimum width of 108, growing to 150 gives a delta of 42 and widens the
            // dialog by 42; growing later to 160 gives 52 and adds only 52 − 42 = 10.
            delta = s.Width - IpAddress.MinimumSize.Width;
            Size = new System.Drawing.Size(Size.Width + delta - _appliedGrowth, Size.Height);
            ultraGroupBox3.Size = new System.Drawing.Size(ultraGroupBox3.Size.Width + delta - _appliedGrowth, ultraGroupBox3.Size.Height);
            _appliedGrowth = delta;
            // The trap tab page width is the control's width plus the full delta below 100, and
            // half of it from 100 up; a delta of 120 adds 60.
            if (delta < 100)
            {
                TrapAddresses.TabPageSize = new Size(TrapAddresses.Size.Width + delta, TrapAddresses.TabPageSize.Height);
            }
            else
            {
                TrapAddresses.TabPageSize = new Size(TrapAddresses.Size.Width + delta/2, TrapAddresses.TabPageSize.Height);
            }
        }
    }
}
