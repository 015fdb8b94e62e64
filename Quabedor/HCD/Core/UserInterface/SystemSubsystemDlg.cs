/*
 * Shows a printer's system details and lets the user move its connection among Ethernet, wireless,
 * serial and USB. The constructor builds the controls. The Load handler then localizes texts, sets
 * icons and extracts each available link's settings from the device's user config. It also checks
 * the radio matching the current connection and records that link in oldConnection.
 * RelateControlAndParameters fills the General tab from the stored system info. On OK,
 * SetNewConnection compares the checked radio with oldConnection, tries the new link and on
 * failure falls back to the old one; the dialog closes and the device accepts only when that
 * returns true.
 */
using System;
using System.ComponentModel;
using System.Drawing;

using Quabedor.Shared;
using Quabedor.Shared.Images;
using Quabedor.Shared.AppCfg;

// PqWizard
using Quabedor.PQWizard;

// Wireless Wizard (NetworkWizard)
using Quabedor.WirelessWizard;

using Quabedor.HCD.Core;
using Quabedor.HCD.Core.Device;
using Quabedor.HCD.Core.Configuration;
using Quabedor.HCD.Core.UserInterface;
using AppCfg = Quabedor.Shared.AppCfg;



namespace Quabedor.HCD.Core.UserInterface
{
    public class SystemSubsystemDlg : SubsystemDlgBase
    {
        private System.Windows.Forms.Label lblPrintheadResolutionValue;
        private System.Windows.Forms.Label lblMemoryFlashValue;
        private System.Windows.Forms.Label lblMemoryRAMValue;
        private System.Windows.Forms.Label lblFirmwareValue;
        private System.Windows.Forms.Label lblPrinterModelValue;
        private System.Windows.Forms.Label lblPrintHeadResolution;
        private System.Windows.Forms.Label lblMemoryFlash;
        private System.Windows.Forms.Label lblMemoryRAM;
        private System.Windows.Forms.Label lblFirmware;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton radioBtnUSB;
        private System.Windows.Forms.RadioButton radioBtnSerial;
        private System.Windows.Forms.RadioButton radioBtnWireless;
        private System.Windows.Forms.RadioButton radioBtnEthernet;
        private System.Windows.Forms.Label lblPrinterModel;
        private System.Windows.Forms.PictureBox picBoxUSB;
        private System.Windows.Forms.PictureBox picBoxSerial;
        private System.Windows.Forms.PictureBox picBoxWireless;
        private System.Windows.Forms.PictureBox picBoxEthernet;

        /// <summary>
        /// Settings extracted during Load and passed to ChangeConnection on OK; each stays null
        /// when the device lacks that interface or its IPv6 support.
        /// </summary>
        private NetworkInfo _ipv4NetworkInfo;
        private NetworkInfo _ipv6NetworkInfo;

        private NetworkInfo _ipv4WirelessInfo;
        private NetworkInfo _ipv6WirelessInfo;


        private NetworkInfo _networkInfo;
        private SerialInfo _serialInfo;
        private USBInfo _usbInfo;
        /// <summary>
        /// Tag for the link in use: EthernetIPv4, EthernetIPv6, WirelessIPv4, WirelessIPv6, Serial
        /// or USB. It stays empty when Load matches none. SetNewConnection reads it to decide
        /// whether a switch is needed and which fallback to use, and updates it after each
        /// successful switch.
        /// </summary>
        private string oldConnection = "";
        
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Builds only the controls, with no device or title passed to the base.
        /// </summary>
        private SystemSubsystemDlg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The base keeps the device as _device, which Load, RelateControlAndParameters and OK all
        /// cast to HcdDevice.
        /// </summary>
        public SystemSubsystemDlg(IDevice device, string title)
            : base(device, title)
        {
            InitializeComponent();
        }

		/// <summary>
		/// Releases the designer container only on an explicit dispose, then lets the base free its
		/// own resources.
		/// </summary>
		protected override void Dispose( bool disposing )
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        private void SystemSubsystemDlg_Load(object sender, EventArgs e)
        {
            // Casts to HcdDevice, so a device of another type throws here; devConfig is the user
            // config every Extract call below reads.
            HcdDevice _hcddevice = (HcdDevice)_device;
            Configset devConfig = _hcddevice.UserConfig;

            int newPrinterStdioOld;

            this.Text = AppCfg.Globals.GetString("ConfigPageName_ListLabel_System");
            this.tabPage1.Text = AppCfg.Globals.GetString("PageSystem_Tab_General");
            this.tabPage2.Text = AppCfg.Globals.GetString("PageSystem_Tab_Connection");
            this.lblPrinterModel.Text = AppCfg.Globals.GetString("APWizard_LabelGrid_PrinterModel");
            this.lblFirmware.Text = AppCfg.Globals.GetString("APWizard_Label_Firmware");
            this.lblMemoryRAM.Text = AppCfg.Globals.GetString("PageSystem_Label_RAM");
            this.lblMemoryFlash.Text = AppCfg.Globals.GetString("PageSystem_Label_FLASH");
            this.lblPrintHeadResolution.Text = AppCfg.Globals.GetString("PageSystem_Label_Printhead");
            this.radioBtnEthernet.Text = AppCfg.Globals.GetString("General_RadioButton_Ethernet");
            this.radioBtnSerial.Text = AppCfg.Globals.GetString("General_RadioButtonLabel_Serial");
            this.radioBtnUSB.Text = AppCfg.Globals.GetString("General_RadioButton_USB");
            this.radioBtnWireless.Text = AppCfg.Globals.GetString("General_RadioButton_Wireless");

            // Each picture takes icon 2 of its MultiIcon set; the Icon can be disposed right after
            // ToBitmap because ToBitmap returns a separate Bitmap that the PictureBox keeps.
            MultiIcon ipConnIcon = new MultiIcon("Network");
            Icon printerChangeIcon = ipConnIcon.buildIcon(2);
            this.picBoxEthernet.Image = printerChangeIcon.ToBitmap();
            printerChangeIcon.Dispose();

            ipConnIcon = new MultiIcon("Serial");
            printerChangeIcon = ipConnIcon.buildIcon(2);
            this.picBoxSerial.Image = printerChangeIcon.ToBitmap();
            printerChangeIcon.Dispose();

            ipConnIcon = new MultiIcon("wireless");
            printerChangeIcon = ipConnIcon.buildIcon(2);
            this.picBoxWireless.Image = printerChangeIcon.ToBitmap();
            printerChangeIcon.Dispose();

            ipConnIcon = new MultiIcon("USB");
            printerChangeIcon = ipConnIcon.buildIcon(2);
            this.picBoxUSB.Image = printerChangeIcon.ToBitmap();
            printerChangeIcon.Dispose();

            // With no defined connection type, the second tab page is removed, so the connection
            // radios are never shown.
            if(_hcddevice.ConnectionInfo.CommType == CommType.Undefined)
            {
                tabControl1.TabPages.RemoveAt(1);
            }

            // Defaults handed to ExtractSerialInfo when the current link is not serial or
            // PrinterStdio throws: port 1 and a stdio value of 1.
            newPrinterStdioOld = 1;
            int portNumber = 1;


            if(_device.CurrentConnection.CommType == CommType.Serial)
            {
                portNumber = ((SerialInfo)_device.CurrentConnection).CommPort;
                // Any exception from PrinterStdio is swallowed, leaving the default of 1 in place.
                try
                {
                    newPrinterStdioOld = ((HcdDevice)_device).PrinterStdio();
                }
                catch
                {
                }
            }

            if(_hcddevice.HasSerial)
            {

                _serialInfo = _hcddevice.ExtractSerialInfo(devConfig, newPrinterStdioOld, portNumber.ToString());
            }

            if(_hcddevice.HasEthernet)
            {

                // IPv6 details are extracted only when the interface supports them, so an IPv6
                // field can be null while its IPv4 partner is set.
                _ipv4NetworkInfo = _hcddevice.ExtractIPv4NetworkInfo(devConfig);
                if (_hcddevice.HasEthernetIPv6)
                {
                    _ipv6NetworkInfo = _hcddevice.ExtractIPv6NetworkInfo(devConfig);
                }
            }


            if(_hcddevice.HasWireless)
            {
            
                _ipv4WirelessInfo = _hcddevice.ExtractIPv4WirelessInfo(devConfig);
                if (_hcddevice.HasWirelessIPv6)
                {
                    _ipv6WirelessInfo = _hcddevice.ExtractIPv6WirelessInfo(devConfig);
                }

            }

            // USB settings are extracted in every case, unlike the other links.
            _usbInfo = _hcddevice.ExtractUSBInfo(devConfig);



            // A current network link is identified by comparing its IP address with the extracted
            // addresses, Ethernet first. Example: with both interfaces present and the current
            // address equal to the wireless IPv4 address, both Ethernet tests fail, Wireless is
            // checked and oldConnection becomes WirelessIPv4. If no address matches, no radio is
            // checked and oldConnection stays empty.
            if (_hcddevice.ConnectionInfo.CommType == CommType.Network)
            {
                if (_hcddevice.HasEthernet && _hcddevice.HasWireless)
                { 
                    if ((((NetworkInfo)_device.CurrentConnection).IPAddress == _ipv4NetworkInfo.IPAddress) ||
                       (_ipv6NetworkInfo != null && ((NetworkInfo)_device.CurrentConnection).IPAddress == _ipv6NetworkInfo.IPAddress))
                    {
                        this.radioBtnEthernet.Checked = true;
                        if (((NetworkInfo)_device.CurrentConnection).IPAddress == _ipv4NetworkInfo.IPAddress)
                        {
                            oldConnection = "EthernetIPv4";
                        }
                        else
                        {
                            oldConnection = "EthernetIPv6";
                        }
                    }
                    else if ((((NetworkInfo)_device.CurrentConnection).IPAddress == _ipv4WirelessInfo.IPAddress) ||
                        (_ipv6WirelessInfo != null && ((NetworkInfo)_device.CurrentConnection).IPAddress == _ipv6WirelessInfo.IPAddress))
                    {
                        this.radioBtnWireless.Checked = true;
                        if (((NetworkInfo)_device.CurrentConnection).IPAddress == _ipv4WirelessInfo.IPAddress)
                        {
                            oldConnection = "WirelessIPv4";
                        }
                        else
                        {
                            oldConnection = "WirelessIPv6";
                        }
                    }

                }
                else if (_hcddevice.HasEthernet && !_hcddevice.HasWireless)
                {
                    this.radioBtnEthernet.Checked = true;
                    if (((NetworkInfo)_device.CurrentConnection).IPAddress == _ipv4NetworkInfo.IPAddress)
                    {
                        oldConnection = "EthernetIPv4";
                    }
                    else
                    {
                        oldConnection = "EthernetIPv6";
                    }
                }
                else if (!_hcddevice.HasEthernet && _hcddevice.HasWireless)
                {
                    this.radioBtnWireless.Checked = true;
                    if (((NetworkInfo)_device.CurrentConnection).IPAddress == _ipv4WirelessInfo.IPAddress)
                    {
                        oldConnection = "WirelessIPv4";
                    }
                    else
                    {
                        oldConnection = "WirelessIPv6";
                    }
                }
            }
            else if (_hcddevice.ConnectionInfo.CommType == CommType.Serial)
            {
                this.radioBtnSerial.Checked = true;
                oldConnection = "Serial";
            }
            else if (_hcddevice.ConnectionInfo.CommType == CommType.USB)
            {
                this.radioBtnUSB.Checked = true;
                oldConnection = "USB";
            }

            // Disabling absent interfaces keeps the user from choosing a link whose settings were
            // never extracted.
            if (!_hcddevice.HasSerial)
            {
                this.radioBtnSerial.Enabled = false;
            }
            if (!_hcddevice.HasEthernet)
            {
                this.radioBtnEthernet.Enabled = false;
            }
            if (!_hcddevice.HasWireless)
            {
                this.radioBtnWireless.Enabled = false;
            }
        }

        /// <summary>
        /// Creates the controls and applies their layout and texts from the form's resources. It
        /// places them on the base's two tab pages and wires the radio handlers and the Load event.
        /// Layout is suspended while this runs and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemSubsystemDlg));
            this.lblPrinterModel = new System.Windows.Forms.Label();
            this.lblFirmware = new System.Windows.Forms.Label();
            this.lblMemoryFlash = new System.Windows.Forms.Label();
            this.lblMemoryRAM = new System.Windows.Forms.Label();
            this.lblPrintHeadResolution = new System.Windows.Forms.Label();
            this.lblPrinterModelValue = new System.Windows.Forms.Label();
            this.lblMemoryRAMValue = new System.Windows.Forms.Label();
            this.lblFirmwareValue = new System.Windows.Forms.Label();
            this.lblPrintheadResolutionValue = new System.Windows.Forms.Label();
            this.lblMemoryFlashValue = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radioBtnUSB = new System.Windows.Forms.RadioButton();
            this.radioBtnSerial = new System.Windows.Forms.RadioButton();
            this.radioBtnWireless = new System.Windows.Forms.RadioButton();
            this.radioBtnEthernet = new System.Windows.Forms.RadioButton();
            this.picBoxEthernet = new System.Windows.Forms.PictureBox();
            this.picBoxWireless = new System.Windows.Forms.PictureBox();
            this.picBoxSerial = new System.Windows.Forms.PictureBox();
            this.picBoxUSB = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxEthernet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxWireless)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxSerial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxUSB)).BeginInit();
            this.SuspendLayout();
            // 
            // errorProvider
            // 
            resources.ApplyResources(this.errorProvider, "errorProvider");
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.lblPrintheadResolutionValue);
            this.tabPage1.Controls.Add(this.lblMemoryFlashValue);
            this.tabPage1.Controls.Add(this.lblMemoryRAMValue);
            this.tabPage1.Controls.Add(this.lblFirmwareValue);
            this.tabPage1.Controls.Add(this.lblPrinterModelValue);
            this.tabPage1.Controls.Add(this.lblPrintHeadResolution);
            this.tabPage1.Controls.Add(this.lblMemoryFlash);
            this.tabPage1.Controls.Add(this.lblMemoryRAM);
            this.tabPage1.Controls.Add(this.lblFirmware);
            this.tabPage1.Controls.Add(this.lblPrinterModel);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.picBoxUSB);
            this.tabPage2.Controls.Add(this.picBoxSerial);
            this.tabPage2.Controls.Add(this.picBoxWireless);
            this.tabPage2.Controls.Add(this.picBoxEthernet);
            this.tabPage2.Controls.Add(this.panel1);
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
            // lblPrinterModel
            // 
            resources.ApplyResources(this.lblPrinterModel, "lblPrinterModel");
            this.lblPrinterModel.Name = "lblPrinterModel";
            // 
            // lblFirmware
            // 
            resources.ApplyResources(this.lblFirmware, "lblFirmware");
            this.lblFirmware.Name = "lblFirmware";
            // 
            // lblMemoryFlash
            // 
            resources.ApplyResources(this.lblMemoryFlash, "lblMemoryFlash");
            this.lblMemoryFlash.Name = "lblMemoryFlash";
            // 
            // lblMemoryRAM
            // 
            resources.ApplyResources(this.lblMemoryRAM, "lblMemoryRAM");
            this.lblMemoryRAM.Name = "lblMemoryRAM";
            // 
            // lblPrintHeadResolution
            // 
            resources.ApplyResources(this.lblPrintHeadResolution, "lblPrintHeadResolution");
            this.lblPrintHeadResolution.Name = "lblPrintHeadResolution";
            // 
            // lblPrinterModelValue
            // 
            resources.ApplyResources(this.lblPrinterModelValue, "lblPrinterModelValue");
            this.lblPrinterModelValue.Name = "lblPrinterModelValue";
            // 
            // lblMemoryRAMValue
            // 
            resources.ApplyResources(this.lblMemoryRAMValue, "lblMemoryRAMValue");
            this.lblMemoryRAMValue.Name = "lblMemoryRAMValue";
            // 
            // lblFirmwareValue
            // 
            resources.ApplyResources(this.lblFirmwareValue, "lblFirmwareValue");
            this.lblFirmwareValue.Name = "lblFirmwareValue";
            // 
            // lblPrintheadResolutionValue
            // 
            resources.ApplyResources(this.lblPrintheadResolutionValue, "lblPrintheadResolutionValue");
            this.lblPrintheadResolutionValue.Name = "lblPrintheadResolutionValue";
            // 
            // lblMemoryFlashValue
            // 
            resources.ApplyResources(this.lblMemoryFlashValue, "lblMemoryFlashValue");
            this.lblMemoryFlashValue.Name = "lblMemoryFlashValue";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.radioBtnUSB);
            this.panel1.Controls.Add(this.radioBtnSerial);
            this.panel1.Controls.Add(this.radioBtnWireless);
            this.panel1.Controls.Add(this.radioBtnEthernet);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // radioBtnUSB
            // 
            resources.ApplyResources(this.radioBtnUSB, "radioBtnUSB");
            this.radioBtnUSB.Name = "radioBtnUSB";
            this.radioBtnUSB.TabStop = true;
            this.radioBtnUSB.UseVisualStyleBackColor = true;
            this.radioBtnUSB.CheckedChanged += new System.EventHandler(this.radioBtnUSB_CheckedChanged);
            // 
            // radioBtnSerial
            // 
            resources.ApplyResources(this.radioBtnSerial, "radioBtnSerial");
            this.radioBtnSerial.Name = "radioBtnSerial";
            this.radioBtnSerial.TabStop = true;
            this.radioBtnSerial.UseVisualStyleBackColor = true;
            this.radioBtnSerial.CheckedChanged += new System.EventHandler(this.radioBtnSerial_CheckedChanged);
            // 
            // radioBtnWireless
            // 
            resources.ApplyResources(this.radioBtnWireless, "radioBtnWireless");
            this.radioBtnWireless.Name = "radioBtnWireless";
            this.radioBtnWireless.TabStop = true;
            this.radioBtnWireless.UseVisualStyleBackColor = true;
            this.radioBtnWireless.CheckedChanged += new System.EventHandler(this.radioBtnWireless_CheckedChanged);
            // 
            // radioBtnEthernet
            // 
            resources.ApplyResources(this.radioBtnEthernet, "radioBtnEthernet");
            this.radioBtnEthernet.Name = "radioBtnEthernet";
            this.radioBtnEthernet.TabStop = true;
            this.radioBtnEthernet.UseVisualStyleBackColor = true;
            this.radioBtnEthernet.CheckedChanged += new System.EventHandler(this.radioBtnEthernet_CheckedChanged);
            // 
            // picBoxEthernet
            // 
            this.picBoxEthernet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.picBoxEthernet, "picBoxEthernet");
            this.picBoxEthernet.Name = "picBoxEthernet";
            this.picBoxEthernet.TabStop = false;
            // 
            // picBoxWireless
            // 
            this.picBoxWireless.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.picBoxWireless, "picBoxWireless");
            this.picBoxWireless.Name = "picBoxWireless";
            this.picBoxWireless.TabStop = false;
            // 
            // picBoxSerial
            // 
            this.picBoxSerial.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.picBoxSerial, "picBoxSerial");
            this.picBoxSerial.Name = "picBoxSerial";
            this.picBoxSerial.TabStop = false;
            // 
            // picBoxUSB
            // 
            this.picBoxUSB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.picBoxUSB, "picBoxUSB");
            this.picBoxUSB.Name = "picBoxUSB";
            this.picBoxUSB.TabStop = false;
            // 
            // SystemSubsystemDlg
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "SystemSubsystemDlg";
            this.Load += new System.EventHandler(this.SystemSubsystemDlg_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxEthernet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxWireless)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxSerial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxUSB)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Fills the General tab from the stored config's system info, and only when it carries a
        /// model name; otherwise the value labels keep their resource texts.
        /// </summary>
        protected override void RelateControlAndParameters()
        {
            HcdDevice _hcddevice = (HcdDevice)_device;
            Configset devConfig = _hcddevice.UserConfig;
            SystemInfo printerSI = new SystemInfo();
            printerSI = _hcddevice.StoredConfig.SI;
            if (printerSI[SystemInfoType.ModelName] != "")
            {
                // Memory values are byte strings divided by 1048576 (2^20) with integer division,
                // so 16777216 gives 16 and any remainder is dropped; Convert.ToInt32 throws on a
                // non-numeric or out-of-range string.
                int memRAMtot = Convert.ToInt32(printerSI[SystemInfoType.RAMAvailableMemInfo]) / 1048576;
                int memFLASHtot = Convert.ToInt32(printerSI[SystemInfoType.FlashAvailableMemInfo]) / 1048576;
                // The first figure in each label is available plus used memory, and the second is
                // available memory alone. For example, 4194304 available and 2097152 used bytes
                // give 6 and 4, shown as 6MB / 4 MB followed by the localized suffix.
                int memRAMFree = (Convert.ToInt32(printerSI[SystemInfoType.RAMAvailableMemInfo]) + Convert.ToInt32(printerSI[SystemInfoType.RAMUsedMemInfo])) / 1048576;
                int memFLASHFree = (Convert.ToInt32(printerSI[SystemInfoType.FlashAvailableMemInfo]) + Convert.ToInt32(printerSI[SystemInfoType.FlashUsedMemInfo])) / 1048576;                
                this.lblPrinterModelValue.Text = printerSI[SystemInfoType.ModelName];
                this.lblFirmwareValue.Text = printerSI[SystemInfoType.FirmwareVersion];
                this.lblMemoryRAMValue.Text = memRAMFree + "MB / " + memRAMtot.ToString() + " MB " + AppCfg.Globals.GetString("System_Memory_RAM_Flash_Free");
                this.lblMemoryFlashValue.Text = memFLASHFree + "MB / " + memFLASHtot.ToString() + " MB " + AppCfg.Globals.GetString("System_Memory_RAM_Flash_Free");
                this.lblPrintheadResolutionValue.Text = printerSI[SystemInfoType.PrintHeadResolution] + " dpi";
            }
            
        }

        private void chkSetDateTimeSystemClock_CheckedChanged(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Switches the device to the link whose radio is checked and returns whether the dialog
        /// may close. If the checked family already matches oldConnection, nothing is tried and
        /// true is returned. Network links try IPv6 first and IPv4 second, and oldConnection
        /// records which one worked. If every attempt fails, the previous link is restored, its
        /// radio is re-checked and false is returned.
        /// </summary>
        private bool SetNewConnection()
        {
            bool success = true;

            HcdDevice _hcddevice = (HcdDevice)_device;

            if (radioBtnEthernet.Checked)
            {
                // Only a change of family triggers a reconnect; moving between IPv4 and IPv6 on
                // the same interface is not offered here.
                if (oldConnection != "EthernetIPv4" && oldConnection != "EthernetIPv6")
                {
                    
                    // Try to connect via IPv6 first
                    if (!_hcddevice.ChangeConnection(_ipv6NetworkInfo))
                    {
                        // Try to connect via IPv4 if IPv6 connection failed
                        if (!_hcddevice.ChangeConnection(_ipv4NetworkInfo))
                        {
                            // Both Ethernet attempts failed, so the previous link is reconnected
                            // and the selection moves back to its radio; with oldConnection empty,
                            // no restore is attempted.
                            if (oldConnection == "WirelessIPv4")
                            {
                                success = _hcddevice.ChangeConnection(_ipv4WirelessInfo);
                                this.radioBtnWireless.Checked = true;
                            }
                            else if (oldConnection == "WirelessIPv6")
                            {
                                success = _hcddevice.ChangeConnection(_ipv6WirelessInfo);
                                this.radioBtnWireless.Checked = true;
                            }
                            else if (oldConnection == "Serial")
                            {
                                success = _hcddevice.ChangeConnection(_serialInfo);
                                this.radioBtnSerial.Checked = true;
                            }
                            else if (oldConnection == "USB")
                            {
                                success = _hcddevice.ChangeConnection(_usbInfo);
                                this.radioBtnUSB.Checked = true;
                            }
                            // Overrides the restore result, so a failed switch reports false and
                            // OK keeps the dialog open.
                            success = false;
                        }
                        else
                        {
                            oldConnection = "EthernetIPv4";
                        }
                    }
                    else
                    {
                        oldConnection = "EthernetIPv6";
                    }
                }
            }
            else if (radioBtnWireless.Checked)
            {
                // Same sequence as the Ethernet branch, using the wireless settings and falling
                // back to Ethernet, serial or USB.
                if (oldConnection != "WirelessIPv4" && oldConnection != "WirelessIPv6")
                {
                    // Try to connect via IPv6 first
                    if (!_hcddevice.ChangeConnection(_ipv6WirelessInfo))
                    {
                        // Try to connect via IPv4 if IPv6 connection failed
                        if (!_hcddevice.ChangeConnection(_ipv4WirelessInfo))
                        {
                            if (oldConnection == "EthernetIPv4")
                            {
                                success = _hcddevice.ChangeConnection(_ipv4NetworkInfo);
                                this.radioBtnEthernet.Checked = true;
                            }
                            else if (oldConnection == "EthernetIPv6")
                            {
                                success = _hcddevice.ChangeConnection(_ipv6NetworkInfo);
                                this.radioBtnEthernet.Checked = true;
                            }
                            else if (oldConnection == "Serial")
                            {
                                success = _hcddevice.ChangeConnection(_serialInfo);
                                this.radioBtnSerial.Checked = true;
                            }
                            else if (oldConnection == "USB")
                            {
                                success = _hcddevice.ChangeConnection(_usbInfo);
                                this.radioBtnUSB.Checked = true;
                            }
                            success = false;
                        }
                        else
                        {
                            oldConnection = "WirelessIPv4";
                        }
                    }
                    else
                    {
                        oldConnection = "WirelessIPv6";
                    }
                }
            }
            else if (radioBtnSerial.Checked)
            {
                // Serial gets a single attempt; on failure, whichever of the other five tags is
                // recorded is restored.
                if (oldConnection != "Serial")
                {
                    if (!_hcddevice.ChangeConnection(_serialInfo))
                    {
                        if (oldConnection == "EthernetIPv4")
                        {
                            success = _hcddevice.ChangeConnection(_ipv4NetworkInfo);
                            this.radioBtnEthernet.Checked = true;
                        }
                        else if (oldConnection == "EthernetIPv6")
                        {
                            success = _hcddevice.ChangeConnection(_ipv6NetworkInfo);
                            this.radioBtnEthernet.Checked = true;
                        }
                        else if (oldConnection == "WirelessIPv4")
                        {
                            success = _hcddevice.ChangeConnection(_ipv4WirelessInfo);
                            this.radioBtnWireless.Checked = true;
                        }
                        else if (oldConnection == "WirelessIPv6")
                        {
                            success = _hcddevice.ChangeConnection(_ipv6WirelessInfo);
                            this.radioBtnWireless.Checked = true;
                        }
                        else if (oldConnection == "USB")
                        {
                            success = _hcddevice.ChangeConnection(_usbInfo);
                            this.radioBtnUSB.Checked = true;
                        }
                        success = false;
                    }
                    else
                    {
                        oldConnection = "Serial";
                    }
                }
            }
            else if (radioBtnUSB.Checked)
            {
                // USB follows the same pattern as serial, with serial among its fallbacks.
                if (oldConnection != "USB")
                {
                    if (!_hcddevice.ChangeConnection(_usbInfo))
                    {
                        if (oldConnection == "EthernetIPv4")
                        {
                            success = _hcddevice.ChangeConnection(_ipv4NetworkInfo);
                            this.radioBtnEthernet.Checked = true;
                        }
                        else if (oldConnection == "EthernetIPv6")
                        {
                            success = _hcddevice.ChangeConnection(_ipv6NetworkInfo);
                            this.radioBtnEthernet.Checked = true;
                        }
                        else if (oldConnection == "WirelessIPv4")
                        {
                            success = _hcddevice.ChangeConnection(_ipv4WirelessInfo);
                            this.radioBtnWireless.Checked = true;
                        }
                        else if (oldConnection == "WirelessIPv6")
                        {
                            success = _hcddevice.ChangeConnection(_ipv6WirelessInfo);
                            this.radioBtnWireless.Checked = true;
                        }
                        else if (oldConnection == "Serial")
                        {
                            success = _hcddevice.ChangeConnection(_serialInfo);
                            this.radioBtnSerial.Checked = true;
                        }
                        success = false;
                    }
                    else
                    {
                        oldConnection = "USB";
                    }
                }
            }
            // Stays true when the selection matches the current link, when no radio is checked, or
            // when the new link connected.
            return success;
        }

        /// <summary>
        /// Wired to CheckedChanged but has no body; the choice is read only when OK calls
        /// SetNewConnection.
        /// </summary>
        private void radioBtnEthernet_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void radioBtnWireless_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void radioBtnSerial_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void radioBtnUSB_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void lblTimeAndDate_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Closes the dialog and calls Accept on the device only after SetNewConnection succeeds.
        /// On failure the dialog stays open, with the radio moved back to the previous link when
        /// one was recorded. The cast to IDialog throws if the device does not implement it.
        /// </summary>
        protected override void OKButton_Click(object sender, System.EventArgs e)
        {
            HcdDevice _hcddevice = (HcdDevice)_device;
            Configset devConfig = _hcddevice.UserConfig;
            if (SetNewConnection())
            {
                Close();
                ((IDialog)_device).Accept();
            }

        }




    }
}
