/*
 * A Windows Forms dialog for the serial settings of a device: baud rate, parity, data bits and
 * stop bits, each chosen from a fixed drop-down list on a single tab page, plus a factory default
 * button. InitializeComponent builds the layout from resources. RelateControlAndParameters pairs
 * each list with a parameter of the device's user configuration in the inherited _relations
 * collection. Accept, apply and factory default behaviour is delegated to the base dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;

using Quabedor.PrireVex.Core.Device;
using Quabedor.PrireVex.Core.Configuration;
using Quabedor.Shared;

namespace Quabedor.PrireVex.Core.UserInterface
{
    public class SerialcommSubsystemDlg : Quabedor.PrireVex.Core.UserInterface.SubsystemDlgBase
    {
        private UltraButton FactoryDefaultButton;
        private IContainer components;
        private UltraLabel ultraLabel3;
        private UltraLabel ultraLabel4;
        private UltraLabel ultraLabel5;
        private UltraLabel ultraLabel6;
        private UltraGroupBox Group1;
        private ComboBox Stopbits;
        private ComboBox Parity;
        private ComboBox Databits;
        private ComboBox Baudrate;
        private UltraTabPageControl ultraTabPageControl7;
        private UltraLabel ultraLabel1;
        private UltraLabel ultraLabel7;

        public SerialcommSubsystemDlg()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Builds the layout, then removes the tab at index 0; the parameterless constructor keeps
        /// every tab.
        /// </summary>
        public SerialcommSubsystemDlg(IDevice device, string title)
            : base(device, title)
        {
            this.InitializeComponent();

            this.TabControl.Tabs.RemoveAt(0);
        }

        protected override void Dispose(bool disposing)
        {
            if ((disposing && (this.components != null)))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SerialcommSubsystemDlg));
            this.ultraTabPageControl7 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.FactoryDefaultButton = new Infragistics.Win.Misc.UltraButton();
            this.Group1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.Stopbits = new ComboBox();
            this.Parity = new ComboBox();
            this.Databits = new ComboBox();
            this.Baudrate = new ComboBox();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.TabControl)).BeginInit();
            this.TabControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.ultraTabPageControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Group1)).BeginInit();
            this.Group1.SuspendLayout();
            this.SuspendLayout();
            // 
            // TabControl
            // 
            this.TabControl.BackColorInternal = Color.Transparent;
            this.TabControl.Controls.Add(this.ultraTabPageControl7);
            this.TabControl.TabPageMargins.ForceSerialization = true;
            ultraTab1.Key = "serial";
            ultraTab1.TabPage = this.ultraTabPageControl7;
            resources.ApplyResources(ultraTab1, "ultraTab1");
            this.TabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1});
            this.TabControl.Controls.SetChildIndex(this.ultraTabPageControl2, 0);
            this.TabControl.Controls.SetChildIndex(this.ultraTabSharedControlsPage2, 0);
            this.TabControl.Controls.SetChildIndex(this.ultraTabPageControl7, 0);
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
            resources.ApplyResources(this.ultraTabPageControl2, "ultraTabPageControl2");
            // 
            // BackButton
            // 
            resources.ApplyResources(this.BackButton, "BackButton");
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
            this.Group1.BackColorInternal = Color.Transparent;
            this.Group1.Controls.Add(this.ultraLabel1);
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
            // ultraLabel1
            // 
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.WrapText = false;
            // 
            // Stopbits
            // 
            this.Stopbits.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.Stopbits, "Stopbits");
            this.Stopbits.Name = "Stopbits";
            // 
            // Parity
            // 
            this.Parity.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.Parity, "Parity");
            this.Parity.Name = "Parity";
            // 
            // Databits
            // 
            this.Databits.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.Databits, "Databits");
            this.Databits.Name = "Databits";
            // 
            // Baudrate
            // 
            this.Baudrate.DropDownStyle = ComboBoxStyle.DropDownList;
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
            this.ResumeLayout(false);
        }

        private void SerialcommSubsystemDlg_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reads the user configuration once and registers all four drop-down lists against its
        /// parameters.
        /// </summary>
        protected override void RelateControlAndParameters()
        {
            // The cast yields null for a device that is not an DALDEBEXDevice, and reading UserConfig
            // then throws; this dialog only works with that device type.
            Configset conf = (_device as DALDEBEXDevice).UserConfig;
            _relations.Add(Baudrate, conf.Parameters.Baudrate);
            _relations.Add(Parity, conf.Parameters.Parity);
            _relations.Add(Databits, conf.Parameters.Databits);
            _relations.Add(Stopbits, conf.Parameters.Stopbits);
        }

        /// <summary>
        /// The cast to IDialog throws if the device does not implement it.
        /// </summary>
        void _device_CanAcceptChanged()
        {
            AcceptButton.Enabled = ((IDialog)_device).CanAccept();
        }

        void _device_CanApplyChanged()
        {
            ApplyButton.Enabled = ((IDialog)_device).CanApply();

        }

        /// <summary>
        /// Forwards to the inherited handler; because the button does not cause validation,
        /// clicking it does not first validate the control that had focus.
        /// </summary>
        private void FactoryDefaultButton_Click(object sender, EventArgs e)
        {
            FactoryDefault_Click(sender, e);
        }
    }
}
