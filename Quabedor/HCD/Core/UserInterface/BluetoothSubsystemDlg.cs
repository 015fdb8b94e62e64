/*
 * Windows Forms dialog for a device's Bluetooth settings, built on SubsystemDlgBase and using its
 * _device, _relations, tabControl1 and tabPage1. On load it sets the form and tab titles from
 * localized strings, shows the Bluetooth MAC address from the user configuration's system info,
 * and relabels each row with the display name of its configuration parameter.
 * RelateControlAndParameters pairs each text box or combo box with that same parameter in the base
 * class's _relations. Both methods check the same parameters for presence, so a parameter missing
 * from the configuration gets neither a relabelled row nor a relation.
 */
using Quabedor.HCD.Core.Device;
using System;
using System.ComponentModel;
using Quabedor.HCD.Core.Configuration;
using Quabedor.HCD.Core.Configuration.Parameter;
using System.Text;
using Quabedor.HCD.Core;
using System.Windows.Forms;
using Quabedor.Shared;
using Quabedor.Shared.AppCfg;


namespace Quabedor.HCD.Core.UserInterface
{
    public class BluetoothSubsystemDlg : SubsystemDlgBase
	{
		#region Controls

		private TextBox txtPassKey;
		private TextBox txtDeviceName;
		private ComboBox cmbSecurity;
		private ComboBox cmbDiscover;
		private ComboBox cmbReserve;
		private ComboBox cmbPowerSavingMode;
	    private Label lblBluetoothMACAddressValue;
		private Label lblPowerSavingMode;
		private Label lblReserve;
		private Label lblPassKey;
		private Label lblDiscover;
		private Label lblDeviceName;
		private Label lblSecurity;
		private Label lblBluetoothMACAddress;
	    private ComboBox cmbConnectable;
	    private Label lblConnectable;
		private System.ComponentModel.IContainer components;
		#endregion

		/// <summary>
		/// components is not assigned in InitializeComponent, so the null check is what keeps this
		/// from failing; base disposal runs whether or not disposing is true.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BluetoothSubsystemDlg));
            this.lblBluetoothMACAddress = new System.Windows.Forms.Label();
            this.lblSecurity = new System.Windows.Forms.Label();
            this.lblDeviceName = new System.Windows.Forms.Label();
            this.lblDiscover = new System.Windows.Forms.Label();
            this.lblPassKey = new System.Windows.Forms.Label();
            this.lblReserve = new System.Windows.Forms.Label();
            this.lblPowerSavingMode = new System.Windows.Forms.Label();
            this.lblBluetoothMACAddressValue = new System.Windows.Forms.Label();
            this.cmbPowerSavingMode = new System.Windows.Forms.ComboBox();
            this.cmbReserve = new System.Windows.Forms.ComboBox();
            this.cmbDiscover = new System.Windows.Forms.ComboBox();
            this.cmbSecurity = new System.Windows.Forms.ComboBox();
            this.txtDeviceName = new System.Windows.Forms.TextBox();
            this.txtPassKey = new System.Windows.Forms.TextBox();
            this.cmbConnectable = new System.Windows.Forms.ComboBox();
            this.lblConnectable = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.cmbConnectable);
            this.tabPage1.Controls.Add(this.lblConnectable);
            this.tabPage1.Controls.Add(this.txtPassKey);
            this.tabPage1.Controls.Add(this.txtDeviceName);
            this.tabPage1.Controls.Add(this.cmbSecurity);
            this.tabPage1.Controls.Add(this.cmbDiscover);
            this.tabPage1.Controls.Add(this.cmbReserve);
            this.tabPage1.Controls.Add(this.cmbPowerSavingMode);
            this.tabPage1.Controls.Add(this.lblBluetoothMACAddressValue);
            this.tabPage1.Controls.Add(this.lblPowerSavingMode);
            this.tabPage1.Controls.Add(this.lblReserve);
            this.tabPage1.Controls.Add(this.lblPassKey);
            this.tabPage1.Controls.Add(this.lblDiscover);
            this.tabPage1.Controls.Add(this.lblDeviceName);
            this.tabPage1.Controls.Add(this.lblSecurity);
            this.tabPage1.Controls.Add(this.lblBluetoothMACAddress);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            // 
            // tabPage2
            // 
            resources.ApplyResources(this.tabPage2, "tabPage2");
            // 
            // CancelButton
            // 
            resources.ApplyResources(this.CancelButton, "CancelButton");
            // 
            // OKButton
            // 
            resources.ApplyResources(this.OKButton, "OKButton");
            // 
            // lblBluetoothMACAddress
            // 
            resources.ApplyResources(this.lblBluetoothMACAddress, "lblBluetoothMACAddress");
            this.lblBluetoothMACAddress.Name = "lblBluetoothMACAddress";
            // 
            // lblSecurity
            // 
            resources.ApplyResources(this.lblSecurity, "lblSecurity");
            this.lblSecurity.Name = "lblSecurity";
            // 
            // lblDeviceName
            // 
            resources.ApplyResources(this.lblDeviceName, "lblDeviceName");
            this.lblDeviceName.Name = "lblDeviceName";
            // 
            // lblDiscover
            // 
            resources.ApplyResources(this.lblDiscover, "lblDiscover");
            this.lblDiscover.Name = "lblDiscover";
            // 
            // lblPassKey
            // 
            resources.ApplyResources(this.lblPassKey, "lblPassKey");
            this.lblPassKey.Name = "lblPassKey";
            // 
            // lblReserve
            // 
            resources.ApplyResources(this.lblReserve, "lblReserve");
            this.lblReserve.Name = "lblReserve";
            // 
            // lblPowerSavingMode
            // 
            resources.ApplyResources(this.lblPowerSavingMode, "lblPowerSavingMode");
            this.lblPowerSavingMode.Name = "lblPowerSavingMode";
            // 
            // lblBluetoothMACAddressValue
            // 
            resources.ApplyResources(this.lblBluetoothMACAddressValue, "lblBluetoothMACAddressValue");
            this.lblBluetoothMACAddressValue.Name = "lblBluetoothMACAddressValue";
            // 
            // cmbPowerSavingMode
            // 
            this.cmbPowerSavingMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPowerSavingMode.FormattingEnabled = true;
            resources.ApplyResources(this.cmbPowerSavingMode, "cmbPowerSavingMode");
            this.cmbPowerSavingMode.Name = "cmbPowerSavingMode";
            // 
            // cmbReserve
            // 
            this.cmbReserve.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReserve.FormattingEnabled = true;
            resources.ApplyResources(this.cmbReserve, "cmbReserve");
            this.cmbReserve.Name = "cmbReserve";
            // 
            // cmbDiscover
            // 
            this.cmbDiscover.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDiscover.FormattingEnabled = true;
            resources.ApplyResources(this.cmbDiscover, "cmbDiscover");
            this.cmbDiscover.Name = "cmbDiscover";
            // 
            // cmbSecurity
            // 
            this.cmbSecurity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSecurity.FormattingEnabled = true;
            resources.ApplyResources(this.cmbSecurity, "cmbSecurity");
            this.cmbSecurity.Name = "cmbSecurity";
            // 
            // txtDeviceName
            // 
            resources.ApplyResources(this.txtDeviceName, "txtDeviceName");
            this.txtDeviceName.Name = "txtDeviceName";
            // 
            // txtPassKey
            // 
            resources.ApplyResources(this.txtPassKey, "txtPassKey");
            this.txtPassKey.Name = "txtPassKey";
            // 
            // cmbConnectable
            // 
            this.cmbConnectable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbConnectable.FormattingEnabled = true;
            resources.ApplyResources(this.cmbConnectable, "cmbConnectable");
            this.cmbConnectable.Name = "cmbConnectable";
            // 
            // lblConnectable
            // 
            resources.ApplyResources(this.lblConnectable, "lblConnectable");
            this.lblConnectable.Name = "lblConnectable";
            // 
            // BluetoothSubsystemDlg
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "BluetoothSubsystemDlg";
            this.Load += new System.EventHandler(this.BluetoothSubsystemDlg_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.ResumeLayout(false);

		}

		#endregion
		#region Constructors
		/// <summary>
		/// Builds the controls only; the Load handler and RelateControlAndParameters both cast
		/// _device to HcdDevice, and this constructor does not supply one.
		/// </summary>
		public BluetoothSubsystemDlg()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

		}
        public BluetoothSubsystemDlg(IDevice device, string title)
            : base(device, title)
        {
            InitializeComponent();
            // Drops the tab at index 1, leaving the Bluetooth tab that holds every control added
            // in InitializeComponent.
            this.tabControl1.TabPages.RemoveAt(1);
        }
		#endregion

        /// <summary>
        /// Labels whose parameter is absent keep their resource text and stay visible, except the
        /// power-saving and connectable rows, which are hidden entirely.
        /// </summary>
        private void BluetoothSubsystemDlg_Load(object sender, EventArgs e)
        {
            this.Text = Globals.GetString("ConfigPageName_ListLabel_Bluetooth");
            this.tabPage1.Text = Globals.GetString("ConfigPageName_ListLabel_Bluetooth");
            this.lblBluetoothMACAddress.Text = Globals.GetString("PageBlueTooth_Label_BluetoothMAC");
            // The pass key is masked and capped at 16 characters regardless of what the parameter
            // itself allows.
            this.txtPassKey.PasswordChar = '*';
            this.txtPassKey.MaxLength = 16;
            // The cast throws InvalidCastException if the device passed to the constructor is not
            // an HcdDevice.
            Configset c = ((HcdDevice)_device).UserConfig;
            // Without a MAC entry in system info, the value label keeps whatever text the
            // resources gave it.
            if (c.SI[SystemInfoType.BluetoothMACAddress] != null)
            {
                this.lblBluetoothMACAddressValue.Text = c.SI[SystemInfoType.BluetoothMACAddress].ToString();
            }
            if (c.Parameters[ParamType.BluetoothSecurity] != null)
            {
                // The cast must match the parameter's kind: enumerated for combo-box rows, string
                // for the device name and pass key, otherwise it throws.
                this.lblSecurity.Text = ((EnumeratedParameterBase)c.Parameters[ParamType.BluetoothSecurity]).DisplayName;
            }
            if (c.Parameters[ParamType.DeviceName] != null)
            {
                this.lblDeviceName.Text = ((StringParameterBase)c.Parameters[ParamType.DeviceName]).DisplayName;
            }
            if (c.Parameters[ParamType.Discover] != null)
            {
                this.lblDiscover.Text = ((EnumeratedParameterBase)c.Parameters[ParamType.Discover]).DisplayName;
            }
            if (c.Parameters[ParamType.PassKey] != null)
            {
                this.lblPassKey.Text = ((StringParameterBase)c.Parameters[ParamType.PassKey]).DisplayName;
            }
            if (c.Parameters[ParamType.Reserve] != null)
            {
                this.lblReserve.Text = ((EnumeratedParameterBase)c.Parameters[ParamType.Reserve]).DisplayName;
            }
            if (c.Parameters[ParamType.BluetoothPowerSavingMode] != null)
            {
                this.lblPowerSavingMode.Text = ((EnumeratedParameterBase)c.Parameters[ParamType.BluetoothPowerSavingMode]).DisplayName;
            }
            else
            {
                this.lblPowerSavingMode.Hide();
                this.cmbPowerSavingMode.Hide();
            }
            if (c.Parameters[ParamType.Connectable] != null)
            {
                this.lblConnectable.Text = ((EnumeratedParameterBase)c.Parameters[ParamType.Connectable]).DisplayName;
            }else
            {
                this.lblConnectable.Hide();
                this.cmbConnectable.Hide();
            }
        }

		/// <summary>
		/// Each pairing uses the same cast as the matching label in the Load handler, so a text box
		/// is paired only with a string parameter and a combo box only with an enumerated one; a
		/// control whose parameter is null is simply left out.
		/// </summary>
		protected override void RelateControlAndParameters()
		{
			Configset c = ((HcdDevice)_device).UserConfig;
			if (c.Parameters[ParamType.DeviceName] != null)
			{
				base._relations.Add(this.txtDeviceName, (StringParameterBase)c.Parameters[ParamType.DeviceName]);
			}
			if (c.Parameters[ParamType.PassKey] != null)
			{
				base._relations.Add(this.txtPassKey, (StringParameterBase)c.Parameters[ParamType.PassKey]);
			}
			if (c.Parameters[ParamType.BluetoothSecurity] != null)
			{
				base._relations.Add(this.cmbSecurity, (EnumeratedParameterBase)c.Parameters[ParamType.BluetoothSecurity]);
			}
			if (c.Parameters[ParamType.Discover] != null)
			{
				base._relations.Add(this.cmbDiscover, (EnumeratedParameterBase)c.Parameters[ParamType.Discover]);
			}
			if (c.Parameters[ParamType.Reserve] != null)
			{
				base._relations.Add(this.cmbReserve, (EnumeratedParameterBase)c.Parameters[ParamType.Reserve]);
			}
            // Mirrors the hide logic in the Load handler: the hidden power-saving and connectable
            // combos are never paired.
            if (c.Parameters[ParamType.BluetoothPowerSavingMode] != null)
            {
                base._relations.Add(this.cmbPowerSavingMode, (EnumeratedParameterBase)c.Parameters[ParamType.BluetoothPowerSavingMode]);
            }
            if (c.Parameters[ParamType.Connectable] != null)
            {
                base._relations.Add(this.cmbConnectable, (EnumeratedParameterBase)c.Parameters[ParamType.Connectable]);
            }
		}

		private void UpdateGeneralInfo()
		{
			HcdDevice dev = (HcdDevice)_device;
		}
	} // end BluetoothSubsystemDlg
} // end Quabedor.HCD.Core.UserInterface
