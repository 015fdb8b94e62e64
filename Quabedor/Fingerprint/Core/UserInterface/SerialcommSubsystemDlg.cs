/*
 * Builds a tabbed editor for the serial-port parameters of a device and ties each editor to one of
 * those parameters. The designer code creates five identical editor groups and appends their tabs;
 * the device constructor then drops the tab at index 0 and hides the buffer-size editors and
 * captions unless the platform string matches. On Load, the uart2 to uart5 tabs take their
 * visibility from the device's UserConfig options. RelateControlAndParameters fills the shared
 * _relations map under the same option and platform tests, so the editors on visible tabs are the
 * ones that get bound. Each factory-default button forwards its click to the common
 * FactoryDefault_Click handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Quabedor.Fingerprint.Core.Configuration;
using Quabedor.Fingerprint.Core.Device;
using Quabedor.Shared;

namespace Quabedor.Fingerprint.Core.UserInterface
{
    /// <summary>
    /// Settings dialog for the serial ports of an FpDevice. Five designer-built tabs keyed uart1 to
    /// uart5 each carry the same editors and a factory-default button. Port 1 is always bound.
    /// Ports 2 to 5 are shown and bound only when their IsUartNActive option is set, and the
    /// buffer-size editors only on the Fensanor platform.
    /// </summary>
    public class SerialcommSubsystemDlg : SubsystemDlgBase
    {
        /// <summary>
        /// Builds the controls and does nothing else. No device is given, so the tab removal and
        /// the platform-dependent hiding done by the other constructor are not run.
        /// </summary>
        public SerialcommSubsystemDlg()
        {
            // Creates every control field; until this runs, the fields are null.
            InitializeComponent();
        }

        /// <summary>
        /// Takes the device whose configuration the dialog edits. The device-dependent steps below
        /// come after InitializeComponent, because they touch controls that method creates.
        /// </summary>
        public SerialcommSubsystemDlg(IDevice device, string title) : base(device, title)
        {
            // Must run before the next lines, since they index TabControl.Tabs and set Visible on
            // fields this call assigns.
            InitializeComponent();
            // InitializeComponent appends uart1 to uart5 with AddRange, after any tab already in
            // the collection, so index 0 is the first tab present before them. Load finds the uart
            // tabs by key, not by position, so removing an entry here does not shift those
            // lookups.
            TabControl.Tabs.RemoveAt(0);

            // Only the Fensanores have a user settable Uart so Hide the Buffer controls
            // for all of the other devices.
            if (!device.DeviceInfo.GetPlatform().Equals("Fensanor"))
            {
                // Hiding only changes what is shown. RelateControlAndParameters tests the same
                // platform string before binding these editors, so hidden buffer editors are also
                // left unbound. If either test is changed without the other, editors become
                // visible but unbound, or bound but hidden.
                TransmitBufferSize.Visible = false;
                TransmitBufferSize2.Visible = false;
                TransmitBufferSize3.Visible = false;
                TransmitBufferSize4.Visible = false;
                TransmitBufferSize5.Visible = false;
                ReceiveBufferSize.Visible = false;
                ReceiveBufferSize2.Visible = false;
                ReceiveBufferSize3.Visible = false;
                ReceiveBufferSize4.Visible = false;
                ReceiveBufferSize5.Visible = false;
                // The captions are hidden along with their editors, so no label is left standing
                // next to an empty space.
                lblRecBuffer.Visible = false;
                lblRecBuffer2.Visible = false;
                lblRecBuffer3.Visible = false;
                lblRecBuffer4.Visible = false;
                lblRecBuffer5.Visible = false;
                lblTransBuffer.Visible = false;
                lblTransBuffer2.Visible = false;
                lblTransBuffer3.Visible = false;
                lblTransBuffer4.Visible = false;
                lblTransBuffer5.Visible = false;
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the managed container is released here, and only on an explicit Dispose.
            // Finalizer calls (disposing false) go straight to the base.
            if (disposing)
            {
                // InitializeComponent in this class never assigns components, so without this
                // check Dispose would throw a NullReferenceException.
                if (components != null)
                {
                    components.Dispose();
                }
            }

            // Runs on both paths so the base form can release its own resources.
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
            var resources = new System.ComponentModel.ComponentResourceManager(typeof (SerialcommSubsystemDlg));
            this.ultraTabPageControl7 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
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
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.ultraTabPageControl7.SuspendLayout();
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
            resources.ApplyResources(this.Group1, "Group1");
            this.Group1.Name = "Group1";
            // 
            // TransmitBufferSize
            // 
            resources.ApplyResources(this.TransmitBufferSize, "TransmitBufferSize");
            this.TransmitBufferSize.Name = "TransmitBufferSize";
            // 
            // ReceiveBufferSize
            // 
            resources.ApplyResources(this.ReceiveBufferSize, "ReceiveBufferSize");
            this.ReceiveBufferSize.Name = "ReceiveBufferSize";
            // 
            // Newline
            // 
            this.Newline.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.Newline, "Newline");
            this.Newline.Name = "Newline";
            // 
            // ultraLabel51
            // 
            resources.ApplyResources(this.ultraLabel51, "ultraLabel51");
            this.ultraLabel51.Name = "ultraLabel51";
            this.ultraLabel51.WrapText = false;
            // 
            // XonXoffToHostHandshake
            // 
            this.XonXoffToHostHandshake.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.XonXoffToHostHandshake, "XonXoffToHostHandshake");
            this.XonXoffToHostHandshake.Name = "XonXoffToHostHandshake";
            // 
            // ultraLabel10
            // 
            resources.ApplyResources(this.ultraLabel10, "ultraLabel10");
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.WrapText = false;
            // 
            // XonXoffFromHostHandshake
            // 
            this.XonXoffFromHostHandshake.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.XonXoffFromHostHandshake, "XonXoffFromHostHandshake");
            this.XonXoffFromHostHandshake.Name = "XonXoffFromHostHandshake";
            // 
            // ultraLabel9
            // 
            resources.ApplyResources(this.ultraLabel9, "ultraLabel9");
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.WrapText = false;
            // 
            // EnqAckHandshake
            // 
            this.EnqAckHandshake.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.EnqAckHandshake, "EnqAckHandshake");
            this.EnqAckHandshake.Name = "EnqAckHandshake";
            // 
            // ultraLabel8
            // 
            resources.ApplyResources(this.ultraLabel8, "ultraLabel8");
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.WrapText = false;
            // 
            // RtsCtsHandshake
            // 
            this.RtsCtsHandshake.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.RtsCtsHandshake, "RtsCtsHandshake");
            this.RtsCtsHandshake.Name = "RtsCtsHandshake";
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
            // lblTransBuffer
            // 
            resources.ApplyResources(this.lblTransBuffer, "lblTransBuffer");
            this.lblTransBuffer.Name = "lblTransBuffer";
            this.lblTransBuffer.WrapText = false;
            // 
            // lblRecBuffer
            // 
            resources.ApplyResources(this.lblRecBuffer, "lblRecBuffer");
            this.lblRecBuffer.Name = "lblRecBuffer";
            this.lblRecBuffer.WrapText = false;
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
            this.Group2.Controls.Add(this.TransmitBufferSize2);
            this.Group2.Controls.Add(this.ReceiveBufferSize2);
            this.Group2.Controls.Add(this.Newline2);
            this.Group2.Controls.Add(this.ultraLabel1);
            this.Group2.Controls.Add(this.XonXoffToHostHandshake2);
            this.Group2.Controls.Add(this.ultraLabel2);
            this.Group2.Controls.Add(this.XonXoffFromHostHandshake2);
            this.Group2.Controls.Add(this.ultraLabel11);
            this.Group2.Controls.Add(this.EnqAckHandshake2);
            this.Group2.Controls.Add(this.ultraLabel12);
            this.Group2.Controls.Add(this.RtsCtsHandshake2);
            this.Group2.Controls.Add(this.Stopbits2);
            this.Group2.Controls.Add(this.Parity2);
            this.Group2.Controls.Add(this.Databits2);
            this.Group2.Controls.Add(this.Baudrate2);
            this.Group2.Controls.Add(this.lblTransBuffer2);
            this.Group2.Controls.Add(this.lblRecBuffer2);
            this.Group2.Controls.Add(this.ultraLabel15);
            this.Group2.Controls.Add(this.ultraLabel16);
            this.Group2.Controls.Add(this.ultraLabel17);
            this.Group2.Controls.Add(this.ultraLabel18);
            this.Group2.Controls.Add(this.ultraLabel19);
            resources.ApplyResources(this.Group2, "Group2");
            this.Group2.Name = "Group2";
            // 
            // TransmitBufferSize2
            // 
            resources.ApplyResources(this.TransmitBufferSize2, "TransmitBufferSize2");
            this.TransmitBufferSize2.Name = "TransmitBufferSize2";
            // 
            // ReceiveBufferSize2
            // 
            resources.ApplyResources(this.ReceiveBufferSize2, "ReceiveBufferSize2");
            this.ReceiveBufferSize2.Name = "ReceiveBufferSize2";
            // 
            // Newline2
            // 
            this.Newline2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.Newline2, "Newline2");
            this.Newline2.Name = "Newline2";
            // 
            // ultraLabel1
            // 
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.WrapText = false;
            // 
            // XonXoffToHostHandshake2
            // 
            this.XonXoffToHostHandshake2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.XonXoffToHostHandshake2, "XonXoffToHostHandshake2");
            this.XonXoffToHostHandshake2.Name = "XonXoffToHostHandshake2";
            // 
            // ultraLabel2
            // 
            resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.WrapText = false;
            // 
            // XonXoffFromHostHandshake2
            // 
            this.XonXoffFromHostHandshake2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.XonXoffFromHostHandshake2, "XonXoffFromHostHandshake2");
            this.XonXoffFromHostHandshake2.Name = "XonXoffFromHostHandshake2";
            // 
            // ultraLabel11
            // 
            resources.ApplyResources(this.ultraLabel11, "ultraLabel11");
            this.ultraLabel11.Name = "ultraLabel11";
            this.ultraLabel11.WrapText = false;
            // 
            // EnqAckHandshake2
            // 
            this.EnqAckHandshake2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.EnqAckHandshake2, "EnqAckHandshake2");
            this.EnqAckHandshake2.Name = "EnqAckHandshake2";
            // 
            // ultraLabel12
            // 
            resources.ApplyResources(this.ultraLabel12, "ultraLabel12");
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraLabel12.WrapText = false;
            // 
            // RtsCtsHandshake2
            // 
            this.RtsCtsHandshake2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.RtsCtsHandshake2, "RtsCtsHandshake2");
            this.RtsCtsHandshake2.Name = "RtsCtsHandshake2";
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
            // lblTransBuffer2
            // 
            resources.ApplyResources(this.lblTransBuffer2, "lblTransBuffer2");
            this.lblTransBuffer2.Name = "lblTransBuffer2";
            this.lblTransBuffer2.WrapText = false;
            // 
            // lblRecBuffer2
            // 
            resources.ApplyResources(this.lblRecBuffer2, "lblRecBuffer2");
            this.lblRecBuffer2.Name = "lblRecBuffer2";
            this.lblRecBuffer2.WrapText = false;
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
            this.Group3.Controls.Add(this.TransmitBufferSize3);
            this.Group3.Controls.Add(this.ReceiveBufferSize3);
            this.Group3.Controls.Add(this.Newline3);
            this.Group3.Controls.Add(this.ultraLabel20);
            this.Group3.Controls.Add(this.XonXoffToHostHandshake3);
            this.Group3.Controls.Add(this.ultraLabel21);
            this.Group3.Controls.Add(this.XonXoffFromHostHandshake3);
            this.Group3.Controls.Add(this.ultraLabel22);
            this.Group3.Controls.Add(this.EnqAckHandshake3);
            this.Group3.Controls.Add(this.ultraLabel23);
            this.Group3.Controls.Add(this.RtsCtsHandshake3);
            this.Group3.Controls.Add(this.Stopbits3);
            this.Group3.Controls.Add(this.Parity3);
            this.Group3.Controls.Add(this.Databits3);
            this.Group3.Controls.Add(this.Baudrate3);
            this.Group3.Controls.Add(this.lblTransBuffer3);
            this.Group3.Controls.Add(this.lblRecBuffer3);
            this.Group3.Controls.Add(this.ultraLabel26);
            this.Group3.Controls.Add(this.ultraLabel27);
            this.Group3.Controls.Add(this.ultraLabel28);
            this.Group3.Controls.Add(this.ultraLabel29);
            this.Group3.Controls.Add(this.ultraLabel30);
            resources.ApplyResources(this.Group3, "Group3");
            this.Group3.Name = "Group3";
            // 
            // TransmitBufferSize3
            // 
            resources.ApplyResources(this.TransmitBufferSize3, "TransmitBufferSize3");
            this.TransmitBufferSize3.Name = "TransmitBufferSize3";
            // 
            // ReceiveBufferSize3
            // 
            resources.ApplyResources(this.ReceiveBufferSize3, "ReceiveBufferSize3");
            this.ReceiveBufferSize3.Name = "ReceiveBufferSize3";
            // 
            // Newline3
            // 
            this.Newline3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.Newline3, "Newline3");
            this.Newline3.Name = "Newline3";
            // 
            // ultraLabel20
            // 
            resources.ApplyResources(this.ultraLabel20, "ultraLabel20");
            this.ultraLabel20.Name = "ultraLabel20";
            this.ultraLabel20.WrapText = false;
            // 
            // XonXoffToHostHandshake3
            // 
            this.XonXoffToHostHandshake3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.XonXoffToHostHandshake3, "XonXoffToHostHandshake3");
            this.XonXoffToHostHandshake3.Name = "XonXoffToHostHandshake3";
            // 
            // ultraLabel21
            // 
            resources.ApplyResources(this.ultraLabel21, "ultraLabel21");
            this.ultraLabel21.Name = "ultraLabel21";
            this.ultraLabel21.WrapText = false;
            // 
            // XonXoffFromHostHandshake3
            // 
            this.XonXoffFromHostHandshake3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.XonXoffFromHostHandshake3, "XonXoffFromHostHandshake3");
            this.XonXoffFromHostHandshake3.Name = "XonXoffFromHostHandshake3";
            // 
            // ultraLabel22
            // 
            resources.ApplyResources(this.ultraLabel22, "ultraLabel22");
            this.ultraLabel22.Name = "ultraLabel22";
            this.ultraLabel22.WrapText = false;
            // 
            // EnqAckHandshake3
            // 
            this.EnqAckHandshake3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.EnqAckHandshake3, "EnqAckHandshake3");
            this.EnqAckHandshake3.Name = "EnqAckHandshake3";
            // 
            // ultraLabel23
            // 
            resources.ApplyResources(this.ultraLabel23, "ultraLabel23");
            this.ultraLabel23.Name = "ultraLabel23";
            this.ultraLabel23.WrapText = false;
            // 
            // RtsCtsHandshake3
            // 
            this.RtsCtsHandshake3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.RtsCtsHandshake3, "RtsCtsHandshake3");
            this.RtsCtsHandshake3.Name = "RtsCtsHandshake3";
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
            // lblTransBuffer3
            // 
            resources.ApplyResources(this.lblTransBuffer3, "lblTransBuffer3");
            this.lblTransBuffer3.Name = "lblTransBuffer3";
            this.lblTransBuffer3.WrapText = false;
            // 
            // lblRecBuffer3
            // 
            resources.ApplyResources(this.lblRecBuffer3, "lblRecBuffer3");
            this.lblRecBuffer3.Name = "lblRecBuffer3";
            this.lblRecBuffer3.WrapText = false;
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
            this.Group4.Controls.Add(this.TransmitBufferSize4);
            this.Group4.Controls.Add(this.ReceiveBufferSize4);
            this.Group4.Controls.Add(this.Newline4);
            this.Group4.Controls.Add(this.ultraLabel31);
            this.Group4.Controls.Add(this.XonXoffToHostHandshake4);
            this.Group4.Controls.Add(this.ultraLabel32);
            this.Group4.Controls.Add(this.XonXoffFromHostHandshake4);
            this.Group4.Controls.Add(this.ultraLabel33);
            this.Group4.Controls.Add(this.EnqAckHandshake4);
            this.Group4.Controls.Add(this.ultraLabel34);
            this.Group4.Controls.Add(this.RtsCtsHandshake4);
            this.Group4.Controls.Add(this.Stopbits4);
            this.Group4.Controls.Add(this.Parity4);
            this.Group4.Controls.Add(this.Databits4);
            this.Group4.Controls.Add(this.Baudrate4);
            this.Group4.Controls.Add(this.lblTransBuffer4);
            this.Group4.Controls.Add(this.lblRecBuffer4);
            this.Group4.Controls.Add(this.ultraLabel37);
            this.Group4.Controls.Add(this.ultraLabel38);
            this.Group4.Controls.Add(this.ultraLabel39);
            this.Group4.Controls.Add(this.ultraLabel40);
            this.Group4.Controls.Add(this.ultraLabel41);
            resources.ApplyResources(this.Group4, "Group4");
            this.Group4.Name = "Group4";
            // 
            // TransmitBufferSize4
            // 
            resources.ApplyResources(this.TransmitBufferSize4, "TransmitBufferSize4");
            this.TransmitBufferSize4.Name = "TransmitBufferSize4";
            // 
            // ReceiveBufferSize4
            // 
            resources.ApplyResources(this.ReceiveBufferSize4, "ReceiveBufferSize4");
            this.ReceiveBufferSize4.Name = "ReceiveBufferSize4";
            // 
            // Newline4
            // 
            this.Newline4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.Newline4, "Newline4");
            this.Newline4.Name = "Newline4";
            // 
            // ultraLabel31
            // 
            resources.ApplyResources(this.ultraLabel31, "ultraLabel31");
            this.ultraLabel31.Name = "ultraLabel31";
            this.ultraLabel31.WrapText = false;
            // 
            // XonXoffToHostHandshake4
            // 
            this.XonXoffToHostHandshake4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.XonXoffToHostHandshake4, "XonXoffToHostHandshake4");
            this.XonXoffToHostHandshake4.Name = "XonXoffToHostHandshake4";
            // 
            // ultraLabel32
            // 
            resources.ApplyResources(this.ultraLabel32, "ultraLabel32");
            this.ultraLabel32.Name = "ultraLabel32";
            this.ultraLabel32.WrapText = false;
            // 
            // XonXoffFromHostHandshake4
            // 
            this.XonXoffFromHostHandshake4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.XonXoffFromHostHandshake4, "XonXoffFromHostHandshake4");
            this.XonXoffFromHostHandshake4.Name = "XonXoffFromHostHandshake4";
            // 
            // ultraLabel33
            // 
            resources.ApplyResources(this.ultraLabel33, "ultraLabel33");
            this.ultraLabel33.Name = "ultraLabel33";
            this.ultraLabel33.WrapText = false;
            // 
            // EnqAckHandshake4
            // 
            this.EnqAckHandshake4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.EnqAckHandshake4, "EnqAckHandshake4");
            this.EnqAckHandshake4.Name = "EnqAckHandshake4";
            // 
            // ultraLabel34
            // 
            resources.ApplyResources(this.ultraLabel34, "ultraLabel34");
            this.ultraLabel34.Name = "ultraLabel34";
            this.ultraLabel34.WrapText = false;
            // 
            // RtsCtsHandshake4
            // 
            this.RtsCtsHandshake4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.RtsCtsHandshake4, "RtsCtsHandshake4");
            this.RtsCtsHandshake4.Name = "RtsCtsHandshake4";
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
            // lblTransBuffer4
            // 
            resources.ApplyResources(this.lblTransBuffer4, "lblTransBuffer4");
            this.lblTransBuffer4.Name = "lblTransBuffer4";
            this.lblTransBuffer4.WrapText = false;
            // 
            // lblRecBuffer4
            // 
            resources.ApplyResources(this.lblRecBuffer4, "lblRecBuffer4");
            this.lblRecBuffer4.Name = "lblRecBuffer4";
            this.lblRecBuffer4.WrapText = false;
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
            this.Group5.Controls.Add(this.TransmitBufferSize5);
            this.Group5.Controls.Add(this.ReceiveBufferSize5);
            this.Group5.Controls.Add(this.Newline5);
            this.Group5.Controls.Add(this.ultraLabel42);
            this.Group5.Controls.Add(this.XonXoffToHostHandshake5);
            this.Group5.Controls.Add(this.ultraLabel43);
            this.Group5.Controls.Add(this.XonXoffFromHostHandshake5);
            this.Group5.Controls.Add(this.ultraLabel44);
            this.Group5.Controls.Add(this.EnqAckHandshake5);
            this.Group5.Controls.Add(this.ultraLabel45);
            this.Group5.Controls.Add(this.RtsCtsHandshake5);
            this.Group5.Controls.Add(this.Stopbits5);
            this.Group5.Controls.Add(this.Parity5);
            this.Group5.Controls.Add(this.Databits5);
            this.Group5.Controls.Add(this.Baudrate5);
            this.Group5.Controls.Add(this.lblTransBuffer5);
            this.Group5.Controls.Add(this.lblRecBuffer5);
            this.Group5.Controls.Add(this.ultraLabel48);
            this.Group5.Controls.Add(this.ultraLabel49);
            this.Group5.Controls.Add(this.ultraLabel50);
            this.Group5.Controls.Add(this.ultraLabel52);
            this.Group5.Controls.Add(this.ultraLabel53);
            resources.ApplyResources(this.Group5, "Group5");
            this.Group5.Name = "Group5";
            // 
            // TransmitBufferSize5
            // 
            resources.ApplyResources(this.TransmitBufferSize5, "TransmitBufferSize5");
            this.TransmitBufferSize5.Name = "TransmitBufferSize5";
            // 
            // ReceiveBufferSize5
            // 
            resources.ApplyResources(this.ReceiveBufferSize5, "ReceiveBufferSize5");
            this.ReceiveBufferSize5.Name = "ReceiveBufferSize5";
            // 
            // Newline5
            // 
            this.Newline5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.Newline5, "Newline5");
            this.Newline5.Name = "Newline5";
            // 
            // ultraLabel42
            // 
            resources.ApplyResources(this.ultraLabel42, "ultraLabel42");
            this.ultraLabel42.Name = "ultraLabel42";
            this.ultraLabel42.WrapText = false;
            // 
            // XonXoffToHostHandshake5
            // 
            this.XonXoffToHostHandshake5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.XonXoffToHostHandshake5, "XonXoffToHostHandshake5");
            this.XonXoffToHostHandshake5.Name = "XonXoffToHostHandshake5";
            // 
            // ultraLabel43
            // 
            resources.ApplyResources(this.ultraLabel43, "ultraLabel43");
            this.ultraLabel43.Name = "ultraLabel43";
            this.ultraLabel43.WrapText = false;
            // 
            // XonXoffFromHostHandshake5
            // 
            this.XonXoffFromHostHandshake5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.XonXoffFromHostHandshake5, "XonXoffFromHostHandshake5");
            this.XonXoffFromHostHandshake5.Name = "XonXoffFromHostHandshake5";
            // 
            // ultraLabel44
            // 
            resources.ApplyResources(this.ultraLabel44, "ultraLabel44");
            this.ultraLabel44.Name = "ultraLabel44";
            this.ultraLabel44.WrapText = false;
            // 
            // EnqAckHandshake5
            // 
            this.EnqAckHandshake5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.EnqAckHandshake5, "EnqAckHandshake5");
            this.EnqAckHandshake5.Name = "EnqAckHandshake5";
            // 
            // ultraLabel45
            // 
            resources.ApplyResources(this.ultraLabel45, "ultraLabel45");
            this.ultraLabel45.Name = "ultraLabel45";
            this.ultraLabel45.WrapText = false;
            // 
            // RtsCtsHandshake5
            // 
            this.RtsCtsHandshake5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.RtsCtsHandshake5, "RtsCtsHandshake5");
            this.RtsCtsHandshake5.Name = "RtsCtsHandshake5";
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
            // lblTransBuffer5
            // 
            resources.ApplyResources(this.lblTransBuffer5, "lblTransBuffer5");
            this.lblTransBuffer5.Name = "lblTransBuffer5";
            this.lblTransBuffer5.WrapText = false;
            // 
            // lblRecBuffer5
            // 
            resources.ApplyResources(this.lblRecBuffer5, "lblRecBuffer5");
            this.lblRecBuffer5.Name = "lblRecBuffer5";
            this.lblRecBuffer5.WrapText = false;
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
            ((System.ComponentModel.ISupportInitialize)(this.TransmitBufferSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReceiveBufferSize)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Group2)).EndInit();
            this.Group2.ResumeLayout(false);
            this.Group2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TransmitBufferSize2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReceiveBufferSize2)).EndInit();
            this.ultraTabPageControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Group3)).EndInit();
            this.Group3.ResumeLayout(false);
            this.Group3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TransmitBufferSize3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReceiveBufferSize3)).EndInit();
            this.ultraTabPageControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Group4)).EndInit();
            this.Group4.ResumeLayout(false);
            this.Group4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TransmitBufferSize4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReceiveBufferSize4)).EndInit();
            this.ultraTabPageControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Group5)).EndInit();
            this.Group5.ResumeLayout(false);
            this.Group5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TransmitBufferSize5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReceiveBufferSize5)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Tab pages for the uart2 to uart5 tabs in that order, paired with their keys in
        /// InitializeComponent; the uart1 page is ultraTabPageControl7.
        /// </summary>
        private UltraTabPageControl ultraTabPageControl3;
        private UltraTabPageControl ultraTabPageControl4;
        private UltraTabPageControl ultraTabPageControl5;
        private UltraTabPageControl ultraTabPageControl6;
        /// <summary>
        /// CausesValidation is false on all five factory-default buttons, so clicking one does not
        /// first raise Validating on the editor losing focus. A reset can therefore happen even
        /// while an editor holds a value that would fail validation.
        /// </summary>
        private UltraButton FactoryDefaultButton;
        private UltraButton FactoryDefaultButton2;
        private UltraButton FactoryDefaultButton3;
        private UltraButton FactoryDefaultButton4;
        private UltraButton FactoryDefaultButton5;

        /// <summary>
        /// Designer container released in Dispose; stays null unless something assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region members to serialcomm Subsystem Tab

        /// <summary>
        /// Static captions for the uart1 group. Their text and placement come from the resource
        /// file through ApplyResources, and none of them is added to _relations.
        /// </summary>
        private UltraLabel ultraLabel51;
        private UltraLabel ultraLabel10;
        private UltraLabel ultraLabel9;
        private UltraLabel ultraLabel8;
        private UltraLabel lblTransBuffer;
        private UltraLabel lblRecBuffer;
        private UltraLabel ultraLabel3;
        private UltraLabel ultraLabel4;
        private UltraLabel ultraLabel5;
        private UltraLabel ultraLabel6;
        /// <summary>
        /// Group1 holds every uart1 editor and caption. Its editors are the only ones bound
        /// whatever the option flags say.
        /// </summary>
        private UltraGroupBox Group1;
        /// <summary>
        /// The buffer-size editors are UltraTextEditor free-text fields, while the other settings
        /// are DropDownList combo boxes that only accept listed items.
        /// </summary>
        private UltraTextEditor TransmitBufferSize;
        private UltraTextEditor ReceiveBufferSize;
        private System.Windows.Forms.ComboBox Newline;
        private System.Windows.Forms.ComboBox XonXoffToHostHandshake;
        private System.Windows.Forms.ComboBox XonXoffFromHostHandshake;
        private System.Windows.Forms.ComboBox EnqAckHandshake;
        private System.Windows.Forms.ComboBox RtsCtsHandshake;
        private System.Windows.Forms.ComboBox Stopbits;
        private System.Windows.Forms.ComboBox Parity;
        private System.Windows.Forms.ComboBox Databits;
        private System.Windows.Forms.ComboBox Baudrate;

        #endregion

        #region members to serialcomm2 Subsystem Tab

        /// <summary>
        /// The uart2 group mirrors Group1 control for control, with the suffix 2 on each editor
        /// name. It is bound only when IsUart2Active is set.
        /// </summary>
        private UltraGroupBox Group2;
        private UltraTextEditor TransmitBufferSize2;
        private UltraTextEditor ReceiveBufferSize2;
        private System.Windows.Forms.ComboBox Newline2;
        private UltraLabel ultraLabel1;
        private System.Windows.Forms.ComboBox XonXoffToHostHandshake2;
        private UltraLabel ultraLabel2;
        private System.Windows.Forms.ComboBox XonXoffFromHostHandshake2;
        private UltraLabel ultraLabel11;
        private System.Windows.Forms.ComboBox EnqAckHandshake2;
        private UltraLabel ultraLabel12;
        private System.Windows.Forms.ComboBox RtsCtsHandshake2;
        private System.Windows.Forms.ComboBox Stopbits2;
        private System.Windows.Forms.ComboBox Parity2;
        private System.Windows.Forms.ComboBox Databits2;
        private System.Windows.Forms.ComboBox Baudrate2;
        private UltraLabel ultraLabel15;
        private UltraLabel ultraLabel16;
        private UltraLabel ultraLabel17;
        private UltraLabel ultraLabel18;
        private UltraLabel ultraLabel19;

        #endregion

        #region members to serialcomm3 Subsystem Tab

        /// <summary>
        /// The uart3 group mirrors Group1, with the suffix 3 on each editor name. It is bound only
        /// when IsUart3Active is set.
        /// </summary>
        private UltraGroupBox Group3;
        private UltraTextEditor TransmitBufferSize3;
        private UltraTextEditor ReceiveBufferSize3;
        private System.Windows.Forms.ComboBox Newline3;
        private UltraLabel ultraLabel20;
        private System.Windows.Forms.ComboBox XonXoffToHostHandshake3;
        private UltraLabel ultraLabel21;
        private System.Windows.Forms.ComboBox XonXoffFromHostHandshake3;
        private UltraLabel ultraLabel22;
        private System.Windows.Forms.ComboBox EnqAckHandshake3;
        private UltraLabel ultraLabel23;
        private System.Windows.Forms.ComboBox RtsCtsHandshake3;
        private System.Windows.Forms.ComboBox Stopbits3;
        private System.Windows.Forms.ComboBox Parity3;
        private System.Windows.Forms.ComboBox Databits3;
        private System.Windows.Forms.ComboBox Baudrate3;
        private UltraLabel ultraLabel26;
        private UltraLabel ultraLabel27;
        private UltraLabel ultraLabel28;
        private UltraLabel ultraLabel29;
        private UltraLabel ultraLabel30;

        #endregion

        #region members to serialcomm4 Subsystem Tab

        /// <summary>
        /// The uart4 group mirrors Group1, with the suffix 4 on each editor name. It is bound only
        /// when IsUart4Active is set.
        /// </summary>
        private UltraGroupBox Group4;
        private UltraTextEditor TransmitBufferSize4;
        private UltraTextEditor ReceiveBufferSize4;
        private System.Windows.Forms.ComboBox Newline4;
        private UltraLabel ultraLabel31;
        private System.Windows.Forms.ComboBox XonXoffToHostHandshake4;
        private UltraLabel ultraLabel32;
        private System.Windows.Forms.ComboBox XonXoffFromHostHandshake4;
        private UltraLabel ultraLabel33;
        private System.Windows.Forms.ComboBox EnqAckHandshake4;
        private UltraLabel ultraLabel34;
        private System.Windows.Forms.ComboBox RtsCtsHandshake4;
        private System.Windows.Forms.ComboBox Stopbits4;
        private System.Windows.Forms.ComboBox Parity4;
        private System.Windows.Forms.ComboBox Databits4;
        private System.Windows.Forms.ComboBox Baudrate4;
        private UltraLabel ultraLabel37;
        private UltraLabel ultraLabel38;
        private UltraLabel ultraLabel39;
        private UltraLabel ultraLabel40;
        private UltraLabel ultraLabel41;

        #endregion

        #region members to serialcomm5 Subsystem Tab

        /// <summary>
        /// The uart5 group mirrors Group1, with the suffix 5 on each editor name. It is bound only
        /// when IsUart5Active is set.
        /// </summary>
        private UltraGroupBox Group5;
        private UltraTextEditor TransmitBufferSize5;
        private UltraTextEditor ReceiveBufferSize5;
        private System.Windows.Forms.ComboBox Newline5;
        private UltraLabel ultraLabel42;
        private System.Windows.Forms.ComboBox XonXoffToHostHandshake5;
        private UltraLabel ultraLabel43;
        private System.Windows.Forms.ComboBox XonXoffFromHostHandshake5;
        private UltraLabel ultraLabel44;
        private System.Windows.Forms.ComboBox EnqAckHandshake5;
        private UltraLabel ultraLabel45;
        private System.Windows.Forms.ComboBox RtsCtsHandshake5;
        private System.Windows.Forms.ComboBox Stopbits5;
        private System.Windows.Forms.ComboBox Parity5;
        private System.Windows.Forms.ComboBox Databits5;
        private System.Windows.Forms.ComboBox Baudrate5;
        private UltraLabel ultraLabel48;
        private UltraLabel ultraLabel49;
        private UltraLabel ultraLabel50;
        private UltraLabel ultraLabel52;
        private UltraLabel ultraLabel53;

        #endregion

        /// <summary>
        /// Buffer-size captions for ports 2 to 5, hidden by the device constructor together with
        /// their editors.
        /// </summary>
        private UltraLabel lblTransBuffer2;
        private UltraLabel lblRecBuffer2;
        private UltraLabel lblTransBuffer3;
        private UltraLabel lblRecBuffer3;
        private UltraLabel lblTransBuffer4;
        private UltraLabel lblRecBuffer4;
        private UltraLabel lblTransBuffer5;
        private UltraLabel lblRecBuffer5;
        /// <summary>
        /// Page shown by the tab keyed uart1.
        /// </summary>
        private UltraTabPageControl ultraTabPageControl7;
        private UltraLabel ultraLabel7;

        #region SerialcommSubsystemDlg Methods (Custom)

        /// <summary>
        /// Wired to the form's Load event in InitializeComponent. It reads the same option flags
        /// that RelateControlAndParameters uses, so a hidden tab is also an unbound one.
        /// </summary>
        private void SerialcommSubsystemDlg_Load(object sender, EventArgs e)
        {
            // Casting to FpDevice throws InvalidCastException for any other device type, so this
            // dialog only works with FpDevice instances.
            var device = (FpDevice) _device;
            var configset = device.UserConfig;

            // The string keys must match the Key values set in InitializeComponent. Tab uart1 is
            // never touched here, so it stays visible. For example, with IsUart2Active true and
            // the other three flags false, only uart1 and uart2 show.
            TabControl.Tabs["uart2"].Visible = configset.Options.IsUart2Active;
            TabControl.Tabs["uart3"].Visible = configset.Options.IsUart3Active;
            TabControl.Tabs["uart4"].Visible = configset.Options.IsUart4Active;
            TabControl.Tabs["uart5"].Visible = configset.Options.IsUart5Active;
        }

        #region Overridden Functions

        /// <summary>
        /// Pairs each editor with its device parameter in _relations. Port 1 is always paired.
        /// Ports 2 to 5 are paired only when active, and the buffer sizes only on Fensanor. Editors
        /// left out of _relations are not tied to any parameter by this dialog.
        /// </summary>
        protected override void RelateControlAndParameters()
        {
            // The same cast as in Load; configset supplies both the parameters bound below and the
            // option flags that choose which ports get bound.
            var device = (FpDevice) _device;

            var configset = device.UserConfig;

            // Each pair records which parameter an editor edits. Port 1's eight serial settings
            // and Newline are added unconditionally.
            _relations.Add(Baudrate, configset.Parameters.Baudrate1);
            _relations.Add(Parity, configset.Parameters.Parity1);
            _relations.Add(Databits, configset.Parameters.Databits1);
            _relations.Add(Stopbits, configset.Parameters.Stopbits1);
            _relations.Add(RtsCtsHandshake, configset.Parameters.RtsCtsHandshake1);
            _relations.Add(EnqAckHandshake, configset.Parameters.EnqAckHandshake1);
            _relations.Add(XonXoffFromHostHandshake, configset.Parameters.XonXoffHandshakeFromHost1);
            _relations.Add(XonXoffToHostHandshake, configset.Parameters.XonXoffHandshakeToHost1);
            // Uses the same case-sensitive Equals test as the constructor. Buffer sizes are bound
            // only where their editors were left visible, and GetPlatform is called again for each
            // port.
            if (_device.DeviceInfo.GetPlatform().Equals("Fensanor"))
            {
                _relations.Add(ReceiveBufferSize, configset.Parameters.ReceiveBufferSize1);
                _relations.Add(TransmitBufferSize, configset.Parameters.TransmitBufferSize1);
            }
            // Newline is bound after the optional buffer pair, so port 1 ends up with nine pairs
            // on a non-matching platform and eleven on a matching one.
            _relations.Add(Newline, configset.Parameters.Newline1);

            // The same flag hides or shows tab uart2 in Load. For ports 2 to 5, a cleared flag
            // means none of that port's editors appear in _relations.
            if (configset.Options.IsUart2Active)
            {
                // Same pairing as port 1, using the parameters with suffix 2.
                _relations.Add(Baudrate2, configset.Parameters.Baudrate2);
                _relations.Add(Parity2, configset.Parameters.Parity2);
                _relations.Add(Databits2, configset.Parameters.Databits2);
                _relations.Add(Stopbits2, configset.Parameters.Stopbits2);
                _relations.Add(RtsCtsHandshake2, configset.Parameters.RtsCtsHandshake2);
                _relations.Add(EnqAckHandshake2, configset.Parameters.EnqAckHandshake2);
                _relations.Add(XonXoffFromHostHandshake2, configset.Parameters.XonXoffHandshakeFromHost2);
                _relations.Add(XonXoffToHostHandshake2, configset.Parameters.XonXoffHandshakeToHost2);
                if (_device.DeviceInfo.GetPlatform().Equals("Fensanor"))
                {
                    _relations.Add(ReceiveBufferSize2, configset.Parameters.ReceiveBufferSize2);
                    _relations.Add(TransmitBufferSize2, configset.Parameters.TransmitBufferSize2);
                }
                _relations.Add(Newline2, configset.Parameters.Newline2);
            }

            // Port 3 follows the same pattern, gated on IsUart3Active.
            if (configset.Options.IsUart3Active)
            {
                _relations.Add(Baudrate3, configset.Parameters.Baudrate3);
                _relations.Add(Parity3, configset.Parameters.Parity3);
                _relations.Add(Databits3, configset.Parameters.Databits3);
                _relations.Add(Stopbits3, configset.Parameters.Stopbits3);
                _relations.Add(RtsCtsHandshake3, configset.Parameters.RtsCtsHandshake3);
                _relations.Add(EnqAckHandshake3, configset.Parameters.EnqAckHandshake3);
                _relations.Add(XonXoffFromHostHandshake3, configset.Parameters.XonXoffHandshakeFromHost3);
                _relations.Add(XonXoffToHostHandshake3, configset.Parameters.XonXoffHandshakeToHost3);
                if (_device.DeviceInfo.GetPlatform().Equals("Fensanor"))
                {
                    _relations.Add(ReceiveBufferSize3, configset.Parameters.ReceiveBufferSize3);
                    _relations.Add(TransmitBufferSize3, configset.Parameters.TransmitBufferSize3);
                }
                _relations.Add(Newline3, configset.Parameters.Newline3);
            }

            // Port 4 follows the same pattern, gated on IsUart4Active.
            if (configset.Options.IsUart4Active)
            {
                _relations.Add(Baudrate4, configset.Parameters.Baudrate4);
                _relations.Add(Parity4, configset.Parameters.Parity4);
                _relations.Add(Databits4, configset.Parameters.Databits4);
                _relations.Add(Stopbits4, configset.Parameters.Stopbits4);
                _relations.Add(RtsCtsHandshake4, configset.Parameters.RtsCtsHandshake4);
                _relations.Add(EnqAckHandshake4, configset.Parameters.EnqAckHandshake4);
                _relations.Add(XonXoffFromHostHandshake4, configset.Parameters.XonXoffHandshakeFromHost4);
                _relations.Add(XonXoffToHostHandshake4, configset.Parameters.XonXoffHandshakeToHost4);
                if (_device.DeviceInfo.GetPlatform().Equals("Fensanor"))
                {
                    _relations.Add(ReceiveBufferSize4, configset.Parameters.ReceiveBufferSize4);
                    _relations.Add(TransmitBufferSize4, configset.Parameters.TransmitBufferSize4);
                }
                _relations.Add(Newline4, configset.Parameters.Newline4);
            }

            // Port 5 follows the same pattern. With all four flags set on a matching platform,
            // _relations receives 5 × 11 = 55 pairs in total.
            if (configset.Options.IsUart5Active)
            {
                _relations.Add(Baudrate5, configset.Parameters.Baudrate5);
                _relations.Add(Parity5, configset.Parameters.Parity5);
                _relations.Add(Databits5, configset.Parameters.Databits5);
                _relations.Add(Stopbits5, configset.Parameters.Stopbits5);
                _relations.Add(RtsCtsHandshake5, configset.Parameters.RtsCtsHandshake5);
                _relations.Add(EnqAckHandshake5, configset.Parameters.EnqAckHandshake5);
                _relations.Add(XonXoffFromHostHandshake5, configset.Parameters.XonXoffHandshakeFromHost5);
                _relations.Add(XonXoffToHostHandshake5, configset.Parameters.XonXoffHandshakeToHost5);
                if (_device.DeviceInfo.GetPlatform().Equals("Fensanor"))
                {
                    _relations.Add(ReceiveBufferSize5, configset.Parameters.ReceiveBufferSize5);
                    _relations.Add(TransmitBufferSize5, configset.Parameters.TransmitBufferSize5);
                }
                _relations.Add(Newline5, configset.Parameters.Newline5);
            }
        }

        #region EventHandlers

        /// <summary>
        /// Sets AcceptButton.Enabled from the device's CanAccept answer. The device must implement
        /// IDialog, otherwise the cast throws.
        /// </summary>
        private void _device_CanAcceptChanged()
        {
            AcceptButton.Enabled = ((IDialog) _device).CanAccept();
        }

        /// <summary>
        /// Sets ApplyButton.Enabled from CanApply in the same way, with the same IDialog
        /// requirement.
        /// </summary>
        private void _device_CanApplyChanged()
        {
            ApplyButton.Enabled = ((IDialog) _device).CanApply();
        }

        #endregion // EventHandlers

        /// <summary>
        /// Each tab's button gets its own designer-wired handler. All five pass the original sender
        /// on, so the shared FactoryDefault_Click can tell which button was clicked.
        /// </summary>
        private void FactoryDefaultButton_Click(object sender, EventArgs e)
        {
            FactoryDefault_Click(sender, e);
        }

        private void FactoryDefaultButton2_Click(object sender, EventArgs e)
        {
            FactoryDefault_Click(sender, e);
        }

        private void FactoryDefaultButton3_Click(object sender, EventArgs e)
        {
            FactoryDefault_Click(sender, e);
        }

        private void FactoryDefaultButton4_Click(object sender, EventArgs e)
        {
            FactoryDefault_Click(sender, e);
        }

        /// <summary>
        /// The last of the five forwarding handlers; any per-port reset logic belongs in
        /// FactoryDefault_Click, not here.
        /// </summary>
        private void FactoryDefaultButton5_Click(object sender, EventArgs e)
        {
            FactoryDefault_Click(sender, e);
        }

        #endregion // Overridden Functions

        #endregion // SerialcommSubsystemDlg Methods (Custom)
    }
}
