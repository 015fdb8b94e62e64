/*
 * Settings dialog for an ESCPDevice, built on SubsystemDlgBase, with tabs for hardware options,
 * connection, power, display and interface. On Load it fills the two option lists and the device
 * facts, builds serial, network and USB connection data into three info fields, and checks the
 * radio button that matches the current connection. RelateControlAndParameters, an override of the
 * base, binds combos and text boxes to config parameters, and it removes the Display or Interface
 * tab when their parameters are inactive. Installing or removing an option changes the option
 * holders in UserConfig, then reloads both lists and the device facts. Accept and Apply first call
 * SetConnection and go on only if it returns true; the battery labels are refreshed on Load and
 * after Apply.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using Infragistics.Win;
using System.Text.RegularExpressions;
using Infragistics.Win.Misc;
using System.Runtime.CompilerServices;
using Infragistics.Win.UltraWinTabControl;
using System.Xml.Serialization;
using Quabedor.Shared;
using Quabedor.ESCP.Core.Device;
using Quabedor.ESCP.Core.Configuration.Option;

namespace Quabedor.ESCP.Core.UserInterface
{
    /// <summary>
    /// TabControl, errorProvider, ultraTabPageControl2, ultraTabSharedControlsPage2, _device,
    /// _relations and RemoveTab are used here but are not declared in this class, so they come from
    /// SubsystemDlgBase.
    /// </summary>
    public class SystemSubsystemDlg : SubsystemDlgBase
    {
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private ColumnHeader columnHeader9;
        private ColumnHeader columnHeader3;
        private ListView InstalledOptionSet;
        private ListView AvailOptionSet;
        private UltraButton RemoveOptionButton;
        private UltraButton InstallOptionButton;
        private UltraLabel lblAlias;
        private UltraLabel ultraLabelAliasText;
        private UltraLabel lblFirmware;
        private UltraLabel lblModel;
        private UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox1;
        private UltraTabPageControl ultraTabPageControl6;
        private PictureBox disconnectedPictureBox;
        private PictureBox serialPictureBox;
        private PictureBox networkPictureBox;
        private RadioButton rbDisconnected;
        private RadioButton rbNetworkConn;
        private RadioButton rbSerialConn;
        private Label lblSerialSettings;
        private Label lblNetworkSettings;
        private ComboBox cmbCommPort;
        private Label label1;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Serial settings built on Load. cmbCommPort_SelectedIndexChanged overwrites its CommPort,
        /// and SetConnection hands it to ChangeConnection.
        /// </summary>
        private SerialInfo _serialInfo;
        private Label label2;
        private UltraTabPageControl ultraTabPageControl3;
        private Label label3;
        private ComboBox cbSleepTimer;
        private Label label4;
        private ComboBox cbStandbyTimer;
        private Label lblUSBSettings;
        private PictureBox USBPictureBox;
        private RadioButton rbUSBConn;
        /// <summary>
        /// Network settings extracted from UserConfig on Load. SetConnection uses them when the
        /// network radio button is checked.
        /// </summary>
        private NetworkInfo _networkInfo;
        private Label label6;
        private Label label5;
        private Label label7;
        private Label lblBatteryChargingStatus;
        private Label lblBatteryStatus;
        private Label lblBatteryVoltage;
        private UltraTabPageControl ultraTabPageControl5;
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
        private UltraLabel lblLastTcomTime;
        private UltraLabel ultraLabel3;
        /// <summary>
        /// USB settings. They are copied from the live connection when it is USB, and otherwise
        /// extracted from UserConfig. An empty WindowsPrinterName disables the USB choice.
        /// </summary>
        private USBInfo _usbInfo;
        private UltraTabPageControl ultraTabPageControl7;
        private Label label12;
        private ComboBox cmbUSBKeyboard;
        private ComboBox cmbCommInterface;
        private UltraLabel lblHardwareVersion;
        private UltraLabel ultraLabel11;
        private GroupBox groupBoxFlash;
        private UltraLabel ultraLabel9;
        private UltraLabel ultraLabel5;
        private UltraLabel ultraLabel8;
        private UltraLabel lblFlash;
        private UltraLabel lblDownloadFlashFree;
        private UltraLabel lblDownloadFlash;
        private GroupBox groupBoxPrinthead;
        private UltraLabel ultraLabel2;
        private UltraLabel lblPrintheadTemp;
        private UltraLabel ultraLabel10;
        private UltraLabel lblPhRes;
        private UltraLabel ultraLabel12;
        private UltraLabel lblPhWidth;
        private UltraLabel ultraLabel7;
        private UltraLabel lblRam;
        private UltraLabel ultraLabel13;
        private Label lblVoltage2;
        private Label lblBatteryVoltage2;
        private Label lblBatteryChargingStatus2;
        private Label lblChargingState2;
        private Label lblBatteryStatus2;
        private Label lblStatus2;
        private Label label13;

        /// <summary>
        /// Builds only the controls, without passing a device or title to the base constructor.
        /// </summary>
        private SystemSubsystemDlg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passes the device and title to the base, then creates this dialog's controls.
        /// </summary>
        public SystemSubsystemDlg(Shared.IDevice device, string title)
            : base(device, title)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Disposes the designer component container, if one was created, before the base releases
        /// its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Tabs are keyed "HwOptions", "Connection", "Power", "Display" and "Interface".
        /// TabControl_SelectedTabChanged matches the "Connection" key by string, so renaming a key
        /// breaks that check. Text, sizes and positions come from the .resx resources through
        /// ApplyResources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemSubsystemDlg));
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.RemoveOptionButton = new Infragistics.Win.Misc.UltraButton();
            this.InstallOptionButton = new Infragistics.Win.Misc.UltraButton();
            this.InstalledOptionSet = new System.Windows.Forms.ListView();
            this.columnHeader9 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.AvailOptionSet = new System.Windows.Forms.ListView();
            this.columnHeader3 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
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
            this.lblBatteryStatus2 = new System.Windows.Forms.Label();
            this.lblStatus2 = new System.Windows.Forms.Label();
            this.lblVoltage2 = new System.Windows.Forms.Label();
            this.lblBatteryVoltage2 = new System.Windows.Forms.Label();
            this.lblBatteryChargingStatus2 = new System.Windows.Forms.Label();
            this.lblChargingState2 = new System.Windows.Forms.Label();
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
            this.lblFirmware = new Infragistics.Win.Misc.UltraLabel();
            this.lblModel = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.lblLastTcomTime = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.lblHardwareVersion = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.groupBoxFlash = new System.Windows.Forms.GroupBox();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.lblFlash = new Infragistics.Win.Misc.UltraLabel();
            this.lblDownloadFlashFree = new Infragistics.Win.Misc.UltraLabel();
            this.lblDownloadFlash = new Infragistics.Win.Misc.UltraLabel();
            this.groupBoxPrinthead = new System.Windows.Forms.GroupBox();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.lblPrintheadTemp = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.lblPhRes = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.lblPhWidth = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.lblRam = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.TabControl)).BeginInit();
            this.TabControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            this.ultraTabPageControl4.SuspendLayout();
            this.ultraTabPageControl6.SuspendLayout();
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
            this.groupBoxFlash.SuspendLayout();
            this.groupBoxPrinthead.SuspendLayout();
            this.SuspendLayout();
            // 
            // TabControl
            // 
            resources.ApplyResources(this.TabControl, "TabControl");
            this.TabControl.Controls.Add(this.ultraTabPageControl4);
            this.TabControl.Controls.Add(this.ultraTabPageControl6);
            this.TabControl.Controls.Add(this.ultraTabPageControl3);
            this.TabControl.Controls.Add(this.ultraTabPageControl5);
            this.TabControl.Controls.Add(this.ultraTabPageControl7);
            // 
            // TabControl.TabPageMargins
            // 
            this.TabControl.TabPageMargins.ForceSerialization = true;
            ultraTab1.Key = "HwOptions";
            ultraTab1.TabPage = this.ultraTabPageControl4;
            resources.ApplyResources(ultraTab1, "ultraTab1");
            ultraTab2.Key = "Connection";
            ultraTab2.TabPage = this.ultraTabPageControl6;
            resources.ApplyResources(ultraTab2, "ultraTab2");
            ultraTab3.Key = "Power";
            ultraTab3.TabPage = this.ultraTabPageControl3;
            resources.ApplyResources(ultraTab3, "ultraTab3");
            ultraTab4.Key = "Display";
            ultraTab4.TabPage = this.ultraTabPageControl5;
            resources.ApplyResources(ultraTab4, "ultraTab4");
            ultraTab5.Key = "Interface";
            ultraTab5.TabPage = this.ultraTabPageControl7;
            resources.ApplyResources(ultraTab5, "ultraTab5");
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
            // 
            // errorProvider
            // 
            resources.ApplyResources(this.errorProvider, "errorProvider");
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.ultraLabel7);
            this.ultraTabPageControl2.Controls.Add(this.lblRam);
            this.ultraTabPageControl2.Controls.Add(this.groupBoxPrinthead);
            this.ultraTabPageControl2.Controls.Add(this.groupBoxFlash);
            this.ultraTabPageControl2.Controls.Add(this.lblHardwareVersion);
            this.ultraTabPageControl2.Controls.Add(this.ultraLabel11);
            this.ultraTabPageControl2.Controls.Add(this.lblLastTcomTime);
            this.ultraTabPageControl2.Controls.Add(this.ultraLabel3);
            this.ultraTabPageControl2.Controls.Add(this.lblAlias);
            this.ultraTabPageControl2.Controls.Add(this.ultraLabelAliasText);
            this.ultraTabPageControl2.Controls.Add(this.lblFirmware);
            this.ultraTabPageControl2.Controls.Add(this.ultraLabel13);
            this.ultraTabPageControl2.Controls.Add(this.lblModel);
            this.ultraTabPageControl2.Controls.Add(this.ultraLabel1);
            this.ultraTabPageControl2.Controls.Add(this.ultraPictureBox1);
            resources.ApplyResources(this.ultraTabPageControl2, "ultraTabPageControl2");
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.RemoveOptionButton);
            this.ultraTabPageControl4.Controls.Add(this.InstallOptionButton);
            this.ultraTabPageControl4.Controls.Add(this.InstalledOptionSet);
            this.ultraTabPageControl4.Controls.Add(this.AvailOptionSet);
            resources.ApplyResources(this.ultraTabPageControl4, "ultraTabPageControl4");
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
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
            this.ultraTabPageControl3.Controls.Add(this.groupBox2);
            this.ultraTabPageControl3.Controls.Add(this.groupBox1);
            resources.ApplyResources(this.ultraTabPageControl3, "ultraTabPageControl3");
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.tbLowPower);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.cbSleepTimer);
            this.groupBox2.Controls.Add(this.cbStandbyTimer);
            this.groupBox2.Controls.Add(this.label4);
            resources.ApplyResources(this.groupBox2, "groupBox2");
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
            this.groupBox1.Controls.Add(this.lblBatteryStatus2);
            this.groupBox1.Controls.Add(this.lblStatus2);
            this.groupBox1.Controls.Add(this.lblVoltage2);
            this.groupBox1.Controls.Add(this.lblBatteryVoltage2);
            this.groupBox1.Controls.Add(this.lblBatteryChargingStatus2);
            this.groupBox1.Controls.Add(this.lblChargingState2);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.lblBatteryChargingStatus);
            this.groupBox1.Controls.Add(this.lblBatteryVoltage);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.lblBatteryStatus);
            this.groupBox1.Controls.Add(this.label5);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // lblBatteryStatus2
            // 
            resources.ApplyResources(this.lblBatteryStatus2, "lblBatteryStatus2");
            this.lblBatteryStatus2.Name = "lblBatteryStatus2";
            // 
            // lblStatus2
            // 
            resources.ApplyResources(this.lblStatus2, "lblStatus2");
            this.lblStatus2.Name = "lblStatus2";
            // 
            // lblVoltage2
            // 
            resources.ApplyResources(this.lblVoltage2, "lblVoltage2");
            this.lblVoltage2.Name = "lblVoltage2";
            // 
            // lblBatteryVoltage2
            // 
            resources.ApplyResources(this.lblBatteryVoltage2, "lblBatteryVoltage2");
            this.lblBatteryVoltage2.Name = "lblBatteryVoltage2";
            // 
            // lblBatteryChargingStatus2
            // 
            resources.ApplyResources(this.lblBatteryChargingStatus2, "lblBatteryChargingStatus2");
            this.lblBatteryChargingStatus2.Name = "lblBatteryChargingStatus2";
            // 
            // lblChargingState2
            // 
            resources.ApplyResources(this.lblChargingState2, "lblChargingState2");
            this.lblChargingState2.Name = "lblChargingState2";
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
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.cbDisplayContrast);
            this.groupBox3.Controls.Add(this.cbDisplayOrientation);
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
            // lblFirmware
            // 
            this.lblFirmware.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblFirmware, "lblFirmware");
            this.lblFirmware.Name = "lblFirmware";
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
            // lblLastTcomTime
            // 
            this.lblLastTcomTime.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblLastTcomTime, "lblLastTcomTime");
            this.lblLastTcomTime.Name = "lblLastTcomTime";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel3, "ultraLabel3");
            this.ultraLabel3.Name = "ultraLabel3";
            // 
            // lblHardwareVersion
            // 
            this.lblHardwareVersion.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblHardwareVersion, "lblHardwareVersion");
            this.lblHardwareVersion.Name = "lblHardwareVersion";
            // 
            // ultraLabel11
            // 
            this.ultraLabel11.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel11, "ultraLabel11");
            this.ultraLabel11.Name = "ultraLabel11";
            // 
            // groupBoxFlash
            // 
            this.groupBoxFlash.Controls.Add(this.ultraLabel9);
            this.groupBoxFlash.Controls.Add(this.ultraLabel5);
            this.groupBoxFlash.Controls.Add(this.ultraLabel8);
            this.groupBoxFlash.Controls.Add(this.lblFlash);
            this.groupBoxFlash.Controls.Add(this.lblDownloadFlashFree);
            this.groupBoxFlash.Controls.Add(this.lblDownloadFlash);
            resources.ApplyResources(this.groupBoxFlash, "groupBoxFlash");
            this.groupBoxFlash.Name = "groupBoxFlash";
            this.groupBoxFlash.TabStop = false;
            // 
            // ultraLabel9
            // 
            this.ultraLabel9.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel9, "ultraLabel9");
            this.ultraLabel9.Name = "ultraLabel9";
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel5, "ultraLabel5");
            this.ultraLabel5.Name = "ultraLabel5";
            // 
            // ultraLabel8
            // 
            this.ultraLabel8.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel8, "ultraLabel8");
            this.ultraLabel8.Name = "ultraLabel8";
            // 
            // lblFlash
            // 
            this.lblFlash.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblFlash, "lblFlash");
            this.lblFlash.Name = "lblFlash";
            // 
            // lblDownloadFlashFree
            // 
            this.lblDownloadFlashFree.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblDownloadFlashFree, "lblDownloadFlashFree");
            this.lblDownloadFlashFree.Name = "lblDownloadFlashFree";
            // 
            // lblDownloadFlash
            // 
            this.lblDownloadFlash.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblDownloadFlash, "lblDownloadFlash");
            this.lblDownloadFlash.Name = "lblDownloadFlash";
            // 
            // groupBoxPrinthead
            // 
            this.groupBoxPrinthead.Controls.Add(this.ultraLabel2);
            this.groupBoxPrinthead.Controls.Add(this.lblPrintheadTemp);
            this.groupBoxPrinthead.Controls.Add(this.ultraLabel10);
            this.groupBoxPrinthead.Controls.Add(this.lblPhRes);
            this.groupBoxPrinthead.Controls.Add(this.ultraLabel12);
            this.groupBoxPrinthead.Controls.Add(this.lblPhWidth);
            resources.ApplyResources(this.groupBoxPrinthead, "groupBoxPrinthead");
            this.groupBoxPrinthead.Name = "groupBoxPrinthead";
            this.groupBoxPrinthead.TabStop = false;
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
            this.ultraLabel2.Name = "ultraLabel2";
            // 
            // lblPrintheadTemp
            // 
            this.lblPrintheadTemp.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblPrintheadTemp, "lblPrintheadTemp");
            this.lblPrintheadTemp.Name = "lblPrintheadTemp";
            // 
            // ultraLabel10
            // 
            this.ultraLabel10.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel10, "ultraLabel10");
            this.ultraLabel10.Name = "ultraLabel10";
            // 
            // lblPhRes
            // 
            this.lblPhRes.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblPhRes, "lblPhRes");
            this.lblPhRes.Name = "lblPhRes";
            // 
            // ultraLabel12
            // 
            this.ultraLabel12.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel12, "ultraLabel12");
            this.ultraLabel12.Name = "ultraLabel12";
            // 
            // lblPhWidth
            // 
            this.lblPhWidth.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblPhWidth, "lblPhWidth");
            this.lblPhWidth.Name = "lblPhWidth";
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel7, "ultraLabel7");
            this.ultraLabel7.Name = "ultraLabel7";
            // 
            // lblRam
            // 
            this.lblRam.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblRam, "lblRam");
            this.lblRam.Name = "lblRam";
            // 
            // ultraLabel13
            // 
            this.ultraLabel13.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel13, "ultraLabel13");
            this.ultraLabel13.Name = "ultraLabel13";
            // 
            // $this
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
            this.groupBoxFlash.ResumeLayout(false);
            this.groupBoxPrinthead.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Fills the labels for model, firmware, alias, memory, flash, hardware version, printhead
        /// and image. It is called again after each install or remove, because RAM, flash and
        /// printhead are read from the installed options.
        /// </summary>
        private void LoadDeviceInfo()
        {
            OptionSetBase.GetOptionsInAssembly();
            ESCPDevice escp = (ESCPDevice)_device;
            lblModel.Text = escp.DeviceInfo.Model;
            lblFirmware.Text = escp.DeviceInfo.Firmware;
            // Falls back to the firmware string when the alias is empty.
            lblAlias.Text = (escp.DeviceInfo.GetAlias().Length > 0) ? escp.DeviceInfo.GetAlias() : escp.DeviceInfo.Firmware;
            lblRam.Text = escp.UserConfig.Options.GetRamSize().ToString() + " MB";
            lblFlash.Text = escp.UserConfig.Options.GetFlashSize().ToString() + " MB";
            
            // Converts bytes to megabytes. For example, 3,145,728 / 1,048,576 = 3.0, which the
            // "##.#" format prints as "3".
            double flash = (escp.UserConfig.Parameters.DownloadFlash.Value) / (1024.0 * 1024.0);
            lblDownloadFlash.Text = flash.ToString("##.#") + " MB";
            double flashFree = (escp.UserConfig.Parameters.DownloadFlashFree.Value) / (1024.0 * 1024.0);
            // Below 1 MB, "##.#" would drop the leading zero: 0.5 would print as ".5", and 0 as an
            // empty string. So "0.00" is used instead, which gives "0.50" and "0.00".
            if (flashFree < 1.0)
            lblDownloadFlashFree.Text = flashFree.ToString("0.00") + " MB";
            else
                lblDownloadFlashFree.Text = flashFree.ToString("##.#") + " MB";
            lblHardwareVersion.Text = escp.UserConfig.Parameters.HardwareVersion.ToString();

            lblPrintheadTemp.Text = escp.UserConfig.Parameters.PrintHeadTemp.ToString();

            Quabedor.ESCP.Core.Configuration.Option.IPrinthead head = escp.UserConfig.Options.GetPrinthead();
            if (head != null)
            {
                // The resolution is truncated to an int before formatting. For example, 203.2
                // becomes "203 dpi".
                lblPhRes.Text = String.Format("{0} dpi", ((int)head.ResolutionDotsPerInch).ToString());
                // Placeholder {1} comes first, so the label shows dots, then millimetres. For
                // example, WidthDots 832 and WidthMillimeter 104 give "832/104". The n0 format
                // rounds to a whole number and adds group separators.
                lblPhWidth.Text = string.Format("{1}/{0}",
                        (head).WidthMillimeter.ToString("n0"),
                        ((head).WidthDots).ToString());
            }

            // Without a device image, the picture from the resources set in InitializeComponent
            // stays in place.
            if (escp.DeviceInfo.Image != null)
            {
                ultraPictureBox1.Image = escp.DeviceInfo.Image;
            }
        }
        /// <summary>
        /// Rebuilds the installable list from scratch. Each item's Tag holds the option object,
        /// which InstallOptionButton_Click reads back. Options whose Browsable flag is false are
        /// left out, and the ascending Sorting orders the items by name.
        /// </summary>
        private void LoadAvailableOptionsList()
        {
            ESCPDevice escp = (ESCPDevice)_device;
            AvailOptionSet.Items.Clear();
            ListViewItem item;
            foreach (Core.Configuration.Option.IOption option in escp.UserConfig.Options.GetInstallableOptions())
            {
                item = new ListViewItem(option.Name);
                item.Tag = option;
                // Browsable is read through a cast to OptionBase. An option of any other type
                // would throw InvalidCastException here.
                if (((Core.Configuration.Option.OptionBase)option).Browsable)
                AvailOptionSet.Items.Add(item);
            }
        }
        /// <summary>
        /// Same as LoadAvailableOptionsList, but for the installed options.
        /// RemoveOptionButton_Click reads each item's Tag.
        /// </summary>
        private void LoadInstalledOptionsList()
        {
            ESCPDevice escp = (ESCPDevice)_device;
            InstalledOptionSet.Items.Clear();
            ListViewItem item;
            foreach (Core.Configuration.Option.IOption option in escp.UserConfig.Options.GetInstalledOptions())
            {
                item = new ListViewItem(option.Name);
                item.Tag = option;
                if (((Core.Configuration.Option.OptionBase)option).Browsable)
                InstalledOptionSet.Items.Add(item);
            }
        }
        /// <summary>
        /// Each _relations entry pairs a control with a config parameter. A control's parameter is
        /// only added when its Active flag allows it. Inactive groups are hidden, or their whole
        /// tab is removed.
        /// </summary>
        protected override void RelateControlAndParameters()
        {
            // The Active flag of DisplayOrientation decides both display relations and whether the
            // Display tab is kept.
            Configuration.Configset configset = ((ESCPDevice)_device).UserConfig;
            // In system subsystem the displayContrast and displayOrientation is optional
            if (configset.Parameters.DisplayOrientation.Active)
            {
                _relations.Add(cbDisplayOrientation, configset.Parameters.DisplayOrientation);
                _relations.Add(cbDisplayContrast, configset.Parameters.DisplayContrast);
            }
            else
            {
                RemoveTab(ultraTabPageControl5.Tab);
            }
            //SleepTimer, StandbyTimer is opional
            if (configset.Parameters.SleepTimer.Active)
            {
                _relations.Add(cbSleepTimer, configset.Parameters.SleepTimer);
                _relations.Add(cbStandbyTimer, configset.Parameters.StandbyTimer);
            }
            else
            {
                // Hide sleep and standby controls
                cbSleepTimer.Visible = false;
                cbStandbyTimer.Visible = false;
                label3.Visible = false;
                label4.Visible = false;
            }
            // LowPower and LastTcomTime are bound with no Active check.
            _relations.Add(tbLowPower, configset.Parameters.LowPower);
            _relations.Add(lblLastTcomTime, configset.Parameters.LastTcomTime);

            // The Interface tab is kept when at least one of UsbKeyboard or ComInterface is
            // active. Otherwise the tab is removed. Inside that branch, each combo and its label
            // are bound or hidden depending on the other parameter's Active flag.
            if (configset.Parameters.UsbKeyboard.Active || configset.Parameters.ComInterface.Active)
            { 
                if (configset.Parameters.UsbKeyboard.Active)
                    _relations.Add(cmbCommInterface, configset.Parameters.ComInterface);
                else
                {
                    cmbCommInterface.Visible = false;
                    label12.Visible = false;
                }
                if (configset.Parameters.ComInterface.Active)
                    _relations.Add(cmbUSBKeyboard, configset.Parameters.UsbKeyboard);
                else
                {
                    cmbUSBKeyboard.Visible = false;
                    label13.Visible = false;
                }
            }
            else
            {
                RemoveTab(ultraTabPageControl7.Tab);
            }
        
        }

        /// <summary>
        /// The order matters. _serialInfo must be assigned before the port combo is filled, because
        /// setting SelectedIndex raises cmbCommPort_SelectedIndexChanged, which writes into
        /// _serialInfo.
        /// </summary>
        private void SystemSubsystemDlg_Load(object sender, System.EventArgs e)
        {
            Shared.Images.MultiIcon icon = new Shared.Images.MultiIcon("NetworkWiz");
            // ToBitmap returns a separate Bitmap, so the icon can be disposed as soon as the
            // picture box has its image.
            System.Drawing.Icon ot = icon.buildIcon(2);
            networkPictureBox.Image = ot.ToBitmap();
            ot.Dispose();
            
            icon = new Shared.Images.MultiIcon("USB");
            ot = icon.buildIcon(2);
            USBPictureBox.Image = ot.ToBitmap();
            ot.Dispose();

            icon = new Shared.Images.MultiIcon("Serial");
            ot = icon.buildIcon(2);
            serialPictureBox.Image = ot.ToBitmap();
            ot.Dispose();

            icon = new Shared.Images.MultiIcon("Disconnected");
            ot = icon.buildIcon(2);
            disconnectedPictureBox.Image = ot.ToBitmap();
            ot.Dispose();

            LoadAvailableOptionsList();
            LoadInstalledOptionsList();
            LoadDeviceInfo();

            ESCPDevice escp = (ESCPDevice)_device;
            // Options can only be installed or removed while the device is disconnected. The
            // selection handlers also check this rule.
            if (escp.ConnectionInfo.CommType != CommType.Disconnected)
            {
                InstallOptionButton.Enabled = false;
                RemoveOptionButton.Enabled = false;
            }
            // View Network Connection only if the printer has LAN
            if (!escp.UserConfig.Options.IsWlanActive)
            {
                lblNetworkSettings.Visible = false;
                rbNetworkConn.Visible = false;
                networkPictureBox.Visible = false;
            }
            // Uses the live serial port number when connected over serial, otherwise 0. For
            // example, a COM3 connection passes "3" to ExtractSerialInfo.
            int comPort = (_device.CurrentConnection.CommType == CommType.Serial) ? ((SerialInfo)_device.CurrentConnection).CommPort : 0;
            _serialInfo = escp.ExtractSerialInfo(escp.UserConfig, comPort.ToString());
            _networkInfo = escp.ExtractNetworkInfo(escp.UserConfig);
            lblNetworkSettings.Text = _networkInfo.ToString();
            // Gives a summary such as "9600, 8, 1, None" followed by a flow-control line. DataBits
            // and StopBits are shown as their integer values.
            lblSerialSettings.Text = _serialInfo.BaudRate + ", " + ((int)_serialInfo.DataBits) + ", " + ((int)_serialInfo.StopBits) + ", " + _serialInfo.Parity + "\nFlow control: " + _serialInfo.FlowControl;
            int index = 0;
            int seleceted_index = 0;
            if (_device.CurrentConnection.CommType == CommType.Serial) 
                seleceted_index = ((SerialInfo)_device.CurrentConnection).CommPort;
            // get com ports
            cmbCommPort.Items.Clear();
            foreach (Communication.Utilities.PortInfo portInfo in GetCommPorts())
            {
                cmbCommPort.Items.Add(portInfo.Name);
                // Selects the entry whose name equals "COM" plus the current port number. For
                // example, port 3 matches "COM3".
                if (string.Format("COM{0}", seleceted_index).Equals(portInfo.Name))
                {
                    cmbCommPort.SelectedIndex = index;
                }
                index++;
            }
            if (cmbCommPort.SelectedIndex == -1 && cmbCommPort.Items.Count > 0)
                cmbCommPort.SelectedIndex = 0;
            // get usb ports

            if (escp.ConnectionInfo.CommType == CommType.USB)
            {
                // For a live USB connection, the name, VidPid and CPU are copied from it rather
                // than read from the configuration.
                string wpn = ((USBInfo)escp.ConnectionInfo).WindowsPrinterName;
                _usbInfo = new USBInfo(wpn);
                _usbInfo.VidPid = ((USBInfo)escp.ConnectionInfo).VidPid;
                _usbInfo.CPU = ((USBInfo)escp.ConnectionInfo).CPU;
            }
            else
            {
                _usbInfo = escp.ExtractUSBInfo(escp.UserConfig);   
            }
            lblUSBSettings.Text = _usbInfo.WindowsPrinterName;
            // Without a Windows printer name, the USB choice cannot be selected.
            if (lblUSBSettings.Text.Length == 0)
            {
                rbUSBConn.Enabled = false;
                lblUSBSettings.Enabled = false;
                USBPictureBox.Enabled = false;
            }

            // Checking a radio button raises its CheckedChanged handler, so checking rbSerialConn
            // here also enables the port combo. A USB connection whose radio button is disabled is
            // shown as Disconnected instead.
            if (escp.ConnectionInfo.CommType == CommType.Disconnected)
                rbDisconnected.Checked = true;
            else if (escp.ConnectionInfo.CommType == CommType.Serial)
                rbSerialConn.Checked = true;
            else if (escp.ConnectionInfo.CommType == CommType.Network)
                rbNetworkConn.Checked = true;
            else if (escp.ConnectionInfo.CommType == CommType.USB)
            {
                if (rbUSBConn.Enabled == true)
                    rbUSBConn.Checked = true;
                else
                    rbDisconnected.Checked = true;
            }
            UpdateBatteryInfo();
        }
        /// <summary>
        /// Selecting an available option always disables Remove, so only one of the two buttons can
        /// be active at a time. Install is enabled only while disconnected and an item is selected.
        /// </summary>
        private void AvailOptions_SelectedIndexChanged(object sender, EventArgs e)
        {
            ESCPDevice escp = (ESCPDevice)_device;
            if (escp.ConnectionInfo.CommType == CommType.Disconnected)
                InstallOptionButton.Enabled = (AvailOptionSet.SelectedItems.Count > 0);
            RemoveOptionButton.Enabled = false;
        }

        /// <summary>
        /// Mirror of AvailOptions_SelectedIndexChanged: Remove is enabled only while disconnected
        /// and an installed item is selected, and Install is turned off.
        /// </summary>
        private void InstalledOptions_SelectedIndexChanged(object sender, EventArgs e)
        {
            ESCPDevice escp = (ESCPDevice)_device;
            if (escp.ConnectionInfo.CommType == CommType.Disconnected)
                RemoveOptionButton.Enabled = (InstalledOptionSet.SelectedItems.Count > 0);
            InstallOptionButton.Enabled = false;
        }

        /// <summary>
        /// Finds the holder that contains the selected option and uninstalls it. If no holder is
        /// found, nothing changes. After a removal, both lists and the device facts are reloaded,
        /// since memory and printhead values depend on the options.
        /// </summary>
        private void RemoveOptionButton_Click(object sender, EventArgs e)
        {
            ESCPDevice escp = (ESCPDevice)_device;
            if (InstalledOptionSet.SelectedItems.Count > 0)
            {
                Core.Configuration.Option.IOption option = (Core.Configuration.Option.IOption)InstalledOptionSet.SelectedItems[0].Tag;
                Quabedor.ESCP.Core.Configuration.Option.IHolder optionHolder = escp.UserConfig.Options.OptionHolders.GetOptionHolderByOption(option);
                if (optionHolder != null)
                {
                    optionHolder.UnInstall();
                    LoadAvailableOptionsList();
                    LoadInstalledOptionsList();
                    LoadDeviceInfo();
                }
            }
        }

        /// <summary>
        /// Installs the selected option into the first free holder. A null holder means no free
        /// slot, and the click then does nothing. Both lists and the device facts are then
        /// reloaded.
        /// </summary>
        private void InstallOptionButton_Click(object sender, EventArgs e)
        {
            ESCPDevice escp = (ESCPDevice)_device;
            if (AvailOptionSet.SelectedItems.Count > 0)
            {
                Core.Configuration.Option.IOption option = (Core.Configuration.Option.IOption)AvailOptionSet.SelectedItems[0].Tag;
                Quabedor.ESCP.Core.Configuration.Option.IHolder optionHolder = escp.UserConfig.Options.OptionHolders.GetFirstFreeOptionHolder(option);
                if (optionHolder != null)
                {
                    optionHolder.Install(option);
                    LoadAvailableOptionsList();
                    LoadInstalledOptionsList();
                    LoadDeviceInfo();
                }
            }
        }
        private void radioButton1_CheckedChanged(object sender, System.EventArgs e)
        {
            // This handler runs on both check and uncheck. The combo and its label therefore
            // follow the serial radio button's state in both directions.
            cmbCommPort.Enabled = label1.Enabled =((RadioButton)(sender)).Checked;
        }
        private void radioButton2_CheckedChanged(object sender, System.EventArgs e)
        {
        }
        private void radioButton3_CheckedChanged(object sender, System.EventArgs e)
        {
        }
        /// <summary>
        /// If SetConnection returns false, the dialog stays open with Disconnected checked, and
        /// Accept is not called.
        /// </summary>
        protected override void AcceptButton_Click(object sender, EventArgs e)
        {
            if (SetConnection())
            {
                Close();
                ((IDialog)_device).Accept();
            }
        }

        /// <summary>
        /// When SetConnection has left the device disconnected, Accept is called instead of Apply.
        /// The battery labels are then refreshed for the new connection state.
        /// </summary>
        protected override void ApplyButton_Click(object sender, EventArgs e)
        {
            if (SetConnection())
            {
                if (_device.CurrentConnection.CommType != CommType.Disconnected)
                    ((IDialog)_device).Apply();
                else
                    ((IDialog)_device).Accept();
                UpdateBatteryInfo();
            }
        }
        /// <summary>
        /// Returns the serial ports from Communication.Utilities. Load uses it to fill cmbCommPort.
        /// </summary>
        private Communication.Utilities.PortInfo[] GetCommPorts()
        {
            return Communication.Utilities.GetSerialPort();
        }
        /// <summary>
        /// Reconnects only when the selected type, or for serial the port, differs from the current
        /// one. If a change fails, the device is set to Disconnected, the Disconnected radio is
        /// checked and false is returned. Choosing Disconnected always returns true.
        /// </summary>
        private bool SetConnection()
        {
            bool sucessfully = true;
            ESCPDevice escp = (ESCPDevice)_device;
            if (rbDisconnected.Checked)
            {
                if (escp.ConnectionInfo.CommType != CommType.Disconnected)
                    escp.ChangeConnection(new Shared.DisconnectedInfo());
            }
            else if (rbNetworkConn.Checked)
            {
                // Only a change of type triggers a reconnect. A device already on the network is
                // not reconnected, even if _networkInfo differs.
                if (!(escp.ConnectionInfo.CommType == CommType.Network))
                    if (!escp.ChangeConnection(_networkInfo))
                    {
                        escp.ChangeConnection(new Shared.DisconnectedInfo());
                        rbDisconnected.Checked = true;
                        sucessfully = false;
                    }
            }
            else if (rbSerialConn.Checked)
            {
                // Serial also reconnects when only the port changes. For example, going from COM3
                // to COM4 calls ChangeConnection with the new port.
                if (escp.ConnectionInfo.CommType != CommType.Serial ||
                    ((SerialInfo)escp.ConnectionInfo).CommPort != _serialInfo.CommPort)
                    if (!escp.ChangeConnection(_serialInfo))
                    {
                        escp.ChangeConnection(new Shared.DisconnectedInfo());
                        rbDisconnected.Checked = true;
                        sucessfully = false;
                    }
                    else
                        escp.ConnectionInfo = _serialInfo;
            }
            else if (rbUSBConn.Checked)
            {
                // Like network, USB reconnects only when the current type is not USB.
                if (escp.ConnectionInfo.CommType != CommType.USB)
                    if (!escp.ChangeConnection(_usbInfo))
                    {
                        escp.ChangeConnection(new Shared.DisconnectedInfo());
                        rbDisconnected.Checked = true;
                        sucessfully = false;
                    }
            }
            return sucessfully;
        }

        /// <summary>
        /// The regex pulls the digits out of the port name. For "COM12", the letters cannot start a
        /// match, so the match begins at '1' and "12" is parsed to 12. A name with no digits gives
        /// an empty match, and int.Parse then throws FormatException.
        /// </summary>
        private void cmbCommPort_SelectedIndexChanged(object sender, EventArgs e)
        {
            _serialInfo.CommPort = int.Parse(System.Text.RegularExpressions.Regex.Match(cmbCommPort.SelectedItem.ToString(), "[^A-Z]*\\d+").Value);
        }
        /// <summary>
        /// LAN support is read again each time the Connection tab is opened, so an option installed
        /// on HwOptions takes effect here. If the network radio button becomes disabled while
        /// checked, the choice moves to Disconnected.
        /// </summary>
        private void TabControl_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            ESCPDevice escp = (ESCPDevice)_device;
            if (e.Tab.Key.Equals("Connection"))
            {
                rbNetworkConn.Enabled = escp.UserConfig.Options.IsLanActive;
                if (!rbNetworkConn.Enabled && rbNetworkConn.Checked)
                    rbDisconnected.Checked = true;  
            }
        }

        /// <summary>
        /// While connected, the single-battery parameters take priority over Battery1 for the first
        /// row, and they hide the second row. Battery2 fills the second row on its own. While
        /// disconnected, every battery label is cleared. Nothing in this method makes a hidden
        /// label visible again.
        /// </summary>
        private void UpdateBatteryInfo()
        {
            Configuration.Configset configset = ((ESCPDevice)_device).UserConfig;
            if (_device.CurrentConnection.CommType != CommType.Disconnected)
            {
                string[] pv;
                if (configset.Parameters.BatteryStatus.Active)
                {
                    pv = configset.Parameters.BatteryStatus.GetPresentationValues();
                    // Value is used as an index into the presentation strings. For example, Value
                    // 2 shows the third entry.
                    lblBatteryStatus.Text = pv[(configset.Parameters.BatteryStatus.Value)];
                    lblStatus2.Visible = false;
                    lblBatteryStatus2.Visible = false;
                }
                else if (configset.Parameters.Battery1Status.Active)
                {
                    pv = configset.Parameters.Battery1Status.GetPresentationValues();
                    lblBatteryStatus.Text = pv[(configset.Parameters.Battery1Status.Value)];
                }
                if (configset.Parameters.Battery2Status.Active)
                {
                    pv = configset.Parameters.Battery2Status.GetPresentationValues();
                    lblBatteryStatus2.Text = pv[(configset.Parameters.Battery2Status.Value)];
                }

                if (configset.Parameters.BatteryChargingStatus.Active)
                {
                    pv = configset.Parameters.BatteryChargingStatus.GetPresentationValues();
                    lblBatteryChargingStatus.Text = pv[(configset.Parameters.BatteryChargingStatus.Value)];
                    lblChargingState2.Visible = false;
                    lblBatteryChargingStatus2.Visible = false;
                }
                else if (configset.Parameters.Battery1ChargingStatus.Active)
                {
                    pv = configset.Parameters.Battery1ChargingStatus.GetPresentationValues();
                    lblBatteryChargingStatus.Text = pv[(configset.Parameters.Battery1ChargingStatus.Value)];
                }

                if (configset.Parameters.Battery2ChargingStatus.Active)
                {
                    pv = configset.Parameters.Battery2ChargingStatus.GetPresentationValues();
                    lblBatteryChargingStatus2.Text = pv[(configset.Parameters.Battery2ChargingStatus.Value)];
                }

                if (configset.Parameters.BatteryVoltage.Active)
                {
                    // The explicit cast to string turns the voltage parameter into its display
                    // text.
                    lblBatteryVoltage.Text = (string)configset.Parameters.BatteryVoltage;
                    lblVoltage2.Visible = false;
                    lblBatteryVoltage2.Visible = false;
                }
                else if (configset.Parameters.Battery1Voltage.Active)
                {
                    lblBatteryVoltage.Text = (string)configset.Parameters.Battery1Voltage;
                }
                if (configset.Parameters.Battery2Voltage.Active)
                {
                    lblBatteryVoltage2.Text = (string)configset.Parameters.Battery2Voltage;
                }
            }
            else
            {
                lblBatteryStatus.Text = "";
                lblBatteryStatus2.Text = "";
                lblBatteryVoltage.Text = "";
                lblBatteryVoltage2.Text = "";
                lblBatteryChargingStatus.Text = "";
                lblBatteryChargingStatus2.Text = "";
                // When disconnected, the second-battery row is hidden only if Battery2Status is
                // inactive. Otherwise it stays visible but empty.
                if (!configset.Parameters.Battery2Status.Active)
                {
                    lblStatus2.Visible = false;
                    lblBatteryStatus2.Visible = false;
                    lblChargingState2.Visible = false;
                    lblBatteryChargingStatus2.Visible = false;
                    lblVoltage2.Visible = false;
                    lblBatteryVoltage2.Visible = false;
                }
            }
        }
    }
}
