/*
 * Builds the wireless network settings dialog for a device. The device constructor fills the
 * dynamic WEP and WPA protocol drop-downs and hooks their selection changes to
 * Authentication_Changed. It then reads the device's user configuration and turns dynamic WEP and
 * WPA on or off by RAM size. The parameterless constructor only builds the designer layout.
 * Dispose releases the designer's component container before the base class cleans up.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Quabedor.FactoryDefWiz;
using Quabedor.Fingerprint.Core.Configuration;
using Quabedor.Fingerprint.Core.Device;
using Quabedor.IP;
using Quabedor.WirelessWizard.Objects;

namespace Quabedor.Fingerprint.Core.UserInterface
{
	public partial class WlanSubsystemDlg : SubsystemDlgBase
	{
		private UltraTabPageControl ultraTabPageControl3;
		private UltraLabel ultraLabel46;
		private UltraLabel ultraLabel51;
		private UltraLabel ultraLabel30;
		private UltraTabPageControl ultraTabPageControl4;
		private UltraTabPageControl ultraTabPageControl5;
		private UltraTabPageControl ultraTabPageControl6;
		private UltraButton WirelessFactoryDefaultButton;
		private UltraButton AuthenitacionFactoryDefaultButton;
		private UltraButton SettingsFactoryDefaultButton;
		private UltraTextEditor Ssid;
		private UltraTextEditor RegionUnlockCode;
		private ComboBox RegionCode;
		private OpenFileDialog openFileDialog1;
		private UltraGroupBox ultraGroupBox1;
		private UltraLabel lblDNSName;
		private UltraLabel ultraLabel17;
		private UltraLabel lblNetmask;
		private UltraLabel lblDefaultRouter;
		private UltraLabel lblIPAddress;
		private UltraLabel lblIPSelection;
		private UltraLabel ultraLabel11;
		private UltraLabel ultraLabel12;
		private UltraLabel ultraLabel13;
		private UltraLabel ultraLabel14;
		private UltraGroupBox ultraGroupBox2;
		private UltraLabel lblSignalStrength;
		private PictureBox picSignalStrengthValue;
		private UltraLabel lblAuthenticated;
		private UltraLabel lblSpeed;
		private UltraLabel lblConnected;
		private UltraLabel ultraLabel4;
		private UltraLabel ultraLabel3;
		private UltraLabel ultraLabel2;
		private UltraLabel ultraLabel1;
		private UltraGroupBox ultraGroupBox3;
		private UltraGroupBox authenticationGroup;
		private ComboBox cmbProtocolWpa;
		private ComboBox cmbProtocolDwep;
		private RadioButton AuthenticationWPA;
		private RadioButton AuthenticationDWEP;
		private RadioButton AuthenticationSWEP;
		private RadioButton AuthenticationNone;
		private UltraLabel ultraLabel25;
		private UltraLabel ultraLabel45;
		private UltraGroupBox protocolGroup;
		private UltraTextEditor ServerCommonName2;
		private UltraLabel ultraLabel24;
		private UltraTextEditor ServerCommonName1;
		private UltraLabel ultraLabel23;
		private UltraTextEditor OuterName;
		private UltraLabel ultraLabel21;
		private UltraLabel ultraLabel20;
		private UltraTextEditor EapPassword;
		private UltraLabel ultraLabel19;
		private UltraTextEditor EapUser;
		private UltraLabel ultraLabel33;
		private ComboBox InnerAuthentication;
		private UltraCheckEditor chkValidateServerCert;
		private UltraGroupBox wpapskGroup;
		private UltraLabel ultraLabel49;
		private UltraTextEditor PresharedKey;
		private UltraGroupBox swepGroup;
		private UltraTextEditor WepKey4;
		private UltraLabel ultraLabel31;
		private UltraTextEditor WepKey3;
		private UltraTextEditor WepKey2;
		private UltraLabel ultraLabel27;
		private UltraLabel ultraLabel28;
		private UltraLabel ultraLabel29;
		private UltraTextEditor WepKey1;
		private UltraLabel ultraLabel32;
		private ComboBox WepActiveKey;
		private UltraGroupBox CertificateGroup;
		private UltraButton btnShowCertInfo;
		private UltraButton CertBrowseButton;
		private UltraTextEditor CertPassword;
		private UltraTextEditor CertificatePath;
		private RadioButton rbCertUpload;
		private RadioButton rbCertDefault;
		private RadioButton rbCertCurrent;
		private UltraButton CertificateFactoryDefaultButton;
		private UltraLabel ultraLabel22;
		private UltraLabel ultraLabel26;
		private UltraLabel lblSupplicantNote;
		private UltraLabel lblNote;
		private System.ComponentModel.IContainer components = null;
		bool loadData = false;

		/// <summary>
		/// Leaves both protocol drop-downs empty and skips the RAM check, because neither needs a
		/// device.
		/// </summary>
		public WlanSubsystemDlg()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// InitializeComponent must run first, because the combo boxes and radio buttons it creates
		/// are used by the steps below.
		/// </summary>
		public WlanSubsystemDlg(Quabedor.Shared.IDevice device, string title) : base(device, title)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			//
			// Configure additional widgets not allowed by the designer
			//
			this.cmbProtocolDwep.DropDownStyle = ComboBoxStyle.DropDownList;
			// One array feeds both drop-downs, so dynamic WEP gets three entries at indexes 0 to
			// 2, and TTLS at index 0 is the starting choice.
			string[] items = { "TTLS", "PEAP", "LEAP" };
			cmbProtocolDwep.Items.AddRange(items);
			// The handler is attached only after the index is set, so the starting selection does
			// not raise Authentication_Changed.
			cmbProtocolDwep.SelectedIndex = 0;
			this.cmbProtocolDwep.SelectedIndexChanged += new System.EventHandler(this.Authentication_Changed);

			this.cmbProtocolWpa.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbProtocolWpa.Items.AddRange(items);
			// Only WPA offers the preshared key, as the fourth entry at index 3, so WPA indexes 0
			// to 2 match the dynamic WEP list.
			this.cmbProtocolWpa.Items.Add("Preshared Key (PSK)");
			cmbProtocolWpa.SelectedIndex = 0;
			this.cmbProtocolWpa.SelectedIndexChanged += new System.EventHandler(this.Authentication_Changed);

			// Runs last, after the drop-downs are set up, so it can change the state of controls
			// that are already configured.
			SupplicantDependent();
		}

		void SupplicantDependent()
		{
			// The cast assumes the device held by the base class is an FpDevice; any other device
			// type throws InvalidCastException here.
			Quabedor.Fingerprint.Core.Configuration.Configset config = ((FpDevice)_device).UserConfig;
			// The limit is strict, so a RAM size of 8999 disables the two advanced choices while
			// 9000 enables them.
			if (config.Options.GetRamSize() < 9000) {
				// Only dynamic WEP and WPA are limited; None and static WEP stay usable whatever
				// the RAM size. Disabling a radio button does not clear its Checked state.
				AuthenticationDWEP.Enabled = false;
				AuthenticationWPA.Enabled = false;

				// Both note labels are shown together to explain why the two choices are greyed
				// out.
				lblSupplicantNote.Visible = true;
				lblNote.Visible = true;
			}
			else {
				// Both branches set every flag explicitly, so the result does not depend on the
				// designer defaults.
				AuthenticationDWEP.Enabled = true;
				AuthenticationWPA.Enabled = true;

				lblSupplicantNote.Visible = false;
				lblNote.Visible = false;
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// When called from a finalizer (disposing is false), managed components are left alone
			// and only the base class cleanup runs.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			// The base Dispose is always called, whichever way the disposing flag is set.
			base.Dispose( disposing );
		}
	}
}
