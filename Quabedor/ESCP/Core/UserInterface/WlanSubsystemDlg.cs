/*
 * Builds the wireless settings dialog for a device and adapts its controls to that device's user
 * configuration. The device constructor reads the user Configset and moves or hides controls
 * depending on whether the Band parameter is active and nonempty. It then fills the EAP protocol
 * and WPA combo boxes with only the options that the active parameters and the device model allow.
 * Selection-change handlers are attached only after each default selection is set.
 * SupplicantDependent then enables or disables the supplicant-based options from the reported RAM
 * size, and the dialog opens on tab 1.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Quabedor.Shared;
using Quabedor.ESCP.Core.Device;
using Quabedor.ESCP.Core.Configuration;

using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

namespace Quabedor.ESCP.Core.UserInterface
{
	/// <summary>
	/// Summary description for WlanDlg.
	/// </summary>
	public partial class WlanSubsystemDlg : SubsystemDlgBase
	{
		#region Designer Declations
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel46;
		private Infragistics.Win.Misc.UltraLabel ultraLabel51;
        private Infragistics.Win.Misc.UltraLabel ultraLabel30;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
        private Infragistics.Win.Misc.UltraButton WirelessFactoryDefaultButton;
		private Infragistics.Win.Misc.UltraButton AuthenitacionFactoryDefaultButton;
		private Infragistics.Win.Misc.UltraButton SettingsFactoryDefaultButton;
        private Infragistics.Win.Misc.UltraButton CertificateFactoryDefaultButton;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor Ssid;
        private System.Windows.Forms.ComboBox RegionCode;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.Misc.UltraLabel lblDNSName;
        private Infragistics.Win.Misc.UltraLabel ultraLabel17;
        private Infragistics.Win.Misc.UltraLabel lblNetmask;
        private Infragistics.Win.Misc.UltraLabel lblDefaultRouter;
        private Infragistics.Win.Misc.UltraLabel lblIPAddress;
        private Infragistics.Win.Misc.UltraLabel lblIPSelection;
        private Infragistics.Win.Misc.UltraLabel ultraLabel11;
        private Infragistics.Win.Misc.UltraLabel ultraLabel12;
        private Infragistics.Win.Misc.UltraLabel ultraLabel13;
        private Infragistics.Win.Misc.UltraLabel ultraLabel14;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private Infragistics.Win.Misc.UltraLabel lblSignalStrength;
        private System.Windows.Forms.PictureBox picSignalStrengthValue;
        private Infragistics.Win.Misc.UltraLabel lblAuthenticated;
        private Infragistics.Win.Misc.UltraLabel lblSpeed;
        private Infragistics.Win.Misc.UltraLabel lblConnected;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox3;
        private Infragistics.Win.Misc.UltraGroupBox authenticationGroup;
        private System.Windows.Forms.ComboBox cmbProtocolWpa;
        private System.Windows.Forms.ComboBox cmbProtocolDwep;
        private System.Windows.Forms.RadioButton AuthenticationWPA;
        private System.Windows.Forms.RadioButton AuthenticationDWEP;
        private System.Windows.Forms.RadioButton AuthenticationSWEP;
        private System.Windows.Forms.RadioButton AuthenticationNone;
        private Infragistics.Win.Misc.UltraLabel ultraLabel25;
        private Infragistics.Win.Misc.UltraLabel ultraLabel45;
        private Infragistics.Win.Misc.UltraGroupBox protocolGroup;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ServerCommonName2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel24;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ServerCommonName1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel23;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor OuterName;
        private Infragistics.Win.Misc.UltraLabel ultraLabel21;
        private Infragistics.Win.Misc.UltraLabel ultraLabel20;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor EapPassword;
        private Infragistics.Win.Misc.UltraLabel ultraLabel19;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor EapUser;
        private Infragistics.Win.Misc.UltraLabel ultraLabel33;
        private System.Windows.Forms.ComboBox InnerAuthentication;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkValidateServerCert;
        private Infragistics.Win.Misc.UltraGroupBox wpapskGroup;
        private Infragistics.Win.Misc.UltraLabel ultraLabel49;
        private Infragistics.Win.Misc.UltraGroupBox swepGroup;
        private Infragistics.Win.Misc.UltraLabel ultraLabel31;
        private Infragistics.Win.Misc.UltraLabel ultraLabel27;
        private Infragistics.Win.Misc.UltraLabel ultraLabel28;
        private Infragistics.Win.Misc.UltraLabel ultraLabel29;
        private Infragistics.Win.Misc.UltraLabel ultraLabel32;
        private System.Windows.Forms.ComboBox WepActiveKey;
        private Infragistics.Win.Misc.UltraGroupBox CertificateGroup;
        private Infragistics.Win.Misc.UltraButton btnShowCertInfo;
        private Infragistics.Win.Misc.UltraButton CertBrowseButton;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor CertificatePath;
        private System.Windows.Forms.RadioButton rbCertUpload;
        private System.Windows.Forms.RadioButton rbCertDefault;
        private System.Windows.Forms.RadioButton rbCertCurrent;
        private Infragistics.Win.Misc.UltraLabel ultraLabel22;
        private Infragistics.Win.Misc.UltraLabel ultraLabel26;
        private Infragistics.Win.Misc.UltraLabel lblSupplicantNote;
        private Infragistics.Win.Misc.UltraLabel lblNote;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private System.Windows.Forms.ComboBox AuthenticationMode;
        private System.Windows.Forms.ComboBox PowerMode;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private System.Windows.Forms.ComboBox Roaming;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private System.Windows.Forms.ComboBox cmbWPA;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkAdhoc;
        private System.Windows.Forms.ComboBox cmbChannel;
        private System.Windows.Forms.TextBox WepKey3;
        private System.Windows.Forms.TextBox WepKey2;
        private System.Windows.Forms.TextBox WepKey1;
        private System.Windows.Forms.TextBox WepKey4;
        private System.Windows.Forms.TextBox RegionUnlockCode;
        private System.Windows.Forms.TextBox PresharedKey;
        private System.Windows.Forms.TextBox CertPassword;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Neither constructor assigns these fields or loadData, so they start at their default
        /// values.
        /// </summary>
        private int _currTabPage;
        private string _strError;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl7;
        private Infragistics.Win.Misc.UltraGroupBox PACGroup;
        private System.Windows.Forms.TextBox PACPassword;
        private Infragistics.Win.Misc.UltraButton PACBrowseButton;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor PACPath;
        private System.Windows.Forms.RadioButton rbPACUpload;
        private System.Windows.Forms.RadioButton rbPACCurrent;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkAcqPAC;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl8;
		private Infragistics.Win.Misc.UltraGroupBox gpClientCertificate;
		private System.Windows.Forms.TextBox txtClientCertPassword;
		private Infragistics.Win.Misc.UltraButton btnClientCertBrowse;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtClientCertificatePath;
		private System.Windows.Forms.RadioButton rbClientCertUpload;
		private System.Windows.Forms.RadioButton rbClientCertCurrent;
		private Infragistics.Win.Misc.UltraLabel ultraLabel10;
		private Infragistics.Win.Misc.UltraLabel ultraLabel15;
		private Infragistics.Win.Misc.UltraGroupBox gpClientKey;
		private System.Windows.Forms.TextBox txtClientKeyPassword;
		private Infragistics.Win.Misc.UltraButton btnClientKeyBrowse;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtClientKeyPath;
		private System.Windows.Forms.RadioButton rbClientKeyUpload;
		private System.Windows.Forms.RadioButton rbClientKeyCurrent;
		private Infragistics.Win.Misc.UltraLabel ultraLabel16;
		private Infragistics.Win.Misc.UltraLabel ultraLabel18;
		private Infragistics.Win.Misc.UltraLabel lblChannel;
		private System.Windows.Forms.ComboBox cmbBand;
		private Infragistics.Win.Misc.UltraLabel lblBand;
        /// <summary>
        /// The device constructor sets these two flags to false as its last step, after every combo
        /// box has been filled and wired.
        /// </summary>
        private bool InnerChange_Main;
		private bool channelChange;
		private bool loadData;
		#endregion
		#region Constructor/Destructor
		/// <summary>
		/// Shows tab 1 without reading any device configuration, so the protocol and WPA combo
		/// boxes stay empty and no Authentication_Changed handlers are attached.
		/// </summary>
		public WlanSubsystemDlg()
		{
			this.InitializeComponent();
			DisplayTab(1);
			SetFlowButtons();
			BackButton.Visible = true;
		}
		#endregion

		/// <summary>
		/// Initializes a new instance of WlanSubsystemDlg
		/// </summary>
		#region WlanSubsystemDlg
		public WlanSubsystemDlg(IDevice device, string title) : base(device, title)
		{
			// Controls must exist before the layout and item lists below can touch them.
			this.InitializeComponent();

			this.cmbProtocolDwep.DropDownStyle = ComboBoxStyle.DropDownList;
			// Reads _device after the base constructor has run; the cast throws
			// InvalidCastException if the device is not an ESCPDevice.
			ESCPDevice d = (ESCPDevice)_device;
			Configset userConfig = d.UserConfig;
			// One array serves both protocol combo boxes, so its three entries are always the
			// first three items in each list, in the same order.
			string[] protocols;
			
				// When Band is active and nonempty, the speed row is hidden and the signal
				// strength and authenticated rows move up by 20 pixels (y 48 to 68 becomes 44 to
				// 48, 88 becomes 68). The dynamic WEP row is hidden and the WPA row moves up by 48
				// pixels (114 to 66, 141 to 93). The checkbox text and the band selector change
				// with it.
				if(userConfig.Parameters.Band.Active == true && userConfig.Parameters.Band.ToString() != "")
				{
					this.ultraLabel2.Visible = false;
					this.lblSpeed.Visible = false;
					this.ultraLabel3.Location = new System.Drawing.Point(20,48);
					this.picSignalStrengthValue.Location = new System.Drawing.Point(156,44);
					this.lblSignalStrength.Location = new System.Drawing.Point(204,48);
					this.ultraLabel4.Location = new System.Drawing.Point(20,68);       
					this.lblAuthenticated.Location = new System.Drawing.Point(156,68);
					this.chkAdhoc.Text = "This is a direct network";
					this.lblBand.Visible = true;
					this.cmbBand.Visible = true;
					this.AuthenticationDWEP.Visible = false;
					this.ultraLabel45.Visible = false;
					this.cmbProtocolDwep.Visible = false; 
					this.AuthenticationWPA.Location = new System.Drawing.Point(16,66);
					this.cmbWPA.Location = new System.Drawing.Point(157,66);
					this.ultraLabel25.Location = new System.Drawing.Point(93,97);
					this.cmbProtocolWpa.Location = new System.Drawing.Point(157,93);
				}
				else
				{
					// Sets every position explicitly instead of relying on the designer layout, so
					// both branches produce a fixed layout whichever one runs.
					this.ultraLabel2.Visible = true;
					this.lblSpeed.Visible = true;
					this.ultraLabel2.Location = new System.Drawing.Point(20,48);
					this.lblSpeed.Location = new System.Drawing.Point(156,48);
					this.ultraLabel3.Location = new System.Drawing.Point(20,68);
					this.picSignalStrengthValue.Location = new System.Drawing.Point(156,64);
					this.lblSignalStrength.Location = new System.Drawing.Point(204,68);
					this.ultraLabel4.Location = new System.Drawing.Point(20,88);       
					this.lblAuthenticated.Location = new System.Drawing.Point(156,88);
					this.chkAdhoc.Text = "This is an ad hoc network";
					this.lblBand.Visible = false;
					this.cmbBand.Visible = false;
					this.AuthenticationDWEP.Visible = true;
					this.ultraLabel45.Visible = true;
					this.cmbProtocolDwep.Visible = true; 
					this.AuthenticationWPA.Location = new System.Drawing.Point(16,114);
					this.cmbWPA.Location = new System.Drawing.Point(157,114);
					this.ultraLabel25.Location = new System.Drawing.Point(93,145);
					this.cmbProtocolWpa.Location = new System.Drawing.Point(157,141);
				}
				
				protocols = new string [] {"TTLS", "PEAP","LEAP"};
				this.cmbProtocolDwep.Items.AddRange(protocols);
				// EAP-FAST needs all four conditions: PACName and PACValidation both active, a
				// model string containing "PB" (an ordinal, case-sensitive match), and a PACName
				// value other than "Not Supported". A null Model would throw here.
				if (userConfig.Parameters.PACName.Active && userConfig.Parameters.PACValidation.Active && (((ESCPDevice)_device).Model.Contains("PB")) &&userConfig.Parameters.PACName.ToString() != "Not Supported" )
				{
					cmbProtocolDwep.Items.Add("EAP-FAST");
				}
				// The index is set before the handler is attached, so choosing the default does
				// not raise Authentication_Changed during construction.
				cmbProtocolDwep.SelectedIndex = 0;
				this.cmbProtocolDwep.SelectedIndexChanged += new System.EventHandler(this.Authentication_Changed);
				this.cmbProtocolWpa.DropDownStyle = ComboBoxStyle.DropDownList;
				this.cmbProtocolWpa.Items.AddRange(protocols);
				// The PSK entry appears only in the WPA list, at index 3, after the shared
				// protocols and before any conditional entries.
				this.cmbProtocolWpa.Items.Add("Preshared Key (PSK)");
				// Repeats the EAP-FAST test from the dynamic WEP list, so both lists offer
				// EAP-FAST under the same conditions.
				if (userConfig.Parameters.PACName.Active && userConfig.Parameters.PACValidation.Active && (((ESCPDevice)_device).Model.Contains("PB")) && userConfig.Parameters.PACName.ToString() != "Not Supported"  )
				{
					this.cmbProtocolWpa.Items.Add("EAP-FAST");
				}
				// TLS is appended last and needs both client certificate and client key parameters
				// active. Positions depend on which conditions hold. With both EAP-FAST and TLS
				// the list is TTLS, PEAP, LEAP, PSK, EAP-FAST, TLS, with TLS at index 5. Without
				// EAP-FAST, TLS sits at index 4.
				if (userConfig.Parameters.ClientCertificateName.Active && userConfig.Parameters.ClientKeyName.Active)
				{
					this.cmbProtocolWpa.Items.Add("TLS");
				}
				this.cmbProtocolWpa.SelectedIndex = 0;
				this.cmbProtocolWpa.SelectedIndexChanged +=new EventHandler(this.Authentication_Changed);

				// WPA authentication and mixed WPA support
				this.cmbWPA.DropDownStyle = ComboBoxStyle.DropDownList;
				// The Band test is checked first, so an active Band offers the mixed and WPA2
				// options even when Wpa2Enable is active.
				if(userConfig.Parameters.Band.Active == true && userConfig.Parameters.Band.ToString() != "")
				{
					string [] wpas = new string []{"WPA/WPA2 Mixed", "WPA2"};
					this.cmbWPA.Items.AddRange(wpas);
				}
				else if(userConfig.Parameters.Wpa2Enable.Active == true)
				{
					string [] wpas = new string []{"WPA", "WPA2"};
					this.cmbWPA.Items.AddRange(wpas);
				}
				else
				{
					string [] wpas = new string []{"WPA"};
					this.cmbWPA.Items.AddRange(wpas);
				}
				// Each branch adds at least one item, so index 0 is always valid here.
				this.cmbWPA.SelectedIndex = 0;
				this.cmbWPA.SelectedIndexChanged +=new EventHandler(this.Authentication_Changed);

				// Runs after the lists are filled, so it disables cmbWPA together with its
				// populated items. It applies in both layouts, including to the dynamic WEP button
				// that the Band layout hides.
				SupplicantDependent();

			// The tab and flow buttons are set after all configuration-driven changes, as in the
			// parameterless constructor.
			DisplayTab(1);
			SetFlowButtons();
			InnerChange_Main = false;
			channelChange = false;
			BackButton.Visible = true;
		}
		#endregion

		/// <summary>
		/// Enables or disables the dynamic WEP button, the WPA button and the WPA mode list from
		/// the configured RAM size. The explanatory note labels are shown exactly when those
		/// options are disabled. Both branches set every affected property, so calling it again
		/// re-evaluates the state instead of only disabling.
		/// </summary>
		private void SupplicantDependent()
		{
			Configset config = ((ESCPDevice)_device).UserConfig;
			// Values below 9 take the disabling branch, and 9 or more enable the options.
			if(config.Options.GetRamSize()<9)
			{
				this.AuthenticationDWEP.Enabled = false;
				this.AuthenticationWPA.Enabled = false;
				this.cmbWPA.Enabled = false;
				this.lblSupplicantNote.Visible = true;
				this.lblNote.Visible = true;
			}
			else
			{
				this.AuthenticationDWEP.Enabled = true;
				this.AuthenticationWPA.Enabled = true;
				this.cmbWPA.Enabled = true;
				this.lblSupplicantNote.Visible = false;
				this.lblNote.Visible = false;
			}
			
		}

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The designer container is released only on an explicit Dispose and not during
            // finalization. The base class is disposed in both cases.
            if( disposing )
            {
                if (components != null) 
                    components.Dispose();
            }
            base.Dispose( disposing );
        }
    }
}
