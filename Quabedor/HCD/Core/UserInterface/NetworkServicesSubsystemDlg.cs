/*
 * Edits a device's network-service settings in a tabbed WinForms dialog: the mail server, SNMP
 * with four trap targets on sub-tabs, WINS, the Net1 port and DNS. RelateControlAndParameters
 * links most controls to user-configuration parameters through _relations and sets supportIPv6.
 * Address fields that can hold either IPv4 or IPv6 are not linked that way: they are filled by
 * hand from one shared parameter plus a selection value. Load then removes tabs whose parameters
 * are absent, takes labels from parameter display names, and decides which controls are visible
 * and enabled. Handlers on the mode combo, the trap-status combos and the family radios keep those
 * enabled states current as the user edits. OKButton_Click writes the hand-filled addresses back,
 * closes the dialog and calls Accept on the device.
 */
namespace Quabedor.HCD.Core.UserInterface
{
	using Quabedor.HCD.Core.Configuration;
	using Quabedor.HCD.Core.Configuration.Parameter;
	using Quabedor.HCD.Core.Device;
	using Quabedor.Shared;
	using AppCfg = Quabedor.Shared.AppCfg;
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// Services page for a device: the mail server, SNMP with four trap targets, WINS, the Net1
	/// port and DNS. Each tab is shown only if the device configuration defines its parameters.
	/// </summary>
	public class NetworkServicesSubsystemDlg : SubsystemDlgBase
	{
		#region UI Members

		private System.Windows.Forms.Label lblEnterMail;
		private System.Windows.Forms.GroupBox gpBoxServerAddress;
		/// <summary>
		/// Mail mode selector. Its SelectedIndex is used as an index into the mode parameter's
		/// EnumeratedFieldValues, and the field value "Manual" is what unlocks the address and port
		/// boxes, both in Load and in cmbMode_SelectedValueChanged.
		/// </summary>
		private System.Windows.Forms.ComboBox cmbMode;
		private System.Windows.Forms.Label lblPortNumberMail;
		/// <summary>
		/// IPv4 half of the dual-family mail address pair. It is an IPAddressControl, while the
		/// IPv6 half is a plain TextBox; only the box matching the checked radio is enabled, and
		/// only while the mode is "Manual".
		/// </summary>
		private Quabedor.IPAddressControl.IPAddressControl txtIPv4Mail;
		private System.Windows.Forms.Label lblMode;
		private System.Windows.Forms.TextBox txtIPv6Mail;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.TabPage tabPage4;
		private System.Windows.Forms.TabPage tabPage5;
		private System.Windows.Forms.GroupBox gpBoxIPv6;
		private System.Windows.Forms.TextBox txtIPv6SecondaryDNS;
		private System.Windows.Forms.Label lblIPv6SecondaryDNS;
		private System.Windows.Forms.GroupBox gpBoxIPv4;
		private Quabedor.IPAddressControl.IPAddressControl txtIPv4SecondaryDNS;
		private Quabedor.IPAddressControl.IPAddressControl txtIPv4PrimaryDNS;
		private System.Windows.Forms.Label lblIPv4SecondaryDNS;
		private System.Windows.Forms.Label lblIPv4PrimaryDNS;
		/// <summary>
		/// rdoBtnIPv4DNS starts checked from InitializeComponent. With PrimaryDNS and IPv6 support,
		/// the DNSSelection value decides in Load whether it stays checked or gives way to
		/// rdoBtnIPv6DNS.
		/// </summary>
		private System.Windows.Forms.RadioButton rdoBtnIPv4DNS;
		private System.Windows.Forms.RadioButton rdoBtnIPv6DNS;
		private System.Windows.Forms.TextBox txtIPv6PrimaryDNS;
		private System.Windows.Forms.Label lblIPv6PrimaryDNS;
		private System.Windows.Forms.ComboBox cmbNewLine;
		private System.Windows.Forms.Label lblNewLine;
		private System.Windows.Forms.Label lblPortNumber;
		private System.Windows.Forms.ComboBox cmbQueue;
		private System.Windows.Forms.Label lblQueue;
		private System.Windows.Forms.TextBox txtPortNumber;
		private Quabedor.IPAddressControl.IPAddressControl txtSecWINSServer;
		private Quabedor.IPAddressControl.IPAddressControl txtPriWINSServer;
		private System.Windows.Forms.Label lblSecWINSServer;
		private System.Windows.Forms.Label lblPriWINSServer;
		private System.Windows.Forms.RadioButton rdoBtnIPv6Mail;
		private System.Windows.Forms.RadioButton rdoBtnIPv4Mail;
		private System.Windows.Forms.Label lblToAddress;
		private System.Windows.Forms.TextBox txtFromAddress;
		private System.Windows.Forms.TextBox txtToAddress;
		private System.Windows.Forms.Label lblFromAddress;
		private System.Windows.Forms.TextBox txtPortNumberMail;
		private System.Windows.Forms.TextBox txtReadCommunity;
		private System.Windows.Forms.ComboBox cmbAuthFailureTrap;
		private System.Windows.Forms.Label lblAuthFailureTrap;
		private System.Windows.Forms.Label lblReadCommunity;
		private System.Windows.Forms.TextBox txtWriteCommunity;
		private System.Windows.Forms.Label lblWriteCommunity;
		private System.Windows.Forms.Label lblSNMPv1Status;
		private System.Windows.Forms.Label lblSNMPv2Status;
		private System.Windows.Forms.TextBox txtSNMPv3AuthKey;
		private System.Windows.Forms.Label lblSNMPv3AuthKey;
		private System.Windows.Forms.TextBox txtSNMPv3UserName;
		private System.Windows.Forms.Label lblSNMPv3UserName;
		private System.Windows.Forms.Label lblSNMPv3EncryptionProtocol;
		private System.Windows.Forms.Label lblSNMPv3AuthProtocol;
		private System.Windows.Forms.TextBox txtSNMPv3EncryptionKey;
		private System.Windows.Forms.Label lblSNMPv3EncryptionKey;
		/// <summary>
		/// Inner tab control on the SNMP page that holds tabPage6 to tabPage9, one page per trap
		/// target. Each page has the same set of controls, numbered 1 to 4.
		/// </summary>
		private System.Windows.Forms.TabControl tabControl2;
		private System.Windows.Forms.TabPage tabPage6;
		private System.Windows.Forms.TabPage tabPage7;
		private System.Windows.Forms.GroupBox gpBoxTrapAddr1;
		private System.Windows.Forms.RadioButton rdoBtnIPv6TrapAddr1;
		private System.Windows.Forms.RadioButton rdoBtnIPv4TrapAddr1;
		private System.Windows.Forms.TextBox txtIPv6TrapAddr1;
		private Quabedor.IPAddressControl.IPAddressControl txtIPv4TrapAddr1;
		/// <summary>
		/// Trap 1 status combo. Its SelectedIndexChanged handler matches the combo text against the
		/// parameter's values to decide whether trap 1's inputs are editable.
		/// </summary>
		private System.Windows.Forms.ComboBox cmbTrapStatus1;
		private System.Windows.Forms.Label lblTrapStatus1;
		private System.Windows.Forms.TabPage tabPage8;
		private System.Windows.Forms.TabPage tabPage9;
		private System.Windows.Forms.TextBox txtTrapName1;
		private System.Windows.Forms.Label lblTrapName1;
		private System.Windows.Forms.TextBox txtTrapCommunity1;
		private System.Windows.Forms.Label lblTrapCommunity1;
		private System.Windows.Forms.TextBox txtTrapPortNum1;
		private System.Windows.Forms.Label lblTrapPortNum1;
		private System.Windows.Forms.TextBox txtTrapName2;
		private System.Windows.Forms.Label lblTrapName2;
		private System.Windows.Forms.TextBox txtTrapCommunity2;
		private System.Windows.Forms.Label lblTrapCommunity2;
		private System.Windows.Forms.TextBox txtTrapPortNum2;
		private System.Windows.Forms.Label lblTrapPortNum2;
		private System.Windows.Forms.GroupBox gpBoxTrapAddr2;
		private System.Windows.Forms.RadioButton rdoBtnIPv6TrapAddr2;
		private System.Windows.Forms.RadioButton rdoBtnIPv4TrapAddr2;
		private System.Windows.Forms.TextBox txtIPv6TrapAddr2;
		private Quabedor.IPAddressControl.IPAddressControl txtIPv4TrapAddr2;
		private System.Windows.Forms.ComboBox cmbTrapStatus2;
		private System.Windows.Forms.Label lblTrapStatus2;
		private System.Windows.Forms.TextBox txtTrapName3;
		private System.Windows.Forms.Label lblTrapName3;
		private System.Windows.Forms.TextBox txtTrapCommunity3;
		private System.Windows.Forms.Label lblTrapCommunity3;
		private System.Windows.Forms.TextBox txtTrapPortNum3;
		private System.Windows.Forms.Label lblTrapPortNum3;
		private System.Windows.Forms.GroupBox gpBoxTrapAddr3;
		private System.Windows.Forms.RadioButton rdoBtnIPv6TrapAddr3;
		private System.Windows.Forms.RadioButton rdoBtnIPv4TrapAddr3;
		private System.Windows.Forms.TextBox txtIPv6TrapAddr3;
		private Quabedor.IPAddressControl.IPAddressControl txtIPv4TrapAddr3;
		private System.Windows.Forms.ComboBox cmbTrapStatus3;
		private System.Windows.Forms.Label lblTrapStatus3;
		private System.Windows.Forms.TextBox txtTrapName4;
		private System.Windows.Forms.Label lblTrapName4;
		private System.Windows.Forms.TextBox txtTrapCommunity4;
		private System.Windows.Forms.Label lblTrapCommunity4;
		private System.Windows.Forms.TextBox txtTrapPortNum4;
		private System.Windows.Forms.Label lblTrapPortNum4;
		private System.Windows.Forms.GroupBox gpBoxTrapAddr4;
		private System.Windows.Forms.RadioButton rdoBtnIPv6TrapAddr4;
		private System.Windows.Forms.RadioButton rdoBtnIPv4TrapAddr4;
		private System.Windows.Forms.TextBox txtIPv6TrapAddr4;
		private Quabedor.IPAddressControl.IPAddressControl txtIPv4TrapAddr4;
		private System.Windows.Forms.ComboBox cmbTrapStatus4;
		private System.Windows.Forms.Label lblTrapStatus4;
		private System.Windows.Forms.ComboBox cmbSNMPv3EncryptionProtocol;
		private System.Windows.Forms.ComboBox cmbSNMPv3AuthProtocol;
		private System.Windows.Forms.ComboBox cmbSNMPv2Status;
		private System.Windows.Forms.ComboBox cmbSNMPv1Status;
		/// <summary>
		/// IPv4-only mail server box, shown in place of the txtIPv4Mail/txtIPv6Mail pair when
		/// supportIPv6 is false. RelateControlAndParameters binds it, and OKButton_Click also
		/// copies its text to MailServerSMTPServerAddress.
		/// </summary>
		private Quabedor.IPAddressControl.IPAddressControl txtIPv4Mail1;
		/// <summary>
		/// IPv4-only trap address boxes, one per trap. Each is used instead of its trap's radio
		/// pair and IPv4/IPv6 boxes when supportIPv6 is false, and each has its Enabled state set
		/// by the trap-status logic even while it is hidden.
		/// </summary>
		private Quabedor.IPAddressControl.IPAddressControl txtIPv4TrapAddrOnly1;
		private Quabedor.IPAddressControl.IPAddressControl txtIPv4TrapAddrOnly2;
		private Quabedor.IPAddressControl.IPAddressControl txtIPv4TrapAddrOnly3;
		private Quabedor.IPAddressControl.IPAddressControl txtIPv4TrapAddrOnly4;
		/// <summary>
		/// Chooses, throughout the class, between the dual-family control sets with their radio
		/// pairs and the IPv4-only controls. It is false by default, so a device reporting no
		/// Ethernet or wireless IPv6 gets the IPv4-only set.
		/// </summary>
		private bool supportIPv6;
		/// <summary>
		/// Single DNS server box, used when the device defines DNSServer but not PrimaryDNS. In
		/// that case Load hides both DNS group boxes and both radios.
		/// </summary>
		private IPAddressControl.IPAddressControl txtDNSServer;
		private Label lblDNSServer;
		/// <summary>
		/// Component container released in Dispose when it is not null.
		/// </summary>
		private System.ComponentModel.IContainer components;

		#endregion

		#region Constructors

		/// <summary>
		/// Parameterless constructor runs only InitializeComponent, so it has no device; Load,
		/// RelateControlAndParameters and OKButton_Click all cast _device and need the other
		/// constructor.
		/// </summary>
		public NetworkServicesSubsystemDlg()
		{
			InitializeComponent();
		}

		public NetworkServicesSubsystemDlg(IDevice device, string title)
			: base(device, title)
		{
			// Controls are built only after the base constructor has received the device and
			// title. InitializeComponent also attaches the Load handler that later reads _device.
			InitializeComponent();
		}

		#endregion

		protected override void Dispose(bool disposing)
		{
			// Child components are released only on an explicit Dispose call, when disposing is
			// true. base.Dispose runs in both cases.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Load shapes the dialog to the parameters the device defines: tabs with no parameters are
		/// removed, labels take the parameters' display names, and the IPv4/IPv6 pair or the
		/// IPv4-only control is shown according to supportIPv6, which RelateControlAndParameters
		/// must already have set.
		/// </summary>
		private void NetworkServicesSubsystemDlg_Load(object sender, System.EventArgs e)
		{
			//set the UI text
			this.Text = AppCfg.Globals.GetString("ConfigPageName_ListLabel_Services");
			// Tab captions come from the application string table. They are set for every tab,
			// including the ones removed further down.
			tabPage1.Text = AppCfg.Globals.GetString("PageNS_Tab_Mail"); 	//mail
			tabPage2.Text = AppCfg.Globals.GetString("PageNS_Tab_SNMP"); 	//snmp
			tabPage3.Text = AppCfg.Globals.GetString("PageNS_Tab_WINS");		//wins
			tabPage4.Text = AppCfg.Globals.GetString("PageNS_Tab_NET1");  	//net1
			tabPage5.Text = AppCfg.Globals.GetString("PageNS_Tab_DNS");		//dns
			// All four trap sub-tabs share one caption string with the trap number appended, so
			// trap 3's tab shows that string followed by " 3".
			tabPage6.Text = AppCfg.Globals.GetString("PageNS_Tab_Trap") + " 1"; //Trap 1
			tabPage7.Text = AppCfg.Globals.GetString("PageNS_Tab_Trap") + " 2"; //Trap 2
			tabPage8.Text = AppCfg.Globals.GetString("PageNS_Tab_Trap") + " 3"; //Trap 3
			tabPage9.Text = AppCfg.Globals.GetString("PageNS_Tab_Trap") + " 4"; //Trap 4

			//select the mail tab page
			//if the mail server parameters are not defined,
			//remove the mail tab page
			Configset userConfig = ((HcdDevice)_device).UserConfig;
			// The mail tab is kept or removed based on MailServerSMTPMode alone; server address
			// and port are then read without null checks, so a device that defines the mode is
			// expected to define them too.
			if (userConfig.Parameters[ParamType.MailServerSMTPMode] == null)
			{
				// RemoveByKey finds a page by its Name. If no page carries that name, the call
				// does nothing.
				tabControl1.TabPages.RemoveByKey("tabPage1");
			}
			else
			{
				// Labels take the parameter's DisplayName so the text matches the device
				// configuration rather than the resource file.
				lblMode.Text = ((EnumeratedParameterBase)userConfig.Parameters[ParamType.MailServerSMTPMode]).DisplayName;
				// The server-address group box takes its title from the address parameter. That
				// single parameter feeds both the IPv4 and the IPv6 box inside the group.
				gpBoxServerAddress.Text = ((StringParameterBase)userConfig.Parameters[ParamType.MailServerSMTPServerAddress]).DisplayName;
				lblPortNumberMail.Text = ((IntegerParameterBase)userConfig.Parameters[ParamType.MailServerSMTPPortNumber]).DisplayName;
				// The From and To addresses are optional. When one is absent its label keeps the
				// text from the resource file, while its text box stays on the page.
				if (userConfig.Parameters[ParamType.MailServerSMTPFromAddress] != null)
				{
					lblFromAddress.Text = ((StringParameterBase)userConfig.Parameters[ParamType.MailServerSMTPFromAddress]).DisplayName;
				}
				if (userConfig.Parameters[ParamType.MailServerSMTPToAddress] != null)
				{
					lblToAddress.Text = ((StringParameterBase)userConfig.Parameters[ParamType.MailServerSMTPToAddress]).DisplayName;
				}
				// This heading is the only mail label taken from the string table rather than from
				// a parameter's display name.
				lblEnterMail.Text = AppCfg.Globals.GetString("PageNS_Label_EmailAddress");

				// With IPv6 support both the radio pair and both address controls are shown and
				// the IPv4-only control is hidden; without it the reverse, so only one set of
				// inputs is ever visible at a time.
				if (supportIPv6)
				{
					// The radio captions reuse the IPv4 and IPv6 group strings from the Ethernet
					// page, so both dialogs use the same wording.
					rdoBtnIPv4Mail.Text = AppCfg.Globals.GetString("PageEthernet_Group_IPv4");
					rdoBtnIPv6Mail.Text = AppCfg.Globals.GetString("PageEthernet_Group_IPv6");

					rdoBtnIPv4Mail.Visible = true;
					rdoBtnIPv6Mail.Visible = true;
					txtIPv4Mail.Visible = true;
					txtIPv6Mail.Visible = true;
					// The IPv4-only box is hidden while the dual pair is in use, so at most one
					// mail address layout is visible.
					txtIPv4Mail1.Visible = false;
				}
				else
				{
					rdoBtnIPv4Mail.Visible = false;
					rdoBtnIPv6Mail.Visible = false;
					txtIPv4Mail.Visible = false;
					txtIPv6Mail.Visible = false;
					txtIPv4Mail1.Visible = true;
				}
			}
            
			//select the SNMP tab page, 
			//if SNMP parameters (community, SNMPv1, SNMPv2, SNMPv3) are not defined,
			//remove the SNMP tab page
            bool bSNMPExist = true;
			// The SNMP tab is removed only when both read and write community are missing; the
			// flag recorded here later shrinks the dialog, since the SNMP tab holds the largest
			// layout.
			if (userConfig.Parameters[ParamType.ReadCommunity] == null &&
			userConfig.Parameters[ParamType.WriteCommunity] == null)
			{
				// Removing the SNMP page also removes tabControl2 and all four trap sub-tabs,
				// since they are its children.
				tabControl1.TabPages.RemoveByKey("tabPage2");
                // This flag is read only at the end of Load, where it switches the dialog to the
                // smaller fixed size.
                bSNMPExist = false;
			}
			else
			{
				//community
				if (userConfig.Parameters[ParamType.AuthenticationFailureTrap] != null)
				{
					// Each optional SNMP field uses the same rule: when its parameter exists, the
					// label takes the display name and both label and input are shown; otherwise
					// both are hidden.
					lblAuthFailureTrap.Text = ((EnumeratedParameterBase)userConfig.Parameters[ParamType.AuthenticationFailureTrap]).DisplayName;
					lblAuthFailureTrap.Visible = true;
					cmbAuthFailureTrap.Visible = true;
				}
				else
				{
					lblAuthFailureTrap.Visible = false;
					cmbAuthFailureTrap.Visible = false;
				}
				// The community parameters are checked again here because the tab survives when
				// only one of read or write community exists, and the missing one must be hidden.
				if (userConfig.Parameters[ParamType.ReadCommunity] != null)
				{
                    
					lblReadCommunity.Text = ((StringParameterBase)userConfig.Parameters[ParamType.ReadCommunity]).DisplayName;
					lblReadCommunity.Visible = true;
					txtReadCommunity.Visible = true;
				}
				else
				{
					lblReadCommunity.Visible = false;
					txtReadCommunity.Visible = false;
				}
				if (userConfig.Parameters[ParamType.WriteCommunity] != null)
				{
					lblWriteCommunity.Text = ((StringParameterBase)userConfig.Parameters[ParamType.WriteCommunity]).DisplayName;
					lblWriteCommunity.Visible = true;
					txtWriteCommunity.Visible = true;
				}
				else
				{
					lblWriteCommunity.Visible = false;
					txtWriteCommunity.Visible = false;
				}

				//SNMPv1
				if (userConfig.Parameters[ParamType.SNMPv1Status] != null)
				{
					// The SNMPv1 and SNMPv2 status rows are decided separately, so a device may
					// show either one, both or neither.
					lblSNMPv1Status.Text = ((EnumeratedParameterBase)userConfig.Parameters[ParamType.SNMPv1Status]).DisplayName;
					lblSNMPv1Status.Visible = true;
					cmbSNMPv1Status.Visible = true;
				}
				else
				{
					lblSNMPv1Status.Visible = false;
					cmbSNMPv1Status.Visible = false;
				}

				//SNMPv2
				if (userConfig.Parameters[ParamType.SNMPv2Status] != null)
				{
					lblSNMPv2Status.Text = ((EnumeratedParameterBase)userConfig.Parameters[ParamType.SNMPv2Status]).DisplayName;
					lblSNMPv2Status.Visible = true;
					cmbSNMPv2Status.Visible = true;
				}
				else
				{
					lblSNMPv2Status.Visible = false;
					cmbSNMPv2Status.Visible = false;
				}

				//User Name
				if (userConfig.Parameters[ParamType.SNMPv3Username] != null)
				{
					// The SNMPv3 user name, the two keys and the two protocol combos are each
					// optional and are handled one by one in the same way.
					lblSNMPv3UserName.Text = ((StringParameterBase)userConfig.Parameters[ParamType.SNMPv3Username]).DisplayName;
					lblSNMPv3UserName.Visible = true;
					txtSNMPv3UserName.Visible = true;
				}
				else
				{
					lblSNMPv3UserName.Visible = false;
					txtSNMPv3UserName.Visible = false;
				}

				//Authentication Key
				if (userConfig.Parameters[ParamType.SNMPv3AuthenticationKey] != null)
				{
					lblSNMPv3AuthKey.Text = ((StringParameterBase)userConfig.Parameters[ParamType.SNMPv3AuthenticationKey]).DisplayName;
					lblSNMPv3AuthKey.Visible = true;
					txtSNMPv3AuthKey.Visible = true;
				}
				else
				{
					lblSNMPv3AuthKey.Visible = false;
					txtSNMPv3AuthKey.Visible = false;
				}

				//Encryption Key
				if (userConfig.Parameters[ParamType.SNMPv3EncryptiontionKey] != null)
				{
					// ParamType member names are used exactly as they are declared, spelling
					// included.
					lblSNMPv3EncryptionKey.Text = ((StringParameterBase)userConfig.Parameters[ParamType.SNMPv3EncryptiontionKey]).DisplayName;
					lblSNMPv3EncryptionKey.Visible = true;
					txtSNMPv3EncryptionKey.Visible = true;
				}
				else
				{
					lblSNMPv3EncryptionKey.Visible = false;
					txtSNMPv3EncryptionKey.Visible = false;
				}

				//Authentication Protocol
				if (userConfig.Parameters[ParamType.SNMPv3AuthenticationProtocol] != null)
				{
					lblSNMPv3AuthProtocol.Text = ((EnumeratedParameterBase)userConfig.Parameters[ParamType.SNMPv3AuthenticationProtocol]).DisplayName;
					lblSNMPv3AuthProtocol.Visible = true;
					cmbSNMPv3AuthProtocol.Visible = true;
				}
				else
				{
					lblSNMPv3AuthProtocol.Visible = false;
					cmbSNMPv3AuthProtocol.Visible = false;
				}

				//Encryption Protocol
				if (userConfig.Parameters[ParamType.SNMPv3EncryptiontionProtocol] != null)
				{
					lblSNMPv3EncryptionProtocol.Text = ((EnumeratedParameterBase)userConfig.Parameters[ParamType.SNMPv3EncryptiontionProtocol]).DisplayName;
					lblSNMPv3EncryptionProtocol.Visible = true;
					cmbSNMPv3EncryptionProtocol.Visible = true;
				}
				else
				{
					lblSNMPv3EncryptionProtocol.Visible = false;
					cmbSNMPv3EncryptionProtocol.Visible = false;
				}

                #region Trap Setting
                //Trap 1
                lblTrapStatus1.Text = ((EnumeratedParameterBase)userConfig.Parameters[ParamType.TrapStatus1]).DisplayName;
				// Trap 1 setup takes these steps: status label, address group title, address
				// controls chosen by supportIPv6, then the port, community and name labels. Traps
				// 2 to 4 below repeat the steps with their own numbered controls and parameters.
				gpBoxTrapAddr1.Text = ((StringParameterBase)userConfig.Parameters[ParamType.TrapAddress1]).DisplayName;
				if (supportIPv6)
				{
					rdoBtnIPv4TrapAddr1.Text = AppCfg.Globals.GetString("PageEthernet_Group_IPv4");
					rdoBtnIPv6TrapAddr1.Text = AppCfg.Globals.GetString("PageEthernet_Group_IPv6");

					rdoBtnIPv4TrapAddr1.Visible = true;
					rdoBtnIPv6TrapAddr1.Visible = true;
					txtIPv4TrapAddr1.Visible = true;
					txtIPv6TrapAddr1.Visible = true;
					// The IPv4-only box is hidden here, but later steps still set its Enabled
					// state from the trap status.
					txtIPv4TrapAddrOnly1.Visible = false;
				}
				else
				{
					rdoBtnIPv4TrapAddr1.Visible = false;
					rdoBtnIPv6TrapAddr1.Visible = false;
					txtIPv4TrapAddr1.Visible = false;
					txtIPv6TrapAddr1.Visible = false;
					txtIPv4TrapAddrOnly1.Visible = true;
				}
				// The port label comes from an integer parameter, and the community and name
				// labels come from string parameters.
				lblTrapPortNum1.Text = ((IntegerParameterBase)userConfig.Parameters[ParamType.TrapPortNumber1]).DisplayName;
				lblTrapCommunity1.Text = ((StringParameterBase)userConfig.Parameters[ParamType.TrapCommunity1]).DisplayName;
				lblTrapName1.Text = ((StringParameterBase)userConfig.Parameters[ParamType.TrapName1]).DisplayName;

				//Trap 2
				lblTrapStatus2.Text = ((EnumeratedParameterBase)userConfig.Parameters[ParamType.TrapStatus2]).DisplayName;
				// Trap 2 uses the same steps as trap 1, with tabPage7's controls.
				gpBoxTrapAddr2.Text = ((StringParameterBase)userConfig.Parameters[ParamType.TrapAddress2]).DisplayName;
				if (supportIPv6)
				{
					rdoBtnIPv4TrapAddr2.Text = AppCfg.Globals.GetString("PageEthernet_Group_IPv4");
					rdoBtnIPv6TrapAddr2.Text = AppCfg.Globals.GetString("PageEthernet_Group_IPv6");

					rdoBtnIPv4TrapAddr2.Visible = true;
					rdoBtnIPv6TrapAddr2.Visible = true;
					txtIPv4TrapAddr2.Visible = true;
					txtIPv6TrapAddr2.Visible = true;
					txtIPv4TrapAddrOnly2.Visible = false;
				}
				else
				{
					rdoBtnIPv4TrapAddr2.Visible = false;
					rdoBtnIPv6TrapAddr2.Visible = false;
					txtIPv4TrapAddr2.Visible = false;
					txtIPv6TrapAddr2.Visible = false;
					txtIPv4TrapAddrOnly2.Visible = true;
				}
				lblTrapPortNum2.Text = ((IntegerParameterBase)userConfig.Parameters[ParamType.TrapPortNumber2]).DisplayName;
				lblTrapCommunity2.Text = ((StringParameterBase)userConfig.Parameters[ParamType.TrapCommunity2]).DisplayName;
				lblTrapName2.Text = ((StringParameterBase)userConfig.Parameters[ParamType.TrapName2]).DisplayName;

				//Trap 3
				lblTrapStatus3.Text = ((EnumeratedParameterBase)userConfig.Parameters[ParamType.TrapStatus3]).DisplayName;
				// Trap 3 uses the same steps as trap 1, with tabPage8's controls.
				gpBoxTrapAddr3.Text = ((StringParameterBase)userConfig.Parameters[ParamType.TrapAddress3]).DisplayName;
				if (supportIPv6)
				{
					rdoBtnIPv4TrapAddr3.Text = AppCfg.Globals.GetString("PageEthernet_Group_IPv4");
					rdoBtnIPv6TrapAddr3.Text = AppCfg.Globals.GetString("PageEthernet_Group_IPv6");

					rdoBtnIPv4TrapAddr3.Visible = true;
					rdoBtnIPv6TrapAddr3.Visible = true;
					txtIPv4TrapAddr3.Visible = true;
					txtIPv6TrapAddr3.Visible = true;
					txtIPv4TrapAddrOnly3.Visible = false;
				}
				else
				{
					rdoBtnIPv4TrapAddr3.Visible = false;
					rdoBtnIPv6TrapAddr3.Visible = false;
					txtIPv4TrapAddr3.Visible = false;
					txtIPv6TrapAddr3.Visible = false;
					txtIPv4TrapAddrOnly3.Visible = true;
				}
				lblTrapPortNum3.Text = ((IntegerParameterBase)userConfig.Parameters[ParamType.TrapPortNumber3]).DisplayName;
				lblTrapCommunity3.Text = ((StringParameterBase)userConfig.Parameters[ParamType.TrapCommunity3]).DisplayName;
				lblTrapName3.Text = ((StringParameterBase)userConfig.Parameters[ParamType.TrapName3]).DisplayName;

				//Trap 4
				lblTrapStatus4.Text = ((EnumeratedParameterBase)userConfig.Parameters[ParamType.TrapStatus4]).DisplayName;
				// Trap 4 uses the same steps as trap 1, with tabPage9's controls.
				gpBoxTrapAddr4.Text = ((StringParameterBase)userConfig.Parameters[ParamType.TrapAddress4]).DisplayName;
				if (supportIPv6)
				{
					rdoBtnIPv4TrapAddr4.Text = AppCfg.Globals.GetString("PageEthernet_Group_IPv4");
					rdoBtnIPv6TrapAddr4.Text = AppCfg.Globals.GetString("PageEthernet_Group_IPv6");

					rdoBtnIPv4TrapAddr4.Visible = true;
					rdoBtnIPv6TrapAddr4.Visible = true;
					txtIPv4TrapAddr4.Visible = true;
					txtIPv6TrapAddr4.Visible = true;
					txtIPv4TrapAddrOnly4.Visible = false;
				}
				else
				{
					rdoBtnIPv4TrapAddr4.Visible = false;
					rdoBtnIPv6TrapAddr4.Visible = false;
					txtIPv4TrapAddr4.Visible = false;
					txtIPv6TrapAddr4.Visible = false;
					txtIPv4TrapAddrOnly4.Visible = true;
				}
				lblTrapPortNum4.Text = ((IntegerParameterBase)userConfig.Parameters[ParamType.TrapPortNumber4]).DisplayName;
				lblTrapCommunity4.Text = ((StringParameterBase)userConfig.Parameters[ParamType.TrapCommunity4]).DisplayName;
				lblTrapName4.Text = ((StringParameterBase)userConfig.Parameters[ParamType.TrapName4]).DisplayName;
			}
            #endregion

			//select the WINS Tab page,
			//if WINS server address parameters are not define in,
			//remove the WINS tab page
			if (userConfig.Parameters[ParamType.WINSServerPrimaryAddress] == null &&
			userConfig.Parameters[ParamType.WINSServerSecondaryAddress] == null)
			{
				// The WINS tab is kept when either address parameter exists. A missing one leaves
				// its label with the resource text.
				tabControl1.TabPages.RemoveByKey("tabPage3");
			}
			else
			{
				if (userConfig.Parameters[ParamType.WINSServerPrimaryAddress] != null)
				{
					// Each WINS label is renamed only for a parameter that exists.
					lblPriWINSServer.Text = ((StringParameterBase)userConfig.Parameters[ParamType.WINSServerPrimaryAddress]).DisplayName;
				}
				if (userConfig.Parameters[ParamType.WINSServerSecondaryAddress] != null)
				{
					lblSecWINSServer.Text = ((StringParameterBase)userConfig.Parameters[ParamType.WINSServerSecondaryAddress]).DisplayName;
				}
			}

			//select the Net1 Tab page,
			//if Net1Queue etc. parameters are not define in,
			//remove the Net1 tab page
			if (userConfig.Parameters[ParamType.Net1Queue] != null)
			{
				// Whether the Net1 tab stays depends on Net1Queue alone. PortNumber is then read
				// without its own check, while the new-line setting is optional and shown or
				// hidden with its label.
				lblQueue.Text = ((EnumeratedParameterBase)userConfig.Parameters[ParamType.Net1Queue]).DisplayName;
				lblPortNumber.Text = ((IntegerParameterBase)userConfig.Parameters[ParamType.PortNumber]).DisplayName;
				if (userConfig.Parameters[ParamType.NewLineChar] != null)
				{
					lblNewLine.Text = ((EnumeratedParameterBase)userConfig.Parameters[ParamType.NewLineChar]).DisplayName;
					lblNewLine.Visible = true;
					cmbNewLine.Visible = true;
				}
				else
				{
					lblNewLine.Visible = false;
					cmbNewLine.Visible = false;
				}
			}
			else
			{
				// Without Net1Queue the whole Net1 page goes, even if PortNumber or NewLineChar
				// exist.
				tabControl1.TabPages.RemoveByKey("tabPage4");
			}

			//select the DNS Tab page,
			//if Primary DNS etc. parameters are not define in,
			//remove the DNS tab page
			if (userConfig.Parameters[ParamType.PrimaryDNS] != null)
			{
				// DNS has three layouts. PrimaryDNS gives the IPv4 group, plus the IPv6 group with
				// IPv6 support; DNSServer alone gives a single box; with neither, the tab is
				// removed.
				rdoBtnIPv4DNS.Text = AppCfg.Globals.GetString("PageEthernet_Group_IPv4");
				lblIPv4PrimaryDNS.Text = ((StringParameterBase)userConfig.Parameters[ParamType.PrimaryDNS]).DisplayName;
				lblIPv4SecondaryDNS.Text = ((StringParameterBase)userConfig.Parameters[ParamType.SecondaryDNS]).DisplayName;
				if (supportIPv6)
				{
					// The IPv6 radio is captioned only when it will be shown.
					rdoBtnIPv6DNS.Text = AppCfg.Globals.GetString("PageEthernet_Group_IPv6");
					// The IPv6 group reuses the same PrimaryDNS and SecondaryDNS parameters as the
					// IPv4 group; only DNSSelection says which family the stored value belongs to.
					lblIPv6PrimaryDNS.Text = ((StringParameterBase)userConfig.Parameters[ParamType.PrimaryDNS]).DisplayName;
					lblIPv6SecondaryDNS.Text = ((StringParameterBase)userConfig.Parameters[ParamType.SecondaryDNS]).DisplayName;
					rdoBtnIPv6DNS.Visible = true;
					gpBoxIPv6.Visible = true;
				}
				else
				{
					rdoBtnIPv6DNS.Visible = false;
					gpBoxIPv6.Visible = false;
				}
				// The single-server box is hidden whenever the PrimaryDNS layout is used, even if
				// DNSServer is also defined.
				lblDNSServer.Visible = false;
				txtDNSServer.Visible = false;
			}
			else if (userConfig.Parameters[ParamType.DNSServer] != null)
			{
				lblDNSServer.Visible = true;
				txtDNSServer.Visible = true;
				lblDNSServer.Text = ((StringParameterBase)userConfig.Parameters[ParamType.DNSServer]).DisplayName;
				// With only DNSServer defined, both radios and both group boxes are hidden, so no
				// family choice is offered.
				rdoBtnIPv4DNS.Visible = false;
				rdoBtnIPv6DNS.Visible = false;
				gpBoxIPv4.Visible = false;
				gpBoxIPv6.Visible = false;
			}
			else
			{
				// A device with neither DNS parameter loses the DNS tab.
				tabControl1.TabPages.RemoveByKey("tabPage5");
			}

			// Mail mode is found by taking the stored Value, finding it in Positions, then using
			// that index into EnumeratedFieldValues. For example, Value "1" at Positions[1] gives
			// EnumeratedFieldValues[1]. If the value is missing from Positions, IndexOf returns -1
			// and the lookup throws.
			if (userConfig.Parameters[ParamType.MailServerSMTPMode] != null)
			{
				string sValue = ((EnumeratedParameterBase)userConfig.Parameters[ParamType.MailServerSMTPMode]).Value;
				int enumIndex = Array.IndexOf(((EnumeratedParameterBase)userConfig.Parameters[ParamType.MailServerSMTPMode]).Positions, sValue);
				string sEnum = ((EnumeratedParameterBase)userConfig.Parameters[ParamType.MailServerSMTPMode]).EnumeratedFieldValues[enumIndex];
				// Enable states are only set here with IPv6 support; in the IPv4-only case
				// txtIPv4Mail1 keeps its designer state until cmbMode_SelectedValueChanged runs.
				if (supportIPv6)
				{
					// Address and port entry is enabled only in "Manual" mode; other modes keep
					// the radio selection but lock the fields.
					if (sEnum == "Manual")
					{
						// In Manual mode the selection value decides the family: "0" checks IPv4
						// and enables its box; any other value checks IPv6 and enables that box
						// instead. With no selection parameter, IPv4 is assumed.
						if (userConfig.Parameters[ParamType.MailServerSMTPServerAddressSelection] != null)
						{
							if (((EnumeratedParameterBase)userConfig.Parameters[ParamType.MailServerSMTPServerAddressSelection]).Value == "0")
							{
								rdoBtnIPv4Mail.Checked = true;
								rdoBtnIPv6Mail.Checked = false;
								txtIPv4Mail.Enabled = true;
								txtIPv6Mail.Enabled = false;
							}
							else
							{
								rdoBtnIPv4Mail.Checked = false;
								rdoBtnIPv6Mail.Checked = true;
								txtIPv4Mail.Enabled = false;
								txtIPv6Mail.Enabled = true;
							}
						}
						else
						{
							rdoBtnIPv4Mail.Checked = true;
							rdoBtnIPv6Mail.Checked = false;
							txtIPv4Mail.Enabled = true;
							txtIPv6Mail.Enabled = false;
						}
						// The mail port box follows the mode: editable only in Manual.
						txtPortNumberMail.Enabled = true;
					}
					else
					{
						// Outside Manual mode the radio still shows the stored family, but both
						// address boxes are disabled.
						if (userConfig.Parameters[ParamType.MailServerSMTPServerAddressSelection] != null)
						{
							if (((EnumeratedParameterBase)userConfig.Parameters[ParamType.MailServerSMTPServerAddressSelection]).Value == "0")
							{
								rdoBtnIPv4Mail.Checked = true;
								rdoBtnIPv6Mail.Checked = false;
								txtIPv4Mail.Enabled = false;
								txtIPv6Mail.Enabled = false;
							}
							else
							{
								rdoBtnIPv4Mail.Checked = false;
								rdoBtnIPv6Mail.Checked = true;
								txtIPv4Mail.Enabled = false;
								txtIPv6Mail.Enabled = false;
							}
						}
						else
						{
							rdoBtnIPv4Mail.Checked = true;
							rdoBtnIPv6Mail.Checked = false;
							txtIPv4Mail.Enabled = false;
							txtIPv6Mail.Enabled = false;
						}
						// The port box is locked with the addresses outside Manual mode.
						txtPortNumberMail.Enabled = false;
					}
				}
			}
			// These blocks set the initial radio choice and matching enabled address box for each
			// trap and DNS; the trap-status blocks that follow may disable them again, so they
			// must run after this.
			if (supportIPv6)
			{
				// Example for trap 1: a TrapAddress1Selection of "1" checks the IPv6 radio and
				// enables only txtIPv6TrapAddr1, while "0" or a missing selection parameter picks
				// IPv4. Setting Checked also raises the radios' CheckedChanged handlers, which
				// arrive at the same Enabled values.
				if (userConfig.Parameters[ParamType.TrapAddress1Selection] != null)
				{
					if (((EnumeratedParameterBase)userConfig.Parameters[ParamType.TrapAddress1Selection]).Value == "0")
					{
						rdoBtnIPv4TrapAddr1.Checked = true;
						rdoBtnIPv6TrapAddr1.Checked = false;
						txtIPv4TrapAddr1.Enabled = true;
						txtIPv6TrapAddr1.Enabled = false;
					}
					else
					{
						rdoBtnIPv4TrapAddr1.Checked = false;
						rdoBtnIPv6TrapAddr1.Checked = true;
						txtIPv4TrapAddr1.Enabled = false;
						txtIPv6TrapAddr1.Enabled = true;
					}
				}
				else
				{
					rdoBtnIPv4TrapAddr1.Checked = true;
					rdoBtnIPv6TrapAddr1.Checked = false;
					txtIPv4TrapAddr1.Enabled = true;
					txtIPv6TrapAddr1.Enabled = false;
				}

				// Trap 2 family, same rule as trap 1.
				if (userConfig.Parameters[ParamType.TrapAddress2Selection] != null)
				{
					if (((EnumeratedParameterBase)userConfig.Parameters[ParamType.TrapAddress2Selection]).Value == "0")
					{
						rdoBtnIPv4TrapAddr2.Checked = true;
						rdoBtnIPv6TrapAddr2.Checked = false;
						txtIPv4TrapAddr2.Enabled = true;
						txtIPv6TrapAddr2.Enabled = false;
					}
					else
					{
						rdoBtnIPv4TrapAddr2.Checked = false;
						rdoBtnIPv6TrapAddr2.Checked = true;
						txtIPv4TrapAddr2.Enabled = false;
						txtIPv6TrapAddr2.Enabled = true;
					}
				}
				else
				{
					rdoBtnIPv4TrapAddr2.Checked = true;
					rdoBtnIPv6TrapAddr2.Checked = false;
					txtIPv4TrapAddr2.Enabled = true;
					txtIPv6TrapAddr2.Enabled = false;
				}

				// Trap 3 family, same rule as trap 1.
				if (userConfig.Parameters[ParamType.TrapAddress3Selection] != null)
				{
					if (((EnumeratedParameterBase)userConfig.Parameters[ParamType.TrapAddress3Selection]).Value == "0")
					{
						rdoBtnIPv4TrapAddr3.Checked = true;
						rdoBtnIPv6TrapAddr3.Checked = false;
						txtIPv4TrapAddr3.Enabled = true;
						txtIPv6TrapAddr3.Enabled = false;
					}
					else
					{
						rdoBtnIPv4TrapAddr3.Checked = false;
						rdoBtnIPv6TrapAddr3.Checked = true;
						txtIPv4TrapAddr3.Enabled = false;
						txtIPv6TrapAddr3.Enabled = true;
					}
				}
				else
				{
					rdoBtnIPv4TrapAddr3.Checked = true;
					rdoBtnIPv6TrapAddr3.Checked = false;
					txtIPv4TrapAddr3.Enabled = true;
					txtIPv6TrapAddr3.Enabled = false;
				}

				// Trap 4 family, same rule as trap 1.
				if (userConfig.Parameters[ParamType.TrapAddress4Selection] != null)
				{
					if (((EnumeratedParameterBase)userConfig.Parameters[ParamType.TrapAddress4Selection]).Value == "0")
					{
						rdoBtnIPv4TrapAddr4.Checked = true;
						rdoBtnIPv6TrapAddr4.Checked = false;
						txtIPv4TrapAddr4.Enabled = true;
						txtIPv6TrapAddr4.Enabled = false;
					}
					else
					{
						rdoBtnIPv4TrapAddr4.Checked = false;
						rdoBtnIPv6TrapAddr4.Checked = true;
						txtIPv4TrapAddr4.Enabled = false;
						txtIPv6TrapAddr4.Enabled = true;
					}
				}
				else
				{
					rdoBtnIPv4TrapAddr4.Checked = true;
					rdoBtnIPv6TrapAddr4.Checked = false;
					txtIPv4TrapAddr4.Enabled = true;
					txtIPv6TrapAddr4.Enabled = false;
				}
				// The DNS family is set only when PrimaryDNS exists. With DNSServer alone, the
				// hidden radios are left as they are.
				if (userConfig.Parameters[ParamType.PrimaryDNS] != null)
				{
					if (userConfig.Parameters[ParamType.DNSSelection] != null)
					{
						if (((EnumeratedParameterBase)userConfig.Parameters[ParamType.DNSSelection]).Value == "0")
						{
							rdoBtnIPv4DNS.Checked = true;
							rdoBtnIPv6DNS.Checked = false;
							txtIPv4PrimaryDNS.Enabled = true;
							txtIPv4SecondaryDNS.Enabled = true;
							txtIPv6PrimaryDNS.Enabled = false;
							txtIPv6SecondaryDNS.Enabled = false;
						}
						else
						{
							// Unchecking rdoBtnIPv4DNS raises its handler, which disables the IPv4
							// boxes and checks rdoBtnIPv6DNS. That in turn enables the IPv6 boxes,
							// so the assignments that follow match what the handlers already did.
							rdoBtnIPv4DNS.Checked = false;
							rdoBtnIPv6DNS.Checked = true;
							txtIPv4PrimaryDNS.Enabled = false;
							txtIPv4SecondaryDNS.Enabled = false;
							txtIPv6PrimaryDNS.Enabled = true;
							txtIPv6SecondaryDNS.Enabled = true;
						}
					}
					else
					{
						rdoBtnIPv4DNS.Checked = true;
						rdoBtnIPv6DNS.Checked = false;
						txtIPv4PrimaryDNS.Enabled = true;
						txtIPv4SecondaryDNS.Enabled = true;
						txtIPv6PrimaryDNS.Enabled = false;
						txtIPv6SecondaryDNS.Enabled = false;
					}
				}
			}
			else
			{
				// Without IPv6 only the IPv4 DNS radio is checked; enabling is left to
				// rdoBtnIPv4DNS_CheckedChanged, which sets IPv4 enabled and unchecks IPv6.
				if (userConfig.Parameters[ParamType.PrimaryDNS] != null)
				{
					rdoBtnIPv4DNS.Checked = true;
					rdoBtnIPv6DNS.Checked = false;
				}
			}

			#region Trap setting
			#region trap address1 are disable or not
			// The trap status is compared by its field name "Disable", not by display text. Value
			// goes through Convert.ToInt16 and back to a string before the Positions lookup, so
			// "01" becomes "1". A value that does not parse throws, and one missing from Positions
			// gives index -1 and throws.
			if (userConfig.Parameters[ParamType.TrapStatus1] != null)
			{
				int value = Convert.ToInt16(((EnumeratedParameterBase)userConfig.Parameters[ParamType.TrapStatus1]).Value);
				int enumIndex = Array.IndexOf(((EnumeratedParameterBase)userConfig.Parameters[ParamType.TrapStatus1]).Positions, value.ToString());
				string sTemp = ((EnumeratedParameterBase)userConfig.Parameters[ParamType.TrapStatus1]).EnumeratedFieldValues[enumIndex];
				if (sTemp == "Disable")
				{
					txtIPv4TrapAddr1.Enabled = false;
					txtIPv6TrapAddr1.Enabled = false;
					txtIPv4TrapAddrOnly1.Enabled = false;
					txtTrapPortNum1.Enabled = false;
					txtTrapName1.Enabled = false;
					txtTrapCommunity1.Enabled = false;
				}
				else
				{
					// When enabled, only the address box of the checked family is turned on; the
					// IPv4-only control is enabled too, though it is visible only without IPv6
					// support.
					if (rdoBtnIPv4TrapAddr1.Checked)
					{
						// The address box is derived again from the radio chosen above, so an
						// enabled trap ends with the same family box on as the family setup gave
						// it.
						txtIPv4TrapAddr1.Enabled = true;
						txtIPv6TrapAddr1.Enabled = false;
					}
					else
					{
						txtIPv4TrapAddr1.Enabled = false;
						txtIPv6TrapAddr1.Enabled = true;
					}
					// The IPv4-only box, port, name and community are enabled together with the
					// address.
					txtIPv4TrapAddrOnly1.Enabled = true;
					txtTrapPortNum1.Enabled = true;
					txtTrapName1.Enabled = true;
					txtTrapCommunity1.Enabled = true;
				}
			}
			#endregion

			#region trap address2 are disable or not
			if (userConfig.Parameters[ParamType.TrapStatus2] != null)
			{
				// Trap 2 status uses the same conversion and rules as trap 1.
				int value = Convert.ToInt16(((EnumeratedParameterBase)userConfig.Parameters[ParamType.TrapStatus2]).Value);
				int enumIndex = Array.IndexOf(((EnumeratedParameterBase)userConfig.Parameters[ParamType.TrapStatus2]).Positions, value.ToString());
				string sTemp = ((EnumeratedParameterBase)userConfig.Parameters[ParamType.TrapStatus2]).EnumeratedFieldValues[enumIndex];
				if (sTemp == "Disable")
				{
					txtIPv4TrapAddr2.Enabled = false;
					txtIPv6TrapAddr2.Enabled = false;
					txtIPv4TrapAddrOnly2.Enabled = false;
					txtTrapPortNum2.Enabled = false;
					txtTrapName2.Enabled = false;
					txtTrapCommunity2.Enabled = false;
				}
				else
				{
					if (rdoBtnIPv4TrapAddr2.Checked)
					{
						txtIPv4TrapAddr2.Enabled = true;
						txtIPv6TrapAddr2.Enabled = false;
					}
					else
					{
						txtIPv4TrapAddr2.Enabled = false;
						txtIPv6TrapAddr2.Enabled = true;
					}
					txtIPv4TrapAddrOnly2.Enabled = true;
					txtTrapPortNum2.Enabled = true;
					txtTrapName2.Enabled = true;
					txtTrapCommunity2.Enabled = true;
				}
			}
			#endregion

			#region trap address3 are disable or not
			if (userConfig.Parameters[ParamType.TrapStatus3] != null)
			{
				// Trap 3 status uses the same conversion and rules as trap 1.
				int value = Convert.ToInt16(((EnumeratedParameterBase)userConfig.Parameters[ParamType.TrapStatus3]).Value);
				int enumIndex = Array.IndexOf(((EnumeratedParameterBase)userConfig.Parameters[ParamType.TrapStatus3]).Positions, value.ToString());
				string sTemp = ((EnumeratedParameterBase)userConfig.Parameters[ParamType.TrapStatus3]).EnumeratedFieldValues[enumIndex];
				if (sTemp == "Disable")
				{
					txtIPv4TrapAddr3.Enabled = false;
					txtIPv6TrapAddr3.Enabled = false;
					txtIPv4TrapAddrOnly3.Enabled = false;
					txtTrapPortNum3.Enabled = false;
					txtTrapName3.Enabled = false;
					txtTrapCommunity3.Enabled = false;
				}
				else
				{
					if (rdoBtnIPv4TrapAddr3.Checked)
					{
						txtIPv4TrapAddr3.Enabled = true;
						txtIPv6TrapAddr3.Enabled = false;
					}
					else
					{
						txtIPv4TrapAddr3.Enabled = false;
						txtIPv6TrapAddr3.Enabled = true;
					}
					txtIPv4TrapAddrOnly3.Enabled = true;
					txtTrapPortNum3.Enabled = true;
					txtTrapName3.Enabled = true;
					txtTrapCommunity3.Enabled = true;
				}
			}
			#endregion

			#region trap address4 are disable or not
			if (userConfig.Parameters[ParamType.TrapStatus4] != null)
			{
				// Trap 4 status uses the same conversion and rules as trap 1.
				int value = Convert.ToInt16(((EnumeratedParameterBase)userConfig.Parameters[ParamType.TrapStatus4]).Value);
				int enumIndex = Array.IndexOf(((EnumeratedParameterBase)userConfig.Parameters[ParamType.TrapStatus4]).Positions, value.ToString());
				string sTemp = ((EnumeratedParameterBase)userConfig.Parameters[ParamType.TrapStatus4]).EnumeratedFieldValues[enumIndex];
				if (sTemp == "Disable")
				{
					txtIPv4TrapAddr4.Enabled = false;
					txtIPv6TrapAddr4.Enabled = false;
					txtIPv4TrapAddrOnly4.Enabled = false;
					txtTrapPortNum4.Enabled = false;
					txtTrapName4.Enabled = false;
					txtTrapCommunity4.Enabled = false;
				}
				else
				{
					if (rdoBtnIPv4TrapAddr4.Checked)
					{
						txtIPv4TrapAddr4.Enabled = true;
						txtIPv6TrapAddr4.Enabled = false;
					}
					else
					{
						txtIPv4TrapAddr4.Enabled = false;
						txtIPv6TrapAddr4.Enabled = true;
					}
					txtIPv4TrapAddrOnly4.Enabled = true;
					txtTrapPortNum4.Enabled = true;
					txtTrapName4.Enabled = true;
					txtTrapCommunity4.Enabled = true;
				}
			}
			#endregion
			#endregion

            // The sizes are fixed pixel values for the smaller dialog, used when the SNMP tab, and
            // its trap sub-tabs, are gone; layout changes in the resource file need matching
            // changes here.
            if (!bSNMPExist)
            {
                this.tabControl1.Size = new System.Drawing.Size(333, 327);

                this.Size = new Size(347, 418);
                // OK sits 86 pixels left of Cancel (x 157 and x 243) on the same row at y 348,
                // which is 70 pixels above the new 418-pixel form height.
                OKButton.Location = new System.Drawing.Point(157, 348);
                CancelButton.Location = new System.Drawing.Point(243, 348);
            }
        }

		/// <summary>
		/// Builds every control, applies its layout and text from this type's resource file, nests
		/// controls into tab pages and group boxes, and attaches the handlers: CheckedChanged on
		/// the mail, trap and DNS radios, SelectedValueChanged on cmbMode, SelectedIndexChanged on
		/// the trap-status combos, and Load. The SetChildIndex calls run for pages 5, 4, 3, 2 and
		/// 1, each moving its page to the front, so the final tab order is 1, 2, 3, 4, 5.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NetworkServicesSubsystemDlg));
			this.gpBoxServerAddress = new System.Windows.Forms.GroupBox();
			this.txtIPv4Mail1 = new Quabedor.IPAddressControl.IPAddressControl();
			this.rdoBtnIPv6Mail = new System.Windows.Forms.RadioButton();
			this.rdoBtnIPv4Mail = new System.Windows.Forms.RadioButton();
			this.txtIPv6Mail = new System.Windows.Forms.TextBox();
			this.txtIPv4Mail = new Quabedor.IPAddressControl.IPAddressControl();
			this.cmbMode = new System.Windows.Forms.ComboBox();
			this.lblPortNumberMail = new System.Windows.Forms.Label();
			this.lblMode = new System.Windows.Forms.Label();
			this.lblEnterMail = new System.Windows.Forms.Label();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.txtSecWINSServer = new Quabedor.IPAddressControl.IPAddressControl();
			this.txtPriWINSServer = new Quabedor.IPAddressControl.IPAddressControl();
			this.lblSecWINSServer = new System.Windows.Forms.Label();
			this.lblPriWINSServer = new System.Windows.Forms.Label();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.cmbNewLine = new System.Windows.Forms.ComboBox();
			this.lblNewLine = new System.Windows.Forms.Label();
			this.lblPortNumber = new System.Windows.Forms.Label();
			this.cmbQueue = new System.Windows.Forms.ComboBox();
			this.lblQueue = new System.Windows.Forms.Label();
			this.txtPortNumber = new System.Windows.Forms.TextBox();
			this.tabPage5 = new System.Windows.Forms.TabPage();
            this.txtDNSServer = new IPAddressControl.IPAddressControl();
            this.lblDNSServer = new System.Windows.Forms.Label();
            this.rdoBtnIPv4DNS = new System.Windows.Forms.RadioButton();
			this.gpBoxIPv6 = new System.Windows.Forms.GroupBox();
			this.txtIPv6PrimaryDNS = new System.Windows.Forms.TextBox();
			this.lblIPv6PrimaryDNS = new System.Windows.Forms.Label();
			this.rdoBtnIPv6DNS = new System.Windows.Forms.RadioButton();
			this.txtIPv6SecondaryDNS = new System.Windows.Forms.TextBox();
			this.lblIPv6SecondaryDNS = new System.Windows.Forms.Label();
			this.gpBoxIPv4 = new System.Windows.Forms.GroupBox();
			this.txtIPv4SecondaryDNS = new Quabedor.IPAddressControl.IPAddressControl();
			this.txtIPv4PrimaryDNS = new Quabedor.IPAddressControl.IPAddressControl();
			this.lblIPv4SecondaryDNS = new System.Windows.Forms.Label();
			this.lblIPv4PrimaryDNS = new System.Windows.Forms.Label();
			this.txtPortNumberMail = new System.Windows.Forms.TextBox();
			this.lblFromAddress = new System.Windows.Forms.Label();
			this.txtToAddress = new System.Windows.Forms.TextBox();
			this.txtFromAddress = new System.Windows.Forms.TextBox();
			this.lblToAddress = new System.Windows.Forms.Label();
			this.txtReadCommunity = new System.Windows.Forms.TextBox();
			this.cmbAuthFailureTrap = new System.Windows.Forms.ComboBox();
			this.lblAuthFailureTrap = new System.Windows.Forms.Label();
			this.lblReadCommunity = new System.Windows.Forms.Label();
			this.txtWriteCommunity = new System.Windows.Forms.TextBox();
			this.lblWriteCommunity = new System.Windows.Forms.Label();
			this.lblSNMPv1Status = new System.Windows.Forms.Label();
			this.lblSNMPv2Status = new System.Windows.Forms.Label();
			this.txtSNMPv3UserName = new System.Windows.Forms.TextBox();
			this.lblSNMPv3UserName = new System.Windows.Forms.Label();
			this.txtSNMPv3AuthKey = new System.Windows.Forms.TextBox();
			this.lblSNMPv3AuthKey = new System.Windows.Forms.Label();
			this.txtSNMPv3EncryptionKey = new System.Windows.Forms.TextBox();
			this.lblSNMPv3EncryptionKey = new System.Windows.Forms.Label();
			this.lblSNMPv3EncryptionProtocol = new System.Windows.Forms.Label();
			this.lblSNMPv3AuthProtocol = new System.Windows.Forms.Label();
			this.tabControl2 = new System.Windows.Forms.TabControl();
			this.tabPage6 = new System.Windows.Forms.TabPage();
			this.txtTrapName1 = new System.Windows.Forms.TextBox();
			this.lblTrapName1 = new System.Windows.Forms.Label();
			this.txtTrapCommunity1 = new System.Windows.Forms.TextBox();
			this.lblTrapCommunity1 = new System.Windows.Forms.Label();
			this.txtTrapPortNum1 = new System.Windows.Forms.TextBox();
			this.lblTrapPortNum1 = new System.Windows.Forms.Label();
			this.gpBoxTrapAddr1 = new System.Windows.Forms.GroupBox();
			this.txtIPv4TrapAddrOnly1 = new Quabedor.IPAddressControl.IPAddressControl();
			this.rdoBtnIPv6TrapAddr1 = new System.Windows.Forms.RadioButton();
			this.rdoBtnIPv4TrapAddr1 = new System.Windows.Forms.RadioButton();
			this.txtIPv6TrapAddr1 = new System.Windows.Forms.TextBox();
			this.txtIPv4TrapAddr1 = new Quabedor.IPAddressControl.IPAddressControl();
			this.cmbTrapStatus1 = new System.Windows.Forms.ComboBox();
			this.lblTrapStatus1 = new System.Windows.Forms.Label();
			this.tabPage7 = new System.Windows.Forms.TabPage();
			this.txtTrapName2 = new System.Windows.Forms.TextBox();
			this.lblTrapName2 = new System.Windows.Forms.Label();
			this.txtTrapCommunity2 = new System.Windows.Forms.TextBox();
			this.lblTrapCommunity2 = new System.Windows.Forms.Label();
			this.txtTrapPortNum2 = new System.Windows.Forms.TextBox();
			this.lblTrapPortNum2 = new System.Windows.Forms.Label();
			this.gpBoxTrapAddr2 = new System.Windows.Forms.GroupBox();
			this.txtIPv4TrapAddrOnly2 = new Quabedor.IPAddressControl.IPAddressControl();
			this.rdoBtnIPv6TrapAddr2 = new System.Windows.Forms.RadioButton();
			this.rdoBtnIPv4TrapAddr2 = new System.Windows.Forms.RadioButton();
			this.txtIPv6TrapAddr2 = new System.Windows.Forms.TextBox();
			this.txtIPv4TrapAddr2 = new Quabedor.IPAddressControl.IPAddressControl();
			this.cmbTrapStatus2 = new System.Windows.Forms.ComboBox();
			this.lblTrapStatus2 = new System.Windows.Forms.Label();
			this.tabPage8 = new System.Windows.Forms.TabPage();
			this.txtTrapName3 = new System.Windows.Forms.TextBox();
			this.lblTrapName3 = new System.Windows.Forms.Label();
			this.txtTrapCommunity3 = new System.Windows.Forms.TextBox();
			this.lblTrapCommunity3 = new System.Windows.Forms.Label();
			this.txtTrapPortNum3 = new System.Windows.Forms.TextBox();
			this.lblTrapPortNum3 = new System.Windows.Forms.Label();
			this.gpBoxTrapAddr3 = new System.Windows.Forms.GroupBox();
			this.txtIPv4TrapAddrOnly3 = new Quabedor.IPAddressControl.IPAddressControl();
			this.rdoBtnIPv6TrapAddr3 = new System.Windows.Forms.RadioButton();
			this.rdoBtnIPv4TrapAddr3 = new System.Windows.Forms.RadioButton();
			this.txtIPv6TrapAddr3 = new System.Windows.Forms.TextBox();
			this.txtIPv4TrapAddr3 = new Quabedor.IPAddressControl.IPAddressControl();
			this.cmbTrapStatus3 = new System.Windows.Forms.ComboBox();
			this.lblTrapStatus3 = new System.Windows.Forms.Label();
			this.tabPage9 = new System.Windows.Forms.TabPage();
			this.txtTrapName4 = new System.Windows.Forms.TextBox();
			this.lblTrapName4 = new System.Windows.Forms.Label();
			this.txtTrapCommunity4 = new System.Windows.Forms.TextBox();
			this.lblTrapCommunity4 = new System.Windows.Forms.Label();
			this.txtTrapPortNum4 = new System.Windows.Forms.TextBox();
			this.lblTrapPortNum4 = new System.Windows.Forms.Label();
			this.gpBoxTrapAddr4 = new System.Windows.Forms.GroupBox();
			this.txtIPv4TrapAddrOnly4 = new Quabedor.IPAddressControl.IPAddressControl();
			this.rdoBtnIPv6TrapAddr4 = new System.Windows.Forms.RadioButton();
			this.rdoBtnIPv4TrapAddr4 = new System.Windows.Forms.RadioButton();
			this.txtIPv6TrapAddr4 = new System.Windows.Forms.TextBox();
			this.txtIPv4TrapAddr4 = new Quabedor.IPAddressControl.IPAddressControl();
			this.cmbTrapStatus4 = new System.Windows.Forms.ComboBox();
			this.lblTrapStatus4 = new System.Windows.Forms.Label();
			this.cmbSNMPv1Status = new System.Windows.Forms.ComboBox();
			this.cmbSNMPv2Status = new System.Windows.Forms.ComboBox();
			this.cmbSNMPv3AuthProtocol = new System.Windows.Forms.ComboBox();
			this.cmbSNMPv3EncryptionProtocol = new System.Windows.Forms.ComboBox();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.gpBoxServerAddress.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.tabPage4.SuspendLayout();
			this.tabPage5.SuspendLayout();
			this.gpBoxIPv6.SuspendLayout();
			this.gpBoxIPv4.SuspendLayout();
			this.tabControl2.SuspendLayout();
			this.tabPage6.SuspendLayout();
			this.gpBoxTrapAddr1.SuspendLayout();
			this.tabPage7.SuspendLayout();
			this.gpBoxTrapAddr2.SuspendLayout();
			this.tabPage8.SuspendLayout();
			this.gpBoxTrapAddr3.SuspendLayout();
			this.tabPage9.SuspendLayout();
			this.gpBoxTrapAddr4.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Controls.Add(this.tabPage4);
			this.tabControl1.Controls.Add(this.tabPage5);
			resources.ApplyResources(this.tabControl1, "tabControl1");
			this.tabControl1.Controls.SetChildIndex(this.tabPage5, 0);
			this.tabControl1.Controls.SetChildIndex(this.tabPage4, 0);
			this.tabControl1.Controls.SetChildIndex(this.tabPage3, 0);
			this.tabControl1.Controls.SetChildIndex(this.tabPage2, 0);
			this.tabControl1.Controls.SetChildIndex(this.tabPage1, 0);
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.lblToAddress);
			this.tabPage1.Controls.Add(this.txtFromAddress);
			this.tabPage1.Controls.Add(this.txtToAddress);
			this.tabPage1.Controls.Add(this.lblFromAddress);
			this.tabPage1.Controls.Add(this.txtPortNumberMail);
			this.tabPage1.Controls.Add(this.gpBoxServerAddress);
			this.tabPage1.Controls.Add(this.cmbMode);
			this.tabPage1.Controls.Add(this.lblEnterMail);
			this.tabPage1.Controls.Add(this.lblMode);
			this.tabPage1.Controls.Add(this.lblPortNumberMail);
			resources.ApplyResources(this.tabPage1, "tabPage1");
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.cmbSNMPv3EncryptionProtocol);
			this.tabPage2.Controls.Add(this.cmbSNMPv3AuthProtocol);
			this.tabPage2.Controls.Add(this.cmbSNMPv2Status);
			this.tabPage2.Controls.Add(this.cmbSNMPv1Status);
			this.tabPage2.Controls.Add(this.tabControl2);
			this.tabPage2.Controls.Add(this.lblSNMPv3EncryptionProtocol);
			this.tabPage2.Controls.Add(this.lblSNMPv3AuthProtocol);
			this.tabPage2.Controls.Add(this.txtSNMPv3EncryptionKey);
			this.tabPage2.Controls.Add(this.lblSNMPv3EncryptionKey);
			this.tabPage2.Controls.Add(this.txtSNMPv3AuthKey);
			this.tabPage2.Controls.Add(this.lblSNMPv3AuthKey);
			this.tabPage2.Controls.Add(this.txtSNMPv3UserName);
			this.tabPage2.Controls.Add(this.lblSNMPv3UserName);
			this.tabPage2.Controls.Add(this.lblSNMPv2Status);
			this.tabPage2.Controls.Add(this.lblSNMPv1Status);
			this.tabPage2.Controls.Add(this.txtWriteCommunity);
			this.tabPage2.Controls.Add(this.lblWriteCommunity);
			this.tabPage2.Controls.Add(this.txtReadCommunity);
			this.tabPage2.Controls.Add(this.cmbAuthFailureTrap);
			this.tabPage2.Controls.Add(this.lblAuthFailureTrap);
			this.tabPage2.Controls.Add(this.lblReadCommunity);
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
			// gpBoxServerAddress
			// 
			this.gpBoxServerAddress.Controls.Add(this.txtIPv4Mail1);
			this.gpBoxServerAddress.Controls.Add(this.rdoBtnIPv6Mail);
			this.gpBoxServerAddress.Controls.Add(this.rdoBtnIPv4Mail);
			this.gpBoxServerAddress.Controls.Add(this.txtIPv6Mail);
			this.gpBoxServerAddress.Controls.Add(this.txtIPv4Mail);
			resources.ApplyResources(this.gpBoxServerAddress, "gpBoxServerAddress");
			this.gpBoxServerAddress.Name = "gpBoxServerAddress";
			this.gpBoxServerAddress.TabStop = false;
			// 
			// txtIPv4Mail1
			// 
			this.txtIPv4Mail1.BackColor = System.Drawing.SystemColors.Window;
			this.txtIPv4Mail1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.txtIPv4Mail1, "txtIPv4Mail1");
			this.txtIPv4Mail1.MinimumSize = new System.Drawing.Size(108, 20);
			this.txtIPv4Mail1.Name = "txtIPv4Mail1";
			this.txtIPv4Mail1.ReadOnly = false;
			// 
			// rdoBtnIPv6Mail
			// 
			resources.ApplyResources(this.rdoBtnIPv6Mail, "rdoBtnIPv6Mail");
			this.rdoBtnIPv6Mail.Name = "rdoBtnIPv6Mail";
			this.rdoBtnIPv6Mail.TabStop = true;
			this.rdoBtnIPv6Mail.UseVisualStyleBackColor = true;
			this.rdoBtnIPv6Mail.CheckedChanged += new System.EventHandler(this.rdoBtnIPv6Mail_CheckedChanged);
			// 
			// rdoBtnIPv4Mail
			// 
			resources.ApplyResources(this.rdoBtnIPv4Mail, "rdoBtnIPv4Mail");
			this.rdoBtnIPv4Mail.Name = "rdoBtnIPv4Mail";
			this.rdoBtnIPv4Mail.TabStop = true;
			this.rdoBtnIPv4Mail.UseVisualStyleBackColor = true;
			this.rdoBtnIPv4Mail.CheckedChanged += new System.EventHandler(this.rdoBtnIPv4Mail_CheckedChanged);
			// 
			// txtIPv6Mail
			// 
			resources.ApplyResources(this.txtIPv6Mail, "txtIPv6Mail");
			this.txtIPv6Mail.Name = "txtIPv6Mail";
			// 
			// txtIPv4Mail
			// 
			this.txtIPv4Mail.BackColor = System.Drawing.SystemColors.Window;
			this.txtIPv4Mail.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.txtIPv4Mail, "txtIPv4Mail");
			this.txtIPv4Mail.MinimumSize = new System.Drawing.Size(108, 20);
			this.txtIPv4Mail.Name = "txtIPv4Mail";
			this.txtIPv4Mail.ReadOnly = false;
			// 
			// cmbMode
			// 
			this.cmbMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMode.FormattingEnabled = true;
			resources.ApplyResources(this.cmbMode, "cmbMode");
			this.cmbMode.Name = "cmbMode";
			this.cmbMode.SelectedValueChanged += new System.EventHandler(this.cmbMode_SelectedValueChanged);
			// 
			// lblPortNumberMail
			// 
			resources.ApplyResources(this.lblPortNumberMail, "lblPortNumberMail");
			this.lblPortNumberMail.Name = "lblPortNumberMail";
			// 
			// lblMode
			// 
			resources.ApplyResources(this.lblMode, "lblMode");
			this.lblMode.Name = "lblMode";
			// 
			// lblEnterMail
			// 
			resources.ApplyResources(this.lblEnterMail, "lblEnterMail");
			this.lblEnterMail.Name = "lblEnterMail";
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.txtSecWINSServer);
			this.tabPage3.Controls.Add(this.txtPriWINSServer);
			this.tabPage3.Controls.Add(this.lblSecWINSServer);
			this.tabPage3.Controls.Add(this.lblPriWINSServer);
			resources.ApplyResources(this.tabPage3, "tabPage3");
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.UseVisualStyleBackColor = true;
			// 
			// txtSecWINSServer
			// 
			this.txtSecWINSServer.BackColor = System.Drawing.SystemColors.Window;
			this.txtSecWINSServer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.txtSecWINSServer, "txtSecWINSServer");
			this.txtSecWINSServer.MinimumSize = new System.Drawing.Size(108, 20);
			this.txtSecWINSServer.Name = "txtSecWINSServer";
			this.txtSecWINSServer.ReadOnly = false;
			this.txtSecWINSServer.Tag = "      ";
			// 
			// txtPriWINSServer
			// 
			this.txtPriWINSServer.BackColor = System.Drawing.SystemColors.Window;
			this.txtPriWINSServer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.txtPriWINSServer, "txtPriWINSServer");
			this.txtPriWINSServer.MinimumSize = new System.Drawing.Size(108, 20);
			this.txtPriWINSServer.Name = "txtPriWINSServer";
			this.txtPriWINSServer.ReadOnly = false;
			this.txtPriWINSServer.Tag = "  ";
			// 
			// lblSecWINSServer
			// 
			resources.ApplyResources(this.lblSecWINSServer, "lblSecWINSServer");
			this.lblSecWINSServer.Name = "lblSecWINSServer";
			// 
			// lblPriWINSServer
			// 
			resources.ApplyResources(this.lblPriWINSServer, "lblPriWINSServer");
			this.lblPriWINSServer.Name = "lblPriWINSServer";
			// 
			// tabPage4
			// 
			this.tabPage4.Controls.Add(this.cmbNewLine);
			this.tabPage4.Controls.Add(this.lblNewLine);
			this.tabPage4.Controls.Add(this.lblPortNumber);
			this.tabPage4.Controls.Add(this.cmbQueue);
			this.tabPage4.Controls.Add(this.lblQueue);
			this.tabPage4.Controls.Add(this.txtPortNumber);
			resources.ApplyResources(this.tabPage4, "tabPage4");
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.UseVisualStyleBackColor = true;
			// 
			// cmbNewLine
			// 
			this.cmbNewLine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbNewLine.FormattingEnabled = true;
			resources.ApplyResources(this.cmbNewLine, "cmbNewLine");
			this.cmbNewLine.Name = "cmbNewLine";
			// 
			// lblNewLine
			// 
			resources.ApplyResources(this.lblNewLine, "lblNewLine");
			this.lblNewLine.Name = "lblNewLine";
			// 
			// lblPortNumber
			// 
			resources.ApplyResources(this.lblPortNumber, "lblPortNumber");
			this.lblPortNumber.Name = "lblPortNumber";
			// 
			// cmbQueue
			// 
			this.cmbQueue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbQueue.FormattingEnabled = true;
			resources.ApplyResources(this.cmbQueue, "cmbQueue");
			this.cmbQueue.Name = "cmbQueue";
			// 
			// lblQueue
			// 
			resources.ApplyResources(this.lblQueue, "lblQueue");
			this.lblQueue.Name = "lblQueue";
			// 
			// txtPortNumber
			// 
			resources.ApplyResources(this.txtPortNumber, "txtPortNumber");
			this.txtPortNumber.Name = "txtPortNumber";
			// 
			// tabPage5
			// 
			this.tabPage5.Controls.Add(this.txtDNSServer);
			this.tabPage5.Controls.Add(this.lblDNSServer);
			this.tabPage5.Controls.Add(this.rdoBtnIPv4DNS);
			this.tabPage5.Controls.Add(this.gpBoxIPv6);
			this.tabPage5.Controls.Add(this.gpBoxIPv4);
			resources.ApplyResources(this.tabPage5, "tabPage5");
			this.tabPage5.Name = "tabPage5";
			this.tabPage5.UseVisualStyleBackColor = true;
			// 
			// txtDNSServer
			// 
			this.txtDNSServer.BackColor = System.Drawing.SystemColors.Window;
			this.txtDNSServer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.txtDNSServer, "txtDNSServer");
			this.txtDNSServer.MinimumSize = new System.Drawing.Size(108, 20);
			this.txtDNSServer.Name = "txtDNSServer";
			this.txtDNSServer.ReadOnly = false;
			this.txtDNSServer.Tag = "  ";
			// 
			// lblDNSServer
			// 
			resources.ApplyResources(this.lblDNSServer, "lblDNSServer");
			this.lblDNSServer.Name = "lblDNSServer";
			// 
			// rdoBtnIPv4DNS
			// 
			resources.ApplyResources(this.rdoBtnIPv4DNS, "rdoBtnIPv4DNS");
			this.rdoBtnIPv4DNS.Checked = true;
			this.rdoBtnIPv4DNS.Name = "rdoBtnIPv4DNS";
			this.rdoBtnIPv4DNS.TabStop = true;
			this.rdoBtnIPv4DNS.UseVisualStyleBackColor = true;
			this.rdoBtnIPv4DNS.CheckedChanged += new System.EventHandler(this.rdoBtnIPv4DNS_CheckedChanged);
			// 
			// gpBoxIPv6
			// 
			this.gpBoxIPv6.Controls.Add(this.txtIPv6PrimaryDNS);
			this.gpBoxIPv6.Controls.Add(this.lblIPv6PrimaryDNS);
			this.gpBoxIPv6.Controls.Add(this.rdoBtnIPv6DNS);
			this.gpBoxIPv6.Controls.Add(this.txtIPv6SecondaryDNS);
			this.gpBoxIPv6.Controls.Add(this.lblIPv6SecondaryDNS);
			resources.ApplyResources(this.gpBoxIPv6, "gpBoxIPv6");
			this.gpBoxIPv6.Name = "gpBoxIPv6";
			this.gpBoxIPv6.TabStop = false;
			// 
			// txtIPv6PrimaryDNS
			// 
			resources.ApplyResources(this.txtIPv6PrimaryDNS, "txtIPv6PrimaryDNS");
			this.txtIPv6PrimaryDNS.Name = "txtIPv6PrimaryDNS";
			// 
			// lblIPv6PrimaryDNS
			// 
			resources.ApplyResources(this.lblIPv6PrimaryDNS, "lblIPv6PrimaryDNS");
			this.lblIPv6PrimaryDNS.Name = "lblIPv6PrimaryDNS";
			// 
			// rdoBtnIPv6DNS
			// 
			resources.ApplyResources(this.rdoBtnIPv6DNS, "rdoBtnIPv6DNS");
			this.rdoBtnIPv6DNS.Name = "rdoBtnIPv6DNS";
			this.rdoBtnIPv6DNS.TabStop = true;
			this.rdoBtnIPv6DNS.UseVisualStyleBackColor = true;
			this.rdoBtnIPv6DNS.CheckedChanged += new System.EventHandler(this.rdoBtnIPv6DNS_CheckedChanged);
			// 
			// txtIPv6SecondaryDNS
			// 
			resources.ApplyResources(this.txtIPv6SecondaryDNS, "txtIPv6SecondaryDNS");
			this.txtIPv6SecondaryDNS.Name = "txtIPv6SecondaryDNS";
			// 
			// lblIPv6SecondaryDNS
			// 
			resources.ApplyResources(this.lblIPv6SecondaryDNS, "lblIPv6SecondaryDNS");
			this.lblIPv6SecondaryDNS.Name = "lblIPv6SecondaryDNS";
			// 
			// gpBoxIPv4
			// 
			this.gpBoxIPv4.Controls.Add(this.txtIPv4SecondaryDNS);
			this.gpBoxIPv4.Controls.Add(this.txtIPv4PrimaryDNS);
			this.gpBoxIPv4.Controls.Add(this.lblIPv4SecondaryDNS);
			this.gpBoxIPv4.Controls.Add(this.lblIPv4PrimaryDNS);
			resources.ApplyResources(this.gpBoxIPv4, "gpBoxIPv4");
			this.gpBoxIPv4.Name = "gpBoxIPv4";
			this.gpBoxIPv4.TabStop = false;
			// 
			// txtIPv4SecondaryDNS
			// 
			this.txtIPv4SecondaryDNS.BackColor = System.Drawing.SystemColors.Window;
			this.txtIPv4SecondaryDNS.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.txtIPv4SecondaryDNS, "txtIPv4SecondaryDNS");
			this.txtIPv4SecondaryDNS.MinimumSize = new System.Drawing.Size(108, 20);
			this.txtIPv4SecondaryDNS.Name = "txtIPv4SecondaryDNS";
			this.txtIPv4SecondaryDNS.ReadOnly = false;
			this.txtIPv4SecondaryDNS.Tag = "      ";
			// 
			// txtIPv4PrimaryDNS
			// 
			this.txtIPv4PrimaryDNS.BackColor = System.Drawing.SystemColors.Window;
			this.txtIPv4PrimaryDNS.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.txtIPv4PrimaryDNS, "txtIPv4PrimaryDNS");
			this.txtIPv4PrimaryDNS.MinimumSize = new System.Drawing.Size(108, 20);
			this.txtIPv4PrimaryDNS.Name = "txtIPv4PrimaryDNS";
			this.txtIPv4PrimaryDNS.ReadOnly = false;
			this.txtIPv4PrimaryDNS.Tag = "  ";
			// 
			// lblIPv4SecondaryDNS
			// 
			resources.ApplyResources(this.lblIPv4SecondaryDNS, "lblIPv4SecondaryDNS");
			this.lblIPv4SecondaryDNS.Name = "lblIPv4SecondaryDNS";
			// 
			// lblIPv4PrimaryDNS
			// 
			resources.ApplyResources(this.lblIPv4PrimaryDNS, "lblIPv4PrimaryDNS");
			this.lblIPv4PrimaryDNS.Name = "lblIPv4PrimaryDNS";
			// 
			// txtPortNumberMail
			// 
			resources.ApplyResources(this.txtPortNumberMail, "txtPortNumberMail");
			this.txtPortNumberMail.Name = "txtPortNumberMail";
			// 
			// lblFromAddress
			// 
			resources.ApplyResources(this.lblFromAddress, "lblFromAddress");
			this.lblFromAddress.Name = "lblFromAddress";
			// 
			// txtToAddress
			// 
			resources.ApplyResources(this.txtToAddress, "txtToAddress");
			this.txtToAddress.Name = "txtToAddress";
			// 
			// txtFromAddress
			// 
			resources.ApplyResources(this.txtFromAddress, "txtFromAddress");
			this.txtFromAddress.Name = "txtFromAddress";
			// 
			// lblToAddress
			// 
			resources.ApplyResources(this.lblToAddress, "lblToAddress");
			this.lblToAddress.Name = "lblToAddress";
			// 
			// txtReadCommunity
			// 
			resources.ApplyResources(this.txtReadCommunity, "txtReadCommunity");
			this.txtReadCommunity.Name = "txtReadCommunity";
			// 
			// cmbAuthFailureTrap
			// 
			this.cmbAuthFailureTrap.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbAuthFailureTrap.FormattingEnabled = true;
			resources.ApplyResources(this.cmbAuthFailureTrap, "cmbAuthFailureTrap");
			this.cmbAuthFailureTrap.Name = "cmbAuthFailureTrap";
			// 
			// lblAuthFailureTrap
			// 
			resources.ApplyResources(this.lblAuthFailureTrap, "lblAuthFailureTrap");
			this.lblAuthFailureTrap.Name = "lblAuthFailureTrap";
			// 
			// lblReadCommunity
			// 
			resources.ApplyResources(this.lblReadCommunity, "lblReadCommunity");
			this.lblReadCommunity.Name = "lblReadCommunity";
			// 
			// txtWriteCommunity
			// 
			resources.ApplyResources(this.txtWriteCommunity, "txtWriteCommunity");
			this.txtWriteCommunity.Name = "txtWriteCommunity";
			// 
			// lblWriteCommunity
			// 
			resources.ApplyResources(this.lblWriteCommunity, "lblWriteCommunity");
			this.lblWriteCommunity.Name = "lblWriteCommunity";
			// 
			// lblSNMPv1Status
			// 
			resources.ApplyResources(this.lblSNMPv1Status, "lblSNMPv1Status");
			this.lblSNMPv1Status.Name = "lblSNMPv1Status";
			// 
			// lblSNMPv2Status
			// 
			resources.ApplyResources(this.lblSNMPv2Status, "lblSNMPv2Status");
			this.lblSNMPv2Status.Name = "lblSNMPv2Status";
			// 
			// txtSNMPv3UserName
			// 
			resources.ApplyResources(this.txtSNMPv3UserName, "txtSNMPv3UserName");
			this.txtSNMPv3UserName.Name = "txtSNMPv3UserName";
			// 
			// lblSNMPv3UserName
			// 
			resources.ApplyResources(this.lblSNMPv3UserName, "lblSNMPv3UserName");
			this.lblSNMPv3UserName.Name = "lblSNMPv3UserName";
			// 
			// txtSNMPv3AuthKey
			// 
			resources.ApplyResources(this.txtSNMPv3AuthKey, "txkPUKGg8LdtkPsu");
			this.txtSNMPv3AuthKey.Name = "txkPUKGg8LdtkPsu";
			// 
			// lblSNMPv3AuthKey
			// 
			resources.ApplyResources(this.lblSNMPv3AuthKey, "lbuFCUYq5EechPqz");
			this.lblSNMPv3AuthKey.Name = "lbuFCUYq5EechPqz";
			// 
			// txtSNMPv3EncryptionKey
			// 
			resources.ApplyResources(this.txtSNMPv3EncryptionKey, "txtSNMPv3EncryptionKey");
			this.txtSNMPv3EncryptionKey.Name = "txtSNMPv3EncryptionKey";
			// 
			// lblSNMPv3EncryptionKey
			// 
			resources.ApplyResources(this.lblSNMPv3EncryptionKey, "lblSNMPv3EncryptionKey");
			this.lblSNMPv3EncryptionKey.Name = "lblSNMPv3EncryptionKey";
			// 
			// lblSNMPv3EncryptionProtocol
			// 
			resources.ApplyResources(this.lblSNMPv3EncryptionProtocol, "lblSNMPv3EncryptionProtocol");
			this.lblSNMPv3EncryptionProtocol.Name = "lblSNMPv3EncryptionProtocol";
			// 
			// lblSNMPv3AuthProtocol
			// 
			resources.ApplyResources(this.lblSNMPv3AuthProtocol, "lblSNMPv3AuthProtocol");
			this.lblSNMPv3AuthProtocol.Name = "lblSNMPv3AuthProtocol";
			// 
			// tabControl2
			// 
			this.tabControl2.Controls.Add(this.tabPage6);
			this.tabControl2.Controls.Add(this.tabPage7);
			this.tabControl2.Controls.Add(this.tabPage8);
			this.tabControl2.Controls.Add(this.tabPage9);
			resources.ApplyResources(this.tabControl2, "tabControl2");
			this.tabControl2.Name = "tabControl2";
			this.tabControl2.SelectedIndex = 0;
			// 
			// tabPage6
			// 
			this.tabPage6.Controls.Add(this.txtTrapName1);
			this.tabPage6.Controls.Add(this.lblTrapName1);
			this.tabPage6.Controls.Add(this.txtTrapCommunity1);
			this.tabPage6.Controls.Add(this.lblTrapCommunity1);
			this.tabPage6.Controls.Add(this.txtTrapPortNum1);
			this.tabPage6.Controls.Add(this.lblTrapPortNum1);
			this.tabPage6.Controls.Add(this.gpBoxTrapAddr1);
			this.tabPage6.Controls.Add(this.cmbTrapStatus1);
			this.tabPage6.Controls.Add(this.lblTrapStatus1);
			resources.ApplyResources(this.tabPage6, "tabPage6");
			this.tabPage6.Name = "tabPage6";
			this.tabPage6.UseVisualStyleBackColor = true;
			// 
			// txtTrapName1
			// 
			resources.ApplyResources(this.txtTrapName1, "txtTrapName1");
			this.txtTrapName1.Name = "txtTrapName1";
			// 
			// lblTrapName1
			// 
			resources.ApplyResources(this.lblTrapName1, "lblTrapName1");
			this.lblTrapName1.Name = "lblTrapName1";
			// 
			// txtTrapCommunity1
			// 
			resources.ApplyResources(this.txtTrapCommunity1, "txtTrapCommunity1");
			this.txtTrapCommunity1.Name = "txtTrapCommunity1";
			// 
			// lblTrapCommunity1
			// 
			resources.ApplyResources(this.lblTrapCommunity1, "lblTrapCommunity1");
			this.lblTrapCommunity1.Name = "lblTrapCommunity1";
			// 
			// txtTrapPortNum1
			// 
			resources.ApplyResources(this.txtTrapPortNum1, "txtTrapPortNum1");
			this.txtTrapPortNum1.Name = "txtTrapPortNum1";
			// 
			// lblTrapPortNum1
			// 
			resources.ApplyResources(this.lblTrapPortNum1, "lblTrapPortNum1");
			this.lblTrapPortNum1.Name = "lblTrapPortNum1";
			// 
			// gpBoxTrapAddr1
			// 
			this.gpBoxTrapAddr1.Controls.Add(this.txtIPv4TrapAddrOnly1);
			this.gpBoxTrapAddr1.Controls.Add(this.rdoBtnIPv6TrapAddr1);
			this.gpBoxTrapAddr1.Controls.Add(this.rdoBtnIPv4TrapAddr1);
			this.gpBoxTrapAddr1.Controls.Add(this.txtIPv6TrapAddr1);
			this.gpBoxTrapAddr1.Controls.Add(this.txtIPv4TrapAddr1);
			resources.ApplyResources(this.gpBoxTrapAddr1, "gpBoxTrapAddr1");
			this.gpBoxTrapAddr1.Name = "gpBoxTrapAddr1";
			this.gpBoxTrapAddr1.TabStop = false;
			// 
			// txtIPv4TrapAddrOnly1
			// 
			this.txtIPv4TrapAddrOnly1.BackColor = System.Drawing.SystemColors.Window;
			this.txtIPv4TrapAddrOnly1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.txtIPv4TrapAddrOnly1, "txtIPv4TrapAddrOnly1");
			this.txtIPv4TrapAddrOnly1.MinimumSize = new System.Drawing.Size(108, 20);
			this.txtIPv4TrapAddrOnly1.Name = "txtIPv4TrapAddrOnly1";
			this.txtIPv4TrapAddrOnly1.ReadOnly = false;
			// 
			// rdoBtnIPv6TrapAddr1
			// 
			resources.ApplyResources(this.rdoBtnIPv6TrapAddr1, "rdoBtnIPv6TrapAddr1");
			this.rdoBtnIPv6TrapAddr1.Name = "rdoBtnIPv6TrapAddr1";
			this.rdoBtnIPv6TrapAddr1.TabStop = true;
			this.rdoBtnIPv6TrapAddr1.UseVisualStyleBackColor = true;
			this.rdoBtnIPv6TrapAddr1.CheckedChanged += new System.EventHandler(this.rdoBtnIPv6TrapAddr1_CheckedChanged);
			// 
			// rdoBtnIPv4TrapAddr1
			// 
			resources.ApplyResources(this.rdoBtnIPv4TrapAddr1, "rdoBtnIPv4TrapAddr1");
			this.rdoBtnIPv4TrapAddr1.Name = "rdoBtnIPv4TrapAddr1";
			this.rdoBtnIPv4TrapAddr1.TabStop = true;
			this.rdoBtnIPv4TrapAddr1.UseVisualStyleBackColor = true;
			this.rdoBtnIPv4TrapAddr1.CheckedChanged += new System.EventHandler(this.rdoBtnIPv4TrapAddr1_CheckedChanged);
			// 
			// txtIPv6TrapAddr1
			// 
			resources.ApplyResources(this.txtIPv6TrapAddr1, "txtIPv6TrapAddr1");
			this.txtIPv6TrapAddr1.Name = "txtIPv6TrapAddr1";
			// 
			// txtIPv4TrapAddr1
			// 
			this.txtIPv4TrapAddr1.BackColor = System.Drawing.SystemColors.Window;
			this.txtIPv4TrapAddr1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.txtIPv4TrapAddr1, "txtIPv4TrapAddr1");
			this.txtIPv4TrapAddr1.MinimumSize = new System.Drawing.Size(108, 20);
			this.txtIPv4TrapAddr1.Name = "txtIPv4TrapAddr1";
			this.txtIPv4TrapAddr1.ReadOnly = false;
			// 
			// cmbTrapStatus1
			// 
			this.cmbTrapStatus1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbTrapStatus1.FormattingEnabled = true;
			resources.ApplyResources(this.cmbTrapStatus1, "cmbTrapStatus1");
			this.cmbTrapStatus1.Name = "cmbTrapStatus1";
			this.cmbTrapStatus1.SelectedIndexChanged += new System.EventHandler(this.cmbTrapStatus1_SelectedIndexChanged);
			// 
			// lblTrapStatus1
			// 
			resources.ApplyResources(this.lblTrapStatus1, "lblTrapStatus1");
			this.lblTrapStatus1.Name = "lblTrapStatus1";
			// 
			// tabPage7
			// 
			this.tabPage7.Controls.Add(this.txtTrapName2);
			this.tabPage7.Controls.Add(this.lblTrapName2);
			this.tabPage7.Controls.Add(this.txtTrapCommunity2);
			this.tabPage7.Controls.Add(this.lblTrapCommunity2);
			this.tabPage7.Controls.Add(this.txtTrapPortNum2);
			this.tabPage7.Controls.Add(this.lblTrapPortNum2);
			this.tabPage7.Controls.Add(this.gpBoxTrapAddr2);
			this.tabPage7.Controls.Add(this.cmbTrapStatus2);
			this.tabPage7.Controls.Add(this.lblTrapStatus2);
			resources.ApplyResources(this.tabPage7, "tabPage7");
			this.tabPage7.Name = "tabPage7";
			this.tabPage7.UseVisualStyleBackColor = true;
			// 
			// txtTrapName2
			// 
			resources.ApplyResources(this.txtTrapName2, "txtTrapName2");
			this.txtTrapName2.Name = "txtTrapName2";
			// 
			// lblTrapName2
			// 
			resources.ApplyResources(this.lblTrapName2, "lblTrapName2");
			this.lblTrapName2.Name = "lblTrapName2";
			// 
			// txtTrapCommunity2
			// 
			this.txtTrapCommunity2.AcceptsTab = true;
			resources.ApplyResources(this.txtTrapCommunity2, "txtTrapCommunity2");
			this.txtTrapCommunity2.Name = "txtTrapCommunity2";
			// 
			// lblTrapCommunity2
			// 
			resources.ApplyResources(this.lblTrapCommunity2, "lblTrapCommunity2");
			this.lblTrapCommunity2.Name = "lblTrapCommunity2";
			// 
			// txtTrapPortNum2
			// 
			resources.ApplyResources(this.txtTrapPortNum2, "txtTrapPortNum2");
			this.txtTrapPortNum2.Name = "txtTrapPortNum2";
			// 
			// lblTrapPortNum2
			// 
			resources.ApplyResources(this.lblTrapPortNum2, "lblTrapPortNum2");
			this.lblTrapPortNum2.Name = "lblTrapPortNum2";
			// 
			// gpBoxTrapAddr2
			// 
			this.gpBoxTrapAddr2.Controls.Add(this.txtIPv4TrapAddrOnly2);
			this.gpBoxTrapAddr2.Controls.Add(this.rdoBtnIPv6TrapAddr2);
			this.gpBoxTrapAddr2.Controls.Add(this.rdoBtnIPv4TrapAddr2);
			this.gpBoxTrapAddr2.Controls.Add(this.txtIPv6TrapAddr2);
			this.gpBoxTrapAddr2.Controls.Add(this.txtIPv4TrapAddr2);
			resources.ApplyResources(this.gpBoxTrapAddr2, "gpBoxTrapAddr2");
			this.gpBoxTrapAddr2.Name = "gpBoxTrapAddr2";
			this.gpBoxTrapAddr2.TabStop = false;
			// 
			// txtIPv4TrapAddrOnly2
			// 
			this.txtIPv4TrapAddrOnly2.BackColor = System.Drawing.SystemColors.Window;
			this.txtIPv4TrapAddrOnly2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.txtIPv4TrapAddrOnly2, "txtIPv4TrapAddrOnly2");
			this.txtIPv4TrapAddrOnly2.MinimumSize = new System.Drawing.Size(108, 20);
			this.txtIPv4TrapAddrOnly2.Name = "txtIPv4TrapAddrOnly2";
			this.txtIPv4TrapAddrOnly2.ReadOnly = false;
			// 
			// rdoBtnIPv6TrapAddr2
			// 
			resources.ApplyResources(this.rdoBtnIPv6TrapAddr2, "rdoBtnIPv6TrapAddr2");
			this.rdoBtnIPv6TrapAddr2.Name = "rdoBtnIPv6TrapAddr2";
			this.rdoBtnIPv6TrapAddr2.TabStop = true;
			this.rdoBtnIPv6TrapAddr2.UseVisualStyleBackColor = true;
			this.rdoBtnIPv6TrapAddr2.CheckedChanged += new System.EventHandler(this.rdoBtnIPv6TrapAddr2_CheckedChanged);
			// 
			// rdoBtnIPv4TrapAddr2
			// 
			resources.ApplyResources(this.rdoBtnIPv4TrapAddr2, "rdoBtnIPv4TrapAddr2");
			this.rdoBtnIPv4TrapAddr2.Name = "rdoBtnIPv4TrapAddr2";
			this.rdoBtnIPv4TrapAddr2.TabStop = true;
			this.rdoBtnIPv4TrapAddr2.UseVisualStyleBackColor = true;
			this.rdoBtnIPv4TrapAddr2.CheckedChanged += new System.EventHandler(this.rdoBtnIPv4TrapAddr2_CheckedChanged);
			// 
			// txtIPv6TrapAddr2
			// 
			resources.ApplyResources(this.txtIPv6TrapAddr2, "txtIPv6TrapAddr2");
			this.txtIPv6TrapAddr2.Name = "txtIPv6TrapAddr2";
			// 
			// txtIPv4TrapAddr2
			// 
			this.txtIPv4TrapAddr2.BackColor = System.Drawing.SystemColors.Window;
			this.txtIPv4TrapAddr2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.txtIPv4TrapAddr2, "txtIPv4TrapAddr2");
			this.txtIPv4TrapAddr2.MinimumSize = new System.Drawing.Size(108, 20);
			this.txtIPv4TrapAddr2.Name = "txtIPv4TrapAddr2";
			this.txtIPv4TrapAddr2.ReadOnly = false;
			// 
			// cmbTrapStatus2
			// 
			this.cmbTrapStatus2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbTrapStatus2.FormattingEnabled = true;
			resources.ApplyResources(this.cmbTrapStatus2, "cmbTrapStatus2");
			this.cmbTrapStatus2.Name = "cmbTrapStatus2";
			this.cmbTrapStatus2.SelectedIndexChanged += new System.EventHandler(this.cmbTrapStatus2_SelectedIndexChanged);
			// 
			// lblTrapStatus2
			// 
			resources.ApplyResources(this.lblTrapStatus2, "lblTrapStatus2");
			this.lblTrapStatus2.Name = "lblTrapStatus2";
			// 
			// tabPage8
			// 
			this.tabPage8.Controls.Add(this.txtTrapName3);
			this.tabPage8.Controls.Add(this.lblTrapName3);
			this.tabPage8.Controls.Add(this.txtTrapCommunity3);
			this.tabPage8.Controls.Add(this.lblTrapCommunity3);
			this.tabPage8.Controls.Add(this.txtTrapPortNum3);
			this.tabPage8.Controls.Add(this.lblTrapPortNum3);
			this.tabPage8.Controls.Add(this.gpBoxTrapAddr3);
			this.tabPage8.Controls.Add(this.cmbTrapStatus3);
			this.tabPage8.Controls.Add(this.lblTrapStatus3);
			resources.ApplyResources(this.tabPage8, "tabPage8");
			this.tabPage8.Name = "tabPage8";
			this.tabPage8.UseVisualStyleBackColor = true;
			// 
			// txtTrapName3
			// 
			resources.ApplyResources(this.txtTrapName3, "txtTrapName3");
			this.txtTrapName3.Name = "txtTrapName3";
			// 
			// lblTrapName3
			// 
			resources.ApplyResources(this.lblTrapName3, "lblTrapName3");
			this.lblTrapName3.Name = "lblTrapName3";
			// 
			// txtTrapCommunity3
			// 
			resources.ApplyResources(this.txtTrapCommunity3, "txtTrapCommunity3");
			this.txtTrapCommunity3.Name = "txtTrapCommunity3";
			// 
			// lblTrapCommunity3
			// 
			resources.ApplyResources(this.lblTrapCommunity3, "lblTrapCommunity3");
			this.lblTrapCommunity3.Name = "lblTrapCommunity3";
			// 
			// txtTrapPortNum3
			// 
			resources.ApplyResources(this.txtTrapPortNum3, "txtTrapPortNum3");
			this.txtTrapPortNum3.Name = "txtTrapPortNum3";
			// 
			// lblTrapPortNum3
			// 
			resources.ApplyResources(this.lblTrapPortNum3, "lblTrapPortNum3");
			this.lblTrapPortNum3.Name = "lblTrapPortNum3";
			// 
			// gpBoxTrapAddr3
			// 
			this.gpBoxTrapAddr3.Controls.Add(this.txtIPv4TrapAddrOnly3);
			this.gpBoxTrapAddr3.Controls.Add(this.rdoBtnIPv6TrapAddr3);
			this.gpBoxTrapAddr3.Controls.Add(this.rdoBtnIPv4TrapAddr3);
			this.gpBoxTrapAddr3.Controls.Add(this.txtIPv6TrapAddr3);
			this.gpBoxTrapAddr3.Controls.Add(this.txtIPv4TrapAddr3);
			resources.ApplyResources(this.gpBoxTrapAddr3, "gpBoxTrapAddr3");
			this.gpBoxTrapAddr3.Name = "gpBoxTrapAddr3";
			this.gpBoxTrapAddr3.TabStop = false;
			// 
			// txtIPv4TrapAddrOnly3
			// 
			this.txtIPv4TrapAddrOnly3.BackColor = System.Drawing.SystemColors.Window;
			this.txtIPv4TrapAddrOnly3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.txtIPv4TrapAddrOnly3, "txtIPv4TrapAddrOnly3");
			this.txtIPv4TrapAddrOnly3.MinimumSize = new System.Drawing.Size(108, 20);
			this.txtIPv4TrapAddrOnly3.Name = "txtIPv4TrapAddrOnly3";
			this.txtIPv4TrapAddrOnly3.ReadOnly = false;
			// 
			// rdoBtnIPv6TrapAddr3
			// 
			resources.ApplyResources(this.rdoBtnIPv6TrapAddr3, "rdoBtnIPv6TrapAddr3");
			this.rdoBtnIPv6TrapAddr3.Name = "rdoBtnIPv6TrapAddr3";
			this.rdoBtnIPv6TrapAddr3.TabStop = true;
			this.rdoBtnIPv6TrapAddr3.UseVisualStyleBackColor = true;
			this.rdoBtnIPv6TrapAddr3.CheckedChanged += new System.EventHandler(this.rdoBtnIPv6TrapAddr3_CheckedChanged);
			// 
			// rdoBtnIPv4TrapAddr3
			// 
			resources.ApplyResources(this.rdoBtnIPv4TrapAddr3, "rdoBtnIPv4TrapAddr3");
			this.rdoBtnIPv4TrapAddr3.Name = "rdoBtnIPv4TrapAddr3";
			this.rdoBtnIPv4TrapAddr3.TabStop = true;
			this.rdoBtnIPv4TrapAddr3.UseVisualStyleBackColor = true;
			this.rdoBtnIPv4TrapAddr3.CheckedChanged += new System.EventHandler(this.rdoBtnIPv4TrapAddr3_CheckedChanged);
			// 
			// txtIPv6TrapAddr3
			// 
			resources.ApplyResources(this.txtIPv6TrapAddr3, "txtIPv6TrapAddr3");
			this.txtIPv6TrapAddr3.Name = "txtIPv6TrapAddr3";
			// 
			// txtIPv4TrapAddr3
			// 
			this.txtIPv4TrapAddr3.BackColor = System.Drawing.SystemColors.Window;
			this.txtIPv4TrapAddr3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.txtIPv4TrapAddr3, "txtIPv4TrapAddr3");
			this.txtIPv4TrapAddr3.MinimumSize = new System.Drawing.Size(108, 20);
			this.txtIPv4TrapAddr3.Name = "txtIPv4TrapAddr3";
			this.txtIPv4TrapAddr3.ReadOnly = false;
			// 
			// cmbTrapStatus3
			// 
			this.cmbTrapStatus3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbTrapStatus3.FormattingEnabled = true;
			resources.ApplyResources(this.cmbTrapStatus3, "cmbTrapStatus3");
			this.cmbTrapStatus3.Name = "cmbTrapStatus3";
			this.cmbTrapStatus3.SelectedIndexChanged += new System.EventHandler(this.cmbTrapStatus3_SelectedIndexChanged);
			// 
			// lblTrapStatus3
			// 
			resources.ApplyResources(this.lblTrapStatus3, "lblTrapStatus3");
			this.lblTrapStatus3.Name = "lblTrapStatus3";
			// 
			// tabPage9
			// 
			this.tabPage9.Controls.Add(this.txtTrapName4);
			this.tabPage9.Controls.Add(this.lblTrapName4);
			this.tabPage9.Controls.Add(this.txtTrapCommunity4);
			this.tabPage9.Controls.Add(this.lblTrapCommunity4);
			this.tabPage9.Controls.Add(this.txtTrapPortNum4);
			this.tabPage9.Controls.Add(this.lblTrapPortNum4);
			this.tabPage9.Controls.Add(this.gpBoxTrapAddr4);
			this.tabPage9.Controls.Add(this.cmbTrapStatus4);
			this.tabPage9.Controls.Add(this.lblTrapStatus4);
			resources.ApplyResources(this.tabPage9, "tabPage9");
			this.tabPage9.Name = "tabPage9";
			this.tabPage9.UseVisualStyleBackColor = true;
			// 
			// txtTrapName4
			// 
			resources.ApplyResources(this.txtTrapName4, "txtTrapName4");
			this.txtTrapName4.Name = "txtTrapName4";
			// 
			// lblTrapName4
			// 
			resources.ApplyResources(this.lblTrapName4, "lblTrapName4");
			this.lblTrapName4.Name = "lblTrapName4";
			// 
			// txtTrapCommunity4
			// 
			resources.ApplyResources(this.txtTrapCommunity4, "txtTrapCommunity4");
			this.txtTrapCommunity4.Name = "txtTrapCommunity4";
			// 
			// lblTrapCommunity4
			// 
			resources.ApplyResources(this.lblTrapCommunity4, "lblTrapCommunity4");
			this.lblTrapCommunity4.Name = "lblTrapCommunity4";
			// 
			// txtTrapPortNum4
			// 
			resources.ApplyResources(this.txtTrapPortNum4, "txtTrapPortNum4");
			this.txtTrapPortNum4.Name = "txtTrapPortNum4";
			// 
			// lblTrapPortNum4
			// 
			resources.ApplyResources(this.lblTrapPortNum4, "lblTrapPortNum4");
			this.lblTrapPortNum4.Name = "lblTrapPortNum4";
			// 
			// gpBoxTrapAddr4
			// 
			this.gpBoxTrapAddr4.Controls.Add(this.txtIPv4TrapAddrOnly4);
			this.gpBoxTrapAddr4.Controls.Add(this.rdoBtnIPv6TrapAddr4);
			this.gpBoxTrapAddr4.Controls.Add(this.rdoBtnIPv4TrapAddr4);
			this.gpBoxTrapAddr4.Controls.Add(this.txtIPv6TrapAddr4);
			this.gpBoxTrapAddr4.Controls.Add(this.txtIPv4TrapAddr4);
			resources.ApplyResources(this.gpBoxTrapAddr4, "gpBoxTrapAddr4");
			this.gpBoxTrapAddr4.Name = "gpBoxTrapAddr4";
			this.gpBoxTrapAddr4.TabStop = false;
			// 
			// txtIPv4TrapAddrOnly4
			// 
			this.txtIPv4TrapAddrOnly4.BackColor = System.Drawing.SystemColors.Window;
			this.txtIPv4TrapAddrOnly4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.txtIPv4TrapAddrOnly4, "txtIPv4TrapAddrOnly4");
			this.txtIPv4TrapAddrOnly4.MinimumSize = new System.Drawing.Size(108, 20);
			this.txtIPv4TrapAddrOnly4.Name = "txtIPv4TrapAddrOnly4";
			this.txtIPv4TrapAddrOnly4.ReadOnly = false;
			// 
			// rdoBtnIPv6TrapAddr4
			// 
			resources.ApplyResources(this.rdoBtnIPv6TrapAddr4, "rdoBtnIPv6TrapAddr4");
			this.rdoBtnIPv6TrapAddr4.Name = "rdoBtnIPv6TrapAddr4";
			this.rdoBtnIPv6TrapAddr4.TabStop = true;
			this.rdoBtnIPv6TrapAddr4.UseVisualStyleBackColor = true;
			this.rdoBtnIPv6TrapAddr4.CheckedChanged += new System.EventHandler(this.rdoBtnIPv6TrapAddr4_CheckedChanged);
			// 
			// rdoBtnIPv4TrapAddr4
			// 
			resources.ApplyResources(this.rdoBtnIPv4TrapAddr4, "rdoBtnIPv4TrapAddr4");
			this.rdoBtnIPv4TrapAddr4.Name = "rdoBtnIPv4TrapAddr4";
			this.rdoBtnIPv4TrapAddr4.TabStop = true;
			this.rdoBtnIPv4TrapAddr4.UseVisualStyleBackColor = true;
			this.rdoBtnIPv4TrapAddr4.CheckedChanged += new System.EventHandler(this.rdoBtnIPv4TrapAddr4_CheckedChanged);
			// 
			// txtIPv6TrapAddr4
			// 
			resources.ApplyResources(this.txtIPv6TrapAddr4, "txtIPv6TrapAddr4");
			this.txtIPv6TrapAddr4.Name = "txtIPv6TrapAddr4";
			// 
			// txtIPv4TrapAddr4
			// 
			this.txtIPv4TrapAddr4.BackColor = System.Drawing.SystemColors.Window;
			this.txtIPv4TrapAddr4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.txtIPv4TrapAddr4, "txtIPv4TrapAddr4");
			this.txtIPv4TrapAddr4.MinimumSize = new System.Drawing.Size(108, 20);
			this.txtIPv4TrapAddr4.Name = "txtIPv4TrapAddr4";
			this.txtIPv4TrapAddr4.ReadOnly = false;
			// 
			// cmbTrapStatus4
			// 
			this.cmbTrapStatus4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbTrapStatus4.FormattingEnabled = true;
			resources.ApplyResources(this.cmbTrapStatus4, "cmbTrapStatus4");
			this.cmbTrapStatus4.Name = "cmbTrapStatus4";
			this.cmbTrapStatus4.SelectedIndexChanged += new System.EventHandler(this.cmbTrapStatus4_SelectedIndexChanged);
			// 
			// lblTrapStatus4
			// 
			resources.ApplyResources(this.lblTrapStatus4, "lblTrapStatus4");
			this.lblTrapStatus4.Name = "lblTrapStatus4";
			// 
			// cmbSNMPv1Status
			// 
			this.cmbSNMPv1Status.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSNMPv1Status.FormattingEnabled = true;
			resources.ApplyResources(this.cmbSNMPv1Status, "cmbSNMPv1Status");
			this.cmbSNMPv1Status.Name = "cmbSNMPv1Status";
			// 
			// cmbSNMPv2Status
			// 
			this.cmbSNMPv2Status.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSNMPv2Status.FormattingEnabled = true;
			resources.ApplyResources(this.cmbSNMPv2Status, "cmbSNMPv2Status");
			this.cmbSNMPv2Status.Name = "cmbSNMPv2Status";
			// 
			// cmbSNMPv3AuthProtocol
			// 
			this.cmbSNMPv3AuthProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSNMPv3AuthProtocol.FormattingEnabled = true;
			resources.ApplyResources(this.cmbSNMPv3AuthProtocol, "cmbSNMPv3AuthProtocol");
			this.cmbSNMPv3AuthProtocol.Name = "cmbSNMPv3AuthProtocol";
			// 
			// cmbSNMPv3EncryptionProtocol
			// 
			this.cmbSNMPv3EncryptionProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSNMPv3EncryptionProtocol.FormattingEnabled = true;
			resources.ApplyResources(this.cmbSNMPv3EncryptionProtocol, "cmbSNMPv3EncryptionProtocol");
			this.cmbSNMPv3EncryptionProtocol.Name = "cmbSNMPv3EncryptionProtocol";
			// 
			// NetworkServicesSubsystemDlg
			// 
			resources.ApplyResources(this, "$this");
			this.Name = "NetworkServicesSubsystemDlg";
			this.Load += new System.EventHandler(this.NetworkServicesSubsystemDlg_Load);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			this.gpBoxServerAddress.ResumeLayout(false);
			this.gpBoxServerAddress.PerformLayout();
			this.tabPage3.ResumeLayout(false);
			this.tabPage3.PerformLayout();
			this.tabPage4.ResumeLayout(false);
			this.tabPage4.PerformLayout();
			this.tabPage5.ResumeLayout(false);
			this.tabPage5.PerformLayout();
			this.gpBoxIPv6.ResumeLayout(false);
			this.gpBoxIPv6.PerformLayout();
			this.gpBoxIPv4.ResumeLayout(false);
			this.gpBoxIPv4.PerformLayout();
			this.tabControl2.ResumeLayout(false);
			this.tabPage6.ResumeLayout(false);
			this.tabPage6.PerformLayout();
			this.gpBoxTrapAddr1.ResumeLayout(false);
			this.gpBoxTrapAddr1.PerformLayout();
			this.tabPage7.ResumeLayout(false);
			this.tabPage7.PerformLayout();
			this.gpBoxTrapAddr2.ResumeLayout(false);
			this.gpBoxTrapAddr2.PerformLayout();
			this.tabPage8.ResumeLayout(false);
			this.tabPage8.PerformLayout();
			this.gpBoxTrapAddr3.ResumeLayout(false);
			this.gpBoxTrapAddr3.PerformLayout();
			this.tabPage9.ResumeLayout(false);
			this.tabPage9.PerformLayout();
			this.gpBoxTrapAddr4.ResumeLayout(false);
			this.gpBoxTrapAddr4.PerformLayout();
			this.ResumeLayout(false);

        }

		/// <summary>
		/// Writes the hand-managed address fields back into the user configuration before closing;
		/// values bound through _relations are not copied here.
		/// </summary>
		protected override void OKButton_Click(object sender, System.EventArgs e)
		{
			// The hand-filled address fields are written into UserConfig parameters here, before
			// Close and Accept run.
			Configset userConfig = ((HcdDevice)_device).UserConfig;
			// The branch must match the one taken in RelateControlAndParameters, since each side
			// reads from a different set of controls: the dual IPv4/IPv6 pairs or the IPv4-only
			// controls.
			if(supportIPv6)
			{
				// Only the address parameter is checked for null; the selection parameter is cast
				// and assigned unchecked, so a device with the address but no selection parameter
				// fails here.
				if (userConfig.Parameters[ParamType.MailServerSMTPServerAddress] != null)
				{
					// The address text and its selection flag are written together so the next
					// load shows the address in the matching control; "0" stores IPv4 and "1"
					// stores IPv6.
					if (rdoBtnIPv4Mail.Checked)
					{
						((StringParameterBase)userConfig.Parameters[ParamType.MailServerSMTPServerAddress]).Value = txtIPv4Mail.Text;
						((EnumeratedParameterBase)userConfig.Parameters[ParamType.MailServerSMTPServerAddressSelection]).Value = "0"; 		//IPv4
					}
					else
					{
						((StringParameterBase)userConfig.Parameters[ParamType.MailServerSMTPServerAddress]).Value = txtIPv6Mail.Text;
						((EnumeratedParameterBase)userConfig.Parameters[ParamType.MailServerSMTPServerAddressSelection]).Value = "1"; 		//IPv6
					}
				}
				// Each trap address follows the mail pattern: the checked radio decides which box
				// supplies the text and which selection value, "0" or "1", is stored with it.
				if (userConfig.Parameters[ParamType.TrapAddress1] != null)
				{
					if (rdoBtnIPv4TrapAddr1.Checked)
					{
						((StringParameterBase)userConfig.Parameters[ParamType.TrapAddress1]).Value = txtIPv4TrapAddr1.Text;
						((EnumeratedParameterBase)userConfig.Parameters[ParamType.TrapAddress1Selection]).Value = "0"; 		//IPv4
					}
					else
					{
						((StringParameterBase)userConfig.Parameters[ParamType.TrapAddress1]).Value = txtIPv6TrapAddr1.Text;
						((EnumeratedParameterBase)userConfig.Parameters[ParamType.TrapAddress1Selection]).Value = "1";		//IPv6
					}
				}
				// Trap 2 write-back, same as trap 1.
				if (userConfig.Parameters[ParamType.TrapAddress2] != null)
				{
					if (rdoBtnIPv4TrapAddr2.Checked)
					{
						((StringParameterBase)userConfig.Parameters[ParamType.TrapAddress2]).Value = txtIPv4TrapAddr2.Text;
						((EnumeratedParameterBase)userConfig.Parameters[ParamType.TrapAddress2Selection]).Value = "0"; 		//IPv4
					}
					else
					{
						((StringParameterBase)userConfig.Parameters[ParamType.TrapAddress2]).Value = txtIPv6TrapAddr2.Text;
						((EnumeratedParameterBase)userConfig.Parameters[ParamType.TrapAddress2Selection]).Value = "1";		//IPv6
					}
				}
				// Trap 3 write-back, same as trap 1.
				if (userConfig.Parameters[ParamType.TrapAddress3] != null)
				{
					if (rdoBtnIPv4TrapAddr3.Checked)
					{
						((StringParameterBase)userConfig.Parameters[ParamType.TrapAddress3]).Value = txtIPv4TrapAddr3.Text;
						((EnumeratedParameterBase)userConfig.Parameters[ParamType.TrapAddress3Selection]).Value = "0"; 		//IPv4
					}
					else
					{
						((StringParameterBase)userConfig.Parameters[ParamType.TrapAddress3]).Value = txtIPv6TrapAddr3.Text;
						((EnumeratedParameterBase)userConfig.Parameters[ParamType.TrapAddress3Selection]).Value = "1";	 	//IPv6
					}
				}
				// Trap 4 write-back, same as trap 1.
				if (userConfig.Parameters[ParamType.TrapAddress4] != null)
				{
					if (rdoBtnIPv4TrapAddr4.Checked)
					{
						((StringParameterBase)userConfig.Parameters[ParamType.TrapAddress4]).Value = txtIPv4TrapAddr4.Text;
						((EnumeratedParameterBase)userConfig.Parameters[ParamType.TrapAddress4Selection]).Value = "0"; 		//IPv4
					}
					else
					{
						((StringParameterBase)userConfig.Parameters[ParamType.TrapAddress4]).Value = txtIPv6TrapAddr4.Text;
						((EnumeratedParameterBase)userConfig.Parameters[ParamType.TrapAddress4Selection]).Value = "1";		//IPv6
					}
				}
				// The IPv6 DNS write-back covers only PrimaryDNS; a DNSServer parameter on an
				// IPv6-capable device is not written here.
				if (userConfig.Parameters[ParamType.PrimaryDNS] != null)
				{
					// Example: with the IPv6 radio checked, PrimaryDNS and SecondaryDNS receive
					// the two IPv6 box texts and DNSSelection becomes "1". Whatever the IPv4 boxes
					// hold is not stored.
					if (rdoBtnIPv4DNS.Checked)
					{
						((StringParameterBase)userConfig.Parameters[ParamType.PrimaryDNS]).Value = txtIPv4PrimaryDNS.Text;
						((StringParameterBase)userConfig.Parameters[ParamType.SecondaryDNS]).Value = txtIPv4SecondaryDNS.Text;
						((EnumeratedParameterBase)userConfig.Parameters[ParamType.DNSSelection]).Value = "0"; 	//IPv4
					}
					else
					{
						((StringParameterBase)userConfig.Parameters[ParamType.PrimaryDNS]).Value = txtIPv6PrimaryDNS.Text;
						((StringParameterBase)userConfig.Parameters[ParamType.SecondaryDNS]).Value = txtIPv6SecondaryDNS.Text;
						((EnumeratedParameterBase)userConfig.Parameters[ParamType.DNSSelection]).Value = "1"; 	//IPv6
					}
				}
			}
			else
			{
				// Without IPv6, only the address text is written. No selection parameter is
				// touched, so any stored selection value stays as it was.
				if (userConfig.Parameters[ParamType.MailServerSMTPServerAddress] != null)
				{
					((StringParameterBase)userConfig.Parameters[ParamType.MailServerSMTPServerAddress]).Value = txtIPv4Mail1.Text;
				}
				// The IPv4-only trap boxes are written for each trap whose address parameter
				// exists.
				if (userConfig.Parameters[ParamType.TrapAddress1] != null)
				{
					((StringParameterBase)userConfig.Parameters[ParamType.TrapAddress1]).Value = txtIPv4TrapAddrOnly1.Text;
				}
				if (userConfig.Parameters[ParamType.TrapAddress2] != null)
				{
					((StringParameterBase)userConfig.Parameters[ParamType.TrapAddress2]).Value = txtIPv4TrapAddrOnly2.Text;
				}
				if (userConfig.Parameters[ParamType.TrapAddress3] != null)
				{
					((StringParameterBase)userConfig.Parameters[ParamType.TrapAddress3]).Value = txtIPv4TrapAddrOnly3.Text;
				}
				if (userConfig.Parameters[ParamType.TrapAddress4] != null)
				{
					((StringParameterBase)userConfig.Parameters[ParamType.TrapAddress4]).Value = txtIPv4TrapAddrOnly4.Text;
				}
				// In the IPv4-only case DNSServer is written when present and
				// PrimaryDNS/SecondaryDNS only otherwise.
				if (userConfig.Parameters[ParamType.DNSServer] != null)
				{
					((StringParameterBase)userConfig.Parameters[ParamType.DNSServer]).Value = txtDNSServer.Text;
				}
				else if (userConfig.Parameters[ParamType.PrimaryDNS] != null)
				{
					((StringParameterBase)userConfig.Parameters[ParamType.PrimaryDNS]).Value = txtIPv4PrimaryDNS.Text;
					((StringParameterBase)userConfig.Parameters[ParamType.SecondaryDNS]).Value = txtIPv4SecondaryDNS.Text;
				}
			}
			// Both WINS parameters must exist, the same condition used when binding them.
			if (userConfig.Parameters[ParamType.WINSServerPrimaryAddress] != null &&
				userConfig.Parameters[ParamType.WINSServerSecondaryAddress] != null)
			{
				((StringParameterBase)userConfig.Parameters[ParamType.WINSServerPrimaryAddress]).Value = txtPriWINSServer.Text;
				((StringParameterBase)userConfig.Parameters[ParamType.WINSServerSecondaryAddress]).Value = txtSecWINSServer.Text;
			}
			// The dialog closes before Accept is called on the device, so Accept runs after every
			// parameter above has been written.
			Close();
			((IDialog)_device).Accept();
		}

		/// <summary>
		/// The combo's SelectedIndex is used directly as the index into EnumeratedFieldValues, so
		/// the items must be in the same order as those values; index -1, for no selection, throws.
		/// </summary>
		private void cmbMode_SelectedValueChanged(object sender, System.EventArgs e)
		{
			Configset userConfig = ((HcdDevice)_device).UserConfig;
			// SelectedIndex is the item's position in the combo. For example, the second item
			// gives index 1, which reads EnumeratedFieldValues[1].
			int comboIndex = cmbMode.SelectedIndex;
			string sEnum = ((EnumeratedParameterBase)userConfig.Parameters[ParamType.MailServerSMTPMode]).EnumeratedFieldValues[comboIndex];
			// The test compares the internal field value "Manual", not the combo's visible text.
			if (sEnum == "Manual")
			{
				// In Manual mode with IPv6, only the address box of the checked radio is enabled,
				// matching the rule Load applies.
				if(supportIPv6)
				{
					// The radio decides which of the two boxes opens, so only one family is
					// editable at a time.
					if (rdoBtnIPv4Mail.Checked)
					{
						txtIPv4Mail.Enabled = true;
						txtIPv6Mail.Enabled = false;
					}
					else
					{
						txtIPv4Mail.Enabled = false;
						txtIPv6Mail.Enabled = true;
					}
				}
				else
				{
					// Without IPv6, only the IPv4-only box holds the address, so it alone is
					// toggled and the radio pair is not consulted.
					txtIPv4Mail1.Enabled = true;
				}
				// The port box opens and closes together with the address in every branch.
				txtPortNumberMail.Enabled = true;
			}
			else
			{
				// Leaving Manual locks both families, whichever radio is checked.
				if (supportIPv6)
				{
					txtIPv4Mail.Enabled = false;
					txtIPv6Mail.Enabled = false;
				}
				else
				{
					txtIPv4Mail1.Enabled = false;
				}
				txtPortNumberMail.Enabled = false;
			}
		}

		#region Relate Control and Parameters methods
		/// <summary>
		/// Builds the control-to-parameter links in _relations and fills the hand-managed address
		/// boxes. The supportIPv6 value decided here shapes Load, OKButton_Click and the mail
		/// handlers.
		/// </summary>
		protected override void RelateControlAndParameters()
		{
			// Every lookup below goes through this one Configset.
			Configset userConfig = ((HcdDevice)_device).UserConfig;

			// supportIPv6 is only ever set here, so every IPv6 branch in Load, OKButton_Click and
			// the change handlers depends on this method having run before them; it is never reset
			// to false, so the flag only reflects the device this instance was built for.
			if (((HcdDevice)_device).HasEthernetIPv6 || ((HcdDevice)_device).HasWirelessIPv6)
			{
				// Either interface reporting IPv6 is enough to switch the whole dialog to the
				// dual-family controls.
				supportIPv6 = true;
			}
			// MailServerSMTPMode is cast and added without a null check, unlike the SNMP
			// parameters below, so this line relies on the device defining it or on _relations
			// tolerating a null parameter.
			_relations.Add(cmbMode, (EnumeratedParameterBase)userConfig.Parameters[ParamType.MailServerSMTPMode]);

			// With IPv6 support the address fields are filled by hand instead of through
			// _relations, because one parameter feeds two different controls and the selection
			// value decides which one shows it; OKButton_Click writes them back by hand for the
			// same reason.
			if (supportIPv6)
			{
				// A selection of "0" means IPv4 and anything else means IPv6; when no selection
				// parameter exists the stored address is treated as IPv4.
				if (userConfig.Parameters[ParamType.MailServerSMTPServerAddressSelection] != null)
				{
					if (((EnumeratedParameterBase)userConfig.Parameters[ParamType.MailServerSMTPServerAddressSelection]).Value == "0")
					{
						// Only one box of the pair receives the stored address; the other is not
						// filled here.
						txtIPv4Mail.Text = ((StringParameterBase)userConfig.Parameters[ParamType.MailServerSMTPServerAddress]).Value;
					}
					else
					{
						txtIPv6Mail.Text = ((StringParameterBase)userConfig.Parameters[ParamType.MailServerSMTPServerAddress]).Value;
					}
				}
				else
				{
					txtIPv4Mail.Text = ((StringParameterBase)userConfig.Parameters[ParamType.MailServerSMTPServerAddress]).Value;
				}
			}
			else
			{
				// Without IPv6 support the single IPv4-only control is bound through _relations,
				// and OKButton_Click also copies its text into the same parameter.
				_relations.Add(txtIPv4Mail1, (StringParameterBase)userConfig.Parameters[ParamType.MailServerSMTPServerAddress]);
			}
			// The port, From and To links are added without checks, unlike the SNMP entries below.
			_relations.Add(txtPortNumberMail, (IntegerParameterBase)userConfig.Parameters[ParamType.MailServerSMTPPortNumber]);
			_relations.Add(txtFromAddress, (StringParameterBase)userConfig.Parameters[ParamType.MailServerSMTPFromAddress]);
			_relations.Add(txtToAddress, (StringParameterBase)userConfig.Parameters[ParamType.MailServerSMTPToAddress]);
			
			// SNMP entries are added only for parameters the device defines, which matches the
			// show and hide rules in Load.
			if (userConfig.Parameters[ParamType.ReadCommunity] != null)
			{
				_relations.Add(txtReadCommunity, (StringParameterBase)userConfig.Parameters[ParamType.ReadCommunity]);
			}			
			if (userConfig.Parameters[ParamType.WriteCommunity] != null)
			{
				_relations.Add(txtWriteCommunity, (StringParameterBase)userConfig.Parameters[ParamType.WriteCommunity]);
			}			
			if (userConfig.Parameters[ParamType.AuthenticationFailureTrap] != null)
			{
				_relations.Add(cmbAuthFailureTrap, (EnumeratedParameterBase)userConfig.Parameters[ParamType.AuthenticationFailureTrap]);
			}			
			if (userConfig.Parameters[ParamType.SNMPv1Status] != null)
			{
				_relations.Add(cmbSNMPv1Status, (EnumeratedParameterBase)userConfig.Parameters[ParamType.SNMPv1Status]);
			}			
			if (userConfig.Parameters[ParamType.SNMPv2Status] != null)
			{
				_relations.Add(cmbSNMPv2Status, (EnumeratedParameterBase)userConfig.Parameters[ParamType.SNMPv2Status]);
			}			
			if (userConfig.Parameters[ParamType.SNMPv3Username] != null)
			{
				_relations.Add(txtSNMPv3UserName, (StringParameterBase)userConfig.Parameters[ParamType.SNMPv3Username]);
			}			
			if (userConfig.Parameters[ParamType.SNMPv3AuthenticationKey] != null)
			{
				_relations.Add(txtSNMPv3AuthKey, (StringParameterBase)userConfig.Parameters[ParamType.SNMPv3AuthenticationKey]);
			}			
			if (userConfig.Parameters[ParamType.SNMPv3EncryptiontionKey] != null)
			{
				_relations.Add(txtSNMPv3EncryptionKey, (StringParameterBase)userConfig.Parameters[ParamType.SNMPv3EncryptiontionKey]);
			}			
			if (userConfig.Parameters[ParamType.SNMPv3AuthenticationProtocol] != null)
			{
				_relations.Add(cmbSNMPv3AuthProtocol, (EnumeratedParameterBase)userConfig.Parameters[ParamType.SNMPv3AuthenticationProtocol]);
			}			
			if (userConfig.Parameters[ParamType.SNMPv3EncryptiontionProtocol] != null)
			{
				_relations.Add(cmbSNMPv3EncryptionProtocol, (EnumeratedParameterBase)userConfig.Parameters[ParamType.SNMPv3EncryptiontionProtocol]);
			}			
			// The four trap status, port, community and name relations are added unconditionally;
			// Load likewise reads their DisplayName without checks whenever the SNMP tab is kept.
			_relations.Add(cmbTrapStatus1, (EnumeratedParameterBase)userConfig.Parameters[ParamType.TrapStatus1]);
			// The status combos of traps 2 to 4 are linked the same way as trap 1's.
			_relations.Add(cmbTrapStatus2, (EnumeratedParameterBase)userConfig.Parameters[ParamType.TrapStatus2]);
			_relations.Add(cmbTrapStatus3, (EnumeratedParameterBase)userConfig.Parameters[ParamType.TrapStatus3]);
			_relations.Add(cmbTrapStatus4, (EnumeratedParameterBase)userConfig.Parameters[ParamType.TrapStatus4]);

			// Trap addresses use the mail address rule. With IPv6, a selection of "0" or a missing
			// selection parameter fills the IPv4 box, and any other value fills the IPv6 box;
			// without IPv6, the IPv4-only box is bound.
			if (supportIPv6)
			{
				if (userConfig.Parameters[ParamType.TrapAddress1Selection] != null)
				{
					if (((EnumeratedParameterBase)userConfig.Parameters[ParamType.TrapAddress1Selection]).Value == "0")
					{
						txtIPv4TrapAddr1.Text = ((StringParameterBase)userConfig.Parameters[ParamType.TrapAddress1]).Value;
					}
					else
					{
						txtIPv6TrapAddr1.Text = ((StringParameterBase)userConfig.Parameters[ParamType.TrapAddress1]).Value;
					}
				}
				else
				{
					txtIPv4TrapAddr1.Text = ((StringParameterBase)userConfig.Parameters[ParamType.TrapAddress1]).Value;
				}
			}
			else
			{
				// Only in the IPv4-only case is the trap address bound through _relations.
				_relations.Add(txtIPv4TrapAddrOnly1, (StringParameterBase)userConfig.Parameters[ParamType.TrapAddress1]);
			}
			if (supportIPv6)
			{
				if (userConfig.Parameters[ParamType.TrapAddress2Selection] != null)
				{
					if (((EnumeratedParameterBase)userConfig.Parameters[ParamType.TrapAddress2Selection]).Value == "0")
					{
						txtIPv4TrapAddr2.Text = ((StringParameterBase)userConfig.Parameters[ParamType.TrapAddress2]).Value;
					}
					else
					{
						txtIPv6TrapAddr2.Text = ((StringParameterBase)userConfig.Parameters[ParamType.TrapAddress2]).Value;
					}
				}
				else
				{
					txtIPv4TrapAddr2.Text = ((StringParameterBase)userConfig.Parameters[ParamType.TrapAddress2]).Value;
				}
			}
			else
			{
				_relations.Add(txtIPv4TrapAddrOnly2, (StringParameterBase)userConfig.Parameters[ParamType.TrapAddress2]);
			}
			if (supportIPv6)
			{
				if (userConfig.Parameters[ParamType.TrapAddress3Selection] != null)
				{
					if (((EnumeratedParameterBase)userConfig.Parameters[ParamType.TrapAddress3Selection]).Value == "0")
					{
						txtIPv4TrapAddr3.Text = ((StringParameterBase)userConfig.Parameters[ParamType.TrapAddress3]).Value;
					}
					else
					{
						txtIPv6TrapAddr3.Text = ((StringParameterBase)userConfig.Parameters[ParamType.TrapAddress3]).Value;
					}
				}
				else
				{
					txtIPv4TrapAddr3.Text = ((StringParameterBase)userConfig.Parameters[ParamType.TrapAddress3]).Value;
				}
			}
			else
			{
				_relations.Add(txtIPv4TrapAddrOnly3, (StringParameterBase)userConfig.Parameters[ParamType.TrapAddress3]);
			}
			if (supportIPv6)
			{
				if (userConfig.Parameters[ParamType.TrapAddress4Selection] != null)
				{
					if (((EnumeratedParameterBase)userConfig.Parameters[ParamType.TrapAddress4Selection]).Value == "0")
					{
						txtIPv4TrapAddr4.Text = ((StringParameterBase)userConfig.Parameters[ParamType.TrapAddress4]).Value;
					}
					else
					{
						txtIPv6TrapAddr4.Text = ((StringParameterBase)userConfig.Parameters[ParamType.TrapAddress4]).Value;
					}
				}
				else
				{
					txtIPv4TrapAddr4.Text = ((StringParameterBase)userConfig.Parameters[ParamType.TrapAddress4]).Value;
				}
			}
			else
			{
				_relations.Add(txtIPv4TrapAddrOnly4, (StringParameterBase)userConfig.Parameters[ParamType.TrapAddress4]);
			}
			// The port, community and name controls of all four traps are bound here.
			_relations.Add(txtTrapPortNum1, (IntegerParameterBase)userConfig.Parameters[ParamType.TrapPortNumber1]);
			_relations.Add(txtTrapPortNum2, (IntegerParameterBase)userConfig.Parameters[ParamType.TrapPortNumber2]);
			_relations.Add(txtTrapPortNum3, (IntegerParameterBase)userConfig.Parameters[ParamType.TrapPortNumber3]);
			_relations.Add(txtTrapPortNum4, (IntegerParameterBase)userConfig.Parameters[ParamType.TrapPortNumber4]);
			_relations.Add(txtTrapCommunity1, (StringParameterBase)userConfig.Parameters[ParamType.TrapCommunity1]);
			_relations.Add(txtTrapCommunity2, (StringParameterBase)userConfig.Parameters[ParamType.TrapCommunity2]);
			_relations.Add(txtTrapCommunity3, (StringParameterBase)userConfig.Parameters[ParamType.TrapCommunity3]);
			_relations.Add(txtTrapCommunity4, (StringParameterBase)userConfig.Parameters[ParamType.TrapCommunity4]);
			_relations.Add(txtTrapName1, (StringParameterBase)userConfig.Parameters[ParamType.TrapName1]);
			_relations.Add(txtTrapName2, (StringParameterBase)userConfig.Parameters[ParamType.TrapName2]);
			_relations.Add(txtTrapName3, (StringParameterBase)userConfig.Parameters[ParamType.TrapName3]);
			_relations.Add(txtTrapName4, (StringParameterBase)userConfig.Parameters[ParamType.TrapName4]);
			
			// WINS controls are bound only when both primary and secondary parameters exist, which
			// matches the write-back condition in OKButton_Click; Load keeps the tab when either
			// one exists.
			if (userConfig.Parameters[ParamType.WINSServerPrimaryAddress] != null &&
				userConfig.Parameters[ParamType.WINSServerSecondaryAddress] != null)
			{
				_relations.Add(txtPriWINSServer, (StringParameterBase)userConfig.Parameters[ParamType.WINSServerPrimaryAddress]);
				_relations.Add(txtSecWINSServer, (StringParameterBase)userConfig.Parameters[ParamType.WINSServerSecondaryAddress]);
			}
			
			// The Net1 entries are each added only when their parameter is defined.
			if (userConfig.Parameters[ParamType.Net1Queue] != null)
			{
				_relations.Add(cmbQueue, (EnumeratedParameterBase)userConfig.Parameters[ParamType.Net1Queue]);
			}			
			if (userConfig.Parameters[ParamType.PortNumber] != null)
			{
				_relations.Add(txtPortNumber, (IntegerParameterBase)userConfig.Parameters[ParamType.PortNumber]);
			}			
			if (userConfig.Parameters[ParamType.NewLineChar] != null)
			{
				_relations.Add(cmbNewLine, (EnumeratedParameterBase)userConfig.Parameters[ParamType.NewLineChar]);
			}
			// PrimaryDNS takes precedence over DNSServer, mirroring the tab setup in Load;
			// OKButton_Click checks DNSServer first in the IPv4-only case, so a device defining
			// both reads from one pair and writes to the other.
			if (userConfig.Parameters[ParamType.PrimaryDNS] != null)
			{
				if (supportIPv6)
				{
					if (userConfig.Parameters[ParamType.DNSSelection] != null)
					{
						if (((EnumeratedParameterBase)userConfig.Parameters[ParamType.DNSSelection]).Value == "0")
						{
							// Only one DNS pair gets the stored values. With DNSSelection "1", for
							// example, the IPv6 boxes get PrimaryDNS and SecondaryDNS and the IPv4
							// boxes are not filled.
							txtIPv4PrimaryDNS.Text = ((StringParameterBase)userConfig.Parameters[ParamType.PrimaryDNS]).Value;
							txtIPv4SecondaryDNS.Text = ((StringParameterBase)userConfig.Parameters[ParamType.SecondaryDNS]).Value;
						}
						else
						{
							txtIPv6PrimaryDNS.Text = ((StringParameterBase)userConfig.Parameters[ParamType.PrimaryDNS]).Value;
							txtIPv6SecondaryDNS.Text = ((StringParameterBase)userConfig.Parameters[ParamType.SecondaryDNS]).Value;
						}
					}
					else
					{
						txtIPv4PrimaryDNS.Text = ((StringParameterBase)userConfig.Parameters[ParamType.PrimaryDNS]).Value;
						txtIPv4SecondaryDNS.Text = ((StringParameterBase)userConfig.Parameters[ParamType.SecondaryDNS]).Value;
					}
				}
				else
				{
					// SecondaryDNS is assumed to exist whenever PrimaryDNS does; it is cast and
					// used without its own null check here and in Load and OKButton_Click.
					_relations.Add(txtIPv4PrimaryDNS, (StringParameterBase)userConfig.Parameters[ParamType.PrimaryDNS]);
					_relations.Add(txtIPv4SecondaryDNS, (StringParameterBase)userConfig.Parameters[ParamType.SecondaryDNS]);
				}
			}
			else if (userConfig.Parameters[ParamType.DNSServer] != null)
			{
				// The single DNS box is bound only when PrimaryDNS is absent, as in Load.
				_relations.Add(txtDNSServer, (StringParameterBase)userConfig.Parameters[ParamType.DNSServer]);
			}
		}
		#endregion

		/// <summary>
		/// The two DNS radios are linked by hand because they sit in different containers:
		/// rdoBtnIPv6DNS is inside gpBoxIPv6 while rdoBtnIPv4DNS is on the tab page, so WinForms
		/// does not group them. Each handler sets the other radio, and the re-entrant call stops
		/// once the values agree.
		/// </summary>
		private void rdoBtnIPv6DNS_CheckedChanged(object sender, EventArgs e)
		{
			if (rdoBtnIPv6DNS.Checked)
			{
				txtIPv6PrimaryDNS.Enabled = true;
				txtIPv6SecondaryDNS.Enabled = true;
				// Trace when the user clicks IPv6: this handler enables the IPv6 boxes and
				// unchecks IPv4. The IPv4 handler then disables its boxes and sets IPv6 to
				// checked, which it already is, so no further event fires.
				rdoBtnIPv4DNS.Checked = false;
			}
			else
			{
				txtIPv6PrimaryDNS.Enabled = false;
				txtIPv6SecondaryDNS.Enabled = false;
				// Clearing IPv6 checks IPv4, so unchecking one radio turns the other on.
				rdoBtnIPv4DNS.Checked = true;
			}
		}

		private void rdoBtnIPv4DNS_CheckedChanged(object sender, EventArgs e)
		{
			if (rdoBtnIPv4DNS.Checked)
			{
				txtIPv4PrimaryDNS.Enabled = true;
				txtIPv4SecondaryDNS.Enabled = true;
				// Mirror of the IPv6 handler: IPv4 on enables its boxes and clears the IPv6 radio,
				// whose handler then disables the IPv6 boxes.
				rdoBtnIPv6DNS.Checked = false;
			}
			else
			{
				txtIPv4PrimaryDNS.Enabled = false;
				txtIPv4SecondaryDNS.Enabled = false;
				// Clearing IPv4 checks IPv6, whose handler enables the IPv6 boxes.
				rdoBtnIPv6DNS.Checked = true;
			}
		}

		/// <summary>
		/// Each trap radio handler enables only its own address box, and the paired handler
		/// disables the other box as the group unchecks it. These handlers ignore trap status, so
		/// switching family while a trap is disabled re-enables one address box.
		/// </summary>
		private void rdoBtnIPv4TrapAddr1_CheckedChanged(object sender, EventArgs e)
		{
			if (rdoBtnIPv4TrapAddr1.Checked)
			{
				txtIPv4TrapAddr1.Enabled = true;
			}
			else
			{
				txtIPv4TrapAddr1.Enabled = false;
			}
		}

		/// <summary>
		/// IPv6 counterpart for trap 1; together the two handlers leave exactly the checked
		/// family's box enabled.
		/// </summary>
		private void rdoBtnIPv6TrapAddr1_CheckedChanged(object sender, EventArgs e)
		{
			if (rdoBtnIPv6TrapAddr1.Checked)
			{
				txtIPv6TrapAddr1.Enabled = true;
			}
			else
			{
				txtIPv6TrapAddr1.Enabled = false;
			}
		}

		/// <summary>
		/// Trap 2 IPv4 radio, same rule as trap 1.
		/// </summary>
		private void rdoBtnIPv4TrapAddr2_CheckedChanged(object sender, EventArgs e)
		{
			if (rdoBtnIPv4TrapAddr2.Checked)
			{
				txtIPv4TrapAddr2.Enabled = true;
			}
			else
			{
				txtIPv4TrapAddr2.Enabled = false;
			}
		}

		/// <summary>
		/// Trap 2 IPv6 radio, same rule as trap 1.
		/// </summary>
		private void rdoBtnIPv6TrapAddr2_CheckedChanged(object sender, EventArgs e)
		{
			if (rdoBtnIPv6TrapAddr2.Checked)
			{
				txtIPv6TrapAddr2.Enabled = true;
			}
			else
			{
				txtIPv6TrapAddr2.Enabled = false;
			}
		}

		/// <summary>
		/// Trap 3 IPv4 radio, same rule as trap 1.
		/// </summary>
		private void rdoBtnIPv4TrapAddr3_CheckedChanged(object sender, EventArgs e)
		{
			if (rdoBtnIPv4TrapAddr3.Checked)
			{
				txtIPv4TrapAddr3.Enabled = true;
			}
			else
			{
				txtIPv4TrapAddr3.Enabled = false;
			}
		}

		/// <summary>
		/// Trap 3 IPv6 radio, same rule as trap 1.
		/// </summary>
		private void rdoBtnIPv6TrapAddr3_CheckedChanged(object sender, EventArgs e)
		{
			if (rdoBtnIPv6TrapAddr3.Checked)
			{
				txtIPv6TrapAddr3.Enabled = true;
			}
			else
			{
				txtIPv6TrapAddr3.Enabled = false;
			}
		}

		/// <summary>
		/// Trap 4 IPv4 radio, same rule as trap 1.
		/// </summary>
		private void rdoBtnIPv4TrapAddr4_CheckedChanged(object sender, EventArgs e)
		{
			if (rdoBtnIPv4TrapAddr4.Checked)
			{
				txtIPv4TrapAddr4.Enabled = true;
			}
			else
			{
				txtIPv4TrapAddr4.Enabled = false;
			}
		}

		/// <summary>
		/// Trap 4 IPv6 radio, same rule as trap 1.
		/// </summary>
		private void rdoBtnIPv6TrapAddr4_CheckedChanged(object sender, EventArgs e)
		{
			if (rdoBtnIPv6TrapAddr4.Checked)
			{
				txtIPv6TrapAddr4.Enabled = true;
			}
			else
			{
				txtIPv6TrapAddr4.Enabled = false;
			}
		}

		/// <summary>
		/// Enabling depends on the current cmbMode selection, and on the stored mode Value only
		/// while the combo has no selection.
		/// </summary>
		private void rdoBtnIPv4Mail_CheckedChanged(object sender, EventArgs e)
		{
			Configset userConfig = ((HcdDevice)_device).UserConfig;
			string sValue = ((EnumeratedParameterBase)userConfig.Parameters[ParamType.MailServerSMTPMode]).Value;
			// When the combo has a selection, its index is used directly; otherwise the stored
			// Value is looked up in Positions. For example, with no selection and Value "1" at
			// Positions[1], index 1 is used.
			int enumIndex = cmbMode.SelectedIndex >= 0 ? cmbMode.SelectedIndex : Array.IndexOf(((EnumeratedParameterBase)userConfig.Parameters[ParamType.MailServerSMTPMode]).Positions, sValue);
			string sEnum = ((EnumeratedParameterBase)userConfig.Parameters[ParamType.MailServerSMTPMode]).EnumeratedFieldValues[enumIndex];
			// In Manual mode the box follows its own radio; in any other mode it stays disabled
			// whatever the radio says.
			if (sEnum == "Manual")
			{
				if (rdoBtnIPv4Mail.Checked)
				{
					txtIPv4Mail.Enabled = true;
				}
				else
				{
					txtIPv4Mail.Enabled = false;
				}
			}
			else
			{
				txtIPv4Mail.Enabled = false;
			}
		}

		private void rdoBtnIPv6Mail_CheckedChanged(object sender, EventArgs e)
		{
			Configset userConfig = ((HcdDevice)_device).UserConfig;
			string sValue = ((EnumeratedParameterBase)userConfig.Parameters[ParamType.MailServerSMTPMode]).Value;
			// Same mode lookup as the IPv4 handler: the combo index when there is one, else the
			// stored Value's position.
			int enumIndex = cmbMode.SelectedIndex >= 0 ? cmbMode.SelectedIndex : Array.IndexOf(((EnumeratedParameterBase)userConfig.Parameters[ParamType.MailServerSMTPMode]).Positions, sValue);
			string sEnum = ((EnumeratedParameterBase)userConfig.Parameters[ParamType.MailServerSMTPMode]).EnumeratedFieldValues[enumIndex];
			// The IPv6 box opens only when the mode is Manual and its own radio is checked.
			if (sEnum == "Manual")
			{
				if (rdoBtnIPv6Mail.Checked)
				{
					txtIPv6Mail.Enabled = true;
				}
				else
				{
					txtIPv6Mail.Enabled = false;
				}
			}
			else
			{
				txtIPv6Mail.Enabled = false;
			}
		}

		/// <summary>
		/// The status is found by matching the combo's display text against EnumeratedValues and
		/// then mapping that index to EnumeratedFieldValues, to compare with "Disable" whatever the
		/// display language. Text matching none of the values gives -1 and throws.
		/// </summary>
		private void cmbTrapStatus1_SelectedIndexChanged(object sender, EventArgs e)
		{
			Configset userConfig = ((HcdDevice)_device).UserConfig;
			int enumIndex = Array.IndexOf(((EnumeratedParameterBase)userConfig.Parameters[ParamType.TrapStatus1]).EnumeratedValues, cmbTrapStatus1.Text);
			string sEnum = ((EnumeratedParameterBase)userConfig.Parameters[ParamType.TrapStatus1]).EnumeratedFieldValues[enumIndex];
			// Disabling clears every input for this trap, including both address families and the
			// IPv4-only control, whichever set is visible.
			if (sEnum == "Disable")
			{
				txtIPv4TrapAddr1.Enabled = false;
				txtIPv6TrapAddr1.Enabled = false;
				txtIPv4TrapAddrOnly1.Enabled = false;
				txtTrapPortNum1.Enabled = false;
				txtTrapName1.Enabled = false;
				txtTrapCommunity1.Enabled = false;
			}
			else
			{
				// The enabled branch mirrors Load: the checked radio picks the one address box,
				// and the IPv4-only box, port, name and community are enabled too.
				if (rdoBtnIPv4TrapAddr1.Checked)
				{
					txtIPv4TrapAddr1.Enabled = true;
					txtIPv6TrapAddr1.Enabled = false;
				}
				else
				{
					txtIPv4TrapAddr1.Enabled = false;
					txtIPv6TrapAddr1.Enabled = true;
				}
				txtIPv4TrapAddrOnly1.Enabled = true;
				txtTrapPortNum1.Enabled = true;
				txtTrapName1.Enabled = true;
				txtTrapCommunity1.Enabled = true;
			}
		}

		/// <summary>
		/// Trap 2 status handler, same lookup and rules as trap 1.
		/// </summary>
		private void cmbTrapStatus2_SelectedIndexChanged(object sender, EventArgs e)
		{
			Configset userConfig = ((HcdDevice)_device).UserConfig;
			int enumIndex = Array.IndexOf(((EnumeratedParameterBase)userConfig.Parameters[ParamType.TrapStatus2]).EnumeratedValues, cmbTrapStatus2.Text);
			string sEnum = ((EnumeratedParameterBase)userConfig.Parameters[ParamType.TrapStatus2]).EnumeratedFieldValues[enumIndex];
			if (sEnum == "Disable")
			{
				txtIPv4TrapAddr2.Enabled = false;
				txtIPv6TrapAddr2.Enabled = false;
				txtIPv4TrapAddrOnly2.Enabled = false;
				txtTrapPortNum2.Enabled = false;
				txtTrapName2.Enabled = false;
				txtTrapCommunity2.Enabled = false;
			}
			else
			{
				if (rdoBtnIPv4TrapAddr2.Checked)
				{
					txtIPv4TrapAddr2.Enabled = true;
					txtIPv6TrapAddr2.Enabled = false;
				}
				else
				{
					txtIPv4TrapAddr2.Enabled = false;
					txtIPv6TrapAddr2.Enabled = true;
				}
				txtIPv4TrapAddrOnly2.Enabled = true;
				txtTrapPortNum2.Enabled = true;
				txtTrapName2.Enabled = true;
				txtTrapCommunity2.Enabled = true;
			}
		}

		/// <summary>
		/// Trap 3 status handler, same lookup and rules as trap 1.
		/// </summary>
		private void cmbTrapStatus3_SelectedIndexChanged(object sender, EventArgs e)
		{
			Configset userConfig = ((HcdDevice)_device).UserConfig;
			int enumIndex = Array.IndexOf(((EnumeratedParameterBase)userConfig.Parameters[ParamType.TrapStatus3]).EnumeratedValues, cmbTrapStatus3.Text);
			string sEnum = ((EnumeratedParameterBase)userConfig.Parameters[ParamType.TrapStatus3]).EnumeratedFieldValues[enumIndex];
			if (sEnum == "Disable")
			{
				txtIPv4TrapAddr3.Enabled = false;
				txtIPv6TrapAddr3.Enabled = false;
				txtIPv4TrapAddrOnly3.Enabled = false;
				txtTrapPortNum3.Enabled = false;
				txtTrapName3.Enabled = false;
				txtTrapCommunity3.Enabled = false;
			}
			else
			{
				if (rdoBtnIPv4TrapAddr3.Checked)
				{
					txtIPv4TrapAddr3.Enabled = true;
					txtIPv6TrapAddr3.Enabled = false;
				}
				else
				{
					txtIPv4TrapAddr3.Enabled = false;
					txtIPv6TrapAddr3.Enabled = true;
				}
				txtIPv4TrapAddrOnly3.Enabled = true;
				txtTrapPortNum3.Enabled = true;
				txtTrapName3.Enabled = true;
				txtTrapCommunity3.Enabled = true;
			}
		}

		/// <summary>
		/// Trap 4 status handler, same lookup and rules as trap 1.
		/// </summary>
		private void cmbTrapStatus4_SelectedIndexChanged(object sender, EventArgs e)
		{
			Configset userConfig = ((HcdDevice)_device).UserConfig;
			int enumIndex = Array.IndexOf(((EnumeratedParameterBase)userConfig.Parameters[ParamType.TrapStatus4]).EnumeratedValues, cmbTrapStatus4.Text);
			string sEnum = ((EnumeratedParameterBase)userConfig.Parameters[ParamType.TrapStatus4]).EnumeratedFieldValues[enumIndex];
			if (sEnum == "Disable")
			{
				txtIPv4TrapAddr4.Enabled = false;
				txtIPv6TrapAddr4.Enabled = false;
				txtIPv4TrapAddrOnly4.Enabled = false;
				txtTrapPortNum4.Enabled = false;
				txtTrapName4.Enabled = false;
				txtTrapCommunity4.Enabled = false;
			}
			else
			{
				// As for trap 1, the checked radio decides which of trap 4's address boxes becomes
				// editable.
				if (rdoBtnIPv4TrapAddr4.Checked)
				{
					txtIPv4TrapAddr4.Enabled = true;
					txtIPv6TrapAddr4.Enabled = false;
				}
				else
				{
					txtIPv4TrapAddr4.Enabled = false;
					txtIPv6TrapAddr4.Enabled = true;
				}
				txtIPv4TrapAddrOnly4.Enabled = true;
				txtTrapPortNum4.Enabled = true;
				txtTrapName4.Enabled = true;
				txtTrapCommunity4.Enabled = true;
			}
		}
	}
}
