/*
 * Shows a tabbed settings dialog for a printer device and lets the user pick its connection type
 * (disconnected, serial, IPv4 or IPv6 network, USB). It also installs or removes hardware options
 * and edits the clock, power, display and interface parameters. The override that relates controls
 * and parameters binds controls to parameters in the shared _relations map and removes tabs whose
 * parameters are inactive. The Load handler then fills every page from the device's UserConfig and
 * builds the connection info objects kept in fields. On Accept or Apply, SetConnection compares
 * the checked radio button with the device's current connection and switches only when they
 * differ, falling back to Disconnected when a switch fails.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Quabedor.Shared;
using Hashlist = Quabedor.Shared.Hashlist;
using Quabedor.Shared.IPv6;
using Quabedor.Fingerprint.Core.Configuration;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Device;
using Option = Quabedor.Fingerprint.Core.Configuration.Option;
using System.Text.RegularExpressions;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;


namespace Quabedor.Fingerprint.Core.UserInterface
{
	#region SystemSubsystemDlg
	///<summary>
	///<para>Represents the SystemSubsystemDlg
	///in this application. A SystemSubsystemDlg object is used to show a dialog window containing
	///system specific information of this the application.</para>
	///</summary>
	/// <pdk version="1.0" />	
	public class SystemSubsystemDlg 
        : SubsystemDlgBase
    {
		#region Variables
		/// <summary>
		/// Controls created in InitializeComponent. The labels on ultraTabPageControl2 (model,
		/// firmware, RAM, flash, printhead, last Tcom time) are filled by LoadDeviceInfo and the
		/// parameter relations rather than edited by the user.
		/// </summary>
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
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Serial settings built during Load. cmbCommPort_SelectedIndexChanged writes its CommPort,
        /// and SetConnection passes it to ChangeConnection when the serial radio is checked.
        /// </summary>
        private SerialInfo _serialInfo;
        private Label label2;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkRTCAdjust;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
		private Label label3;
		private ComboBox cbSleepTimer;
		private Label label4;
		private ComboBox cbStandbyTimer;
		private Label lblUSBSettings;
		private PictureBox USBPictureBox;
		private RadioButton rbUSBConn;
		/// <summary>
		/// IPv4 network settings taken from UserConfig at Load. Used as-is when the IPv4 network
		/// radio is chosen.
		/// </summary>
		private NetworkInfo _networkInfo;
        /// <summary>
        /// IPv6 network settings. When null, the device has no IPv6 support: the IPv6 radio,
        /// picture and label are hidden and the IPv4 controls are shifted down. SetConnection
        /// overwrites its IPAddress with a zone index for each interface it tries.
        /// </summary>
        private NetworkInfo _networkIPv6Info;
        private Label label6;
        private Label label5;
        private Label label7;
		private Label lblBatteryChargingStatus;
		private Label lblBatteryStatus;
		private Label lblBatteryVoltage;
		/// <summary>
		/// Set by RelateControlAndParameters from SleepTimer.Active. Gates UpdateBatteryInfo, so
		/// the battery labels are only written when the power tab is kept.
		/// </summary>
		private bool _displayBatteryInfo;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
		private ComboBox cbDisplayContrast;
		private Label label9;
		private ComboBox cbDisplayOrientation;
		private Label label8;
		private GroupBox groupBox1;
		private GroupBox groupBox2;
		private GroupBox groupBox3;
		private Label label10;
		private TextBox tbLowPower;
        private Label label11;
		private Infragistics.Win.Misc.UltraLabel lblLastTcomTime;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
		/// <summary>
		/// USB connection info. Copied from the live connection when connected over USB, otherwise
		/// extracted from UserConfig only for models in the USB list, so it stays null for the
		/// rest.
		/// </summary>
		private USBInfo _usbInfo;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl7;
		private Label label12;
		private ComboBox cmbUSBKeyboard;
		private ComboBox cmbCommInterface;
		private Label label13;
        private PictureBox networkIPv6PictureBox;
        private RadioButton rbNetworkIPv6Conn;
        private Label lblNetworkIPv6Settings;
		#endregion

		#region Constructors
		/// <summary>
		/// Parameterless constructor with no device. It only builds the controls and is private, so
		/// callers must use the device overload.
		/// </summary>
		private SystemSubsystemDlg()
			: base()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

        /// <summary>
        /// Initializes a new instance of the <code>SystemSubsystemDlg</code> class.
        /// </summary>
        /// <param name="device">An object that implements the <code>Quabedor.Shared.IDevice</code> interface.</param>
        /// <param name="title">The title of the dialog window</param>
        public SystemSubsystemDlg( IDevice device, string title )
            : base( device, title )
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
		}
		#endregion

		#region Methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created non-control components. It is null when none were
            // added, hence the check before disposing.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Always forwards to the base form so its own controls and resources are released even
            // when disposing is false.
            base.Dispose(disposing);
        }

		#region Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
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
            this.lblNetworkIPv6Settings = new System.Windows.Forms.Label();
            this.networkIPv6PictureBox = new System.Windows.Forms.PictureBox();
            this.rbNetworkIPv6Conn = new System.Windows.Forms.RadioButton();
            this.lblUSBSettings = new System.Windows.Forms.Label();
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
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.tbLowPower = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cbSleepTimer = new System.Windows.Forms.ComboBox();
            this.cbStandbyTimer = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.lblBatteryChargingStatus = new System.Windows.Forms.Label();
            this.lblBatteryVoltage = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblBatteryStatus = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cbDisplayContrast = new System.Windows.Forms.ComboBox();
            this.cbDisplayOrientation = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.ultraTabPageControl7 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.label12 = new System.Windows.Forms.Label();
            this.cmbUSBKeyboard = new System.Windows.Forms.ComboBox();
            this.cmbCommInterface = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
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
            this.lblLastTcomTime = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.TabControl)).BeginInit();
            this.TabControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            this.ultraTabPageControl4.SuspendLayout();
            this.ultraTabPageControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.networkIPv6PictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.USBPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.disconnectedPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.serialPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.networkPictureBox)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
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
            this.TabControl.Controls.Add(this.ultraTabPageControl5);
            this.TabControl.Controls.Add(this.ultraTabPageControl7);
            this.TabControl.TabPageMargins.ForceSerialization = true;
            this.TabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5});
            this.TabControl.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.TabControl_SelectedTabChanged);
            this.TabControl.Controls.SetChildIndex(this.ultraTabPageControl7, 0);
            this.TabControl.Controls.SetChildIndex(this.ultraTabPageControl5, 0);
            this.TabControl.Controls.SetChildIndex(this.ultraTabPageControl3, 0);
            this.TabControl.Controls.SetChildIndex(this.ultraTabPageControl6, 0);
            this.TabControl.Controls.SetChildIndex(this.ultraTabPageControl4, 0);
            this.TabControl.Controls.SetChildIndex(this.ultraTabPageControl2, 0);
            this.TabControl.Controls.SetChildIndex(this.ultraTabSharedControlsPage2, 0);
            resources.ApplyResources(ultraTab1, "ultraTab1");
            ultraTab1.Key = "HwOptions";
            ultraTab1.TabPage = this.ultraTabPageControl4;
            resources.ApplyResources(ultraTab2, "ultraTab2");
            ultraTab2.Key = "Connection";
            ultraTab2.TabPage = this.ultraTabPageControl6;
            resources.ApplyResources(ultraTab3, "ultraTab3");
            ultraTab3.Key = "Power";
            ultraTab3.TabPage = this.ultraTabPageControl3;
            resources.ApplyResources(ultraTab4, "ultraTab4");
            ultraTab4.Key = "Display";
            ultraTab4.TabPage = this.ultraTabPageControl5;
            resources.ApplyResources(ultraTab5, "ultraTab5");
            ultraTab5.Key = "Interface";
            ultraTab5.TabPage = this.ultraTabPageControl7;
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.lblLastTcomTime);
            this.ultraTabPageControl2.Controls.Add(this.ultraLabel3);
            this.ultraTabPageControl2.Controls.Add(this.lblAlias);
            this.ultraTabPageControl2.Controls.Add(this.ultraLabelAliasText);
            this.ultraTabPageControl2.Controls.Add(this.lblPhWidth);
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
            resources.ApplyResources(this.chkRTCAdjust, "chkRTCAdjust");
            this.chkRTCAdjust.BackColor = System.Drawing.Color.Transparent;
            this.chkRTCAdjust.BackColorInternal = System.Drawing.Color.Transparent;
            this.chkRTCAdjust.Name = "chkRTCAdjust";
            this.chkRTCAdjust.CheckedChanged += new System.EventHandler(this.chkRTCAdjust_CheckedChanged);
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
            this.ultraTabPageControl6.Controls.Add(this.lblNetworkIPv6Settings);
            this.ultraTabPageControl6.Controls.Add(this.networkIPv6PictureBox);
            this.ultraTabPageControl6.Controls.Add(this.rbNetworkIPv6Conn);
            this.ultraTabPageControl6.Controls.Add(this.lblUSBSettings);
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
            // lblNetworkIPv6Settings
            // 
            resources.ApplyResources(this.lblNetworkIPv6Settings, "lblNetworkIPv6Settings");
            this.lblNetworkIPv6Settings.BackColor = System.Drawing.Color.Transparent;
            this.lblNetworkIPv6Settings.Name = "lblNetworkIPv6Settings";
            // 
            // networkIPv6PictureBox
            // 
            this.networkIPv6PictureBox.BackColor = System.Drawing.Color.Transparent;
            this.networkIPv6PictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.networkIPv6PictureBox, "networkIPv6PictureBox");
            this.networkIPv6PictureBox.Name = "networkIPv6PictureBox";
            this.networkIPv6PictureBox.TabStop = false;
            // 
            // rbNetworkIPv6Conn
            // 
            resources.ApplyResources(this.rbNetworkIPv6Conn, "rbNetworkIPv6Conn");
            this.rbNetworkIPv6Conn.BackColor = System.Drawing.Color.Transparent;
            this.rbNetworkIPv6Conn.Name = "rbNetworkIPv6Conn";
            this.rbNetworkIPv6Conn.UseVisualStyleBackColor = false;
            // 
            // lblUSBSettings
            // 
            resources.ApplyResources(this.lblUSBSettings, "lblUSBSettings");
            this.lblUSBSettings.BackColor = System.Drawing.Color.Transparent;
            this.lblUSBSettings.Name = "lblUSBSettings";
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
            resources.ApplyResources(this.rbUSBConn, "rbUSBConn");
            this.rbUSBConn.BackColor = System.Drawing.Color.Transparent;
            this.rbUSBConn.Name = "rbUSBConn";
            this.rbUSBConn.UseVisualStyleBackColor = false;
            this.rbUSBConn.CheckedChanged += new System.EventHandler(this.rbUSBConn_CheckedChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.Transparent;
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
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Name = "label1";
            // 
            // lblNetworkSettings
            // 
            resources.ApplyResources(this.lblNetworkSettings, "lblNetworkSettings");
            this.lblNetworkSettings.BackColor = System.Drawing.Color.Transparent;
            this.lblNetworkSettings.Name = "lblNetworkSettings";
            // 
            // lblSerialSettings
            // 
            resources.ApplyResources(this.lblSerialSettings, "lblSerialSettings");
            this.lblSerialSettings.BackColor = System.Drawing.Color.Transparent;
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
            resources.ApplyResources(this.rbDisconnected, "rbDisconnected");
            this.rbDisconnected.BackColor = System.Drawing.Color.Transparent;
            this.rbDisconnected.Name = "rbDisconnected";
            this.rbDisconnected.UseVisualStyleBackColor = false;
            // 
            // rbNetworkConn
            // 
            resources.ApplyResources(this.rbNetworkConn, "rbNetworkConn");
            this.rbNetworkConn.BackColor = System.Drawing.Color.Transparent;
            this.rbNetworkConn.Name = "rbNetworkConn";
            this.rbNetworkConn.UseVisualStyleBackColor = false;
            // 
            // rbSerialConn
            // 
            resources.ApplyResources(this.rbSerialConn, "rbSerialConn");
            this.rbSerialConn.BackColor = System.Drawing.Color.Transparent;
            this.rbSerialConn.Name = "rbSerialConn";
            this.rbSerialConn.UseVisualStyleBackColor = false;
            this.rbSerialConn.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.groupBox2);
            this.ultraTabPageControl3.Controls.Add(this.groupBox1);
            resources.ApplyResources(this.ultraTabPageControl3, "ultraTabPageControl3");
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.tbLowPower);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.cbSleepTimer);
            this.groupBox2.Controls.Add(this.cbStandbyTimer);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // tbLowPower
            // 
            resources.ApplyResources(this.tbLowPower, "tbLowPower");
            this.tbLowPower.Name = "tbLowPower";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // cbSleepTimer
            // 
            resources.ApplyResources(this.cbSleepTimer, "cbSleepTimer");
            this.cbSleepTimer.Name = "cbSleepTimer";
            // 
            // cbStandbyTimer
            // 
            resources.ApplyResources(this.cbStandbyTimer, "cbStandbyTimer");
            this.cbStandbyTimer.Name = "cbStandbyTimer";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.lblBatteryChargingStatus);
            this.groupBox1.Controls.Add(this.lblBatteryVoltage);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.lblBatteryStatus);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // lblBatteryChargingStatus
            // 
            resources.ApplyResources(this.lblBatteryChargingStatus, "lblBatteryChargingStatus");
            this.lblBatteryChargingStatus.Name = "lblBatteryChargingStatus";
            // 
            // lblBatteryVoltage
            // 
            resources.ApplyResources(this.lblBatteryVoltage, "lblBatteryVoltage");
            this.lblBatteryVoltage.Name = "lblBatteryVoltage";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // lblBatteryStatus
            // 
            resources.ApplyResources(this.lblBatteryStatus, "lblBatteryStatus");
            this.lblBatteryStatus.Name = "lblBatteryStatus";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // ultraTabPageControl5
            // 
            this.ultraTabPageControl5.Controls.Add(this.groupBox3);
            resources.ApplyResources(this.ultraTabPageControl5, "ultraTabPageControl5");
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.cbDisplayContrast);
            this.groupBox3.Controls.Add(this.cbDisplayOrientation);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // cbDisplayContrast
            // 
            resources.ApplyResources(this.cbDisplayContrast, "cbDisplayContrast");
            this.cbDisplayContrast.Name = "cbDisplayContrast";
            // 
            // cbDisplayOrientation
            // 
            resources.ApplyResources(this.cbDisplayOrientation, "cbDisplayOrientation");
            this.cbDisplayOrientation.Name = "cbDisplayOrientation";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // ultraTabPageControl7
            // 
            this.ultraTabPageControl7.Controls.Add(this.label12);
            this.ultraTabPageControl7.Controls.Add(this.cmbUSBKeyboard);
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
            // cmbUSBKeyboard
            // 
            resources.ApplyResources(this.cmbUSBKeyboard, "cmbUSBKeyboard");
            this.cmbUSBKeyboard.Name = "cmbUSBKeyboard";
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
            resources.ApplyResources(this.lblAlias, "lblAlias");
            this.lblAlias.BackColorInternal = System.Drawing.Color.Transparent;
            this.lblAlias.Name = "lblAlias";
            // 
            // ultraLabelAliasText
            // 
            resources.ApplyResources(this.ultraLabelAliasText, "ultraLabelAliasText");
            this.ultraLabelAliasText.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabelAliasText.Name = "ultraLabelAliasText";
            // 
            // lblPhWidth
            // 
            resources.ApplyResources(this.lblPhWidth, "lblPhWidth");
            this.lblPhWidth.BackColorInternal = System.Drawing.Color.Transparent;
            this.lblPhWidth.Name = "lblPhWidth";
            // 
            // ultraLabel12
            // 
            resources.ApplyResources(this.ultraLabel12, "ultraLabel12");
            this.ultraLabel12.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel12.Name = "ultraLabel12";
            // 
            // lblPhRes
            // 
            resources.ApplyResources(this.lblPhRes, "lblPhRes");
            this.lblPhRes.BackColorInternal = System.Drawing.Color.Transparent;
            this.lblPhRes.Name = "lblPhRes";
            // 
            // ultraLabel10
            // 
            resources.ApplyResources(this.ultraLabel10, "ultraLabel10");
            this.ultraLabel10.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel10.Name = "ultraLabel10";
            // 
            // lblFlash
            // 
            resources.ApplyResources(this.lblFlash, "lblFlash");
            this.lblFlash.BackColorInternal = System.Drawing.Color.Transparent;
            this.lblFlash.Name = "lblFlash";
            // 
            // ultraLabel8
            // 
            resources.ApplyResources(this.ultraLabel8, "ultraLabel8");
            this.ultraLabel8.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel8.Name = "ultraLabel8";
            // 
            // lblRam
            // 
            resources.ApplyResources(this.lblRam, "lblRam");
            this.lblRam.BackColorInternal = System.Drawing.Color.Transparent;
            this.lblRam.Name = "lblRam";
            // 
            // ultraLabel6
            // 
            resources.ApplyResources(this.ultraLabel6, "ultraLabel6");
            this.ultraLabel6.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel6.Name = "ultraLabel6";
            // 
            // lblFirmware
            // 
            resources.ApplyResources(this.lblFirmware, "lblFirmware");
            this.lblFirmware.BackColorInternal = System.Drawing.Color.Transparent;
            this.lblFirmware.Name = "lblFirmware";
            // 
            // ultraLabel4
            // 
            resources.ApplyResources(this.ultraLabel4, "ultraLabel4");
            this.ultraLabel4.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel4.Name = "ultraLabel4";
            // 
            // lblModel
            // 
            resources.ApplyResources(this.lblModel, "lblModel");
            this.lblModel.BackColorInternal = System.Drawing.Color.Transparent;
            this.lblModel.Name = "lblModel";
            // 
            // ultraLabel1
            // 
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel1.Name = "ultraLabel1";
            // 
            // ultraPictureBox1
            // 
            this.ultraPictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox1.Image = resources.GetObject("ultraPictureBox1.Image");
            resources.ApplyResources(this.ultraPictureBox1, "ultraPictureBox1");
            this.ultraPictureBox1.Name = "ultraPictureBox1";
            // 
            // lblLastTcomTime
            // 
            resources.ApplyResources(this.lblLastTcomTime, "lblLastTcomTime");
            this.lblLastTcomTime.BackColorInternal = System.Drawing.Color.Transparent;
            this.lblLastTcomTime.Name = "lblLastTcomTime";
            // 
            // ultraLabel3
            // 
            resources.ApplyResources(this.ultraLabel3, "ultraLabel3");
            this.ultraLabel3.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel3.Name = "ultraLabel3";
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
            ((System.ComponentModel.ISupportInitialize)(this.networkIPv6PictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.USBPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.disconnectedPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.serialPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.networkPictureBox)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ultraTabPageControl5.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.ultraTabPageControl7.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

        #region LoadDeviceInfo
        /// <summary>
        /// Loads in the device information.
        /// </summary>
        private void LoadDeviceInfo()
        {
            // Get all available options from this assembly to build
            // a type list of all installable options
			Option.OptionSetBase.GetOptionsInAssembly();

            // _device comes from the base dialog. Every method in this class casts it to FpDevice,
            // so a device of another type raises InvalidCastException here.
            FpDevice device = (FpDevice)_device;

            // The alias labels are hidden, yet their text is still set below. The alias falls back
            // to the firmware string when GetAlias returns an empty string.
            lblAlias.Visible = false;
            ultraLabelAliasText.Visible = false;
            lblModel.Text = device.DeviceInfo.Model;
            lblFirmware.Text = device.DeviceInfo.Firmware;
            lblAlias.Text = device.DeviceInfo.GetAlias().Length > 0 ?
                device.DeviceInfo.GetAlias() :
                device.DeviceInfo.Firmware;

            // Integer division truncates. For example, a size of 1536 gives "1 Mbytes" and 2048
            // gives "2 Mbytes".
            lblRam.Text = (device.UserConfig.Options.GetRamSize() / 1024).ToString() + " Mbytes";
            lblFlash.Text = (device.UserConfig.Options.GetFlashSize() / 1024).ToString() + " Mbytes";

            // When no printhead is present the resolution and width labels are left untouched.
            // They keep their previous text, including text from before an option was removed.
            Option.IPrinthead printhead = device.UserConfig.Options.GetPrinthead();
            if (printhead != null)
            {
                lblPhRes.Text = string.Format("{0} dpi",
                    ((int)printhead.ResolutionDotsPerInch).ToString());
                // Argument {1} (dots) comes first in the output. For example, WidthDots 832 and
                // WidthMillimeter 104 give "832 dots (104 mm)". The "n0" format rounds the
                // millimetres to a whole number with group separators.
                lblPhWidth.Text = 
					String.Format("{1} dots ({0} mm)",
                    printhead.WidthMillimeter.ToString("n0"),
                    printhead.WidthDots.ToString());
            }

            // The designer image stays in place unless the device supplies its own picture.
            if (device.DeviceInfo.Image != null)
            {
                ultraPictureBox1.Image = device.DeviceInfo.Image;
            }
        }
        #endregion

        #region LoadAvailableOptionsList
        /// <summary>
        /// Rebuilds the list of options that can still be installed. Each item's Tag holds the
        /// IOption so InstallOptionButton_Click can act on the selection without a lookup by name.
        /// </summary>
        private void LoadAvailableOptionsList()
        {
            FpDevice device = (FpDevice)_device;

            // Clearing first lets this method be called again after every install or remove
            // without duplicating rows.
            AvailOptionSet.Items.Clear();

            ListViewItem item;

			foreach (Option.IOption availOption in device.UserConfig.Options.GetInstallableOptions())
			{
                item = new ListViewItem(availOption.Name);
                item.Tag = availOption;
                // Options whose Browsable flag is false are skipped, so they can never be selected
                // for installing from this dialog. The cast assumes every option derives from
                // OptionBase.
                if( ((Option.OptionBase)availOption).Browsable )
                {
                    AvailOptionSet.Items.Add(item);
                }
			}
		}
		#endregion

		#region LoadInstalledOptionsList
		/// <summary>
		/// Mirror of LoadAvailableOptionsList for installed options. The Tag is later used by
		/// RemoveOptionButton_Click to find the holder to uninstall.
		/// </summary>
		private void LoadInstalledOptionsList()
		{
			FpDevice device = (FpDevice)_device;

			InstalledOptionSet.Items.Clear();

			ListViewItem item;

			foreach (Option.IOption installOption in device.UserConfig.Options.GetInstalledOptions())
			{
				item = new ListViewItem(installOption.Name);
				item.Tag = installOption;
				// Same Browsable filter as the available list, so hidden options also cannot be
				// removed here.
				if( ((Option.OptionBase)installOption).Browsable )
				{
					InstalledOptionSet.Items.Add(item);
				}
			}
		}
		#endregion


		#region Overrides

		/// <summary>
		/// Decides which pages survive and which controls are bound to parameters through
		/// _relations. It runs before the Load handler, which depends on _displayBatteryInfo being
		/// set here.
		/// </summary>
		protected override void RelateControlAndParameters()
		{
			Configset configSet = ((FpDevice)_device).UserConfig;

			// Contrast is bound only together with orientation. When orientation is inactive the
			// whole display tab is dropped, even if contrast itself is active.
			if (configSet.Parameters.DisplayOrientation.Active )
			{
				_relations.Add(cbDisplayOrientation, configSet.Parameters.DisplayOrientation);
				_relations.Add(cbDisplayContrast, configSet.Parameters.DisplayContrast);
			}
			else
			{
				RemoveTab(ultraTabPageControl5.Tab);
			}
			

			// The checkbox is hidden but still initialised in Load and still wired to write
			// SetClock.
			if (!configSet.Parameters.SetClock.Active)
			{
				chkRTCAdjust.Visible = false;
			}

			// SleepTimer.Active alone decides the whole power tab. StandbyTimer and LowPower are
			// bound without checking their own Active flags.
			if (configSet.Parameters.SleepTimer.Active)
			{
				_relations.Add(cbSleepTimer, configSet.Parameters.SleepTimer);
				_relations.Add(cbStandbyTimer, configSet.Parameters.StandbyTimer);
				_relations.Add(tbLowPower, configSet.Parameters.LowPower);
				_displayBatteryInfo = true;
			}
			else
			{
				RemoveTab(ultraTabPageControl3.Tab);
				_displayBatteryInfo = false;
			}


			// Bound unconditionally, so this label is always driven by the LastTcomTime parameter.
			_relations.Add(lblLastTcomTime, configSet.Parameters.LastTcomTime);
			

			
			// The interface tab is kept if either parameter is active. The CPU board revision
			// check below can still remove it, even when both parameters are active.
			if(configSet.Parameters.UsbKeyboard.Active || configSet.Parameters.ComInterface.Active)
			{
				//Some CPU boards does not have a USB interface thus the check below
				if(configSet.Parameters.CPUBoardRev.Active && configSet.Parameters.CPUBoardRev.Value == (int)CPUBoardRevParameter.enumedValueList.TALRETOR)
					RemoveTab(ultraTabPageControl7.Tab);
				else
				{
				

				// Inside the kept tab, each inactive parameter hides only its own combo box and
				// label. Note the pairing: label13 goes with the USB keyboard combo and label12
				// with the communication interface combo.
				if (configSet.Parameters.UsbKeyboard.Active)
				{
					_relations.Add(cmbUSBKeyboard, configSet.Parameters.UsbKeyboard);
				}
				else
				{
					cmbUSBKeyboard.Visible = false;
					label13.Visible = false;
				}
			
				if (configSet.Parameters.ComInterface.Active)
				{
					_relations.Add(cmbCommInterface, configSet.Parameters.ComInterface);
				}
				else
				{
					cmbCommInterface.Visible = false;
					label12.Visible = false;
				}
				}	

			}
			else
			{
				RemoveTab(ultraTabPageControl7.Tab);
			}
		}
		#endregion

		#endregion

		#region EventHandlers
		#region SystemSubsystemDlg_Load
		/// <summary>
		/// Fills every page in a fixed order. Icons and USB visibility come first, then the option
		/// lists, device info, clock checkbox, serial, network, port list, USB info and radio
		/// buttons, and battery info last. The port section must follow the serial section because
		/// selecting a port writes into _serialInfo.
		/// </summary>
		private void SystemSubsystemDlg_Load(object sender, System.EventArgs e)
		{
            //Printer models with USB interface active
            string colorprinters = "PB21|PB22|PB31|PB32|PB50|PB51|PF8d|PF8t|PW50";
            FpDevice device = (FpDevice)_device;

            bool printerSupportPrintUSB = false;
            // Takes the last four characters of the model and searches for them anywhere in the
            // pipe-separated list. A model ending in "PB31" is found and enables USB. Model must
            // be at least four characters long, or Substring throws.
            string _model = device.Model.Substring(device.Model.Length - 4, 4);

            if (colorprinters.Contains( _model ))
            {
                printerSupportPrintUSB = true;
            }

            // Set up the Network logo pictureboxes
            Quabedor.Shared.Images.MultiIcon multiIcon = new Shared.Images.MultiIcon( "NetworkWiz" );
            // Each icon is built, copied into a bitmap and disposed. The bitmaps stay valid after
            // disposal because ToBitmap produces a separate image.
            Icon icon = multiIcon.buildIcon(2);
            networkPictureBox.Image = icon.ToBitmap();
            networkIPv6PictureBox.Image = icon.ToBitmap();
            icon.Dispose();

            // Set up the USB logo pictureboxes
            multiIcon = new Shared.Images.MultiIcon( "USB" );
            icon = multiIcon.buildIcon(2);
            // For models not in the list, the USB radio and picture are hidden and the USB picture
            // never gets its image.
            if (printerSupportPrintUSB == true)
            {
                USBPictureBox.Visible = true;
                rbUSBConn.Visible = true;
                USBPictureBox.Image = icon.ToBitmap();
            }
            else
            {
                USBPictureBox.Visible = false;
                rbUSBConn.Visible = false;
            }
            icon.Dispose();
            

			// Set up the Serial logo pictureboxes
			multiIcon = new Shared.Images.MultiIcon( "Serial" );
			icon = multiIcon.buildIcon(2);
			serialPictureBox.Image = icon.ToBitmap();
			icon.Dispose();

			// Set up the Disconnected logo picturebox
			multiIcon = new Shared.Images.MultiIcon( "Disconnected" );
			icon = multiIcon.buildIcon(2);
			disconnectedPictureBox.Image = icon.ToBitmap();
			icon.Dispose();

			// The lists are loaded before LoadDeviceInfo. An install or remove later repeats the
			// same three calls in the same order.
			LoadAvailableOptionsList();

			LoadInstalledOptionsList();

			LoadDeviceInfo();


			// SetClock is compared against the exact string "ON". Setting Checked can raise
			// chkRTCAdjust_CheckedChanged, which writes the same value straight back.
			chkRTCAdjust.Checked = device.UserConfig.Parameters.SetClock.ToString().Equals("ON") ? true : false;
            //Options can only be changed while disconnected
            if( device.ConnectionInfo.CommType != CommType.Disconnected)
            {
                // These two buttons are also re-enabled only by the selection handlers, and only
                // while disconnected, so they stay off for the lifetime of a connected dialog.
                InstallOptionButton.Enabled = false;
                RemoveOptionButton.Enabled = false;
            }


			#region Get Serial Information
            // Defaults used when not connected over serial: selector 1 and port "0". If
            // PrinterStdio throws, the exception is swallowed and the selector stays 1.
            int selectedCommPort = 1;
            int comm_port = 0;
			if (_device.CurrentConnection.CommType == CommType.Serial)
			{
                comm_port = ((SerialInfo)_device.CurrentConnection).CommPort;
                try
                {
                    selectedCommPort = (int)device.PrinterStdio();
                }
                catch (Exception)
                {
                }
			}
				// Store local serial info object
            _serialInfo = device.ExtractSerialInfo(device.UserConfig, selectedCommPort, comm_port.ToString());

            lblSerialSettings.Text =
                _serialInfo.BaudRate + ", " +
                (int)_serialInfo.DataBits + ", " +
                (int)_serialInfo.StopBits + ", " +
                _serialInfo.Parity + "\nFlow control: " +
                _serialInfo.FlowControl;
			#endregion

			#region Get Network Information
			// Store local network info object
			_networkInfo = device.ExtractNetworkInfo(device.UserConfig);

            // Store local IPv6 network info object
            _networkIPv6Info = device.ExtractNetworkIPv6Info(device.UserConfig);

            // When the live network connection already uses a valid IPv6 address, that address and
            // port replace the settings extracted from UserConfig. The IPv6 panel then shows what
            // is actually in use.
            if(device.ConnectionInfo.CommType == CommType.Network && IPV6Address.ValidAddress(((NetworkInfo)_device.CurrentConnection).IPAddress) )
            {
                _networkIPv6Info = new NetworkInfo(((NetworkInfo)_device.CurrentConnection).IPAddress, ((NetworkInfo)_device.CurrentConnection).Port);
            }
       

            lblNetworkSettings.Text = _networkInfo.ToString();
             // Renaming the IPv4 radio only when IPv6 info exists distinguishes the two network
             // choices. Without IPv6, the radio keeps its resource text.
             if(_networkIPv6Info != null)
            {
                lblNetworkIPv6Settings.Text = _networkIPv6Info.ToString();
                rbNetworkConn.Text = "IPv4 network settings";
            }
            #endregion

            #region Set communication ports
			int index = 0;
			// selectedPort stays 0 when not on serial. "COM0" will then normally match no entry,
			// and the fallback below selects the first port.
			int selectedPort = 0;
			if (_device.CurrentConnection.CommType == CommType.Serial)
			{
				selectedPort = ((SerialInfo)_device.CurrentConnection).CommPort;
			}

			cmbCommPort.Items.Clear();
			foreach (Quabedor.Communication.Utilities.PortInfo portInfo in GetCommPorts())
			{
				cmbCommPort.Items.Add(portInfo.Name);

				// Matching is by exact name "COM{n}". Setting SelectedIndex raises
				// cmbCommPort_SelectedIndexChanged, which copies that port number into
				// _serialInfo.
				if (string.Format("COM{0}", selectedPort).Equals(portInfo.Name))
				{
					cmbCommPort.SelectedIndex = index;
				}
				index++;
			}

			// With no match the first listed port is chosen. With an empty list nothing is
			// selected and _serialInfo keeps the port it was built with.
			if (cmbCommPort.SelectedIndex == -1 && cmbCommPort.Items.Count > 0)
			{
				cmbCommPort.SelectedIndex = 0;
			}
            #endregion

			#region Get USB Information
            // For an active USB connection a new USBInfo is built from the Windows printer name,
            // and VidPid and CPU are copied over. For USB models that are not connected, it comes
            // from UserConfig instead.
            if (device.ConnectionInfo.CommType == CommType.USB)
            {
                string name = ((USBInfo)device.ConnectionInfo).WindowsPrinterName;
                _usbInfo = new USBInfo(name);
                _usbInfo.VidPid = ((USBInfo)device.ConnectionInfo).VidPid;
                _usbInfo.CPU = ((USBInfo)device.ConnectionInfo).CPU;
            }
            else
            {
                if (printerSupportPrintUSB)
                    _usbInfo = device.ExtractUSBInfo(device.UserConfig);
            }

            if (printerSupportPrintUSB)
            {
                lblUSBSettings.Text = _usbInfo.WindowsPrinterName;
                // An empty Windows printer name disables the USB radio, label and picture. The
                // radio selection below then falls back to Disconnected for a USB connection.
                if (lblUSBSettings.Text.Length == 0)
                {
                    rbUSBConn.Enabled = false;
                    lblUSBSettings.Enabled = false;
                    USBPictureBox.Enabled = false;
                }
            }
			#endregion

			// Set connection radio buttons
			#region Set radio buttons
			if( device.ConnectionInfo.CommType == CommType.Disconnected )
			{
				rbDisconnected.Checked = true;
            }
            else if (device.ConnectionInfo.CommType == CommType.Serial)
            {
                rbSerialConn.Checked = true;
            }
            else if (device.ConnectionInfo.CommType == CommType.Network)
            {
                // Without IPv6 support, a network connection always maps to the IPv4 radio.
                // Otherwise the current address decides: a valid IPv6 address checks the IPv6
                // radio, anything else the IPv4 one.
                if (_networkIPv6Info == null)
                {
                    rbNetworkConn.Checked = true;
                } else if (IPV6Address.ValidAddress(((NetworkInfo)_device.CurrentConnection).IPAddress))
                {
                    rbNetworkIPv6Conn.Checked = true;
                } else
                {
                    rbNetworkConn.Checked = true;
                }
            }
            else if (device.ConnectionInfo.CommType == CommType.USB)
            {
                if (rbUSBConn.Enabled)
                {
                    rbUSBConn.Checked = true;
                }
                else
                {
                    rbDisconnected.Checked = true;
                }
            }
            
            // hide ipv6 button/picture/Label for printers without ipv6
            if ( _networkIPv6Info == null )
            {
                // move control elements down
                rbNetworkIPv6Conn.Visible = false;
                // The hidden IPv6 row leaves a gap, so the three IPv4 controls are moved down by
                // 30 pixels. For example, a radio at Y=100 moves to Y=130.
                networkIPv6PictureBox.Visible = false;
                lblNetworkIPv6Settings.Visible = false;
                rbNetworkConn.Location = new System.Drawing.Point(rbNetworkConn.Location.X, rbNetworkConn.Location.Y + 30);
                networkPictureBox.Location = new System.Drawing.Point(networkPictureBox.Location.X, networkPictureBox.Location.Y + 30);
                lblNetworkSettings.Location = new System.Drawing.Point(lblNetworkSettings.Location.X, lblNetworkSettings.Location.Y + 30);
            }

			#endregion

			// Runs last, after RelateControlAndParameters has already set _displayBatteryInfo.
			UpdateBatteryInfo();
        }
		#endregion

        #region AvailOptions_SelectedIndexChanged
        /// <summary>
        /// Selecting in one list disables the other list's button, so at most one of Install and
        /// Remove is enabled at a time. Install is enabled only while disconnected and only with a
        /// selection.
        /// </summary>
        private void AvailOptions_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            FpDevice device = (FpDevice)_device;

            if (device.ConnectionInfo.CommType == CommType.Disconnected)
            {
                InstallOptionButton.Enabled = AvailOptionSet.SelectedItems.Count > 0;
            }

            RemoveOptionButton.Enabled = false;
        }
        #endregion

        #region InstalledOptions_SelectedIndexChanged
        /// <summary>
        /// Counterpart of AvailOptions_SelectedIndexChanged, with the roles of the two buttons
        /// swapped.
        /// </summary>
        private void InstalledOptions_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            FpDevice device = (FpDevice)_device;

            if (device.ConnectionInfo.CommType == CommType.Disconnected)
            {
                RemoveOptionButton.Enabled = InstalledOptionSet.SelectedItems.Count > 0;
            }

            InstallOptionButton.Enabled = false;
        }
        #endregion

        #region RemoveOptionButton_Click
        /// <summary>
        /// Only the first selected item is used, which matches MultiSelect being off.
        /// </summary>
        private void RemoveOptionButton_Click(object sender, System.EventArgs e)
        {
            FpDevice device = (FpDevice)_device;

            if (InstalledOptionSet.SelectedItems.Count > 0)
            {
				Option.IOption option =
					(Option.IOption)InstalledOptionSet.SelectedItems[0].Tag;

				Option.IHolder holder = 
					device.UserConfig.Options.OptionHolders.GetOptionHolderByOption(option);

                // A null holder means the option is not found in any holder, and nothing changes.
                // After an uninstall, both lists and the device labels are reloaded because RAM,
                // flash and printhead values can change.
                if (holder != null)
                {
                    holder.UnInstall();

                    LoadAvailableOptionsList();

                    LoadInstalledOptionsList();

                    LoadDeviceInfo();
                }
            }
        }

        #endregion

        #region InstallOptionButton_Click
        /// <summary>
        /// Installs the selected option into the first free holder that accepts it. If no holder is
        /// free, nothing is installed and the printhead defaults below are skipped as well.
        /// </summary>
        private void InstallOptionButton_Click(object sender, System.EventArgs e)
        {
            FpDevice device = (FpDevice)_device;

            if (AvailOptionSet.SelectedItems.Count > 0)
            {
                Option.IOption option = (Option.IOption)AvailOptionSet.SelectedItems[0].Tag;

				Option.IHolder holder = 
					device.UserConfig.Options.OptionHolders.GetFirstFreeOptionHolder(option);

                if (holder != null)
                {
                    holder.Install(option);

                    LoadAvailableOptionsList();

                    LoadInstalledOptionsList();

                    LoadDeviceInfo();
                }

                #region If printhead is installed, setup default parameters for Printspeed, Xstart, Length and Width
                // This applies only when a printhead was actually installed in a free holder.
                if (holder != null && option is Option.IPrinthead)
                {
                    Configset cs = ((FpDevice)_device).UserConfig;
                    cs.Parameters.Printspeed.Value = ((Option.IPrinthead)option).PrintSpeedDefault;
                    cs.Parameters.Length.Value = ((Option.IPrinthead)option).LengthDefault;
                    // The print width is the printhead width minus the default X start. For
                    // example, WidthDots 832 and XstartDefault 32 give a Width of 800.
                    cs.Parameters.Width.Value = ((Option.IPrinthead)option).WidthDots - ((Option.IPrinthead)option).XstartDefault;
                    cs.Parameters.Xstart.Value = ((Option.IPrinthead)option).XstartDefault;
                }
                #endregion
            }
        }

        #endregion

		#region chkRTCAdjust_CheckedChanged
		/// <summary>
		/// Writes "ON" or "OFF" straight into SetClock as soon as the box changes, not when Accept
		/// or Apply is pressed.
		/// </summary>
		private void chkRTCAdjust_CheckedChanged(object sender, System.EventArgs e)
		{
            FpDevice device = (FpDevice)_device;

            device.UserConfig.Parameters.SetClock.FromString(chkRTCAdjust.Checked ? "ON" : "OFF");
		}
		#endregion

        #region RadioButton_CheckedChanged (AKA Serial)
        /// <summary>
        /// Event handler that is raised when the checked propery of the selected
        /// radio is changed.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, System.EventArgs e)
        {
            // Only the serial radio is wired here. The port label and combo box follow its checked
            // state, and the radio group clears it when another radio in the same container is
            // checked.
            bool selected = ((RadioButton)sender).Checked;

            label1.Enabled = selected;
            cmbCommPort.Enabled = selected;
        }
        #endregion

		#region AcceptButton_Click
		/// <summary>
		/// The dialog closes and the device accepts only when SetConnection succeeds. On failure
		/// the form stays open with Disconnected now checked.
		/// </summary>
		protected override void AcceptButton_Click(object sender, System.EventArgs e)
		{
			if (SetConnection())
			{
				this.Close();
				((IDialog)_device).Accept();
			}
		}
		#endregion

		#region ApplyButton_Click
		protected override void ApplyButton_Click(object sender, System.EventArgs e)
		{
			if (SetConnection())
            {
               // When the new connection is Disconnected, the handler calls Accept instead of
               // Apply, as the comment below notes. Battery labels are refreshed after either
               // call.
               if( _device.CurrentConnection.CommType != CommType.Disconnected)
               {
                  ((IDialog)_device).Apply();
               }
               else
               {
                    //If changing to disconnected, we want to send the change to printer
                    ((IDialog)_device).Accept();
                }
                UpdateBatteryInfo();
            }
		}
		#endregion

		#region GetCommPorts
		/// <summary>
		/// Thin wrapper returning the serial ports whose names fill cmbCommPort.
		/// </summary>
		private Quabedor.Communication.Utilities.PortInfo[] GetCommPorts()
		{
			return Quabedor.Communication.Utilities.GetSerialPort();
		}
		#endregion

		#region Change Connection Method
		/// <summary>
		/// Switches the device to the connection chosen by the checked radio button, doing nothing
		/// when that connection is already active. Returns false after a failed switch, once the
		/// device has been set to Disconnected and the Disconnected radio checked.
		/// </summary>
		private bool SetConnection()
		{
			bool returnValue = true;
			FpDevice device = (FpDevice)_device;

			if( rbDisconnected.Checked )
			{
				if( device.ConnectionInfo.CommType != CommType.Disconnected )
				{
					device.ChangeConnection(new DisconnectedInfo());
				}
			}
			else if (rbNetworkConn.Checked)
            {
                bool networkType = false;
                // A current network connection over a valid IPv6 address counts as a different
                // connection. Choosing IPv4 then reconnects, while an existing IPv4 connection is
                // left alone.
                if (device.ConnectionInfo.CommType == CommType.Network && _networkIPv6Info != null && IPV6Address.ValidAddress(((NetworkInfo)_device.CurrentConnection).IPAddress))
                    networkType = true;

                if (device.ConnectionInfo.CommType != CommType.Network || networkType == true)
                {
                    if (!device.ChangeConnection(_networkInfo))
                    {
                        device.ChangeConnection(new DisconnectedInfo());
                        rbDisconnected.Checked = true;
                        returnValue = false;
                    }
                    else
                    {
                        // On success ConnectionInfo is replaced with this dialog's object, so
                        // later calls compare against these settings.
                        device.ConnectionInfo = _networkInfo;
                    }
                }
            }
            else if (rbNetworkIPv6Conn.Checked)
            {
                bool networkType = false;
                IPAddress ip;
                // Mirror of the IPv4 case: a network connection whose address parses as IPv4
                // (InterNetwork) is switched over to IPv6.
                if (device.ConnectionInfo.CommType == CommType.Network && System.Net.IPAddress.TryParse(((NetworkInfo)_device.CurrentConnection).IPAddress, out ip) && ip.AddressFamily == AddressFamily.InterNetwork)
                    networkType = true;

                if (device.ConnectionInfo.CommType != CommType.Network || networkType == true)
                {
                    bool isSuccessful = false;
                    Hashlist ListOfInterfaces = new Hashlist();

                    // Tries each IPv6-capable, non-loopback interface once, by IPv6 interface
                    // index, stopping at the first successful connection. With no candidate
                    // interfaces, isSuccessful stays false and the device is disconnected.
                    foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces() ) {
                        this.Cursor = Cursors.WaitCursor;
                        if( nic.Supports( NetworkInterfaceComponent.IPv6 ) )
                        {
                            IPInterfaceProperties intf_properties = nic.GetIPProperties();
                            IPv6InterfaceProperties ipv6_properties = intf_properties.GetIPv6Properties();
                            
                            // we may skip network interface on wrong IP
                            // seems not a good way to send over every interface
                            if(ipv6_properties != null )
                            {
                                // but we can skip the loopback adapter
                                bool is_loopback = false;
                                UnicastIPAddressInformationCollection ipCollection = nic.GetIPProperties().UnicastAddresses;
                                foreach( UnicastIPAddressInformation ipAddress in ipCollection )
                                {
                                    if( IPAddress.IsLoopback( ipAddress.Address ) )
                                    {
                                        is_loopback = true;
                                        break;
                                    }
                                }

                                // ListOfInterfaces keys on the IPv6 interface index so that two
                                // adapters reporting the same index are not tried twice.
                                if (is_loopback == false && ListOfInterfaces.ContainsKey(ipv6_properties.Index) == false)
                                {
                                    ListOfInterfaces.Add(ipv6_properties.Index, ipv6_properties.Index);

                                    // strip interface index from start
                                    Match match_result = Regex.Match(_networkIPv6Info.IPAddress, @"[\w:]+");
                                    // Keeps the leading address (word characters and colons) and
                                    // appends the zone index. For example, "fe80::1%4" with index
                                    // 7 becomes "fe80::1%7". The object is changed in place, so
                                    // the last zone tried stays in _networkIPv6Info.
                                    _networkIPv6Info.IPAddress = match_result.Value + "%" + ipv6_properties.Index.ToString();

                                    // and change it
                                    if (device.ChangeConnection(_networkIPv6Info))
                                    {
                                        device.ConnectionInfo = _networkIPv6Info;

                                        isSuccessful = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    // The wait cursor is set inside the loop and restored only here, after all
                    // interfaces are tried or one succeeds.
                    this.Cursor = Cursors.Default;

                    if (!isSuccessful)
                    {
                        device.ChangeConnection(new DisconnectedInfo());
                        rbDisconnected.Checked = true;
                        returnValue = false;
                    }
                }
            }
            else if (rbSerialConn.Checked)
            {
                // Reconnects when the type differs or when only the port number changed. The cast
                // is only reached when the current connection is serial.
                if (device.ConnectionInfo.CommType != CommType.Serial ||
                    ((SerialInfo)device.ConnectionInfo).CommPort != _serialInfo.CommPort)
                {
                    if (!device.ChangeConnection(_serialInfo))
                    {
                        device.ChangeConnection(new DisconnectedInfo());
                        rbDisconnected.Checked = true;
                        returnValue = false;
                    }
                    else
                        device.ConnectionInfo = _serialInfo;
                }
            }
            else if (rbUSBConn.Checked)
            {
                // Any existing USB connection is kept as-is. A switch is attempted only from
                // another connection type.
                if (device.ConnectionInfo.CommType != CommType.USB)
                {
                    if (!device.ChangeConnection(_usbInfo))
                    {
                        device.ChangeConnection(new DisconnectedInfo());
                        rbDisconnected.Checked = true;
                        returnValue = false;
                    }
                }
            }

			return returnValue;
		}

		/// <summary>
		/// Extracts the number from the port name. For "COM3", the first match of the pattern is
		/// "3"; for "COM12", it is "12". int.Parse throws if the selected name contains no digits.
		/// </summary>
		private void cmbCommPort_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_serialInfo.CommPort =
				int.Parse(Regex.Match(cmbCommPort.SelectedItem.ToString(), @"[^A-Z]*\d+").Value);
		}

		#endregion

		#region TabControl_SelectedTabChanged
		/// <summary>
		/// Re-checks the network radios each time the Connection tab is opened, because parameter
		/// changes made on other tabs can invalidate them.
		/// </summary>
		private void TabControl_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
		{
			FpDevice device = ((FpDevice)_device);

			//Special treatment for the Disconnected tab.
			//Setting power up, warning, control on or control off will cause the active connection
			//to be changed to Disconnected but the radio button will not be updated because the
			//user haven't change it. This code will check that the active connection hasn't been
			//disabled since values through the controlset change, 
			if (e.Tab.Key.Equals("Connection") )
			{
                // Both network radios require an active LAN or WLAN option. A checked radio that
                // becomes disabled moves the selection to Disconnected.
                rbNetworkConn.Enabled = device.UserConfig.Options.IsLanActive || device.UserConfig.Options.IsWlanActive;
                rbNetworkIPv6Conn.Enabled = device.UserConfig.Options.IsLanActive || device.UserConfig.Options.IsWlanActive;
                if (rbNetworkConn.Enabled == false && rbNetworkConn.Checked == true)
                {
                    rbDisconnected.Checked = true;
                }
                if (rbNetworkIPv6Conn.Enabled == false && rbNetworkIPv6Conn.Checked == true)
                {
                    rbDisconnected.Checked = true;
                }

				if( device.UserConfig.Parameters.IpAddress.ToString().StartsWith("0.0.0.0"))
				{
					rbNetworkConn.Enabled = false;
                }
                if (IPV6Address.ValidAddress(device.UserConfig.Parameters.Ipv6Address.ToString()) == false)
                {
                    rbNetworkIPv6Conn.Enabled = false;
                }

				// The pictures and settings labels always mirror their radio's final enabled
				// state.
				networkPictureBox.Enabled = rbNetworkConn.Enabled;
                lblNetworkSettings.Enabled = rbNetworkConn.Enabled;
                networkIPv6PictureBox.Enabled = rbNetworkIPv6Conn.Enabled;
                lblNetworkIPv6Settings.Enabled = rbNetworkIPv6Conn.Enabled;
			}

            
		}
		#endregion

	   #region Battery
		/// <summary>
		/// Reads the battery parameters as strings. Nothing happens when the power tab was removed
		/// in RelateControlAndParameters.
		/// </summary>
		private void UpdateBatteryInfo()
		{
			if (_displayBatteryInfo)
			{
				Quabedor.Fingerprint.Core.Configuration.Configset configSet = ((FpDevice)_device).UserConfig;

				lblBatteryStatus.Text = (string)configSet.Parameters.BatteryStatus;
				lblBatteryChargingStatus.Text = (string)configSet.Parameters.BatteryChargingStatus;
				
				try
				{
					string voltage = (string)configSet.Parameters.BatteryVoltage;
					// The voltage is in tenths: the integer part is the value divided by 10 and
					// the decimal digit is the last character. For example, "123" gives "12.3 V".
					// Non-numeric or empty text throws, and the catch leaves the label blank.
					lblBatteryVoltage.Text = string.Format("{0}.{1} V", int.Parse(voltage) / 10, voltage[voltage.Length -1]);
				}
				catch
				{
					lblBatteryVoltage.Text = "";
				}
			}
		}
		#endregion

        #region USB
        private void rbUSBConn_CheckedChanged(object sender, EventArgs e)
        {
            // While USB is checked, the communication interface combo and its label (label12) are
            // disabled, and they are re-enabled when USB is unchecked.
            cmbCommInterface.Enabled = !((RadioButton)sender).Checked;
            label12.Enabled  = !((RadioButton)sender).Checked;
        }
        #endregion

		#endregion
    }
	#endregion
}
