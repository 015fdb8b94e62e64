/*
 * Builds and drives a tabbed dialog for editing the serial settings (baud rate, parity, data bits,
 * stop bits and host handshake) of up to five UARTs, with one tab, one group of drop-down lists
 * and one factory default button per UART. The designer code creates the five tabs with the keys
 * "uart1" to "uart5" and wires the Load and button Click handlers. On load, the tabs for UARTs 2
 * to 5 are shown or hidden from the device's user configuration options.
 * RelateControlAndParameters reads the same option flags to pair each visible drop-down list with
 * its configuration parameter in the base class's _relations. Every factory default button
 * forwards to the base class's shared FactoryDefault_Click handler.
 */
namespace Quabedor.DALDEBEX.Core.UserInterface
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Infragistics.Win.UltraWinTabControl;
    using Quabedor.DALDEBEX.Core.Configuration;
    using Quabedor.Fingerprint.Core;

    /// <summary>
    /// Serialcomm subsystem dialog.
    /// </summary>
    public class SerialcommSubsystemDlg : SubsystemDlgBase
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Groupbox1 text.
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;

        /// <summary>
        /// Label text.
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;

        /// <summary>
        /// Label text.
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;

        /// <summary>
        /// Label text.
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;

        /// <summary>
        /// Label text.
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;

        /// <summary>
        /// Parameters groupbox.
        /// </summary>
        private Infragistics.Win.Misc.UltraGroupBox Group1;

        /// <summary>
        /// Host Handshake combobox.
        /// </summary>
        private ComboBox HostHandshake;

        /// <summary>
        /// Stop bits combobox.
        /// </summary>
        private ComboBox Stopbits;

        /// <summary>
        /// Parity combobox.
        /// </summary>
        private ComboBox Parity;

        /// <summary>
        /// Data bits combobox.
        /// </summary>
        private ComboBox Databits;

        /// <summary>
        /// Baudrate combobox.
        /// </summary>
        private ComboBox Baudrate;

        /// <summary>
        /// Groupbox2.
        /// </summary>
        private Infragistics.Win.Misc.UltraGroupBox Group2;

        /// <summary>
        /// Host2 comboboxes.
        /// </summary>
        private ComboBox HostHandshake2;

        /// <summary>
        /// Stop2 comboboxes.
        /// </summary>
        private ComboBox Stopbits2;

        /// <summary>
        /// Parity2 comboboxes.
        /// </summary>
        private ComboBox Parity2;

        /// <summary>
        /// Databit2 comboboxes.
        /// </summary>
        private ComboBox Databits2;

        /// <summary>
        /// Baudrate2 comboboxes.
        /// </summary>
        private ComboBox Baudrate2;

        /// <summary>
        /// Labels groupbox2.
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel ultraLabel15;

        /// <summary>
        /// Labels groupbox2.
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel ultraLabel16;

        /// <summary>
        /// Labels groupbox2.
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel ultraLabel17;

        /// <summary>
        /// Labels groupbox2.
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel ultraLabel18;

        /// <summary>
        /// Labels groupbox2.
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel ultraLabel19;

        /// <summary>
        /// Parameters groupbox3.
        /// </summary>
        private Infragistics.Win.Misc.UltraGroupBox Group3;

        /// <summary>
        /// Host 3 comboboxes.
        /// </summary>
        private ComboBox HostHandshake3;

        /// <summary>
        /// Stop 3 comboboxes.
        /// </summary>
        private ComboBox Stopbits3;

        /// <summary>
        /// Parity 3 comboboxes.
        /// </summary>
        private ComboBox Parity3;

        /// <summary>
        /// Databit 3 comboboxes.
        /// </summary>
        private ComboBox Databits3;

        /// <summary>
        /// Baudrate 3 comboboxes.
        /// </summary>
        private ComboBox Baudrate3;

        /// <summary>
        /// Labels groupbox3.
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel ultraLabel26;

        /// <summary>
        /// Labels groupbox3.
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel ultraLabel27;

        /// <summary>
        /// Labels groupbox3.
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel ultraLabel28;

        /// <summary>
        /// Labels groupbox3.
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel ultraLabel29;

        /// <summary>
        /// Labels groupbox3.
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel ultraLabel30;

        /// <summary>
        /// Parameters groupbox4.
        /// </summary>
        private Infragistics.Win.Misc.UltraGroupBox Group4;

        /// <summary>
        /// Host 4 comboboxes.
        /// </summary>
        private ComboBox HostHandshake4;

        /// <summary>
        /// Stop 4 comboboxes.
        /// </summary>
        private ComboBox Stopbits4;

        /// <summary>
        /// Parity 4 comboboxes.
        /// </summary>
        private ComboBox Parity4;

        /// <summary>
        /// Databit 4 comboboxes.
        /// </summary>
        private ComboBox Databits4;

        /// <summary>
        /// Baudrate 4 comboboxes.
        /// </summary>
        private ComboBox Baudrate4;

        /// <summary>
        /// Labels groupbox4.
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel ultraLabel37;

        /// <summary>
        /// Labels groupbox4.
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel ultraLabel38;

        /// <summary>
        /// Labels groupbox4.
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel ultraLabel39;

        /// <summary>
        /// Labels groupbox4.
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel ultraLabel40;

        /// <summary>
        /// Labels groupbox4.
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel ultraLabel41;

        /// <summary>
        /// Parameters groupbox5.
        /// </summary>
        private Infragistics.Win.Misc.UltraGroupBox Group5;

        /// <summary>
        /// Host 5 comboboxes.
        /// </summary>
        private ComboBox HostHandshake5;

        /// <summary>
        /// Stop 5 comboboxes.
        /// </summary>
        private ComboBox Stopbits5;

        /// <summary>
        /// Parity 5 comboboxes.
        /// </summary>
        private ComboBox Parity5;

        /// <summary>
        /// Databit 5 comboboxes.
        /// </summary>
        private ComboBox Databits5;

        /// <summary>
        /// Baudrate 5 comboboxes.
        /// </summary>
        private ComboBox Baudrate5;

        /// <summary>
        /// Labels groupbox5.
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel ultraLabel48;

        /// <summary>
        /// Labels groupbox5.
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel ultraLabel49;

        /// <summary>
        /// Labels groupbox5.
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel ultraLabel50;

        /// <summary>
        /// Labels groupbox5.
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel ultraLabel52;

        /// <summary>
        /// Labels groupbox5.
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel ultraLabel53;

        /// <summary>
        /// Tab page uart2.
        /// </summary>
        private UltraTabPageControl ultraTabPageControl3;

        /// <summary>
        /// Tab page uart3.
        /// </summary>
        private UltraTabPageControl ultraTabPageControl4;

        /// <summary>
        /// Tab page uart4.
        /// </summary>
        private UltraTabPageControl ultraTabPageControl5;

        /// <summary>
        /// Tab page uart5.
        /// </summary>
        private UltraTabPageControl ultraTabPageControl6;

        /// <summary>
        /// Tab page uart1.
        /// </summary>
        private UltraTabPageControl ultraTabPageControl7;

        /// <summary>
        /// Factory default button.
        /// </summary>
        private Infragistics.Win.Misc.UltraButton FactoryDefaultButton;

        /// <summary>
        /// Factory default button 2.
        /// </summary>
        private Infragistics.Win.Misc.UltraButton FactoryDefaultButton2;

        /// <summary>
        /// Factory default button 3.
        /// </summary>
        private Infragistics.Win.Misc.UltraButton FactoryDefaultButton3;

        /// <summary>
        /// Factory default button 4.
        /// </summary>
        private Infragistics.Win.Misc.UltraButton FactoryDefaultButton4;

        /// <summary>
        /// Factory default button 5.
        /// </summary>
        private Infragistics.Win.Misc.UltraButton FactoryDefaultButton5;

        /// <summary>
        /// Initializes a new instance of the <see cref="SerialcommSubsystemDlg"/> class.
        /// </summary>
        public SerialcommSubsystemDlg()
        {
            // The parameterless constructor only builds the controls: it passes no device to the
            // base class and removes no tab, so the Load handler's device cast has nothing to work
            // with on an instance made this way.
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SerialcommSubsystemDlg"/> class.
        /// </summary>
        /// <param name="device">Device reference.</param>
        /// <param name="title">Dialog title.</param>
        public SerialcommSubsystemDlg(Quabedor.Shared.IDevice device, string title)
            : base(device, title)
        {
            // InitializeComponent must run first, because it appends the five UART tabs with
            // AddRange; the RemoveAt(0) that follows therefore acts on the collection as it stands
            // after those tabs were added.
            this.InitializeComponent();

            // Required because of the parameters invisibility.
            this.TabControl.Tabs.RemoveAt(0);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">Is it disposing.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, not when disposing is
            // false.
            if (disposing)
            {
                // The null check is needed because InitializeComponent here never assigns the
                // components container, so it keeps its initial null.
                if (components != null)
                    components.Dispose();
            }

            // The base class is disposed on both paths, so the base dialog's own controls and
            // resources are released whatever the value of disposing.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer generated code.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SerialcommSubsystemDlg));
            this.ultraTabPageControl7 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.FactoryDefaultButton = new Infragistics.Win.Misc.UltraButton();
            this.Group1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.HostHandshake = new System.Windows.Forms.ComboBox();
            this.Stopbits = new System.Windows.Forms.ComboBox();
            this.Parity = new System.Windows.Forms.ComboBox();
            this.Databits = new System.Windows.Forms.ComboBox();
            this.Baudrate = new System.Windows.Forms.ComboBox();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.Group2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.HostHandshake2 = new System.Windows.Forms.ComboBox();
            this.Stopbits2 = new System.Windows.Forms.ComboBox();
            this.Parity2 = new System.Windows.Forms.ComboBox();
            this.Databits2 = new System.Windows.Forms.ComboBox();
            this.Baudrate2 = new System.Windows.Forms.ComboBox();
            this.ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel16 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel17 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel18 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel19 = new Infragistics.Win.Misc.UltraLabel();
            this.FactoryDefaultButton2 = new Infragistics.Win.Misc.UltraButton();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.Group3 = new Infragistics.Win.Misc.UltraGroupBox();
            this.HostHandshake3 = new System.Windows.Forms.ComboBox();
            this.Stopbits3 = new System.Windows.Forms.ComboBox();
            this.Parity3 = new System.Windows.Forms.ComboBox();
            this.Databits3 = new System.Windows.Forms.ComboBox();
            this.Baudrate3 = new System.Windows.Forms.ComboBox();
            this.ultraLabel26 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel27 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel28 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel29 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel30 = new Infragistics.Win.Misc.UltraLabel();
            this.FactoryDefaultButton3 = new Infragistics.Win.Misc.UltraButton();
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.Group4 = new Infragistics.Win.Misc.UltraGroupBox();
            this.HostHandshake4 = new System.Windows.Forms.ComboBox();
            this.Stopbits4 = new System.Windows.Forms.ComboBox();
            this.Parity4 = new System.Windows.Forms.ComboBox();
            this.Databits4 = new System.Windows.Forms.ComboBox();
            this.Baudrate4 = new System.Windows.Forms.ComboBox();
            this.ultraLabel37 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel38 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel39 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel40 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel41 = new Infragistics.Win.Misc.UltraLabel();
            this.FactoryDefaultButton4 = new Infragistics.Win.Misc.UltraButton();
            this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.Group5 = new Infragistics.Win.Misc.UltraGroupBox();
            this.HostHandshake5 = new System.Windows.Forms.ComboBox();
            this.Stopbits5 = new System.Windows.Forms.ComboBox();
            this.Parity5 = new System.Windows.Forms.ComboBox();
            this.Databits5 = new System.Windows.Forms.ComboBox();
            this.Baudrate5 = new System.Windows.Forms.ComboBox();
            this.ultraLabel48 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel49 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel50 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel52 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel53 = new Infragistics.Win.Misc.UltraLabel();
            this.FactoryDefaultButton5 = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.TabControl)).BeginInit();
            this.TabControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.ultraTabPageControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Group1)).BeginInit();
            this.Group1.SuspendLayout();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Group2)).BeginInit();
            this.Group2.SuspendLayout();
            this.ultraTabPageControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Group3)).BeginInit();
            this.Group3.SuspendLayout();
            this.ultraTabPageControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Group4)).BeginInit();
            this.Group4.SuspendLayout();
            this.ultraTabPageControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Group5)).BeginInit();
            this.Group5.SuspendLayout();
            this.SuspendLayout();
            // 
            // TabControl
            // 
            this.TabControl.BackColorInternal = System.Drawing.Color.Transparent;
            this.TabControl.Controls.Add(this.ultraTabPageControl7);
            this.TabControl.Controls.Add(this.ultraTabPageControl3);
            this.TabControl.Controls.Add(this.ultraTabPageControl4);
            this.TabControl.Controls.Add(this.ultraTabPageControl5);
            this.TabControl.Controls.Add(this.ultraTabPageControl6);
            this.TabControl.TabPageMargins.ForceSerialization = true;
            ultraTab1.Key = "uart1";
            ultraTab1.TabPage = this.ultraTabPageControl7;
            resources.ApplyResources(ultraTab1, "ultraTab1");
            ultraTab2.Key = "uart2";
            ultraTab2.TabPage = this.ultraTabPageControl3;
            resources.ApplyResources(ultraTab2, "ultraTab2");
            ultraTab3.Key = "uart3";
            ultraTab3.TabPage = this.ultraTabPageControl4;
            resources.ApplyResources(ultraTab3, "ultraTab3");
            ultraTab4.Key = "uart4";
            ultraTab4.TabPage = this.ultraTabPageControl5;
            resources.ApplyResources(ultraTab4, "ultraTab4");
            ultraTab5.Key = "uart5";
            ultraTab5.TabPage = this.ultraTabPageControl6;
            resources.ApplyResources(ultraTab5, "ultraTab5");
            this.TabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5});
            this.TabControl.Controls.SetChildIndex(this.ultraTabPageControl2, 0);
            this.TabControl.Controls.SetChildIndex(this.ultraTabSharedControlsPage2, 0);
            this.TabControl.Controls.SetChildIndex(this.ultraTabPageControl6, 0);
            this.TabControl.Controls.SetChildIndex(this.ultraTabPageControl5, 0);
            this.TabControl.Controls.SetChildIndex(this.ultraTabPageControl4, 0);
            this.TabControl.Controls.SetChildIndex(this.ultraTabPageControl3, 0);
            this.TabControl.Controls.SetChildIndex(this.ultraTabPageControl7, 0);
            // 
            // ultraTabPageControl2
            // 
            resources.ApplyResources(this.ultraTabPageControl2, "ultraTabPageControl2");
            // 
            // ultraTabPageControl7
            // 
            this.ultraTabPageControl7.Controls.Add(this.FactoryDefaultButton);
            this.ultraTabPageControl7.Controls.Add(this.Group1);
            resources.ApplyResources(this.ultraTabPageControl7, "ultraTabPageControl7");
            this.ultraTabPageControl7.Name = "ultraTabPageControl7";
            // 
            // FactoryDefaultButton
            // 
            this.FactoryDefaultButton.CausesValidation = false;
            resources.ApplyResources(this.FactoryDefaultButton, "FactoryDefaultButton");
            this.FactoryDefaultButton.Name = "FactoryDefaultButton";
            this.FactoryDefaultButton.Click += new System.EventHandler(this.FactoryDefaultButton_Click);
            // 
            // Group1
            // 
            this.Group1.BackColorInternal = System.Drawing.Color.Transparent;
            this.Group1.Controls.Add(this.HostHandshake);
            this.Group1.Controls.Add(this.Stopbits);
            this.Group1.Controls.Add(this.Parity);
            this.Group1.Controls.Add(this.Databits);
            this.Group1.Controls.Add(this.Baudrate);
            this.Group1.Controls.Add(this.ultraLabel3);
            this.Group1.Controls.Add(this.ultraLabel4);
            this.Group1.Controls.Add(this.ultraLabel5);
            this.Group1.Controls.Add(this.ultraLabel6);
            this.Group1.Controls.Add(this.ultraLabel7);
            resources.ApplyResources(this.Group1, "Group1");
            this.Group1.Name = "Group1";
            // 
            // HostHandshake
            // 
            this.HostHandshake.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.HostHandshake, "HostHandshake");
            this.HostHandshake.Name = "HostHandshake";
            // 
            // Stopbits
            // 
            this.Stopbits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.Stopbits, "Stopbits");
            this.Stopbits.Name = "Stopbits";
            // 
            // Parity
            // 
            this.Parity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.Parity, "Parity");
            this.Parity.Name = "Parity";
            // 
            // Databits
            // 
            this.Databits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.Databits, "Databits");
            this.Databits.Name = "Databits";
            // 
            // Baudrate
            // 
            this.Baudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.Baudrate, "Baudrate");
            this.Baudrate.Name = "Baudrate";
            // 
            // ultraLabel3
            // 
            resources.ApplyResources(this.ultraLabel3, "ultraLabel3");
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.WrapText = false;
            // 
            // ultraLabel4
            // 
            resources.ApplyResources(this.ultraLabel4, "ultraLabel4");
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.WrapText = false;
            // 
            // ultraLabel5
            // 
            resources.ApplyResources(this.ultraLabel5, "ultraLabel5");
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.WrapText = false;
            // 
            // ultraLabel6
            // 
            resources.ApplyResources(this.ultraLabel6, "ultraLabel6");
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.WrapText = false;
            // 
            // ultraLabel7
            // 
            resources.ApplyResources(this.ultraLabel7, "ultraLabel7");
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.WrapText = false;
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.Group2);
            this.ultraTabPageControl3.Controls.Add(this.FactoryDefaultButton2);
            resources.ApplyResources(this.ultraTabPageControl3, "ultraTabPageControl3");
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            // 
            // Group2
            // 
            this.Group2.BackColorInternal = System.Drawing.Color.Transparent;
            this.Group2.Controls.Add(this.HostHandshake2);
            this.Group2.Controls.Add(this.Stopbits2);
            this.Group2.Controls.Add(this.Parity2);
            this.Group2.Controls.Add(this.Databits2);
            this.Group2.Controls.Add(this.Baudrate2);
            this.Group2.Controls.Add(this.ultraLabel15);
            this.Group2.Controls.Add(this.ultraLabel16);
            this.Group2.Controls.Add(this.ultraLabel17);
            this.Group2.Controls.Add(this.ultraLabel18);
            this.Group2.Controls.Add(this.ultraLabel19);
            resources.ApplyResources(this.Group2, "Group2");
            this.Group2.Name = "Group2";
            // 
            // HostHandshake2
            // 
            this.HostHandshake2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.HostHandshake2, "HostHandshake2");
            this.HostHandshake2.Name = "HostHandshake2";
            // 
            // Stopbits2
            // 
            this.Stopbits2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.Stopbits2, "Stopbits2");
            this.Stopbits2.Name = "Stopbits2";
            // 
            // Parity2
            // 
            this.Parity2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.Parity2, "Parity2");
            this.Parity2.Name = "Parity2";
            // 
            // Databits2
            // 
            this.Databits2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.Databits2, "Databits2");
            this.Databits2.Name = "Databits2";
            // 
            // Baudrate2
            // 
            this.Baudrate2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.Baudrate2, "Baudrate2");
            this.Baudrate2.Name = "Baudrate2";
            // 
            // ultraLabel15
            // 
            resources.ApplyResources(this.ultraLabel15, "ultraLabel15");
            this.ultraLabel15.Name = "ultraLabel15";
            this.ultraLabel15.WrapText = false;
            // 
            // ultraLabel16
            // 
            resources.ApplyResources(this.ultraLabel16, "ultraLabel16");
            this.ultraLabel16.Name = "ultraLabel16";
            this.ultraLabel16.WrapText = false;
            // 
            // ultraLabel17
            // 
            resources.ApplyResources(this.ultraLabel17, "ultraLabel17");
            this.ultraLabel17.Name = "ultraLabel17";
            this.ultraLabel17.WrapText = false;
            // 
            // ultraLabel18
            // 
            resources.ApplyResources(this.ultraLabel18, "ultraLabel18");
            this.ultraLabel18.Name = "ultraLabel18";
            this.ultraLabel18.WrapText = false;
            // 
            // ultraLabel19
            // 
            resources.ApplyResources(this.ultraLabel19, "ultraLabel19");
            this.ultraLabel19.Name = "ultraLabel19";
            this.ultraLabel19.WrapText = false;
            // 
            // FactoryDefaultButton2
            // 
            this.FactoryDefaultButton2.CausesValidation = false;
            resources.ApplyResources(this.FactoryDefaultButton2, "FactoryDefaultButton2");
            this.FactoryDefaultButton2.Name = "FactoryDefaultButton2";
            this.FactoryDefaultButton2.Click += new System.EventHandler(this.FactoryDefaultButton2_Click);
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.Group3);
            this.ultraTabPageControl4.Controls.Add(this.FactoryDefaultButton3);
            resources.ApplyResources(this.ultraTabPageControl4, "ultraTabPageControl4");
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            // 
            // Group3
            // 
            this.Group3.BackColorInternal = System.Drawing.Color.Transparent;
            this.Group3.Controls.Add(this.HostHandshake3);
            this.Group3.Controls.Add(this.Stopbits3);
            this.Group3.Controls.Add(this.Parity3);
            this.Group3.Controls.Add(this.Databits3);
            this.Group3.Controls.Add(this.Baudrate3);
            this.Group3.Controls.Add(this.ultraLabel26);
            this.Group3.Controls.Add(this.ultraLabel27);
            this.Group3.Controls.Add(this.ultraLabel28);
            this.Group3.Controls.Add(this.ultraLabel29);
            this.Group3.Controls.Add(this.ultraLabel30);
            resources.ApplyResources(this.Group3, "Group3");
            this.Group3.Name = "Group3";
            // 
            // HostHandshake3
            // 
            this.HostHandshake3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.HostHandshake3, "HostHandshake3");
            this.HostHandshake3.Name = "HostHandshake3";
            // 
            // Stopbits3
            // 
            this.Stopbits3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.Stopbits3, "Stopbits3");
            this.Stopbits3.Name = "Stopbits3";
            // 
            // Parity3
            // 
            this.Parity3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.Parity3, "Parity3");
            this.Parity3.Name = "Parity3";
            // 
            // Databits3
            // 
            this.Databits3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.Databits3, "Databits3");
            this.Databits3.Name = "Databits3";
            // 
            // Baudrate3
            // 
            this.Baudrate3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.Baudrate3, "Baudrate3");
            this.Baudrate3.Name = "Baudrate3";
            // 
            // ultraLabel26
            // 
            resources.ApplyResources(this.ultraLabel26, "ultraLabel26");
            this.ultraLabel26.Name = "ultraLabel26";
            this.ultraLabel26.WrapText = false;
            // 
            // ultraLabel27
            // 
            resources.ApplyResources(this.ultraLabel27, "ultraLabel27");
            this.ultraLabel27.Name = "ultraLabel27";
            this.ultraLabel27.WrapText = false;
            // 
            // ultraLabel28
            // 
            resources.ApplyResources(this.ultraLabel28, "ultraLabel28");
            this.ultraLabel28.Name = "ultraLabel28";
            this.ultraLabel28.WrapText = false;
            // 
            // ultraLabel29
            // 
            resources.ApplyResources(this.ultraLabel29, "ultraLabel29");
            this.ultraLabel29.Name = "ultraLabel29";
            this.ultraLabel29.WrapText = false;
            // 
            // ultraLabel30
            // 
            resources.ApplyResources(this.ultraLabel30, "ultraLabel30");
            this.ultraLabel30.Name = "ultraLabel30";
            this.ultraLabel30.WrapText = false;
            // 
            // FactoryDefaultButton3
            // 
            this.FactoryDefaultButton3.CausesValidation = false;
            resources.ApplyResources(this.FactoryDefaultButton3, "FactoryDefaultButton3");
            this.FactoryDefaultButton3.Name = "FactoryDefaultButton3";
            this.FactoryDefaultButton3.Click += new System.EventHandler(this.FactoryDefaultButton3_Click);
            // 
            // ultraTabPageControl5
            // 
            this.ultraTabPageControl5.Controls.Add(this.Group4);
            this.ultraTabPageControl5.Controls.Add(this.FactoryDefaultButton4);
            resources.ApplyResources(this.ultraTabPageControl5, "ultraTabPageControl5");
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            // 
            // Group4
            // 
            this.Group4.Controls.Add(this.HostHandshake4);
            this.Group4.Controls.Add(this.Stopbits4);
            this.Group4.Controls.Add(this.Parity4);
            this.Group4.Controls.Add(this.Databits4);
            this.Group4.Controls.Add(this.Baudrate4);
            this.Group4.Controls.Add(this.ultraLabel37);
            this.Group4.Controls.Add(this.ultraLabel38);
            this.Group4.Controls.Add(this.ultraLabel39);
            this.Group4.Controls.Add(this.ultraLabel40);
            this.Group4.Controls.Add(this.ultraLabel41);
            resources.ApplyResources(this.Group4, "Group4");
            this.Group4.Name = "Group4";
            // 
            // HostHandshake4
            // 
            this.HostHandshake4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.HostHandshake4, "HostHandshake4");
            this.HostHandshake4.Name = "HostHandshake4";
            // 
            // Stopbits4
            // 
            this.Stopbits4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.Stopbits4, "Stopbits4");
            this.Stopbits4.Name = "Stopbits4";
            // 
            // Parity4
            // 
            this.Parity4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.Parity4, "Parity4");
            this.Parity4.Name = "Parity4";
            // 
            // Databits4
            // 
            this.Databits4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.Databits4, "Databits4");
            this.Databits4.Name = "Databits4";
            // 
            // Baudrate4
            // 
            this.Baudrate4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.Baudrate4, "Baudrate4");
            this.Baudrate4.Name = "Baudrate4";
            // 
            // ultraLabel37
            // 
            resources.ApplyResources(this.ultraLabel37, "ultraLabel37");
            this.ultraLabel37.Name = "ultraLabel37";
            this.ultraLabel37.WrapText = false;
            // 
            // ultraLabel38
            // 
            resources.ApplyResources(this.ultraLabel38, "ultraLabel38");
            this.ultraLabel38.Name = "ultraLabel38";
            this.ultraLabel38.WrapText = false;
            // 
            // ultraLabel39
            // 
            resources.ApplyResources(this.ultraLabel39, "ultraLabel39");
            this.ultraLabel39.Name = "ultraLabel39";
            this.ultraLabel39.WrapText = false;
            // 
            // ultraLabel40
            // 
            resources.ApplyResources(this.ultraLabel40, "ultraLabel40");
            this.ultraLabel40.Name = "ultraLabel40";
            this.ultraLabel40.WrapText = false;
            // 
            // ultraLabel41
            // 
            resources.ApplyResources(this.ultraLabel41, "ultraLabel41");
            this.ultraLabel41.Name = "ultraLabel41";
            this.ultraLabel41.WrapText = false;
            // 
            // FactoryDefaultButton4
            // 
            this.FactoryDefaultButton4.CausesValidation = false;
            resources.ApplyResources(this.FactoryDefaultButton4, "FactoryDefaultButton4");
            this.FactoryDefaultButton4.Name = "FactoryDefaultButton4";
            this.FactoryDefaultButton4.Click += new System.EventHandler(this.FactoryDefaultButton4_Click);
            // 
            // ultraTabPageControl6
            // 
            this.ultraTabPageControl6.Controls.Add(this.Group5);
            this.ultraTabPageControl6.Controls.Add(this.FactoryDefaultButton5);
            resources.ApplyResources(this.ultraTabPageControl6, "ultraTabPageControl6");
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            // 
            // Group5
            // 
            this.Group5.Controls.Add(this.HostHandshake5);
            this.Group5.Controls.Add(this.Stopbits5);
            this.Group5.Controls.Add(this.Parity5);
            this.Group5.Controls.Add(this.Databits5);
            this.Group5.Controls.Add(this.Baudrate5);
            this.Group5.Controls.Add(this.ultraLabel48);
            this.Group5.Controls.Add(this.ultraLabel49);
            this.Group5.Controls.Add(this.ultraLabel50);
            this.Group5.Controls.Add(this.ultraLabel52);
            this.Group5.Controls.Add(this.ultraLabel53);
            resources.ApplyResources(this.Group5, "Group5");
            this.Group5.Name = "Group5";
            // 
            // HostHandshake5
            // 
            this.HostHandshake5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.HostHandshake5, "HostHandshake5");
            this.HostHandshake5.Name = "HostHandshake5";
            // 
            // Stopbits5
            // 
            this.Stopbits5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.Stopbits5, "Stopbits5");
            this.Stopbits5.Name = "Stopbits5";
            // 
            // Parity5
            // 
            this.Parity5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.Parity5, "Parity5");
            this.Parity5.Name = "Parity5";
            // 
            // Databits5
            // 
            this.Databits5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.Databits5, "Databits5");
            this.Databits5.Name = "Databits5";
            // 
            // Baudrate5
            // 
            this.Baudrate5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.Baudrate5, "Baudrate5");
            this.Baudrate5.Name = "Baudrate5";
            // 
            // ultraLabel48
            // 
            resources.ApplyResources(this.ultraLabel48, "ultraLabel48");
            this.ultraLabel48.Name = "ultraLabel48";
            this.ultraLabel48.WrapText = false;
            // 
            // ultraLabel49
            // 
            resources.ApplyResources(this.ultraLabel49, "ultraLabel49");
            this.ultraLabel49.Name = "ultraLabel49";
            this.ultraLabel49.WrapText = false;
            // 
            // ultraLabel50
            // 
            resources.ApplyResources(this.ultraLabel50, "ultraLabel50");
            this.ultraLabel50.Name = "ultraLabel50";
            this.ultraLabel50.WrapText = false;
            // 
            // ultraLabel52
            // 
            resources.ApplyResources(this.ultraLabel52, "ultraLabel52");
            this.ultraLabel52.Name = "ultraLabel52";
            this.ultraLabel52.WrapText = false;
            // 
            // ultraLabel53
            // 
            resources.ApplyResources(this.ultraLabel53, "ultraLabel53");
            this.ultraLabel53.Name = "ultraLabel53";
            this.ultraLabel53.WrapText = false;
            // 
            // FactoryDefaultButton5
            // 
            this.FactoryDefaultButton5.CausesValidation = false;
            resources.ApplyResources(this.FactoryDefaultButton5, "FactoryDefaultButton5");
            this.FactoryDefaultButton5.Name = "FactoryDefaultButton5";
            this.FactoryDefaultButton5.Click += new System.EventHandler(this.FactoryDefaultButton5_Click);
            // 
            // SerialcommSubsystemDlg
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "SerialcommSubsystemDlg";
            this.Load += new System.EventHandler(this.SerialcommSubsystemDlg_Load);
            ((System.ComponentModel.ISupportInitialize)(this.TabControl)).EndInit();
            this.TabControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ultraTabPageControl7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Group1)).EndInit();
            this.Group1.ResumeLayout(false);
            this.Group1.PerformLayout();
            this.ultraTabPageControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Group2)).EndInit();
            this.Group2.ResumeLayout(false);
            this.Group2.PerformLayout();
            this.ultraTabPageControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Group3)).EndInit();
            this.Group3.ResumeLayout(false);
            this.Group3.PerformLayout();
            this.ultraTabPageControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Group4)).EndInit();
            this.Group4.ResumeLayout(false);
            this.Group4.PerformLayout();
            this.ultraTabPageControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Group5)).EndInit();
            this.Group5.ResumeLayout(false);
            this.Group5.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Performs setup tasks after the dialog is loaded.
        /// </summary>
        private void SerialcommSubsystemDlg_Load(object sender, EventArgs e)
        {
            // The device is cast to DALDEBEXDevice without a check, so this dialog only works for a
            // device of that type and throws InvalidCastException for any other IDevice.
            Configset config = ((Quabedor.DALDEBEX.Core.Device.DALDEBEXDevice)_device).UserConfig;

            // Each tab is found by the string key set in InitializeComponent, so renaming a key
            // there without changing it here leaves the lookup without a matching tab. For
            // example, with only IsUart2Active true, the uart2 tab is shown and the uart3, uart4
            // and uart5 tabs are hidden.
            this.TabControl.Tabs["uart2"].Visible = config.Options.IsUart2Active;
            // The uart3 tab follows the IsUart3Active option in the same way.
            this.TabControl.Tabs["uart3"].Visible = config.Options.IsUart3Active;
            // The uart4 tab follows the IsUart4Active option in the same way.
            this.TabControl.Tabs["uart4"].Visible = config.Options.IsUart4Active;
            // The uart5 tab follows the IsUart5Active option. This handler never sets the
            // visibility of uart1, so that tab keeps its designer setting.
            this.TabControl.Tabs["uart5"].Visible = config.Options.IsUart5Active;
        }

        /// <summary>
        /// Relates the controls to the serial parameters of the active uarts.
        /// </summary>
        protected override void RelateControlAndParameters()
        {
            
            // The same unchecked cast to DALDEBEXDevice as in the Load handler. This method reads
            // the option flags itself rather than relying on tab visibility, so its result does
            // not depend on whether Load has already run.
            Configset config = ((Quabedor.DALDEBEX.Core.Device.DALDEBEXDevice)_device).UserConfig;
            // UART 1 is related unconditionally, so its five drop-down lists are always paired
            // with the Baudrate1 to HostHandshake1 parameters. Each additional active UART adds
            // five more pairs, giving from 5 up to 25 relations.
            _relations.Add(this.Baudrate, config.Parameters.Baudrate1);
            _relations.Add(this.Parity, config.Parameters.Parity1);
            _relations.Add(this.Databits, config.Parameters.Databits1);
            _relations.Add(this.Stopbits, config.Parameters.Stopbits1);
            _relations.Add(this.HostHandshake, config.Parameters.HostHandshake1);

            // The condition matches the one that controls the uart2 tab's visibility, so a
            // drop-down list on a hidden tab is never paired with a parameter.
            if (config.Options.IsUart2Active)
            {
                // For example, with IsUart2Active true and the other flags false, these five
                // entries raise the total to 10 relations.
                _relations.Add(this.Baudrate2, config.Parameters.Baudrate2);
                _relations.Add(this.Parity2, config.Parameters.Parity2);
                _relations.Add(this.Databits2, config.Parameters.Databits2);
                _relations.Add(this.Stopbits2, config.Parameters.Stopbits2);
                _relations.Add(this.HostHandshake2, config.Parameters.HostHandshake2);
            }

            // UART 3 is related only when IsUart3Active is true, which is the same flag that makes
            // its tab visible.
            if (config.Options.IsUart3Active)
            {
                // The entries pair the controls suffixed 3 with the parameters suffixed 3.
                // Crossing the suffixes would show or edit another UART's values on this tab.
                _relations.Add(this.Baudrate3, config.Parameters.Baudrate3);
                _relations.Add(this.Parity3, config.Parameters.Parity3);
                _relations.Add(this.Databits3, config.Parameters.Databits3);
                _relations.Add(this.Stopbits3, config.Parameters.Stopbits3);
                _relations.Add(this.HostHandshake3, config.Parameters.HostHandshake3);
            }

            // UART 4 is related only when IsUart4Active is true, matching the uart4 tab.
            if (config.Options.IsUart4Active)
            {
                // The entries pair the controls suffixed 4 with the parameters suffixed 4.
                _relations.Add(this.Baudrate4, config.Parameters.Baudrate4);
                _relations.Add(this.Parity4, config.Parameters.Parity4);
                _relations.Add(this.Databits4, config.Parameters.Databits4);
                _relations.Add(this.Stopbits4, config.Parameters.Stopbits4);
                _relations.Add(this.HostHandshake4, config.Parameters.HostHandshake4);
            }

            // UART 5 is related only when IsUart5Active is true, matching the uart5 tab.
            if (config.Options.IsUart5Active)
            {
                // The entries pair the controls suffixed 5 with the parameters suffixed 5,
                // completing the possible maximum of 25 relations.
                _relations.Add(this.Baudrate5, config.Parameters.Baudrate5);
                _relations.Add(this.Parity5, config.Parameters.Parity5);
                _relations.Add(this.Databits5, config.Parameters.Databits5);
                _relations.Add(this.Stopbits5, config.Parameters.Stopbits5);
                _relations.Add(this.HostHandshake5, config.Parameters.HostHandshake5);
            }
        }

        /// <summary>
        /// Updates the accept button state.
        /// </summary>
        private void _device_CanAcceptChanged()
        {
            // The device is cast to IDialog without a check, so a device that does not implement
            // it throws InvalidCastException here. The button's enabled state simply mirrors the
            // device's current CanAccept result.
            this.AcceptButton.Enabled = ((IDialog)_device).CanAccept();
        }

        /// <summary>
        /// Updates the apply button state.
        /// </summary>
        private void _device_CanApplyChanged()
        {
            // Like the accept handler, this casts the device to IDialog without a check and copies
            // its CanApply result into the Apply button's enabled state.
            this.ApplyButton.Enabled = ((IDialog)_device).CanApply();
        }

        /// <summary>
        /// Restores the factory defaults of uart1.
        /// </summary>
        private void FactoryDefaultButton_Click(object sender, EventArgs e)
        {
            // The sender is passed through unchanged, so the shared base handler receives the
            // button that was clicked. The button is set with CausesValidation false, so the click
            // is handled without first validating the control that has focus.
            this.FactoryDefault_Click(sender, e);
        }

        /// <summary>
        /// Restores the factory defaults of uart2.
        /// </summary>
        private void FactoryDefaultButton2_Click(object sender, EventArgs e)
        {
            // Delegates to the same shared handler, passing the uart2 button as the sender.
            this.FactoryDefault_Click(sender, e);
        }

        /// <summary>
        /// Restores the factory defaults of uart3.
        /// </summary>
        private void FactoryDefaultButton3_Click(object sender, EventArgs e)
        {
            // Delegates to the same shared handler, passing the uart3 button as the sender.
            this.FactoryDefault_Click(sender, e);
        }

        /// <summary>
        /// Restores the factory defaults of uart4.
        /// </summary>
        private void FactoryDefaultButton4_Click(object sender, EventArgs e)
        {
            // Delegates to the same shared handler, passing the uart4 button as the sender.
            this.FactoryDefault_Click(sender, e);
        }

        /// <summary>
        /// Restores the factory defaults of uart5.
        /// </summary>
        private void FactoryDefaultButton5_Click(object sender, EventArgs e)
        {
            // Delegates to the same shared handler, passing the uart5 button as the sender. All
            // five wrappers are identical, so any change to factory default behaviour belongs in
            // the shared handler.
            this.FactoryDefault_Click(sender, e);
        }
    }
}
