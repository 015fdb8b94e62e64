/*
 * Edits a device's Bluetooth settings on the single Settings tab of a SubsystemDlgBase dialog.
 * RelateControlAndParameters pairs each editor with a parameter of the device's UserConfig.
 * LoadDataToControls lets the base class fill the controls, then SetConnect and SetSecurity apply
 * the dependency rules. Disabling connections forces discovery, authentication and reserve off,
 * and disabled authentication forces encryption off and clears the passkey. These rules reset the
 * combo boxes and also write "N" or an empty string straight into the config parameters. The
 * selection-change handlers rerun the rules only after loading has finished, and the
 * factory-default button rebuilds the device name from the model and identifier.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

using Quabedor.ESCP.Core.Device;

using BtCfg = Quabedor.ESCP.Core.Configuration.Configset;

namespace Quabedor.ESCP.Core.UserInterface
{
	public class BluetoothSubsystemDlg : Quabedor.ESCP.Core.UserInterface.SubsystemDlgBase
	{
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel lblDeviceAddress;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraButton ultraButton6;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbPasscode;
        private System.Windows.Forms.ComboBox cbAllowConnections;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbDeviceName;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox cbEncryption;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private System.Windows.Forms.ComboBox cbAuthentation;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private System.Windows.Forms.ComboBox cbVisible;
        /// <summary>
        /// Stays true until LoadDataToControls finishes, so the selection-change handlers ignore
        /// the index changes the base class makes while it fills the combo boxes.
        /// </summary>
        private bool _loadingData = true;
 
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private System.Windows.Forms.ComboBox cbReserve;

		public BluetoothSubsystemDlg()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Methods below cast _device to ESCPDevice, so the device passed here must be one for them
		/// to work.
		/// </summary>
		public BluetoothSubsystemDlg(Quabedor.Shared.IDevice device, string title):
			base(device, title)
		{
			InitializeComponent();

            // Remove the Wireless config tab from the dialog.
            this.TabControl.Tabs.RemoveAt(0);
        }

        /// <summary> 
        /// Clean up any resources being used.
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BluetoothSubsystemDlg));
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.cbReserve = new System.Windows.Forms.ComboBox();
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
            this.ultraTabPageControl3.Controls.Add(this.ultraLabel8);
            this.ultraTabPageControl3.Controls.Add(this.cbReserve);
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
            // ultraLabel8
            // 
            this.ultraLabel8.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel8, "ultraLabel8");
            this.ultraLabel8.Name = "ultraLabel8";
            // 
            // cbReserve
            // 
            this.cbReserve.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbReserve, "cbReserve");
            this.cbReserve.Name = "cbReserve";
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



        /// <summary>
        /// Registers each editor against its UserConfig parameter in _relations. BTReserve is
        /// registered only when its Active flag is set; otherwise its combo box and label are
        /// hidden, so no unbound control is shown.
        /// </summary>
        protected override void RelateControlAndParameters()
        {
            BtCfg config = ((ESCPDevice)_device).UserConfig;

            _relations.Add(tbDeviceName, config.Parameters.BTDeviceName);
            _relations.Add(cbAllowConnections, config.Parameters.BTConnect);
            _relations.Add(cbVisible, config.Parameters.BTDiscover);
            _relations.Add(cbAuthentation, config.Parameters.BTAuthenticate);
            _relations.Add(cbEncryption, config.Parameters.BTEncrypt);
            if (config.Parameters.BTReserve.Active)
            {
                _relations.Add(cbReserve, config.Parameters.BTReserve);
            }
            else
            {
                cbReserve.Visible = false;
                ultraLabel8.Visible = false;
            }
            _relations.Add(tbPasscode, config.Parameters.BTPassKey);
            // This parameter is not in the default config. Don't try to relate it.
            lblDeviceAddress.Text = (string)config.Parameters.BTDeviceAddress;
        }

        /// <summary>
        /// Order matters: the base fills the controls first, SetConnect may then disable
        /// cbAuthentation, and SetSecurity reads that Enabled state. Swapping the two calls would
        /// leave encryption and passkey enabled while connections are disabled.
        /// </summary>
        protected override void LoadDataToControls()
        {
            base.LoadDataToControls();

            SetConnect();
            SetSecurity();
            _loadingData = false;
        }

        /// <summary>
        /// Disables the Password Chars that are used to display asterisks in the textbox during
        /// entry of the Bluetooth passkey into the text box.
        /// </summary>
        /// <param name="sender">Reference to the control raising the event.</param>
        /// <param name="e"><see cref="EventHandler"/> for the event.</param>
        private void DisablePasswordChars(Object sender, System.EventArgs e)
        {
            try
            {
                if (sender is UltraTextEditor)
                {
                    UltraTextEditor dude = (UltraTextEditor)sender;
                    // Only an empty box loses its mask, so text already entered stays hidden;
                    // setting PasswordChar to '\0' turns masking off.
                    if (dude.Text.Length == 0)
                        dude.PasswordChar = '\0';
                }
                else if (sender is TextBox)
                {
                    TextBox dude = (TextBox)sender;
                    if (dude.Text.Length == 0)
                        dude.PasswordChar = '\0';
                }
            }
            catch
            {
            }
        }

        private void ultraButton6_Click(object sender, System.EventArgs e)
        {
            // Click() event calls the factorydefault event handler. After it returns, replace the 
            // device name with the Model name and the Last four digits of the MAC.
            base.FactoryDefault_Click(sender, e);
            String macaddress = ((ESCPDevice)_device).Id;
            // Needs at least four characters for the suffix; with a shorter Id the device name
            // keeps whatever the factory defaults left.
            if (macaddress.Length > 3)
            {
                // For example, Id "0123456789AB" and model "M1" give "M1-89AB". The name is
                // written into the config as well as into the text box.
                tbDeviceName.Text = ((ESCPDevice)_device).DeviceInfo.Model + "-" + macaddress.Substring(macaddress.Length - 4, 4);
                ((ESCPDevice)_device).UserConfig.Parameters.BTDeviceName.FromString(tbDeviceName.Text);
            }
        }

        private void cbAllowConnections_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!_loadingData)
            {
                // SetSecurity is rerun because SetConnect may have just disabled authentication.
                SetConnect();
                SetSecurity();
            }
        }

        private void cbAuthentation_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!_loadingData)
                SetSecurity();
        }

        private void SetSecurity()
        {
            // Relies on an item being selected in cbAuthentation. The Enabled test covers the case
            // where SetConnect has just disabled the combo box, whatever item it shows.
            if (cbAuthentation.SelectedItem.ToString().Equals("Disable") || !cbAuthentation.Enabled)
  		    {
				// The first entry is shown while the parameter itself is set to "N", so both the
				// control and the config end up with encryption off.
				cbEncryption.SelectedIndex = 0;
				((ESCPDevice)_device).UserConfig.Parameters.BTEncrypt.FromString("N");
				cbEncryption.Enabled = false;

				// Disallow passkey
				tbPasscode.Enabled = false;
				((ESCPDevice)_device).UserConfig.Parameters.BTPassKey.FromString("");
				tbPasscode.Text = "";
			}
			else
			{
				cbEncryption.Enabled = true;
				tbPasscode.Enabled = true;
			}
        }

		private void SetConnect()
		{
			// Relies on an item being selected. The Disable branch updates the combo boxes and
			// also writes "N" to the discovery, authentication and reserve parameters.
			if (cbAllowConnections.SelectedItem.ToString().Equals("Disable"))
			{
				cbVisible.SelectedIndex = 0;
				((ESCPDevice)_device).UserConfig.Parameters.BTDiscover.FromString("N");
				// Changing this index may raise cbAuthentation_SelectedIndexChanged, which runs
				// SetSecurity once loading is done.
				cbAuthentation.SelectedIndex = 0;
				((ESCPDevice)_device).UserConfig.Parameters.BTAuthenticate.FromString("N");

				cbVisible.Enabled = false;
				cbAuthentation.Enabled = false;

                // Always turn reserve off whenever we disable thte radio.
				((ESCPDevice)_device).UserConfig.Parameters.BTReserve.FromString("N");

                // Always disallow reserve when the radio is disabled.
				cbReserve.Enabled = false;
			}
			else
			{
				// Only the controls are re-enabled; values forced off earlier stay as they are
				// until the user changes them.
				cbVisible.Enabled = true;
				cbAuthentation.Enabled = true;
				cbReserve.Enabled = true;
			}
		}

    }
}
