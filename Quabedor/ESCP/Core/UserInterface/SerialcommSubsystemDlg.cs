/*
 * Presents a dialog for editing a device's serial-port settings (baud rate, data bits, parity,
 * stop bits, handshake) through drop-down lists. The constructor that takes a device passes it to
 * the base dialog and removes the tab at index 0. RelateControlAndParameters pairs each combo box
 * with a parameter from the device's UserConfig. For parity, data bits and handshake it picks one
 * of two parameter sets, depending on which one is active. The button-state handlers query the
 * device cast to IDialog, and the factory-default button hands off to the base class's handler.
 */
using Quabedor.ESCP.Core.Device;
using Infragistics.Win.Misc;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using Quabedor.Shared;
using Quabedor.ESCP.Core.Configuration;

namespace Quabedor.ESCP.Core.UserInterface
{
    public class SerialcommSubsystemDlg : SubsystemDlgBase
    {
      
        private Infragistics.Win.Misc.UltraButton FactoryDefaultButton;
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.Misc.UltraGroupBox Group1;
        private System.Windows.Forms.ComboBox Handshake;
        private System.Windows.Forms.ComboBox Stopbits;
        private System.Windows.Forms.ComboBox Parity;
        private System.Windows.Forms.ComboBox Databits;
        private System.Windows.Forms.ComboBox Baudrate;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl7;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;

        public SerialcommSubsystemDlg()
        {
            InitializeComponent();
        }

        public SerialcommSubsystemDlg(IDevice device, string title)
            : base(device, title)
        {
            // InitializeComponent must run before the removal below, because it is what adds the
            // tab at index 0.
            InitializeComponent();

            // Remove the default "uart1" tab.
            TabControl.Tabs.RemoveAt(0);
        }

        /// <summary>
        /// Designer components are released only when disposing is true, meaning a call from
        /// Dispose() rather than a finalizer; the base then releases its own resources.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }

            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SerialcommSubsystemDlg));
            this.ultraTabPageControl7 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.FactoryDefaultButton = new Infragistics.Win.Misc.UltraButton();
            this.Group1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.Handshake = new System.Windows.Forms.ComboBox();
            this.Stopbits = new System.Windows.Forms.ComboBox();
            this.Parity = new System.Windows.Forms.ComboBox();
            this.Databits = new System.Windows.Forms.ComboBox();
            this.Baudrate = new System.Windows.Forms.ComboBox();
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
            this.TabControl.BackColorInternal = System.Drawing.Color.Transparent;
            this.TabControl.Controls.Add(this.ultraTabPageControl7);
            this.TabControl.TabPageMargins.ForceSerialization = true;
            ultraTab1.Key = "uart1";
            ultraTab1.TabPage = this.ultraTabPageControl7;
            resources.ApplyResources(ultraTab1, "ultraTab1");
            this.TabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1});
            this.TabControl.Controls.SetChildIndex(this.ultraTabPageControl2, 0);
            this.TabControl.Controls.SetChildIndex(this.ultraTabSharedControlsPage2, 0);
            this.TabControl.Controls.SetChildIndex(this.ultraTabPageControl7, 0);
            // 
            // ultraTabSharedControlsPage2
            // 
            resources.ApplyResources(this.ultraTabSharedControlsPage2, "ultraTabSharedControlsPage2");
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
            this.Group1.Controls.Add(this.Handshake);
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
            // Handshake
            // 
            this.Handshake.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.Handshake, "Handshake");
            this.Handshake.Name = "Handshake";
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
        #endregion

        #region Private methods

        private void SerialcommSubsystemDlg_Load(object sender, EventArgs e)
        {
            Configset config = ((ESCPDevice)this._device).UserConfig;
       }

        protected override void RelateControlAndParameters()
        {
            // The device must be an ESCPDevice; otherwise the cast throws InvalidCastException.
            Configset uservalues = ((ESCPDevice)_device).UserConfig;
            
            // Setup the dialog box components
            _relations.Add(Baudrate, uservalues.Parameters.Baudrate);
            // Parity is checked first, so if both sets are active the standard set wins. If
            // neither is active, Parity, Databits and Handshake get no relation at all.
            if ( uservalues.Parameters.Parity.Active )
            {
                _relations.Add(Parity, uservalues.Parameters.Parity);
                _relations.Add(Databits, uservalues.Parameters.Databits);
                _relations.Add(Handshake, uservalues.Parameters.Handshake);
            }
            else if ( uservalues.Parameters.ParityPB42.Active )
            {
                _relations.Add(Parity, uservalues.Parameters.ParityPB42);
                _relations.Add(Databits, uservalues.Parameters.DatabitsPB42);
                _relations.Add(Handshake, uservalues.Parameters.HandshakePB42);
            }    
            // Baudrate and Stopbits are related in every case, whichever parity set applies.
            _relations.Add(Stopbits, uservalues.Parameters.Stopbits);
        }

        #endregion

        #region Event Handlers

        private void _device_CanAcceptChanged()
        {
            // Copies the device's CanAccept result into the Accept button's enabled state; the
            // device must implement IDialog or the cast throws.
            AcceptButton.Enabled = ((IDialog)_device).CanAccept();
        }

        private void _device_CanApplyChanged()
        {
            // Same pattern as above, driving the Apply button from CanApply.
            ApplyButton.Enabled = ((IDialog)_device).CanApply();
        }

        private void FactoryDefaultButton_Click(object sender, EventArgs e)
        {
            // Forwards the original sender and arguments unchanged to the base handler.
            FactoryDefault_Click(sender, e);
        }

        #endregion
    }
}
