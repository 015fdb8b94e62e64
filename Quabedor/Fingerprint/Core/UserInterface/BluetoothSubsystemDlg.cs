/*
 * Binds a device's Bluetooth settings to the controls of a dialog page and keeps dependent
 * settings consistent. RelateControlAndParameters pairs each control with a parameter of the
 * device's user configuration in _relations. After the base class fills the controls, SetConnect
 * and SetSecurity disable dependent controls and write "Disable" or empty values back to the
 * configuration. _loadingData keeps the combo change handlers idle until that first load has
 * finished.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Quabedor.Fingerprint.Core.Device;
using Quabedor.Fingerprint.Core.Configuration;
using Infragistics.Win.UltraWinTabControl;

namespace Quabedor.Fingerprint.Core.UserInterface
{
    public class BluetoothSubsystemDlg : SubsystemDlgBase
    {
        private UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel lblDeviceAddress;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraButton ultraButton6;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbPasscode;
        private ComboBox cbAllowConnections;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbDeviceName;
        private GroupBox groupBox1;
        private ComboBox cbEncryption;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private ComboBox cbAuthentation;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private ComboBox cbVisible;
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraLabel lblReservePrinter;
        private ComboBox cbReservePrinter;

        /// <summary>
        /// Starts true so that SelectedIndexChanged events raised while the base class fills the
        /// combos do not run SetConnect or SetSecurity; LoadDataToControls clears it.
        /// </summary>
        private bool _loadingData = true;

        #region construction and destruction
        public BluetoothSubsystemDlg()
        {
            InitializeComponent();
        }

        public BluetoothSubsystemDlg(Shared.IDevice device, string title)
            : base(device, title)
        {
            InitializeComponent();

            // remove the first tabpage
            this.TabControl.Tabs.RemoveAt(0);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) 
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BluetoothSubsystemDlg));
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.lblReservePrinter = new Infragistics.Win.Misc.UltraLabel();
            this.cbReservePrinter = new System.Windows.Forms.ComboBox();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.cbVisible = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.cbEncryption = new System.Windows.Forms.ComboBox();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.cbAuthentation = new System.Windows.Forms.ComboBox();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.tbPasscode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.lblDeviceAddress = new Infragistics.Win.Misc.UltraLabel();
            this.cbAllowConnections = new System.Windows.Forms.ComboBox();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraButton6 = new Infragistics.Win.Misc.UltraButton();
            this.tbDeviceName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ((System.ComponentModel.ISupportInitialize)(this.TabControl)).BeginInit();
            this.TabControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbPasscode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDeviceName)).BeginInit();
            this.SuspendLayout();
            // 
            // TabControl
            // 
            resources.ApplyResources(this.TabControl, "TabControl");
            this.TabControl.Controls.Add(this.ultraTabPageControl3);
            this.TabControl.TabPageMargins.ForceSerialization = true;
            ultraTab1.Key = "Settings";
            ultraTab1.TabPage = this.ultraTabPageControl3;
            resources.ApplyResources(ultraTab1, "ultraTab1");
            this.TabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1});
            this.TabControl.Controls.SetChildIndex(this.ultraTabSharedControlsPage2, 0);
            this.TabControl.Controls.SetChildIndex(this.ultraTabPageControl2, 0);
            this.TabControl.Controls.SetChildIndex(this.ultraTabPageControl3, 0);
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
            resources.ApplyResources(this.ultraTabPageControl2, "ultraTabPageControl2");
            // 
            // BackButton
            // 
            resources.ApplyResources(this.BackButton, "BackButton");
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.lblReservePrinter);
            this.ultraTabPageControl3.Controls.Add(this.cbReservePrinter);
            this.ultraTabPageControl3.Controls.Add(this.ultraLabel6);
            this.ultraTabPageControl3.Controls.Add(this.cbVisible);
            this.ultraTabPageControl3.Controls.Add(this.groupBox1);
            this.ultraTabPageControl3.Controls.Add(this.ultraLabel5);
            this.ultraTabPageControl3.Controls.Add(this.ultraLabel4);
            this.ultraTabPageControl3.Controls.Add(this.lblDeviceAddress);
            this.ultraTabPageControl3.Controls.Add(this.cbAllowConnections);
            this.ultraTabPageControl3.Controls.Add(this.ultraLabel1);
            this.ultraTabPageControl3.Controls.Add(this.ultraButton6);
            this.ultraTabPageControl3.Controls.Add(this.tbDeviceName);
            resources.ApplyResources(this.ultraTabPageControl3, "ultraTabPageControl3");
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            // 
            // lblReservePrinter
            // 
            this.lblReservePrinter.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblReservePrinter, "lblReservePrinter");
            this.lblReservePrinter.Name = "lblReservePrinter";
            // 
            // cbReservePrinter
            // 
            this.cbReservePrinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbReservePrinter, "cbReservePrinter");
            this.cbReservePrinter.Name = "cbReservePrinter";
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel6, "ultraLabel6");
            this.ultraLabel6.Name = "ultraLabel6";
            // 
            // cbVisible
            // 
            this.cbVisible.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbVisible, "cbVisible");
            this.cbVisible.Name = "cbVisible";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ultraLabel3);
            this.groupBox1.Controls.Add(this.cbEncryption);
            this.groupBox1.Controls.Add(this.ultraLabel2);
            this.groupBox1.Controls.Add(this.cbAuthentation);
            this.groupBox1.Controls.Add(this.ultraLabel7);
            this.groupBox1.Controls.Add(this.tbPasscode);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel3, "ultraLabel3");
            this.ultraLabel3.Name = "ultraLabel3";
            // 
            // cbEncryption
            // 
            this.cbEncryption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbEncryption, "cbEncryption");
            this.cbEncryption.Name = "cbEncryption";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
            this.ultraLabel2.Name = "ultraLabel2";
            // 
            // cbAuthentation
            // 
            this.cbAuthentation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbAuthentation, "cbAuthentation");
            this.cbAuthentation.Name = "cbAuthentation";
            this.cbAuthentation.SelectedIndexChanged += new System.EventHandler(this.cbAuthentation_SelectedIndexChanged);
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel7, "ultraLabel7");
            this.ultraLabel7.Name = "ultraLabel7";
            // 
            // tbPasscode
            // 
            resources.ApplyResources(this.tbPasscode, "tbPasscode");
            this.tbPasscode.MaxLength = 32676;
            this.tbPasscode.Name = "tbPasscode";
            this.tbPasscode.PasswordChar = '*';
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel5, "ultraLabel5");
            this.ultraLabel5.Name = "ultraLabel5";
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel4, "ultraLabel4");
            this.ultraLabel4.Name = "ultraLabel4";
            // 
            // lblDeviceAddress
            // 
            this.lblDeviceAddress.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblDeviceAddress, "lblDeviceAddress");
            this.lblDeviceAddress.Name = "lblDeviceAddress";
            // 
            // cbAllowConnections
            // 
            this.cbAllowConnections.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbAllowConnections, "cbAllowConnections");
            this.cbAllowConnections.Name = "cbAllowConnections";
            this.cbAllowConnections.SelectedIndexChanged += new System.EventHandler(this.cbAllowConnections_SelectedIndexChanged);
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            // 
            // ultraButton6
            // 
            this.ultraButton6.CausesValidation = false;
            resources.ApplyResources(this.ultraButton6, "ultraButton6");
            this.ultraButton6.Name = "ultraButton6";
            this.ultraButton6.Click += new System.EventHandler(this.ultraButton6_Click);
            // 
            // tbDeviceName
            // 
            resources.ApplyResources(this.tbDeviceName, "tbDeviceName");
            this.tbDeviceName.Name = "tbDeviceName";
            // 
            // BluetoothSubsystemDlg
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "BluetoothSubsystemDlg";
            ((System.ComponentModel.ISupportInitialize)(this.TabControl)).EndInit();
            this.TabControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            this.ultraTabPageControl3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbPasscode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDeviceName)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #region Relationship of properties to controls

        /// <summary>
        /// Creation of parameter-control relationships
        /// </summary>
        protected override void RelateControlAndParameters()
        {
            // Casts _device to FpDevice, so a device of any other type throws InvalidCastException
            // here.
            Configset config = ((FpDevice)_device).UserConfig;

            // Device name
            _relations.Add(this.tbDeviceName, config.Parameters.BTDeviceName);
            // Connector settings
            _relations.Add(this.cbAllowConnections, config.Parameters.BTConnect);
            // Visible
            _relations.Add(this.cbVisible, config.Parameters.BTDiscover);
            // Authentication
            _relations.Add(this.cbAuthentation, config.Parameters.BTAuthenticate);
            // Encryption
            _relations.Add(this.cbEncryption, config.Parameters.BTEncrypt);
            // BT Passkey
            _relations.Add(this.tbPasscode, config.Parameters.BTPassKey);
            
            // The reserve parameter is bound only when it is Active; otherwise the combo and its
            // label are hidden and the combo stays out of _relations.
            if (config.Parameters.BTReserve.Active)
            {
                _relations.Add(this.cbReservePrinter, config.Parameters.BTReserve);
            }
            else
            {
                this.cbReservePrinter.Visible = false;
                this.lblReservePrinter.Visible = false;
            }
            
			// The address goes straight into label text and is not added to _relations, so it is
			// shown only and never written back.
			this.lblDeviceAddress.Text = (string)config.Parameters.BTDeviceAddress;
		}
        #endregion

        #region  Event Handlers
        protected override void LoadDataToControls()
        {
            base.LoadDataToControls();

            // Apply limitations based on the current configuration
            SetConnect();
            // SetConnect runs first because it may disable cbAuthentation, and SetSecurity checks
            // that Enabled state when it decides whether to clear encryption and passkey.
            SetSecurity();

            _loadingData = false;
        }

        /// <summary>
        /// When the editor is empty, PasswordChar is set to '\0' so typed text shows unmasked. Any
        /// exception is ignored.
        /// </summary>
        private void DisablePasswordChars(object sender, EventArgs e)
        {
            try
            {
                if (sender is Infragistics.Win.UltraWinEditors.UltraTextEditor)
                {
                    Infragistics.Win.UltraWinEditors.UltraTextEditor textbox = (Infragistics.Win.UltraWinEditors.UltraTextEditor)sender;

                    if (textbox.Text.Length == 0) textbox.PasswordChar = '\0';
                }

                else if (sender is TextBox)
                {
                    TextBox textbox = (TextBox)sender;

                    if (textbox.Text.Length == 0) textbox.PasswordChar = '\0';
                }
            }
            catch
            {
                //do nothing
            }
        }


        /// <summary>
        /// Restores factory defaults, then builds a device name from the last three characters of
        /// the device Id. For example, Id "12345678" gives "PB50-678". An Id of three characters or
        /// fewer leaves the name as set by the defaults. The new name is written to the
        /// configuration as well as the text box.
        /// </summary>
        private void ultraButton6_Click(object sender, EventArgs e)
        {
            FactoryDefault_Click(sender, e);

            //Get default device name
            string name = ((FpDevice)_device).Id;

            if (name.Length > 3)
            {
                this.tbDeviceName.Text = "PB50-" + name.Substring(name.Length - 3);
                ((FpDevice)_device).UserConfig.Parameters.BTDeviceName.FromString(this.tbDeviceName.Text);
            }
        }
        #endregion
        /// <summary>
        /// A change of connection mode can force authentication off, so both rules are applied
        /// again in order.
        /// </summary>
        private void cbAllowConnections_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_loadingData)
            {
                SetConnect();
                SetSecurity();
            }
        }

        private void cbAuthentation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_loadingData)
            {
                // Setting cbAuthentation.SelectedIndex inside SetConnect also raises this handler
                // once loading is done, so SetSecurity may run twice for one change. Both runs
                // give the same result.
                SetSecurity();
            }
        }

        /// <summary>
        /// Matches "DISABLE" anywhere in the selected text, ignoring case. It also treats a
        /// disabled authentication combo as off, which covers the case where SetConnect has turned
        /// connections off.
        /// </summary>
        private void SetSecurity()
        {
            //When turning off Bluetooth, disable the security settings
            if (this.cbAuthentation.SelectedItem.ToString().ToUpper().IndexOf("DISABLE") >= 0 || !cbAuthentation.Enabled)
            {
                //Authentication
                this.cbEncryption.SelectedIndex = 0;
                ((FpDevice)_device).UserConfig.Parameters.BTEncrypt.FromString("Disable");
                // Index 0 is selected and "Disable" is written directly to the configuration
                // before the combo is locked.
                this.cbEncryption.Enabled = false;

                //Passkey
                this.tbPasscode.Enabled = false;
                ((FpDevice)_device).UserConfig.Parameters.BTPassKey.FromString("");
                // The passkey is cleared both in the configuration and in the box, so re-enabling
                // security starts with an empty passkey.
                this.tbPasscode.Text = "";
            }
            else
            {  //enable security
                this.cbEncryption.Enabled = true;
                this.tbPasscode.Enabled = true;
            }
        }

        /// <summary>
        /// Uses the same case-insensitive "DISABLE" substring test on the connection mode.
        /// </summary>
        private void SetConnect()
        {
            if (this.cbAllowConnections.SelectedItem.ToString().ToUpper().IndexOf("DISABLE") >= 0) //Disable
            {
                //Visibile bluetooth Device
                this.cbVisible.SelectedIndex = 0;
                ((FpDevice)_device).UserConfig.Parameters.BTDiscover.FromString("Disable");

                //Bluetooth Authentation
                this.cbAuthentation.SelectedIndex = 0;
                ((FpDevice)_device).UserConfig.Parameters.BTAuthenticate.FromString("Disable");

                this.cbVisible.Enabled = false;
                this.cbAuthentation.Enabled = false;

                //Allow only Bluetooth print
                if (((FpDevice)_device).UserConfig.Parameters.BTReserve.Active) this.cbReservePrinter.SelectedIndex = 0;
                ((FpDevice)_device).UserConfig.Parameters.BTReserve.FromString("Disable");
                // BTReserve is set to "Disable" in the configuration even when the parameter is
                // inactive. The combo index is changed only when it is Active, because otherwise
                // the combo is hidden and unbound.
                this.cbReservePrinter.Enabled = false;
            }
            else
            {
                // Enabling the controls again leaves their selections and configuration values as
                // they were; nothing is restored.
                this.cbVisible.Enabled = true;
                this.cbAuthentation.Enabled = true;
                this.cbReservePrinter.Enabled = true;
            }
        }
    }
}
