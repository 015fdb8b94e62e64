/*
 * Shows and edits one device's network settings on tabs: connection status, IPv4 TCP/IP, IPv6,
 * network type, SNMP and trap destinations, names and options. RelateControlAndParameters first
 * fills the read-only status labels through SetComValue, then pairs most editors with UserConfig
 * parameters in the inherited _relations, and finally sets the option check boxes. The Load
 * handler fills the IPv6 boxes and, for each of the four trap addresses, shows either an IPv4 or
 * an IPv6 editor depending on whether the stored text is a valid IPv6 address. Trap addresses,
 * IPv6 fields, network type and options skip the relations and are written to UserConfig directly
 * from Validated, CheckedChanged or SelectedIndexChanged handlers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using Quabedor.Delta.IPL1060.Shared;
using Quabedor.Delta.IPL1060.UserInterface;
using Quabedor.Delta.IPL1060.Parameter;
using System.Net;
using System.Net.Sockets;

using Quabedor.Shared.IPv6;

namespace Quabedor.Delta.IPL1060.UserInterface
{
	/// <summary>
	/// Settings page for the network side of an IIPLDevice, built on dlgSettingsBase2, which
	/// supplies _device, _relations, errorProvider1, tabControl1, tabPage1 and the bottom buttons
	/// used here.
	/// </summary>
	public class NetworkWiredDlg : dlgSettingsBase2
	{
		private GroupBox groupBox1;
		private Label ultraLabel6;
		private Label ultraLabel5;
		private Label ultraLabel2;
		private Label ultraLabel1;
		private GroupBox groupBox2;
		private Label PrinterNameGeneral;
		private Label ultraLabel17;
		private Label NetmaskGeneral;
		private Label DefaultRouterGeneral;
		private Label IPAddressGeneral;
		private Label IPSelectionGeneral;
		private Label ultraLabel11;
		private Label ultraLabel12;
		private Label ultraLabel13;
		private Label ultraLabel14;
		private TabPage tabPage2;
		private TabPage tabPage3;
		private TabPage tabPage5;
		private Quabedor.IPAddressControl.IPAddressControl NameServer;
		private Button ultraButton6;
		private ComboBox IPSelection;
		private Label ultraLabel21;
		private TextBox PortNumber;
		private GroupBox	groupBox3;
		private Quabedor.IPAddressControl.IPAddressControl IPAddress;
		private Quabedor.IPAddressControl.IPAddressControl Netmask;
		private Quabedor.IPAddressControl.IPAddressControl DefaultRouter;
		private Label ultraLabel24;
		private Label ultraLabel25;
		private Label ultraLabel26;
		private Label ultraLabel23;
		private Label ultraLabel18;
		private Label ultraLabel19;
		private TextBox SecondaryWINSServer;
		private TextBox PrimaryWINSServer;
		private Label ultraLabel20;
		private ComboBox SNMPAuthenticationFailureTrap;
		private Label ultraLabel22;
		private Button ultraButton7;
		private TextBox SNMPReadWriteCommunity;
		private Label ultraLabel48;
		private Label ultraLabel50;
		private TextBox SNMPReadCommunity;
		private TabControl tabControl2;
		private TabPage tabPage6;
		private TextBox TrapFriendlyName;
		private TextBox TrapCommunity;
		private TextBox TrapPort;
		private Label ultraLabel30;
		private Label ultraLabel29;
		private Label ultraLabel28;
		private ComboBox TrapEnableStatus;
		private Label ultraLabel47;
		private TabPage tabPage7;
		private TextBox ultraTextEditor1;
		private TextBox ultraTextEditor2;
		private TextBox ultraTextEditor3;
		private Label ultraLabel32;
		private Label ultraLabel33;
		private Label ultraLabel34;
		private ComboBox comboBox1;
		private Label ultraLabel36;
		private TabPage tabPage8;
		private TextBox ultraTextEditor5;
		private TextBox ultraTextEditor6;
		private TextBox ultraTextEditor7;
		private Label ultraLabel37;
		private Label ultraLabel38;
		private Label ultraLabel39;
		private ComboBox comboBox2;
		private Label ultraLabel41;
		private TabPage tabPage9;
		private TextBox ultraTextEditor9;
		private TextBox ultraTextEditor10;
		private TextBox ultraTextEditor11;
		private Label ultraLabel42;
		private Label ultraLabel43;
		private Label ultraLabel44;
		private ComboBox comboBox3;
		private Label ultraLabel46;
		private TextBox SystemContact;
		private TextBox SystemLocation;
		private Label ultraLabel7;
		private Label ultraLabel4;
		private Label ultraLabel3;
		private TextBox PrinterName;
		private Button ultraButton8;
		private TabPage tabPage4;
		private Button button1;
		private CheckBox chkSetupKey;
		private CheckBox chkHpJetAdmin;
		private Label NetworkType;
        private Label lblNetworkType;
		private TabPage tabPage10;
		private Label label8;
		private Label label7;
		private Label label6;
		private Label label3;
		private Label label5;
		private Label label4;
		private RadioButton rbEthernet;
		private RadioButton rbWireless;
		public bool NetworkTypeChanged;
		private TabPage ipv6;
		private Label label2;
		private TextBox IPv6AddressTextBox;
		private ComboBox IPv6SelectionComboBox;
		private Label label1;
		private Label label9;
		private TextBox IPv6NameServerTextBox;
		private Label IPv6AddressGeneral;
		private Label label10;
		private GroupBox TrapAddress1GroupBox;
		private Quabedor.IPAddressControl.IPAddressControl IPv4TrapAddress1IpAddressControl;
		private TextBox IPv6TrapAddress1TextBox;
		private RadioButton IPv61RadioButton;
		private RadioButton IPv41RadioButton;
		private GroupBox TrapAddress2GroupBox;
		private Quabedor.IPAddressControl.IPAddressControl IPv4TrapAddress2IpAddressControl;
		private TextBox IPv6TrapAddress2TextBox;
		private RadioButton IPv62RadioButton;
		private RadioButton IPv42RadioButton;
		private GroupBox TrappAddress3GroupBox;
		private Quabedor.IPAddressControl.IPAddressControl IPv4TrapAddress3IpAddressControl;
		private TextBox IPv6TrapAddress3TextBox;
		private RadioButton IPv63RadioButton;
		private RadioButton IPv43RadioButton;
		private GroupBox TrapAddress4GroupBox;
		private Quabedor.IPAddressControl.IPAddressControl IPv4TrapAddress4IpAddressControl;
		private TextBox IPv6TrapAddress4TextBox;
		private RadioButton IPv64RadioButton;
		private RadioButton IPv44RadioButton;
		/// <summary>
		/// Designer component container, released in Dispose.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Width growth of IPAddress beyond its minimum that has already been added to the form and
		/// groupBox3, so IPAddress_SizeChanged applies only the change since the previous event.
		/// </summary>
		private int _appliedAddressGrowth;
		/// <summary>
		/// Width already added to tabControl2 by IPAddress_SizeChanged, kept apart from
		/// _appliedAddressGrowth because the trap tabs may receive only half the growth.
		/// </summary>
		private int _appliedTrapTabGrowth;

		public NetworkWiredDlg()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Runs InitializeComponent, then decides whether the network type label and the Type tab
		/// are offered for this device.
		/// </summary>
		public NetworkWiredDlg(IIPLDevice device,string title)
			: base(device, title)
		{
			InitializeComponent();
			//Init ui

			if ((_device.UserConfig.Parameters.CPUBoardRev.Value == 2) && _device.UserConfig.Options.Wiredless.ToString().ToUpper().Equals("TRUE"))
			{
				// This branch runs only when CPUBoardRev is 2 and the Wiredless option's text
				// equals "TRUE" in any letter case.
				lblNetworkType.Visible = true;
				NetworkType.Visible = true;
			}
			else
			{
				lblNetworkType.Visible = false;
				NetworkType.Visible = false;
				// Removing tabPage10 takes the Type tab out of the dialog, so rbWireless and
				// rbEthernet cannot be clicked; they still exist and SetComValue still sets them.
				tabControl1.Controls.Remove(tabPage10);
			}
		}

		/// <summary>
		/// Disposes the designer container when disposing is true, then lets the base form release
		/// its own resources.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Builds every tab and control and moves the inherited buttons, tabPage1 and tabControl1.
		/// The SetChildIndex(…, 0) calls run in reverse, so the tab order ends up tabPage1, TCP/IP,
		/// IPv6, Type, SNMP, Name, Options. It also wires each trap address editor to a
		/// family-specific Validating check and a per-address Validated writer.
		/// </summary>
		private void InitializeComponent()
		{
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ultraLabel6 = new System.Windows.Forms.Label();
            this.ultraLabel5 = new System.Windows.Forms.Label();
            this.ultraLabel2 = new System.Windows.Forms.Label();
            this.ultraLabel1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.IPv6AddressGeneral = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.PrinterNameGeneral = new System.Windows.Forms.Label();
            this.ultraLabel17 = new System.Windows.Forms.Label();
            this.NetmaskGeneral = new System.Windows.Forms.Label();
            this.DefaultRouterGeneral = new System.Windows.Forms.Label();
            this.IPAddressGeneral = new System.Windows.Forms.Label();
            this.IPSelectionGeneral = new System.Windows.Forms.Label();
            this.ultraLabel11 = new System.Windows.Forms.Label();
            this.ultraLabel12 = new System.Windows.Forms.Label();
            this.ultraLabel13 = new System.Windows.Forms.Label();
            this.ultraLabel14 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.NameServer = new Quabedor.IPAddressControl.IPAddressControl();
            this.ultraButton6 = new System.Windows.Forms.Button();
            this.IPSelection = new System.Windows.Forms.ComboBox();
            this.ultraLabel21 = new System.Windows.Forms.Label();
            this.PortNumber = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.IPAddress = new Quabedor.IPAddressControl.IPAddressControl();
            this.Netmask = new Quabedor.IPAddressControl.IPAddressControl();
            this.DefaultRouter = new Quabedor.IPAddressControl.IPAddressControl();
            this.ultraLabel24 = new System.Windows.Forms.Label();
            this.ultraLabel25 = new System.Windows.Forms.Label();
            this.ultraLabel26 = new System.Windows.Forms.Label();
            this.ultraLabel23 = new System.Windows.Forms.Label();
            this.ultraLabel18 = new System.Windows.Forms.Label();
            this.ultraLabel19 = new System.Windows.Forms.Label();
            this.SecondaryWINSServer = new System.Windows.Forms.TextBox();
            this.PrimaryWINSServer = new System.Windows.Forms.TextBox();
            this.ultraLabel20 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.SNMPAuthenticationFailureTrap = new System.Windows.Forms.ComboBox();
            this.ultraLabel22 = new System.Windows.Forms.Label();
            this.ultraButton7 = new System.Windows.Forms.Button();
            this.SNMPReadWriteCommunity = new System.Windows.Forms.TextBox();
            this.ultraLabel48 = new System.Windows.Forms.Label();
            this.ultraLabel50 = new System.Windows.Forms.Label();
            this.SNMPReadCommunity = new System.Windows.Forms.TextBox();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.TrapAddress1GroupBox = new System.Windows.Forms.GroupBox();
            this.IPv4TrapAddress1IpAddressControl = new Quabedor.IPAddressControl.IPAddressControl();
            this.IPv6TrapAddress1TextBox = new System.Windows.Forms.TextBox();
            this.IPv61RadioButton = new System.Windows.Forms.RadioButton();
            this.IPv41RadioButton = new System.Windows.Forms.RadioButton();
            this.TrapFriendlyName = new System.Windows.Forms.TextBox();
            this.TrapCommunity = new System.Windows.Forms.TextBox();
            this.TrapPort = new System.Windows.Forms.TextBox();
            this.ultraLabel30 = new System.Windows.Forms.Label();
            this.ultraLabel29 = new System.Windows.Forms.Label();
            this.ultraLabel28 = new System.Windows.Forms.Label();
            this.TrapEnableStatus = new System.Windows.Forms.ComboBox();
            this.ultraLabel47 = new System.Windows.Forms.Label();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.TrapAddress2GroupBox = new System.Windows.Forms.GroupBox();
            this.IPv4TrapAddress2IpAddressControl = new Quabedor.IPAddressControl.IPAddressControl();
            this.IPv6TrapAddress2TextBox = new System.Windows.Forms.TextBox();
            this.IPv62RadioButton = new System.Windows.Forms.RadioButton();
            this.IPv42RadioButton = new System.Windows.Forms.RadioButton();
            this.ultraTextEditor1 = new System.Windows.Forms.TextBox();
            this.ultraTextEditor2 = new System.Windows.Forms.TextBox();
            this.ultraTextEditor3 = new System.Windows.Forms.TextBox();
            this.ultraLabel32 = new System.Windows.Forms.Label();
            this.ultraLabel33 = new System.Windows.Forms.Label();
            this.ultraLabel34 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.ultraLabel36 = new System.Windows.Forms.Label();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.TrappAddress3GroupBox = new System.Windows.Forms.GroupBox();
            this.IPv4TrapAddress3IpAddressControl = new Quabedor.IPAddressControl.IPAddressControl();
            this.IPv6TrapAddress3TextBox = new System.Windows.Forms.TextBox();
            this.IPv63RadioButton = new System.Windows.Forms.RadioButton();
            this.IPv43RadioButton = new System.Windows.Forms.RadioButton();
            this.ultraTextEditor5 = new System.Windows.Forms.TextBox();
            this.ultraTextEditor6 = new System.Windows.Forms.TextBox();
            this.ultraTextEditor7 = new System.Windows.Forms.TextBox();
            this.ultraLabel37 = new System.Windows.Forms.Label();
            this.ultraLabel38 = new System.Windows.Forms.Label();
            this.ultraLabel39 = new System.Windows.Forms.Label();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.ultraLabel41 = new System.Windows.Forms.Label();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.TrapAddress4GroupBox = new System.Windows.Forms.GroupBox();
            this.IPv4TrapAddress4IpAddressControl = new Quabedor.IPAddressControl.IPAddressControl();
            this.IPv6TrapAddress4TextBox = new System.Windows.Forms.TextBox();
            this.IPv64RadioButton = new System.Windows.Forms.RadioButton();
            this.IPv44RadioButton = new System.Windows.Forms.RadioButton();
            this.ultraTextEditor9 = new System.Windows.Forms.TextBox();
            this.ultraTextEditor10 = new System.Windows.Forms.TextBox();
            this.ultraTextEditor11 = new System.Windows.Forms.TextBox();
            this.ultraLabel42 = new System.Windows.Forms.Label();
            this.ultraLabel43 = new System.Windows.Forms.Label();
            this.ultraLabel44 = new System.Windows.Forms.Label();
            this.comboBox3 = new System.Windows.Forms.ComboBox();
            this.ultraLabel46 = new System.Windows.Forms.Label();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.SystemContact = new System.Windows.Forms.TextBox();
            this.SystemLocation = new System.Windows.Forms.TextBox();
            this.ultraLabel7 = new System.Windows.Forms.Label();
            this.ultraLabel4 = new System.Windows.Forms.Label();
            this.ultraLabel3 = new System.Windows.Forms.Label();
            this.PrinterName = new System.Windows.Forms.TextBox();
            this.ultraButton8 = new System.Windows.Forms.Button();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.button1 = new System.Windows.Forms.Button();
            this.chkSetupKey = new System.Windows.Forms.CheckBox();
            this.chkHpJetAdmin = new System.Windows.Forms.CheckBox();
            this.lblNetworkType = new System.Windows.Forms.Label();
            this.NetworkType = new System.Windows.Forms.Label();
            this.tabPage10 = new System.Windows.Forms.TabPage();
            this.rbEthernet = new System.Windows.Forms.RadioButton();
            this.rbWireless = new System.Windows.Forms.RadioButton();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.ipv6 = new System.Windows.Forms.TabPage();
            this.label9 = new System.Windows.Forms.Label();
            this.IPv6NameServerTextBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.IPv6AddressTextBox = new System.Windows.Forms.TextBox();
            this.IPv6SelectionComboBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.tabPage1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.TrapAddress1GroupBox.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.TrapAddress2GroupBox.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.TrappAddress3GroupBox.SuspendLayout();
            this.tabPage9.SuspendLayout();
            this.TrapAddress4GroupBox.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage10.SuspendLayout();
            this.ipv6.SuspendLayout();
            this.SuspendLayout();

            this.ultraButton1.Location = new System.Drawing.Point(84, 354);
            this.ultraButton2.Location = new System.Drawing.Point(164, 354);
            this.ultraButton3.Location = new System.Drawing.Point(244, 354);

			//tabPage1

			this.tabPage1.Controls.Add(this.NetworkType);
			this.tabPage1.Controls.Add(this.lblNetworkType);
			this.tabPage1.Controls.Add(this.groupBox1);
			this.tabPage1.Controls.Add(this.groupBox2);
			this.tabPage1.Size = new System.Drawing.Size(319, 312);
			this.tabPage1.UseVisualStyleBackColor = true;


			//
			// tabControl1
			//
            this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.ipv6);
			this.tabControl1.Controls.Add(this.tabPage10);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Location = new System.Drawing.Point(1, 8);
			this.tabControl1.Size = new System.Drawing.Size(327, 338);
			this.tabControl1.Controls.SetChildIndex(this.tabPage4, 0);
			this.tabControl1.Controls.SetChildIndex(this.tabPage5, 0);
			this.tabControl1.Controls.SetChildIndex(this.tabPage3, 0);
			this.tabControl1.Controls.SetChildIndex(this.tabPage10, 0);
			this.tabControl1.Controls.SetChildIndex(this.ipv6, 0);
			this.tabControl1.Controls.SetChildIndex(this.tabPage2, 0);
			this.tabControl1.Controls.SetChildIndex(this.tabPage1, 0);
			//
			// buttonBack
			//
            this.buttonBack.Location = new System.Drawing.Point(19, 352);

			//
			// groupBox1
			//
			this.groupBox1.BackColor = System.Drawing.Color.Transparent;
			this.groupBox1.Controls.Add(this.ultraLabel6);
			this.groupBox1.Controls.Add(this.ultraLabel5);
			this.groupBox1.Controls.Add(this.ultraLabel2);
			this.groupBox1.Controls.Add(this.ultraLabel1);
			this.groupBox1.Location = new System.Drawing.Point(17, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(284, 68);
			this.groupBox1.TabIndex = 2;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Connection";
			//
			// ultraLabel6
			//
			this.ultraLabel6.AutoSize = true;
			this.ultraLabel6.Location = new System.Drawing.Point(152, 40);
			this.ultraLabel6.Name = "ultraLabel6";
			this.ultraLabel6.Size = new System.Drawing.Size(48, 13);
			this.ultraLabel6.TabIndex = 5;
			this.ultraLabel6.Text = "10 Mbps";
			//
			// ultraLabel5
			//
			this.ultraLabel5.AutoSize = true;
			this.ultraLabel5.Location = new System.Drawing.Point(152, 20);
			this.ultraLabel5.Name = "ultraLabel5";
			this.ultraLabel5.Size = new System.Drawing.Size(59, 13);
			this.ultraLabel5.TabIndex = 4;
			this.ultraLabel5.Text = "Connected";
			//
			// ultraLabel2
			//
			this.ultraLabel2.AutoSize = true;
			this.ultraLabel2.Location = new System.Drawing.Point(16, 40);
			this.ultraLabel2.Name = "ultraLabel2";
			this.ultraLabel2.Size = new System.Drawing.Size(41, 13);
			this.ultraLabel2.TabIndex = 1;
			this.ultraLabel2.Text = "Speed:";
			//
			// ultraLabel1
			//
			this.ultraLabel1.AutoSize = true;
			this.ultraLabel1.Location = new System.Drawing.Point(16, 20);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(40, 13);
			this.ultraLabel1.TabIndex = 0;
			this.ultraLabel1.Text = "Status:";
			//
			// groupBox2
			//
			this.groupBox2.BackColor = System.Drawing.Color.Transparent;
			this.groupBox2.Controls.Add(this.IPv6AddressGeneral);
			this.groupBox2.Controls.Add(this.label10);
			this.groupBox2.Controls.Add(this.PrinterNameGeneral);
			this.groupBox2.Controls.Add(this.ultraLabel17);
			this.groupBox2.Controls.Add(this.NetmaskGeneral);
			this.groupBox2.Controls.Add(this.DefaultRouterGeneral);
			this.groupBox2.Controls.Add(this.IPAddressGeneral);
			this.groupBox2.Controls.Add(this.IPSelectionGeneral);
			this.groupBox2.Controls.Add(this.ultraLabel11);
			this.groupBox2.Controls.Add(this.ultraLabel12);
			this.groupBox2.Controls.Add(this.ultraLabel13);
			this.groupBox2.Controls.Add(this.ultraLabel14);
			this.groupBox2.Location = new System.Drawing.Point(17, 88);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(284, 167);
			this.groupBox2.TabIndex = 3;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "TCP/IP";
			//
			// IPv6AddressGeneral
			//
			this.IPv6AddressGeneral.AutoSize = true;
			this.IPv6AddressGeneral.Location = new System.Drawing.Point(16, 151);
			this.IPv6AddressGeneral.Name = "IPv6AddressGeneral";
			this.IPv6AddressGeneral.Size = new System.Drawing.Size(63, 13);
			this.IPv6AddressGeneral.TabIndex = 18;
			this.IPv6AddressGeneral.Text = "Sample PF2i";
			//
			// label10
			//
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(16, 132);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(72, 13);
			this.label10.TabIndex = 17;
			this.label10.Text = "IPv6 address:";
			//
			// PrinterNameGeneral
			//
			this.PrinterNameGeneral.AutoSize = true;
			this.PrinterNameGeneral.Location = new System.Drawing.Point(152, 100);
			this.PrinterNameGeneral.Name = "PrinterNameGeneral";
			this.PrinterNameGeneral.Size = new System.Drawing.Size(63, 13);
			this.PrinterNameGeneral.TabIndex = 16;
			this.PrinterNameGeneral.Text = "Sample PF2i";
			//
			// ultraLabel17
			//
			this.ultraLabel17.AutoSize = true;
			this.ultraLabel17.Location = new System.Drawing.Point(16, 100);
			this.ultraLabel17.Name = "ultraLabel17";
			this.ultraLabel17.Size = new System.Drawing.Size(62, 13);
			this.ultraLabel17.TabIndex = 15;
			this.ultraLabel17.Text = "DNS name:";
			//
			// NetmaskGeneral
			//
			this.NetmaskGeneral.AutoSize = true;
			this.NetmaskGeneral.Location = new System.Drawing.Point(152, 60);
			this.NetmaskGeneral.Name = "NetmaskGeneral";
			this.NetmaskGeneral.Size = new System.Drawing.Size(76, 13);
			this.NetmaskGeneral.TabIndex = 14;
			this.NetmaskGeneral.Text = "255.255.255.0";
			//
			// DefaultRouterGeneral
			//
			this.DefaultRouterGeneral.AutoSize = true;
			this.DefaultRouterGeneral.Location = new System.Drawing.Point(152, 80);
			this.DefaultRouterGeneral.Name = "DefaultRouterGeneral";
			this.DefaultRouterGeneral.Size = new System.Drawing.Size(76, 13);
			this.DefaultRouterGeneral.TabIndex = 13;
			this.DefaultRouterGeneral.Text = "192.168.237.1";
			//
			// IPAddressGeneral
			//
			this.IPAddressGeneral.AutoSize = true;
			this.IPAddressGeneral.Location = new System.Drawing.Point(152, 40);
			this.IPAddressGeneral.Name = "IPAddressGeneral";
			this.IPAddressGeneral.Size = new System.Drawing.Size(88, 13);
			this.IPAddressGeneral.TabIndex = 12;
			this.IPAddressGeneral.Text = "192.168.237.214";
			//
			// IPSelectionGeneral
			//
			this.IPSelectionGeneral.AutoSize = true;
			this.IPSelectionGeneral.Location = new System.Drawing.Point(152, 20);
			this.IPSelectionGeneral.Name = "IPSelectionGeneral";
			this.IPSelectionGeneral.Size = new System.Drawing.Size(37, 13);
			this.IPSelectionGeneral.TabIndex = 11;
			this.IPSelectionGeneral.Text = "DHCP";
			//
			// ultraLabel11
			//
			this.ultraLabel11.AutoSize = true;
			this.ultraLabel11.Location = new System.Drawing.Point(16, 80);
			this.ultraLabel11.Name = "ultraLabel11";
			this.ultraLabel11.Size = new System.Drawing.Size(74, 13);
			this.ultraLabel11.TabIndex = 10;
			this.ultraLabel11.Text = "Default router:";
			//
			// ultraLabel12
			//
			this.ultraLabel12.AutoSize = true;
			this.ultraLabel12.Location = new System.Drawing.Point(16, 60);
			this.ultraLabel12.Name = "ultraLabel12";
			this.ultraLabel12.Size = new System.Drawing.Size(72, 13);
			this.ultraLabel12.TabIndex = 9;
			this.ultraLabel12.Text = "Subnet mask:";
			//
			// ultraLabel13
			//
			this.ultraLabel13.AutoSize = true;
			this.ultraLabel13.Location = new System.Drawing.Point(16, 40);
			this.ultraLabel13.Name = "ultraLabel13";
			this.ultraLabel13.Size = new System.Drawing.Size(60, 13);
			this.ultraLabel13.TabIndex = 8;
			this.ultraLabel13.Text = "IP address:";
			//
			// ultraLabel14
			//
			this.ultraLabel14.AutoSize = true;
			this.ultraLabel14.Location = new System.Drawing.Point(16, 20);
			this.ultraLabel14.Name = "ultraLabel14";
			this.ultraLabel14.Size = new System.Drawing.Size(114, 13);
			this.ultraLabel14.TabIndex = 7;
			this.ultraLabel14.Text = "IP assignment method:";
			//
			// tabPage2
			//
			this.tabPage2.Controls.Add(this.NameServer);
			this.tabPage2.Controls.Add(this.ultraButton6);
			this.tabPage2.Controls.Add(this.IPSelection);
			this.tabPage2.Controls.Add(this.ultraLabel21);
			this.tabPage2.Controls.Add(this.PortNumber);
			this.tabPage2.Controls.Add(this.groupBox3);
			this.tabPage2.Controls.Add(this.ultraLabel23);
			this.tabPage2.Controls.Add(this.ultraLabel18);
			this.tabPage2.Controls.Add(this.ultraLabel19);
			this.tabPage2.Controls.Add(this.SecondaryWINSServer);
			this.tabPage2.Controls.Add(this.PrimaryWINSServer);
			this.tabPage2.Controls.Add(this.ultraLabel20);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Size = new System.Drawing.Size(300, 310);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "TCP/IP";
			this.tabPage2.UseVisualStyleBackColor = true;
			//
			// NameServer
			//
			this.NameServer.BackColor = System.Drawing.SystemColors.Window;
			this.NameServer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.NameServer.Location = new System.Drawing.Point(159, 162);
			this.NameServer.MinimumSize = new System.Drawing.Size(106, 20);
			this.NameServer.Name = "NameServer";
			this.NameServer.ReadOnly = false;
			this.NameServer.Size = new System.Drawing.Size(108, 20);
			this.NameServer.TabIndex = 14;
			//
			// ultraButton6
			//
			this.ultraButton6.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ultraButton6.Location = new System.Drawing.Point(183, 274);
			this.ultraButton6.Name = "ultraButton6";
			this.ultraButton6.Size = new System.Drawing.Size(104, 24);
			this.ultraButton6.TabIndex = 18;
			this.ultraButton6.Text = "Factory Defaults";
			this.ultraButton6.Click += new System.EventHandler(this.ultraButton6_Click);
			//
			// IPSelection
			//
			this.IPSelection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.IPSelection.Location = new System.Drawing.Point(155, 14);
			this.IPSelection.Name = "IPSelection";
			this.IPSelection.Size = new System.Drawing.Size(132, 21);
			this.IPSelection.TabIndex = 10;
			this.IPSelection.SelectedIndexChanged += new System.EventHandler(this.IPSelection_SelectedIndexChanged);
			//
			// ultraLabel21
			//
			this.ultraLabel21.AutoSize = true;
			this.ultraLabel21.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel21.Location = new System.Drawing.Point(19, 238);
			this.ultraLabel21.Name = "ultraLabel21";
			this.ultraLabel21.Size = new System.Drawing.Size(93, 13);
			this.ultraLabel21.TabIndex = 33;
			this.ultraLabel21.Text = "TCP Port Number:";
			//
			// PortNumber
			//
			this.PortNumber.Location = new System.Drawing.Point(159, 234);
			this.PortNumber.Name = "PortNumber";
			this.PortNumber.Size = new System.Drawing.Size(40, 20);
			this.PortNumber.TabIndex = 17;
			//
			// groupBox3
			//
			this.groupBox3.BackColor = System.Drawing.Color.Transparent;
			this.groupBox3.Controls.Add(this.IPAddress);
			this.groupBox3.Controls.Add(this.Netmask);
			this.groupBox3.Controls.Add(this.DefaultRouter);
			this.groupBox3.Controls.Add(this.ultraLabel24);
			this.groupBox3.Controls.Add(this.ultraLabel25);
			this.groupBox3.Controls.Add(this.ultraLabel26);
			this.groupBox3.Location = new System.Drawing.Point(3, 50);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(284, 104);
			this.groupBox3.TabIndex = 26;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Use the following TCP/IP settings";
			//
			// IPAddress
			//
			this.IPAddress.BackColor = System.Drawing.SystemColors.Window;
			this.IPAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.IPAddress.Location = new System.Drawing.Point(156, 28);
			this.IPAddress.MinimumSize = new System.Drawing.Size(106, 20);
			this.IPAddress.Name = "IPAddress";
			this.IPAddress.ReadOnly = false;
			this.IPAddress.Size = new System.Drawing.Size(108, 20);
			this.IPAddress.TabIndex = 11;
			this.IPAddress.SizeChanged += new System.EventHandler(this.IPAddress_SizeChanged);
			//
			// Netmask
			//
			this.Netmask.BackColor = System.Drawing.SystemColors.Window;
			this.Netmask.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Netmask.Location = new System.Drawing.Point(156, 52);
			this.Netmask.MinimumSize = new System.Drawing.Size(106, 20);
			this.Netmask.Name = "Netmask";
			this.Netmask.ReadOnly = false;
			this.Netmask.Size = new System.Drawing.Size(108, 20);
			this.Netmask.TabIndex = 12;
			//
			// DefaultRouter
			//
			this.DefaultRouter.BackColor = System.Drawing.SystemColors.Window;
			this.DefaultRouter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.DefaultRouter.Location = new System.Drawing.Point(156, 76);
			this.DefaultRouter.MinimumSize = new System.Drawing.Size(106, 20);
			this.DefaultRouter.Name = "DefaultRouter";
			this.DefaultRouter.ReadOnly = false;
			this.DefaultRouter.Size = new System.Drawing.Size(108, 20);
			this.DefaultRouter.TabIndex = 13;
			//
			// ultraLabel24
			//
			this.ultraLabel24.AutoSize = true;
			this.ultraLabel24.Location = new System.Drawing.Point(16, 76);
			this.ultraLabel24.Name = "ultraLabel24";
			this.ultraLabel24.Size = new System.Drawing.Size(79, 13);
			this.ultraLabel24.TabIndex = 10;
			this.ultraLabel24.Text = "Default Router:";
			//
			// ultraLabel25
			//
			this.ultraLabel25.AutoSize = true;
			this.ultraLabel25.Location = new System.Drawing.Point(16, 52);
			this.ultraLabel25.Name = "ultraLabel25";
			this.ultraLabel25.Size = new System.Drawing.Size(73, 13);
			this.ultraLabel25.TabIndex = 9;
			this.ultraLabel25.Text = "Subnet Mask:";
			//
			// ultraLabel26
			//
			this.ultraLabel26.AutoSize = true;
			this.ultraLabel26.Location = new System.Drawing.Point(16, 28);
			this.ultraLabel26.Name = "ultraLabel26";
			this.ultraLabel26.Size = new System.Drawing.Size(61, 13);
			this.ultraLabel26.TabIndex = 8;
			this.ultraLabel26.Text = "IP Address:";
			//
			// ultraLabel23
			//
			this.ultraLabel23.AutoSize = true;
			this.ultraLabel23.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel23.Location = new System.Drawing.Point(7, 18);
			this.ultraLabel23.Name = "ultraLabel23";
			this.ultraLabel23.Size = new System.Drawing.Size(116, 13);
			this.ultraLabel23.TabIndex = 27;
			this.ultraLabel23.Text = "IP Assignment Method:";
			//
			// ultraLabel18
			//
			this.ultraLabel18.AutoSize = true;
			this.ultraLabel18.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel18.Location = new System.Drawing.Point(19, 214);
			this.ultraLabel18.Name = "ultraLabel18";
			this.ultraLabel18.Size = new System.Drawing.Size(93, 13);
			this.ultraLabel18.TabIndex = 30;
			this.ultraLabel18.Text = "Secondary WINS:";
			//
			// ultraLabel19
			//
			this.ultraLabel19.AutoSize = true;
			this.ultraLabel19.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel19.Location = new System.Drawing.Point(19, 190);
			this.ultraLabel19.Name = "ultraLabel19";
			this.ultraLabel19.Size = new System.Drawing.Size(76, 13);
			this.ultraLabel19.TabIndex = 29;
			this.ultraLabel19.Text = "Primary WINS:";
			//
			// SecondaryWINSServer
			//
			this.SecondaryWINSServer.Location = new System.Drawing.Point(159, 210);
			this.SecondaryWINSServer.Name = "SecondaryWINSServer";
			this.SecondaryWINSServer.Size = new System.Drawing.Size(108, 20);
			this.SecondaryWINSServer.TabIndex = 16;
			//
			// PrimaryWINSServer
			//
			this.PrimaryWINSServer.Location = new System.Drawing.Point(159, 186);
			this.PrimaryWINSServer.Name = "PrimaryWINSServer";
			this.PrimaryWINSServer.Size = new System.Drawing.Size(108, 20);
			this.PrimaryWINSServer.TabIndex = 15;
			//
			// ultraLabel20
			//
			this.ultraLabel20.AutoSize = true;
			this.ultraLabel20.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel20.Location = new System.Drawing.Point(19, 166);
			this.ultraLabel20.Name = "ultraLabel20";
			this.ultraLabel20.Size = new System.Drawing.Size(72, 13);
			this.ultraLabel20.TabIndex = 28;
			this.ultraLabel20.Text = "Name Server:";
			//
			// tabPage3
			//
			this.tabPage3.Controls.Add(this.SNMPAuthenticationFailureTrap);
			this.tabPage3.Controls.Add(this.ultraLabel22);
			this.tabPage3.Controls.Add(this.ultraButton7);
			this.tabPage3.Controls.Add(this.SNMPReadWriteCommunity);
			this.tabPage3.Controls.Add(this.ultraLabel48);
			this.tabPage3.Controls.Add(this.ultraLabel50);
			this.tabPage3.Controls.Add(this.SNMPReadCommunity);
			this.tabPage3.Controls.Add(this.tabControl2);
			this.tabPage3.Location = new System.Drawing.Point(4, 22);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Size = new System.Drawing.Size(319, 312);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "SNMP";
			this.tabPage3.UseVisualStyleBackColor = true;
			//
			// SNMPAuthenticationFailureTrap
			//
			this.SNMPAuthenticationFailureTrap.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.SNMPAuthenticationFailureTrap.Items.AddRange(new object[] {
            "DISABLE",
            "ENABLE"});
			this.SNMPAuthenticationFailureTrap.Location = new System.Drawing.Point(189, 62);
			this.SNMPAuthenticationFailureTrap.Name = "SNMPAuthenticationFailureTrap";
			this.SNMPAuthenticationFailureTrap.Size = new System.Drawing.Size(104, 21);
			this.SNMPAuthenticationFailureTrap.TabIndex = 22;
			//
			// ultraLabel22
			//
			this.ultraLabel22.AutoSize = true;
			this.ultraLabel22.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel22.Location = new System.Drawing.Point(9, 66);
			this.ultraLabel22.Name = "ultraLabel22";
			this.ultraLabel22.Size = new System.Drawing.Size(135, 13);
			this.ultraLabel22.TabIndex = 92;
			this.ultraLabel22.Text = "Authentification failure trap:";
			//
			// ultraButton7
			//
			this.ultraButton7.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ultraButton7.Location = new System.Drawing.Point(189, 281);
			this.ultraButton7.Name = "ultraButton7";
			this.ultraButton7.Size = new System.Drawing.Size(104, 24);
			this.ultraButton7.TabIndex = 69;
			this.ultraButton7.Text = "Factory Defaults";
			this.ultraButton7.Click += new System.EventHandler(this.ultraButton7_Click);
			//
			// SNMPReadWriteCommunity
			//
			this.SNMPReadWriteCommunity.Location = new System.Drawing.Point(189, 38);
			this.SNMPReadWriteCommunity.Name = "SNMPReadWriteCommunity";
			this.SNMPReadWriteCommunity.Size = new System.Drawing.Size(104, 20);
			this.SNMPReadWriteCommunity.TabIndex = 21;
			//
			// ultraLabel48
			//
			this.ultraLabel48.AutoSize = true;
			this.ultraLabel48.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel48.Location = new System.Drawing.Point(9, 42);
			this.ultraLabel48.Name = "ultraLabel48";
			this.ultraLabel48.Size = new System.Drawing.Size(88, 13);
			this.ultraLabel48.TabIndex = 87;
			this.ultraLabel48.Text = "Write community:";
			//
			// ultraLabel50
			//
			this.ultraLabel50.AutoSize = true;
			this.ultraLabel50.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel50.Location = new System.Drawing.Point(9, 18);
			this.ultraLabel50.Name = "ultraLabel50";
			this.ultraLabel50.Size = new System.Drawing.Size(86, 13);
			this.ultraLabel50.TabIndex = 86;
			this.ultraLabel50.Text = "Read community";
			//
			// SNMPReadCommunity
			//
			this.SNMPReadCommunity.Location = new System.Drawing.Point(189, 14);
			this.SNMPReadCommunity.Name = "SNMPReadCommunity";
			this.SNMPReadCommunity.Size = new System.Drawing.Size(104, 20);
			this.SNMPReadCommunity.TabIndex = 20;
			//
			// tabControl2
			//
			this.tabControl2.Controls.Add(this.tabPage6);
			this.tabControl2.Controls.Add(this.tabPage7);
			this.tabControl2.Controls.Add(this.tabPage8);
			this.tabControl2.Controls.Add(this.tabPage9);
			this.tabControl2.Location = new System.Drawing.Point(5, 91);
			this.tabControl2.Name = "tabControl2";
			this.tabControl2.SelectedIndex = 0;
			this.tabControl2.Size = new System.Drawing.Size(311, 184);
			this.tabControl2.TabIndex = 23;
			//
			// tabPage6
			//
			this.tabPage6.BackColor = System.Drawing.SystemColors.Control;
			this.tabPage6.Controls.Add(this.TrapAddress1GroupBox);
			this.tabPage6.Controls.Add(this.TrapFriendlyName);
			this.tabPage6.Controls.Add(this.TrapCommunity);
			this.tabPage6.Controls.Add(this.TrapPort);
			this.tabPage6.Controls.Add(this.ultraLabel30);
			this.tabPage6.Controls.Add(this.ultraLabel29);
			this.tabPage6.Controls.Add(this.ultraLabel28);
			this.tabPage6.Controls.Add(this.TrapEnableStatus);
			this.tabPage6.Controls.Add(this.ultraLabel47);
			this.tabPage6.Location = new System.Drawing.Point(4, 22);
			this.tabPage6.Name = "tabPage6";
			this.tabPage6.Size = new System.Drawing.Size(303, 158);
			this.tabPage6.TabIndex = 0;
			this.tabPage6.Text = "Address 1";
			//
			// TrapAddress1GroupBox
			//
			this.TrapAddress1GroupBox.Controls.Add(this.IPv4TrapAddress1IpAddressControl);
			this.TrapAddress1GroupBox.Controls.Add(this.IPv6TrapAddress1TextBox);
			this.TrapAddress1GroupBox.Controls.Add(this.IPv61RadioButton);
			this.TrapAddress1GroupBox.Controls.Add(this.IPv41RadioButton);
			this.TrapAddress1GroupBox.Location = new System.Drawing.Point(2, 32);
			this.TrapAddress1GroupBox.Name = "TrapAddress1GroupBox";
			this.TrapAddress1GroupBox.Size = new System.Drawing.Size(297, 50);
			this.TrapAddress1GroupBox.TabIndex = 110;
			this.TrapAddress1GroupBox.TabStop = false;
			this.TrapAddress1GroupBox.Text = "Trap address:";
			//
			// IPv4TrapAddress1IpAddressControl
			//
			this.IPv4TrapAddress1IpAddressControl.BackColor = System.Drawing.SystemColors.Window;
			this.IPv4TrapAddress1IpAddressControl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.IPv4TrapAddress1IpAddressControl.Location = new System.Drawing.Point(170, 18);
			this.IPv4TrapAddress1IpAddressControl.MinimumSize = new System.Drawing.Size(108, 20);
			this.IPv4TrapAddress1IpAddressControl.Name = "IPv4TrapAddress1IpAddressControl";
			this.IPv4TrapAddress1IpAddressControl.ReadOnly = false;
			this.IPv4TrapAddress1IpAddressControl.Size = new System.Drawing.Size(112, 21);
			this.IPv4TrapAddress1IpAddressControl.TabIndex = 2;
			this.IPv4TrapAddress1IpAddressControl.Validated += new System.EventHandler(this.TrapAddress1_Validated);
			this.IPv4TrapAddress1IpAddressControl.Validating += new System.ComponentModel.CancelEventHandler(this.IPv4Address_Validating);
			//
			// IPv6TrapAddress1TextBox
			//
			this.IPv6TrapAddress1TextBox.Location = new System.Drawing.Point(54, 19);
			this.IPv6TrapAddress1TextBox.Name = "IPv6TrapAddress1TextBox";
			this.IPv6TrapAddress1TextBox.Size = new System.Drawing.Size(228, 20);
			this.IPv6TrapAddress1TextBox.TabIndex = 33;
			this.IPv6TrapAddress1TextBox.Validated += new System.EventHandler(this.TrapAddress1_Validated);
			this.IPv6TrapAddress1TextBox.Validating += new System.ComponentModel.CancelEventHandler(this.IPv6AddressWithoutPrefix_Validating);
			//
			// IPv61RadioButton
			//
			this.IPv61RadioButton.AutoSize = true;
			this.IPv61RadioButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.IPv61RadioButton.Location = new System.Drawing.Point(9, 32);
			this.IPv61RadioButton.Name = "IPv61RadioButton";
			this.IPv61RadioButton.Size = new System.Drawing.Size(47, 17);
			this.IPv61RadioButton.TabIndex = 1;
			this.IPv61RadioButton.TabStop = true;
			this.IPv61RadioButton.Text = "IPv6";
			this.IPv61RadioButton.UseVisualStyleBackColor = true;
			this.IPv61RadioButton.CheckedChanged += new System.EventHandler(this.IPv61RadioButton_CheckedChanged);
			//
			// IPv41RadioButton
			//
			this.IPv41RadioButton.AutoSize = true;
			this.IPv41RadioButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.IPv41RadioButton.Location = new System.Drawing.Point(9, 14);
			this.IPv41RadioButton.Name = "IPv41RadioButton";
			this.IPv41RadioButton.Size = new System.Drawing.Size(47, 17);
			this.IPv41RadioButton.TabIndex = 0;
			this.IPv41RadioButton.TabStop = true;
			this.IPv41RadioButton.Text = "IPv4";
			this.IPv41RadioButton.UseVisualStyleBackColor = true;
			this.IPv41RadioButton.CheckedChanged += new System.EventHandler(this.IPv41RadioButton_CheckedChanged);
			//
			// TrapFriendlyName
			//
			this.TrapFriendlyName.Location = new System.Drawing.Point(176, 132);
			this.TrapFriendlyName.Name = "TrapFriendlyName";
			this.TrapFriendlyName.Size = new System.Drawing.Size(108, 20);
			this.TrapFriendlyName.TabIndex = 34;
			//
			// TrapCommunity
			//
			this.TrapCommunity.Location = new System.Drawing.Point(176, 108);
			this.TrapCommunity.Name = "TrapCommunity";
			this.TrapCommunity.Size = new System.Drawing.Size(108, 20);
			this.TrapCommunity.TabIndex = 33;
			//
			// TrapPort
			//
			this.TrapPort.Location = new System.Drawing.Point(176, 84);
			this.TrapPort.Name = "TrapPort";
			this.TrapPort.Size = new System.Drawing.Size(108, 20);
			this.TrapPort.TabIndex = 32;
			//
			// ultraLabel30
			//
			this.ultraLabel30.AutoSize = true;
			this.ultraLabel30.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel30.Location = new System.Drawing.Point(8, 137);
			this.ultraLabel30.Name = "ultraLabel30";
			this.ultraLabel30.Size = new System.Drawing.Size(75, 13);
			this.ultraLabel30.TabIndex = 100;
			this.ultraLabel30.Text = "Friendly name:";
			//
			// ultraLabel29
			//
			this.ultraLabel29.AutoSize = true;
			this.ultraLabel29.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel29.Location = new System.Drawing.Point(8, 111);
			this.ultraLabel29.Name = "ultraLabel29";
			this.ultraLabel29.Size = new System.Drawing.Size(85, 13);
			this.ultraLabel29.TabIndex = 99;
			this.ultraLabel29.Text = "Trap community:";
			//
			// ultraLabel28
			//
			this.ultraLabel28.AutoSize = true;
			this.ultraLabel28.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel28.Location = new System.Drawing.Point(8, 87);
			this.ultraLabel28.Name = "ultraLabel28";
			this.ultraLabel28.Size = new System.Drawing.Size(53, 13);
			this.ultraLabel28.TabIndex = 98;
			this.ultraLabel28.Text = "Trap port:";
			//
			// TrapEnableStatus
			//
			this.TrapEnableStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.TrapEnableStatus.Items.AddRange(new object[] {
            "deleted",
            "enabled",
            "disabled"});
			this.TrapEnableStatus.Location = new System.Drawing.Point(176, 9);
			this.TrapEnableStatus.Name = "TrapEnableStatus";
			this.TrapEnableStatus.Size = new System.Drawing.Size(108, 21);
			this.TrapEnableStatus.TabIndex = 30;
			//
			// ultraLabel47
			//
			this.ultraLabel47.AutoSize = true;
			this.ultraLabel47.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel47.Location = new System.Drawing.Point(8, 12);
			this.ultraLabel47.Name = "ultraLabel47";
			this.ultraLabel47.Size = new System.Drawing.Size(98, 13);
			this.ultraLabel47.TabIndex = 95;
			this.ultraLabel47.Text = "Trap enable status:";
			//
			// tabPage7
			//
			this.tabPage7.BackColor = System.Drawing.Color.Transparent;
			this.tabPage7.Controls.Add(this.TrapAddress2GroupBox);
			this.tabPage7.Controls.Add(this.ultraTextEditor1);
			this.tabPage7.Controls.Add(this.ultraTextEditor2);
			this.tabPage7.Controls.Add(this.ultraTextEditor3);
			this.tabPage7.Controls.Add(this.ultraLabel32);
			this.tabPage7.Controls.Add(this.ultraLabel33);
			this.tabPage7.Controls.Add(this.ultraLabel34);
			this.tabPage7.Controls.Add(this.comboBox1);
			this.tabPage7.Controls.Add(this.ultraLabel36);
			this.tabPage7.Location = new System.Drawing.Point(4, 22);
			this.tabPage7.Name = "tabPage7";
			this.tabPage7.Size = new System.Drawing.Size(303, 158);
			this.tabPage7.TabIndex = 1;
			this.tabPage7.Text = "Address 2";
			this.tabPage7.Visible = false;
			//
			// TrapAddress2GroupBox
			//
			this.TrapAddress2GroupBox.Controls.Add(this.IPv4TrapAddress2IpAddressControl);
			this.TrapAddress2GroupBox.Controls.Add(this.IPv6TrapAddress2TextBox);
			this.TrapAddress2GroupBox.Controls.Add(this.IPv62RadioButton);
			this.TrapAddress2GroupBox.Controls.Add(this.IPv42RadioButton);
			this.TrapAddress2GroupBox.Location = new System.Drawing.Point(2, 32);
			this.TrapAddress2GroupBox.Name = "TrapAddress2GroupBox";
			this.TrapAddress2GroupBox.Size = new System.Drawing.Size(297, 50);
			this.TrapAddress2GroupBox.TabIndex = 112;
			this.TrapAddress2GroupBox.TabStop = false;
			this.TrapAddress2GroupBox.Text = "Trap address:";
			//
			// IPv4TrapAddress2IpAddressControl
			//
			this.IPv4TrapAddress2IpAddressControl.BackColor = System.Drawing.SystemColors.Window;
			this.IPv4TrapAddress2IpAddressControl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.IPv4TrapAddress2IpAddressControl.Location = new System.Drawing.Point(170, 18);
			this.IPv4TrapAddress2IpAddressControl.MinimumSize = new System.Drawing.Size(108, 20);
			this.IPv4TrapAddress2IpAddressControl.Name = "IPv4TrapAddress2IpAddressControl";
			this.IPv4TrapAddress2IpAddressControl.ReadOnly = false;
			this.IPv4TrapAddress2IpAddressControl.Size = new System.Drawing.Size(112, 21);
			this.IPv4TrapAddress2IpAddressControl.TabIndex = 2;
			this.IPv4TrapAddress2IpAddressControl.Validated += new System.EventHandler(this.TrapAddress2_Validated);
			this.IPv4TrapAddress2IpAddressControl.Validating += new System.ComponentModel.CancelEventHandler(this.IPv4Address_Validating);
			//
			// IPv6TrapAddress2TextBox
			//
			this.IPv6TrapAddress2TextBox.Location = new System.Drawing.Point(54, 19);
			this.IPv6TrapAddress2TextBox.Name = "IPv6TrapAddress2TextBox";
			this.IPv6TrapAddress2TextBox.Size = new System.Drawing.Size(228, 20);
			this.IPv6TrapAddress2TextBox.TabIndex = 33;
			this.IPv6TrapAddress2TextBox.Validated += new System.EventHandler(this.TrapAddress2_Validated);
			this.IPv6TrapAddress2TextBox.Validating += new System.ComponentModel.CancelEventHandler(this.IPv6AddressWithoutPrefix_Validating);
			//
			// IPv62RadioButton
			//
			this.IPv62RadioButton.AutoSize = true;
			this.IPv62RadioButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.IPv62RadioButton.Location = new System.Drawing.Point(9, 32);
			this.IPv62RadioButton.Name = "IPv62RadioButton";
			this.IPv62RadioButton.Size = new System.Drawing.Size(47, 17);
			this.IPv62RadioButton.TabIndex = 1;
			this.IPv62RadioButton.TabStop = true;
			this.IPv62RadioButton.Text = "IPv6";
			this.IPv62RadioButton.UseVisualStyleBackColor = true;
			this.IPv62RadioButton.CheckedChanged += new System.EventHandler(this.IPv62RadioButton_CheckedChanged);
			//
			// IPv42RadioButton
			//
			this.IPv42RadioButton.AutoSize = true;
			this.IPv42RadioButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.IPv42RadioButton.Location = new System.Drawing.Point(9, 14);
			this.IPv42RadioButton.Name = "IPv42RadioButton";
			this.IPv42RadioButton.Size = new System.Drawing.Size(47, 17);
			this.IPv42RadioButton.TabIndex = 0;
			this.IPv42RadioButton.TabStop = true;
			this.IPv42RadioButton.Text = "IPv4";
			this.IPv42RadioButton.UseVisualStyleBackColor = true;
			this.IPv42RadioButton.CheckedChanged += new System.EventHandler(this.IPv42RadioButton_CheckedChanged);
			//
			// ultraTextEditor1
			//
			this.ultraTextEditor1.Location = new System.Drawing.Point(176, 132);
			this.ultraTextEditor1.Name = "ultraTextEditor1";
			this.ultraTextEditor1.Size = new System.Drawing.Size(108, 20);
			this.ultraTextEditor1.TabIndex = 44;
			//
			// ultraTextEditor2
			//
			this.ultraTextEditor2.Location = new System.Drawing.Point(176, 108);
			this.ultraTextEditor2.Name = "ultraTextEditor2";
			this.ultraTextEditor2.Size = new System.Drawing.Size(108, 20);
			this.ultraTextEditor2.TabIndex = 43;
			//
			// ultraTextEditor3
			//
			this.ultraTextEditor3.Location = new System.Drawing.Point(176, 84);
			this.ultraTextEditor3.Name = "ultraTextEditor3";
			this.ultraTextEditor3.Size = new System.Drawing.Size(108, 20);
			this.ultraTextEditor3.TabIndex = 42;
			//
			// ultraLabel32
			//
			this.ultraLabel32.AutoSize = true;
			this.ultraLabel32.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel32.Location = new System.Drawing.Point(8, 137);
			this.ultraLabel32.Name = "ultraLabel32";
			this.ultraLabel32.Size = new System.Drawing.Size(75, 13);
			this.ultraLabel32.TabIndex = 111;
			this.ultraLabel32.Text = "Friendly name:";
			//
			// ultraLabel33
			//
			this.ultraLabel33.AutoSize = true;
			this.ultraLabel33.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel33.Location = new System.Drawing.Point(8, 111);
			this.ultraLabel33.Name = "ultraLabel33";
			this.ultraLabel33.Size = new System.Drawing.Size(85, 13);
			this.ultraLabel33.TabIndex = 110;
			this.ultraLabel33.Text = "Trap community:";
			//
			// ultraLabel34
			//
			this.ultraLabel34.AutoSize = true;
			this.ultraLabel34.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel34.Location = new System.Drawing.Point(8, 87);
			this.ultraLabel34.Name = "ultraLabel34";
			this.ultraLabel34.Size = new System.Drawing.Size(53, 13);
			this.ultraLabel34.TabIndex = 109;
			this.ultraLabel34.Text = "Trap port:";
			//
			// comboBox1
			//
			this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox1.Items.AddRange(new object[] {
            "deleted",
            "enabled",
            "disabled"});
			this.comboBox1.Location = new System.Drawing.Point(176, 9);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(108, 21);
			this.comboBox1.TabIndex = 40;
			//
			// ultraLabel36
			//
			this.ultraLabel36.AutoSize = true;
			this.ultraLabel36.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel36.Location = new System.Drawing.Point(8, 12);
			this.ultraLabel36.Name = "ultraLabel36";
			this.ultraLabel36.Size = new System.Drawing.Size(98, 13);
			this.ultraLabel36.TabIndex = 106;
			this.ultraLabel36.Text = "Trap enable status:";
			//
			// tabPage8
			//
			this.tabPage8.BackColor = System.Drawing.Color.Transparent;
			this.tabPage8.Controls.Add(this.TrappAddress3GroupBox);
			this.tabPage8.Controls.Add(this.ultraTextEditor5);
			this.tabPage8.Controls.Add(this.ultraTextEditor6);
			this.tabPage8.Controls.Add(this.ultraTextEditor7);
			this.tabPage8.Controls.Add(this.ultraLabel37);
			this.tabPage8.Controls.Add(this.ultraLabel38);
			this.tabPage8.Controls.Add(this.ultraLabel39);
			this.tabPage8.Controls.Add(this.comboBox2);
			this.tabPage8.Controls.Add(this.ultraLabel41);
			this.tabPage8.Location = new System.Drawing.Point(4, 22);
			this.tabPage8.Name = "tabPage8";
			this.tabPage8.Size = new System.Drawing.Size(303, 158);
			this.tabPage8.TabIndex = 2;
			this.tabPage8.Text = "Address 3";
			this.tabPage8.Visible = false;
			//
			// TrappAddress3GroupBox
			//
			this.TrappAddress3GroupBox.Controls.Add(this.IPv4TrapAddress3IpAddressControl);
			this.TrappAddress3GroupBox.Controls.Add(this.IPv6TrapAddress3TextBox);
			this.TrappAddress3GroupBox.Controls.Add(this.IPv63RadioButton);
			this.TrappAddress3GroupBox.Controls.Add(this.IPv43RadioButton);
			this.TrappAddress3GroupBox.Location = new System.Drawing.Point(2, 32);
			this.TrappAddress3GroupBox.Name = "TrappAddress3GroupBox";
			this.TrappAddress3GroupBox.Size = new System.Drawing.Size(297, 50);
			this.TrappAddress3GroupBox.TabIndex = 113;
			this.TrappAddress3GroupBox.TabStop = false;
			this.TrappAddress3GroupBox.Text = "Trap address:";
			//
			// IPv4TrapAddress3IpAddressControl
			//
			this.IPv4TrapAddress3IpAddressControl.BackColor = System.Drawing.SystemColors.Window;
			this.IPv4TrapAddress3IpAddressControl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.IPv4TrapAddress3IpAddressControl.Location = new System.Drawing.Point(170, 18);
			this.IPv4TrapAddress3IpAddressControl.MinimumSize = new System.Drawing.Size(108, 20);
			this.IPv4TrapAddress3IpAddressControl.Name = "IPv4TrapAddress3IpAddressControl";
			this.IPv4TrapAddress3IpAddressControl.ReadOnly = false;
			this.IPv4TrapAddress3IpAddressControl.Size = new System.Drawing.Size(112, 21);
			this.IPv4TrapAddress3IpAddressControl.TabIndex = 2;
			this.IPv4TrapAddress3IpAddressControl.Validated += new System.EventHandler(this.TrapAddress3_Validated);
			this.IPv4TrapAddress3IpAddressControl.Validating += new System.ComponentModel.CancelEventHandler(this.IPv4Address_Validating);
			//
			// IPv6TrapAddress3TextBox
			//
			this.IPv6TrapAddress3TextBox.Location = new System.Drawing.Point(54, 19);
			this.IPv6TrapAddress3TextBox.Name = "IPv6TrapAddress3TextBox";
			this.IPv6TrapAddress3TextBox.Size = new System.Drawing.Size(228, 20);
			this.IPv6TrapAddress3TextBox.TabIndex = 33;
			this.IPv6TrapAddress3TextBox.Validated += new System.EventHandler(this.TrapAddress3_Validated);
			this.IPv6TrapAddress3TextBox.Validating += new System.ComponentModel.CancelEventHandler(this.IPv6AddressWithoutPrefix_Validating);
			//
			// IPv63RadioButton
			//
			this.IPv63RadioButton.AutoSize = true;
			this.IPv63RadioButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.IPv63RadioButton.Location = new System.Drawing.Point(9, 32);
			this.IPv63RadioButton.Name = "IPv63RadioButton";
			this.IPv63RadioButton.Size = new System.Drawing.Size(47, 17);
			this.IPv63RadioButton.TabIndex = 1;
			this.IPv63RadioButton.TabStop = true;
			this.IPv63RadioButton.Text = "IPv6";
			this.IPv63RadioButton.UseVisualStyleBackColor = true;
			this.IPv63RadioButton.CheckedChanged += new System.EventHandler(this.IPv63RadioButton_CheckedChanged);
			//
			// IPv43RadioButton
			//
			this.IPv43RadioButton.AutoSize = true;
			this.IPv43RadioButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.IPv43RadioButton.Location = new System.Drawing.Point(9, 14);
			this.IPv43RadioButton.Name = "IPv43RadioButton";
			this.IPv43RadioButton.Size = new System.Drawing.Size(47, 17);
			this.IPv43RadioButton.TabIndex = 0;
			this.IPv43RadioButton.TabStop = true;
			this.IPv43RadioButton.Text = "IPv4";
			this.IPv43RadioButton.UseVisualStyleBackColor = true;
			this.IPv43RadioButton.CheckedChanged += new System.EventHandler(this.IPv43RadioButton_CheckedChanged);
			//
			// ultraTextEditor5
			//
			this.ultraTextEditor5.Location = new System.Drawing.Point(176, 132);
			this.ultraTextEditor5.Name = "ultraTextEditor5";
			this.ultraTextEditor5.Size = new System.Drawing.Size(108, 20);
			this.ultraTextEditor5.TabIndex = 54;
			//
			// ultraTextEditor6
			//
			this.ultraTextEditor6.Location = new System.Drawing.Point(176, 108);
			this.ultraTextEditor6.Name = "ultraTextEditor6";
			this.ultraTextEditor6.Size = new System.Drawing.Size(108, 20);
			this.ultraTextEditor6.TabIndex = 53;
			//
			// ultraTextEditor7
			//
			this.ultraTextEditor7.Location = new System.Drawing.Point(176, 84);
			this.ultraTextEditor7.Name = "ultraTextEditor7";
			this.ultraTextEditor7.Size = new System.Drawing.Size(108, 20);
			this.ultraTextEditor7.TabIndex = 52;
			//
			// ultraLabel37
			//
			this.ultraLabel37.AutoSize = true;
			this.ultraLabel37.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel37.Location = new System.Drawing.Point(8, 137);
			this.ultraLabel37.Name = "ultraLabel37";
			this.ultraLabel37.Size = new System.Drawing.Size(75, 13);
			this.ultraLabel37.TabIndex = 102;
			this.ultraLabel37.Text = "Friendly name:";
			//
			// ultraLabel38
			//
			this.ultraLabel38.AutoSize = true;
			this.ultraLabel38.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel38.Location = new System.Drawing.Point(8, 111);
			this.ultraLabel38.Name = "ultraLabel38";
			this.ultraLabel38.Size = new System.Drawing.Size(85, 13);
			this.ultraLabel38.TabIndex = 101;
			this.ultraLabel38.Text = "Trap community:";
			//
			// ultraLabel39
			//
			this.ultraLabel39.AutoSize = true;
			this.ultraLabel39.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel39.Location = new System.Drawing.Point(8, 87);
			this.ultraLabel39.Name = "ultraLabel39";
			this.ultraLabel39.Size = new System.Drawing.Size(53, 13);
			this.ultraLabel39.TabIndex = 100;
			this.ultraLabel39.Text = "Trap port:";
			//
			// comboBox2
			//
			this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox2.Items.AddRange(new object[] {
            "deleted",
            "enabled",
            "disabled"});
			this.comboBox2.Location = new System.Drawing.Point(176, 9);
			this.comboBox2.Name = "comboBox2";
			this.comboBox2.Size = new System.Drawing.Size(108, 21);
			this.comboBox2.TabIndex = 50;
			//
			// ultraLabel41
			//
			this.ultraLabel41.AutoSize = true;
			this.ultraLabel41.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel41.Location = new System.Drawing.Point(8, 12);
			this.ultraLabel41.Name = "ultraLabel41";
			this.ultraLabel41.Size = new System.Drawing.Size(98, 13);
			this.ultraLabel41.TabIndex = 97;
			this.ultraLabel41.Text = "Trap enable status:";
			//
			// tabPage9
			//
			this.tabPage9.BackColor = System.Drawing.Color.Transparent;
			this.tabPage9.Controls.Add(this.TrapAddress4GroupBox);
			this.tabPage9.Controls.Add(this.ultraTextEditor9);
			this.tabPage9.Controls.Add(this.ultraTextEditor10);
			this.tabPage9.Controls.Add(this.ultraTextEditor11);
			this.tabPage9.Controls.Add(this.ultraLabel42);
			this.tabPage9.Controls.Add(this.ultraLabel43);
			this.tabPage9.Controls.Add(this.ultraLabel44);
			this.tabPage9.Controls.Add(this.comboBox3);
			this.tabPage9.Controls.Add(this.ultraLabel46);
			this.tabPage9.Location = new System.Drawing.Point(4, 22);
			this.tabPage9.Name = "tabPage9";
			this.tabPage9.Size = new System.Drawing.Size(303, 158);
			this.tabPage9.TabIndex = 3;
			this.tabPage9.Text = "Address 4";
			this.tabPage9.Visible = false;
			//
			// TrapAddress4GroupBox
			//
			this.TrapAddress4GroupBox.Controls.Add(this.IPv4TrapAddress4IpAddressControl);
			this.TrapAddress4GroupBox.Controls.Add(this.IPv6TrapAddress4TextBox);
			this.TrapAddress4GroupBox.Controls.Add(this.IPv64RadioButton);
			this.TrapAddress4GroupBox.Controls.Add(this.IPv44RadioButton);
			this.TrapAddress4GroupBox.Location = new System.Drawing.Point(2, 32);
			this.TrapAddress4GroupBox.Name = "TrapAddress4GroupBox";
			this.TrapAddress4GroupBox.Size = new System.Drawing.Size(297, 50);
			this.TrapAddress4GroupBox.TabIndex = 111;
			this.TrapAddress4GroupBox.TabStop = false;
			this.TrapAddress4GroupBox.Text = "Trap address:";
			//
			// IPv4TrapAddress4IpAddressControl
			//
			this.IPv4TrapAddress4IpAddressControl.BackColor = System.Drawing.SystemColors.Window;
			this.IPv4TrapAddress4IpAddressControl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.IPv4TrapAddress4IpAddressControl.Location = new System.Drawing.Point(170, 18);
			this.IPv4TrapAddress4IpAddressControl.MinimumSize = new System.Drawing.Size(108, 20);
			this.IPv4TrapAddress4IpAddressControl.Name = "IPv4TrapAddress4IpAddressControl";
			this.IPv4TrapAddress4IpAddressControl.ReadOnly = false;
			this.IPv4TrapAddress4IpAddressControl.Size = new System.Drawing.Size(112, 21);
			this.IPv4TrapAddress4IpAddressControl.TabIndex = 2;
			this.IPv4TrapAddress4IpAddressControl.Validated += new System.EventHandler(this.TrapAddress4_Validated);
			this.IPv4TrapAddress4IpAddressControl.Validating += new System.ComponentModel.CancelEventHandler(this.IPv4Address_Validating);
			//
			// IPv6TrapAddress4TextBox
			//
			this.IPv6TrapAddress4TextBox.Location = new System.Drawing.Point(57, 19);
			this.IPv6TrapAddress4TextBox.Name = "IPv6TrapAddress4TextBox";
			this.IPv6TrapAddress4TextBox.Size = new System.Drawing.Size(228, 20);
			this.IPv6TrapAddress4TextBox.TabIndex = 33;
			this.IPv6TrapAddress4TextBox.Validated += new System.EventHandler(this.TrapAddress4_Validated);
			this.IPv6TrapAddress4TextBox.Validating += new System.ComponentModel.CancelEventHandler(this.IPv6AddressWithoutPrefix_Validating);
			//
			// IPv64RadioButton
			//
			this.IPv64RadioButton.AutoSize = true;
			this.IPv64RadioButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.IPv64RadioButton.Location = new System.Drawing.Point(9, 32);
			this.IPv64RadioButton.Name = "IPv64RadioButton";
			this.IPv64RadioButton.Size = new System.Drawing.Size(47, 17);
			this.IPv64RadioButton.TabIndex = 1;
			this.IPv64RadioButton.TabStop = true;
			this.IPv64RadioButton.Text = "IPv6";
			this.IPv64RadioButton.UseVisualStyleBackColor = true;
			this.IPv64RadioButton.CheckedChanged += new System.EventHandler(this.IPv64RadioButton_CheckedChanged);
			//
			// IPv44RadioButton
			//
			this.IPv44RadioButton.AutoSize = true;
			this.IPv44RadioButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.IPv44RadioButton.Location = new System.Drawing.Point(9, 14);
			this.IPv44RadioButton.Name = "IPv44RadioButton";
			this.IPv44RadioButton.Size = new System.Drawing.Size(47, 17);
			this.IPv44RadioButton.TabIndex = 0;
			this.IPv44RadioButton.TabStop = true;
			this.IPv44RadioButton.Text = "IPv4";
			this.IPv44RadioButton.UseVisualStyleBackColor = true;
			this.IPv44RadioButton.CheckedChanged += new System.EventHandler(this.IPv44RadioButton_CheckedChanged);
			//
			// ultraTextEditor9
			//
			this.ultraTextEditor9.Location = new System.Drawing.Point(176, 132);
			this.ultraTextEditor9.Name = "ultraTextEditor9";
			this.ultraTextEditor9.Size = new System.Drawing.Size(108, 20);
			this.ultraTextEditor9.TabIndex = 64;
			//
			// ultraTextEditor10
			//
			this.ultraTextEditor10.Location = new System.Drawing.Point(176, 108);
			this.ultraTextEditor10.Name = "ultraTextEditor10";
			this.ultraTextEditor10.Size = new System.Drawing.Size(108, 20);
			this.ultraTextEditor10.TabIndex = 63;
			//
			// ultraTextEditor11
			//
			this.ultraTextEditor11.Location = new System.Drawing.Point(176, 84);
			this.ultraTextEditor11.Name = "ultraTextEditor11";
			this.ultraTextEditor11.Size = new System.Drawing.Size(108, 20);
			this.ultraTextEditor11.TabIndex = 62;
			//
			// ultraLabel42
			//
			this.ultraLabel42.AutoSize = true;
			this.ultraLabel42.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel42.Location = new System.Drawing.Point(8, 137);
			this.ultraLabel42.Name = "ultraLabel42";
			this.ultraLabel42.Size = new System.Drawing.Size(75, 13);
			this.ultraLabel42.TabIndex = 103;
			this.ultraLabel42.Text = "Friendly name:";
			//
			// ultraLabel43
			//
			this.ultraLabel43.AutoSize = true;
			this.ultraLabel43.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel43.Location = new System.Drawing.Point(8, 111);
			this.ultraLabel43.Name = "ultraLabel43";
			this.ultraLabel43.Size = new System.Drawing.Size(85, 13);
			this.ultraLabel43.TabIndex = 102;
			this.ultraLabel43.Text = "Trap community:";
			//
			// ultraLabel44
			//
			this.ultraLabel44.AutoSize = true;
			this.ultraLabel44.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel44.Location = new System.Drawing.Point(8, 87);
			this.ultraLabel44.Name = "ultraLabel44";
			this.ultraLabel44.Size = new System.Drawing.Size(53, 13);
			this.ultraLabel44.TabIndex = 101;
			this.ultraLabel44.Text = "Trap port:";
			//
			// comboBox3
			//
			this.comboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox3.Items.AddRange(new object[] {
            "deleted",
            "enabled",
            "disabled"});
			this.comboBox3.Location = new System.Drawing.Point(176, 9);
			this.comboBox3.Name = "comboBox3";
			this.comboBox3.Size = new System.Drawing.Size(108, 21);
			this.comboBox3.TabIndex = 60;
			//
			// ultraLabel46
			//
			this.ultraLabel46.AutoSize = true;
			this.ultraLabel46.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel46.Location = new System.Drawing.Point(8, 12);
			this.ultraLabel46.Name = "ultraLabel46";
			this.ultraLabel46.Size = new System.Drawing.Size(98, 13);
			this.ultraLabel46.TabIndex = 98;
			this.ultraLabel46.Text = "Trap enable status:";
			//
			// tabPage5
			//
			this.tabPage5.Controls.Add(this.SystemContact);
			this.tabPage5.Controls.Add(this.SystemLocation);
			this.tabPage5.Controls.Add(this.ultraLabel7);
			this.tabPage5.Controls.Add(this.ultraLabel4);
			this.tabPage5.Controls.Add(this.ultraLabel3);
			this.tabPage5.Controls.Add(this.PrinterName);
			this.tabPage5.Controls.Add(this.ultraButton8);
			this.tabPage5.Location = new System.Drawing.Point(4, 22);
			this.tabPage5.Name = "tabPage5";
			this.tabPage5.Size = new System.Drawing.Size(300, 310);
			this.tabPage5.TabIndex = 4;
			this.tabPage5.Text = "Name";
			this.tabPage5.UseVisualStyleBackColor = true;
			//
			// SystemContact
			//
			this.SystemContact.Location = new System.Drawing.Point(115, 92);
			this.SystemContact.Name = "SystemContact";
			this.SystemContact.Size = new System.Drawing.Size(104, 20);
			this.SystemContact.TabIndex = 82;
			//
			// SystemLocation
			//
			this.SystemLocation.Location = new System.Drawing.Point(115, 56);
			this.SystemLocation.Name = "SystemLocation";
			this.SystemLocation.Size = new System.Drawing.Size(104, 20);
			this.SystemLocation.TabIndex = 81;
			//
			// ultraLabel7
			//
			this.ultraLabel7.AutoSize = true;
			this.ultraLabel7.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel7.Location = new System.Drawing.Point(15, 92);
			this.ultraLabel7.Name = "ultraLabel7";
			this.ultraLabel7.Size = new System.Drawing.Size(81, 13);
			this.ultraLabel7.TabIndex = 31;
			this.ultraLabel7.Text = "System Contact";
			//
			// ultraLabel4
			//
			this.ultraLabel4.AutoSize = true;
			this.ultraLabel4.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel4.Location = new System.Drawing.Point(15, 60);
			this.ultraLabel4.Name = "ultraLabel4";
			this.ultraLabel4.Size = new System.Drawing.Size(85, 13);
			this.ultraLabel4.TabIndex = 30;
			this.ultraLabel4.Text = "System Location";
			//
			// ultraLabel3
			//
			this.ultraLabel3.AutoSize = true;
			this.ultraLabel3.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel3.Location = new System.Drawing.Point(15, 24);
			this.ultraLabel3.Name = "ultraLabel3";
			this.ultraLabel3.Size = new System.Drawing.Size(68, 13);
			this.ultraLabel3.TabIndex = 28;
			this.ultraLabel3.Text = "Printer Name";
			//
			// PrinterName
			//
			this.PrinterName.Location = new System.Drawing.Point(115, 20);
			this.PrinterName.Name = "PrinterName";
			this.PrinterName.Size = new System.Drawing.Size(104, 20);
			this.PrinterName.TabIndex = 80;
			//
			// ultraButton8
			//
			this.ultraButton8.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ultraButton8.Location = new System.Drawing.Point(171, 268);
			this.ultraButton8.Name = "ultraButton8";
			this.ultraButton8.Size = new System.Drawing.Size(104, 24);
			this.ultraButton8.TabIndex = 83;
			this.ultraButton8.Text = "Factory Defaults";
			this.ultraButton8.Click += new System.EventHandler(this.ultraButton8_Click);
			//
			// tabPage4
			//
			this.tabPage4.Controls.Add(this.button1);
			this.tabPage4.Controls.Add(this.chkSetupKey);
			this.tabPage4.Controls.Add(this.chkHpJetAdmin);
			this.tabPage4.Location = new System.Drawing.Point(4, 22);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Size = new System.Drawing.Size(300, 310);
			this.tabPage4.TabIndex = 5;
			this.tabPage4.Text = "Options";
			this.tabPage4.UseVisualStyleBackColor = true;
			//
			// button1
			//
			this.button1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button1.Location = new System.Drawing.Point(159, 266);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(104, 24);
			this.button1.TabIndex = 87;
			this.button1.Text = "Factory Defaults";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			//
			// chkSetupKey
			//
			this.chkSetupKey.Location = new System.Drawing.Point(27, 54);
			this.chkSetupKey.Name = "chkSetupKey";
			this.chkSetupKey.Size = new System.Drawing.Size(168, 20);
			this.chkSetupKey.TabIndex = 86;
			this.chkSetupKey.Text = "Setup key enabled";
			this.chkSetupKey.CheckedChanged += new System.EventHandler(this.chkSetupKey_CheckedChanged);
			//
			// chkHpJetAdmin
			//
			this.chkHpJetAdmin.Location = new System.Drawing.Point(27, 22);
			this.chkHpJetAdmin.Name = "chkHpJetAdmin";
			this.chkHpJetAdmin.Size = new System.Drawing.Size(164, 20);
			this.chkHpJetAdmin.TabIndex = 85;
			this.chkHpJetAdmin.Text = "HP Jet Admin support";
			this.chkHpJetAdmin.CheckedChanged += new System.EventHandler(this.chkHpJetAdmin_CheckedChanged);
			//
			// lblNetworkType
			//
			this.lblNetworkType.AutoSize = true;
			this.lblNetworkType.Location = new System.Drawing.Point(33, 269);
			this.lblNetworkType.Name = "lblNetworkType";
			this.lblNetworkType.Size = new System.Drawing.Size(73, 13);
			this.lblNetworkType.TabIndex = 17;
			this.lblNetworkType.Text = "Network type:";
            //
            // NetworkType
            //
            this.NetworkType.AutoSize = true;
            this.NetworkType.Location = new System.Drawing.Point(169, 269);
            this.NetworkType.Name = "NetworkType";
            this.NetworkType.Size = new System.Drawing.Size(67, 13);
            this.NetworkType.TabIndex = 17;
            this.NetworkType.Text = "not available";
            //
            // tabPage10
            //
            this.tabPage10.Controls.Add(this.rbEthernet);
			this.tabPage10.Controls.Add(this.rbWireless);
			this.tabPage10.Controls.Add(this.label8);
			this.tabPage10.Controls.Add(this.label7);
			this.tabPage10.Controls.Add(this.label6);
			this.tabPage10.Controls.Add(this.label3);
			this.tabPage10.Controls.Add(this.label5);
			this.tabPage10.Controls.Add(this.label4);
			this.tabPage10.Location = new System.Drawing.Point(4, 22);
			this.tabPage10.Name = "tabPage10";
			this.tabPage10.Size = new System.Drawing.Size(300, 310);
			this.tabPage10.TabIndex = 6;
			this.tabPage10.Text = "Type";
			this.tabPage10.UseVisualStyleBackColor = true;
			//
			// rbEthernet
			//
			this.rbEthernet.AutoSize = true;
			this.rbEthernet.Location = new System.Drawing.Point(93, 263);
			this.rbEthernet.Name = "rbEthernet";
			this.rbEthernet.Size = new System.Drawing.Size(65, 17);
			this.rbEthernet.TabIndex = 7;
			this.rbEthernet.Text = "Ethernet";
			this.rbEthernet.UseVisualStyleBackColor = true;
			this.rbEthernet.CheckedChanged += new System.EventHandler(this.rbEthernet_CheckedChanged);
			//
			// rbWireless
			//
			this.rbWireless.AutoSize = true;
			this.rbWireless.Checked = true;
			this.rbWireless.Location = new System.Drawing.Point(93, 225);
			this.rbWireless.Name = "rbWireless";
			this.rbWireless.Size = new System.Drawing.Size(101, 17);
			this.rbWireless.TabIndex = 6;
			this.rbWireless.TabStop = true;
			this.rbWireless.Text = "Wireless 802.11";
			this.rbWireless.UseVisualStyleBackColor = true;
			this.rbWireless.CheckedChanged += new System.EventHandler(this.rbWireless_CheckedChanged);
			//
			// label8
			//
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(41, 179);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(77, 13);
			this.label8.TabIndex = 5;
			this.label8.Text = "to add it again.";
			//
			// label7
			//
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(41, 166);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(213, 13);
			this.label7.TabIndex = 4;
			this.label7.Text = "after applying this change and you will have";
			//
			// label6
			//
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(41, 153);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(200, 13);
			this.label6.TabIndex = 3;
			this.label6.Text = "Your printer will be removed from PrintSet";
			//
			// label3
			//
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(41, 103);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(185, 13);
			this.label3.TabIndex = 2;
			this.label3.Text = "TCP/IP and wireless security settings.";
			//
			// label5
			//
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(41, 90);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(209, 13);
			this.label5.TabIndex = 1;
			this.label5.Text = "BEFORE making this selection, set up your";
			//
			// label4
			//
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(41, 43);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(214, 13);
			this.label4.TabIndex = 0;
			this.label4.Text = "Select your network connection type below.";
			//
			// ipv6
			//
			this.ipv6.Controls.Add(this.label9);
			this.ipv6.Controls.Add(this.IPv6NameServerTextBox);
			this.ipv6.Controls.Add(this.label2);
			this.ipv6.Controls.Add(this.IPv6AddressTextBox);
			this.ipv6.Controls.Add(this.IPv6SelectionComboBox);
			this.ipv6.Controls.Add(this.label1);
			this.ipv6.Location = new System.Drawing.Point(4, 22);
			this.ipv6.Name = "ipv6";
			this.ipv6.Padding = new System.Windows.Forms.Padding(3);
			this.ipv6.Size = new System.Drawing.Size(300, 310);
			this.ipv6.TabIndex = 7;
			this.ipv6.Text = "IPv6";
			this.ipv6.UseVisualStyleBackColor = true;
			//
			// label9
			//
			this.label9.AutoSize = true;
			this.label9.BackColor = System.Drawing.Color.Transparent;
			this.label9.Location = new System.Drawing.Point(19, 129);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(182, 13);
			this.label9.TabIndex = 34;
			this.label9.Text = "DNSv6 server host identifier address:";
			//
			// IPv6NameServerTextBox
			//
			this.IPv6NameServerTextBox.Location = new System.Drawing.Point(22, 148);
			this.IPv6NameServerTextBox.Name = "IPv6NameServerTextBox";
			this.IPv6NameServerTextBox.Size = new System.Drawing.Size(277, 20);
			this.IPv6NameServerTextBox.TabIndex = 33;
			this.IPv6NameServerTextBox.Validated += new System.EventHandler(this.IPv6NameServer_Validated);
			this.IPv6NameServerTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.IPv6AddressWithoutPrefix_Validating);
			//
			// label2
			//
			this.label2.AutoSize = true;
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Location = new System.Drawing.Point(19, 68);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(72, 13);
			this.label2.TabIndex = 32;
			this.label2.Text = "IPv6 address:";
			//
			// IPv6AddressTextBox
			//
			this.IPv6AddressTextBox.Location = new System.Drawing.Point(22, 87);
			this.IPv6AddressTextBox.Name = "IPv6AddressTextBox";
			this.IPv6AddressTextBox.Size = new System.Drawing.Size(277, 20);
			this.IPv6AddressTextBox.TabIndex = 31;
			this.IPv6AddressTextBox.Validated += new System.EventHandler(this.IPv6Address_Validated);
			this.IPv6AddressTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.IPv6AddressWithPrefix_Validating);
			//
			// IPv6SelectionComboBox
			//
			this.IPv6SelectionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.IPv6SelectionComboBox.Location = new System.Drawing.Point(167, 24);
			this.IPv6SelectionComboBox.Name = "IPv6SelectionComboBox";
			this.IPv6SelectionComboBox.Size = new System.Drawing.Size(132, 21);
			this.IPv6SelectionComboBox.TabIndex = 28;
			this.IPv6SelectionComboBox.SelectedIndexChanged += new System.EventHandler(this.IPv6SelectionComboBox_SelectedIndexChanged);
			//
			// label1
			//
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Location = new System.Drawing.Point(19, 28);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(126, 13);
			this.label1.TabIndex = 29;
			this.label1.Text = "IPv6 assignment method:";
			//
			// NetworkWiredDlg
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(326, 386);
			this.Name = "NetworkWiredDlg";
			this.Text = "NetworkWiredDlg";
			this.Load += new System.EventHandler(this.NetworkWiredDlg_Load);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.tabControl1.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.tabPage3.ResumeLayout(false);
			this.tabPage3.PerformLayout();
			this.tabControl2.ResumeLayout(false);
			this.tabPage6.ResumeLayout(false);
			this.tabPage6.PerformLayout();
			this.TrapAddress1GroupBox.ResumeLayout(false);
			this.TrapAddress1GroupBox.PerformLayout();
			this.tabPage7.ResumeLayout(false);
			this.tabPage7.PerformLayout();
			this.TrapAddress2GroupBox.ResumeLayout(false);
			this.TrapAddress2GroupBox.PerformLayout();
			this.tabPage8.ResumeLayout(false);
			this.tabPage8.PerformLayout();
			this.TrappAddress3GroupBox.ResumeLayout(false);
			this.TrappAddress3GroupBox.PerformLayout();
			this.tabPage9.ResumeLayout(false);
			this.tabPage9.PerformLayout();
			this.TrapAddress4GroupBox.ResumeLayout(false);
			this.TrapAddress4GroupBox.PerformLayout();
			this.tabPage5.ResumeLayout(false);
			this.tabPage5.PerformLayout();
			this.tabPage4.ResumeLayout(false);
			this.tabPage10.ResumeLayout(false);
			this.tabPage10.PerformLayout();
			this.ipv6.ResumeLayout(false);
			this.ipv6.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Must run SetComValue before the relations are added so the status labels and network
		/// type radios reflect the current UserConfig. SetOptionTabValue runs last because the
		/// option check boxes are not in _relations.
		/// </summary>
		protected override void RelateControlAndParameters()
		{
            SetComValue();

			_relations.Add(IPv6SelectionComboBox, _device.UserConfig.Parameters.IPv6Selection);
			_relations.Add(IPSelection, _device.UserConfig.Parameters.IPSelection);
			_relations.Add(IPAddress, _device.UserConfig.Parameters.IPAddress);
			_relations.Add(NetworkType, _device.UserConfig.Parameters.NetworkType);
			_relations.Add(Netmask, _device.UserConfig.Parameters.Netmask);
			_relations.Add(DefaultRouter, _device.UserConfig.Parameters.DefaultRouter);
			_relations.Add(NameServer, _device.UserConfig.Parameters.NameServer);
			_relations.Add(PrimaryWINSServer, _device.UserConfig.Parameters.PrimaryWINSServer);
			_relations.Add(SecondaryWINSServer, _device.UserConfig.Parameters.SecondaryWINSServer);
			_relations.Add(PortNumber, _device.UserConfig.Parameters.PortNumber);
			_relations.Add(SNMPReadCommunity, _device.UserConfig.Parameters.SNMPReadCommunity);
			_relations.Add(SNMPReadWriteCommunity, _device.UserConfig.Parameters.SNMPReadWriteCommunity);
			_relations.Add(SNMPAuthenticationFailureTrap, _device.UserConfig.Parameters.SNMPAuthenticationFailureTrap);

			// Trap slot 1 uses the named controls; slots 2–4 use comboBox1–3 and ultraTextEditor
			// controls whose numbering runs backwards (for slot 2: editor 3 is the port, 2 the
			// community, 1 the friendly name). Trap addresses are not related here;
			// TrapAddress1–4_Validated write them.
			_relations.Add(TrapEnableStatus, _device.UserConfig.Parameters.TrapEnableStatus.TrapEnableStatus1);
			_relations.Add(TrapPort, _device.UserConfig.Parameters.TrapPort.TrapPort1);
			_relations.Add(TrapCommunity, _device.UserConfig.Parameters.TrapCommunity.TrapCommunity1);
			_relations.Add(TrapFriendlyName, _device.UserConfig.Parameters.TrapFriendlyName.TrapFriendlyName1);
			_relations.Add(comboBox1, _device.UserConfig.Parameters.TrapEnableStatus.TrapEnableStatus2);
			_relations.Add(ultraTextEditor3, _device.UserConfig.Parameters.TrapPort.TrapPort2);
			_relations.Add(ultraTextEditor2, _device.UserConfig.Parameters.TrapCommunity.TrapCommunity2);
			_relations.Add(ultraTextEditor1, _device.UserConfig.Parameters.TrapFriendlyName.TrapFriendlyName2);
			_relations.Add(comboBox2, _device.UserConfig.Parameters.TrapEnableStatus.TrapEnableStatus3);
			_relations.Add(ultraTextEditor7, _device.UserConfig.Parameters.TrapPort.TrapPort3);
			_relations.Add(ultraTextEditor6, _device.UserConfig.Parameters.TrapCommunity.TrapCommunity3);
			_relations.Add(ultraTextEditor5, _device.UserConfig.Parameters.TrapFriendlyName.TrapFriendlyName3);
			_relations.Add(comboBox3, _device.UserConfig.Parameters.TrapEnableStatus.TrapEnableStatus4);
			_relations.Add(ultraTextEditor11, _device.UserConfig.Parameters.TrapPort.TrapPort4);
			_relations.Add(ultraTextEditor10, _device.UserConfig.Parameters.TrapCommunity.TrapCommunity4);
			_relations.Add(ultraTextEditor9, _device.UserConfig.Parameters.TrapFriendlyName.TrapFriendlyName4);
			_relations.Add(PrinterName, _device.UserConfig.Parameters.PrinterName);
			_relations.Add(SystemLocation, _device.UserConfig.Parameters.SystemLocation);
			_relations.Add(SystemContact, _device.UserConfig.Parameters.SystemContact);

			SetOptionTabValue();

		}

		/// <summary>
		/// Looks up the relation for the sending control. A check box tied to a two-valued
		/// enumerated parameter is accepted without checking; any other control's Text must pass
		/// Param.IsValid, otherwise focus is held and an error icon shown.
		/// </summary>
		private void Ctl_Validating(object sender, CancelEventArgs e)
		{
			Control control = (Control)sender;
			Relation relation = _relations.Locate(control);

			if (relation.Ctl is CheckBox && relation.Param is EnumeratedBaseParameter)
			{
				// A check box whose enumerated parameter has other than two names falls through
				// with no check and no error cleared.
				if (((EnumeratedBaseParameter)relation.Param).GetEnumNames().Length == 2)
					return;
			}
			else
			{
				if (!relation.Param.IsValid(control.Text))
				{
					e.Cancel = true;
					errorProvider1.SetError(control, "Value not accepted");
				}
				else
					errorProvider1.SetError(control, "");
			}
		}

		/// <summary>
		/// Copies the edited value into the related parameter once validation has passed. Check
		/// boxes map inversely: checked gives Value 0 and unchecked gives 1, matching
		/// SetOptionTabValue, where 0 means checked.
		/// </summary>
		private void Ctl_Validated(object sender, System.EventArgs e)
		{
			Control control = (Control)sender;
			Relation relation = _relations.Locate(control);


			if (relation.Ctl is CheckBox && relation.Param is EnumeratedBaseParameter)
			{
				CheckBox chk = (CheckBox)(relation.Ctl);
				EnumeratedBaseParameter enmParam = (EnumeratedBaseParameter)(relation.Param);
				if (chk.Checked)
					enmParam.Value = 0;
				else enmParam.Value = 1;

			}
			else
			{
				relation.Param.FromString(control.Text);
			}
		}

		/// <summary>
		/// Resets the SNMP page and then the nested trap tab control through the base
		/// SetFactoryDefault.
		/// </summary>
		private void ultraButton7_Click(object sender, System.EventArgs e)
		{
			SetFactoryDefault(tabPage3);
			SetFactoryDefault(tabControl2);
		}

		private void ultraButton6_Click(object sender, System.EventArgs e)
		{
			SetFactoryDefault(tabPage2);
		}

		/// <summary>
		/// After the Name page is reset, the printer name is rebuilt from the APMac text when that
		/// text is not empty.
		/// </summary>
		private void ultraButton8_Click(object sender, System.EventArgs e)
		{
			SetFactoryDefault(tabPage5);
			if (_device.UserConfig.Parameters.APMac.ToString().Length > 0)
			{
				// Takes the last eight characters of APMac and strips colons; for example
				// "00:11:22:AA:BB:CC" gives "AA:BB:CC", then "AABBCC", then "PRINTERAABBCC".
				// Substring needs the text to be at least eight characters long.
				string printer = "PRINTER" + _device.UserConfig.Parameters.APMac.ToString().Substring(_device.UserConfig.Parameters.APMac.ToString().Length - 8).Replace(":", "");
				// The upper-cased name goes to both the parameter and the text box so they stay
				// the same.
				_device.UserConfig.Parameters.PrinterName.FromString(printer.ToUpper());
				this.PrinterName.Text = printer.ToUpper();
			}
		}

		/// <summary>
		/// Only a connection of type Network counts as "Connected". Both branches show LineSpeed
		/// when its text is not empty and fall back to Speed otherwise, appending " Mbps".
		/// </summary>
		private void SetComValue()
		{
			if (_device.Connection == null)
			{
				ultraLabel5.Text = "Not Connected";
				ultraLabel6.Text = "";
			}
			else
			{
				if (_device.Connection.Type() == Quabedor.Communication.Connection2.ConnectionTypes.Network)
				{
					ultraLabel5.Text = "Connected";
					if (_device.UserConfig.Parameters.LineSpeed.ToString().Length == 0)
						ultraLabel6.Text = _device.UserConfig.Parameters.Speed.ToString() + " Mbps";
					else
						ultraLabel6.Text = _device.UserConfig.Parameters.LineSpeed.ToString() + " Mbps";
				}
				else
				{
					ultraLabel5.Text = "Not Connected";
					if (_device.UserConfig.Parameters.LineSpeed.ToString().Length == 0)
						ultraLabel6.Text = _device.UserConfig.Parameters.Speed.ToString() + " Mbps";
					else
						ultraLabel6.Text = _device.UserConfig.Parameters.LineSpeed.ToString() + " Mbps";
				}
			}

			IPSelectionGeneral.Text = _device.UserConfig.Parameters.IPSelection.ToString();
			IPAddressGeneral.Text = _device.UserConfig.Parameters.IPAddress.ToString();
			IPv6AddressGeneral.Text = _device.UserConfig.Parameters.IPv6Address.ToString();
            NetworkType.Text = _device.UserConfig.Parameters.NetworkType.ToString();
			// Value 0 selects wireless and 1 Ethernet; any other value leaves the radios as they
			// are. Setting them fires ValidateNetworkTypeChange, which writes nothing because the
			// radio already agrees with Value.
			if (_device.UserConfig.Parameters.NetworkType.Value == 0)
			{
				rbWireless.Checked = true;
				rbEthernet.Checked = false;
			}
			else if (_device.UserConfig.Parameters.NetworkType.Value == 1)
			{
				rbWireless.Checked = false;
				rbEthernet.Checked = true;
			}
			NetmaskGeneral.Text = _device.UserConfig.Parameters.Netmask.ToString();
			DefaultRouterGeneral.Text = _device.UserConfig.Parameters.DefaultRouter.ToString();
			PrinterNameGeneral.Text = _device.UserConfig.Parameters.PrinterName.ToString();

		}

		private void IPSelection_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The static IPv4 fields are editable only when the second assignment method (index 1)
			// is selected.
			groupBox3.Enabled = IPSelection.SelectedIndex == 1;
		}


		/// <summary>
		/// Hides all eight trap editors first; checking one radio in each pair then shows only its
		/// editor through RadioButton_Changed.
		/// </summary>
		private void NetworkWiredDlg_Load(object sender, System.EventArgs e)
		{
			//IPv6 Trap address
			IPv6AddressTextBox.Text = _device.UserConfig.Parameters.IPv6Address.ToString();
			IPv6NameServerTextBox.Text = _device.UserConfig.Parameters.IPv6NameServer.ToString();
			IPv4TrapAddress1IpAddressControl.Visible = false;
			IPv4TrapAddress2IpAddressControl.Visible = false;
			IPv4TrapAddress3IpAddressControl.Visible = false;
			IPv4TrapAddress4IpAddressControl.Visible = false;
			IPv6TrapAddress1TextBox.Visible = false;
			IPv6TrapAddress2TextBox.Visible = false;
			IPv6TrapAddress3TextBox.Visible = false;
			IPv6TrapAddress4TextBox.Visible = false;
			if (IPV6Address.ValidAddress((string)_device.UserConfig.Parameters.TrapAddress.TrapAddress1))
			{
				// Checked must be set before Text, because RadioButton_Changed clears the editor's
				// text when its radio becomes checked.
				IPv61RadioButton.Checked = true;
				IPv6TrapAddress1TextBox.Text = (string)_device.UserConfig.Parameters.TrapAddress.TrapAddress1;
			}
			else
			{
				IPv41RadioButton.Checked = true;
				IPv4TrapAddress1IpAddressControl.Text = (string)_device.UserConfig.Parameters.TrapAddress.TrapAddress1;
			}
			if (IPV6Address.ValidAddress((string)_device.UserConfig.Parameters.TrapAddress.TrapAddress2))
			{
				IPv62RadioButton.Checked = true;
				IPv6TrapAddress2TextBox.Text = (string)_device.UserConfig.Parameters.TrapAddress.TrapAddress2;
			}
			else
			{
				IPv42RadioButton.Checked = true;
				IPv4TrapAddress2IpAddressControl.Text = (string)_device.UserConfig.Parameters.TrapAddress.TrapAddress2;
			}
			if (IPV6Address.ValidAddress((string)_device.UserConfig.Parameters.TrapAddress.TrapAddress3))
			{
				IPv63RadioButton.Checked = true;
				IPv6TrapAddress3TextBox.Text = (string)_device.UserConfig.Parameters.TrapAddress.TrapAddress3;
			}
			else
			{
				IPv43RadioButton.Checked = true;
				IPv4TrapAddress3IpAddressControl.Text = (string)_device.UserConfig.Parameters.TrapAddress.TrapAddress3;
			}
			if (IPV6Address.ValidAddress((string)_device.UserConfig.Parameters.TrapAddress.TrapAddress4))
			{
				IPv64RadioButton.Checked = true;
				IPv6TrapAddress4TextBox.Text = (string)_device.UserConfig.Parameters.TrapAddress.TrapAddress4;
			}
			else
			{
				IPv44RadioButton.Checked = true;
				IPv4TrapAddress4IpAddressControl.Text = (string)_device.UserConfig.Parameters.TrapAddress.TrapAddress4;
			}
		}

		/// <summary>
		/// Value 0 checks the box. Changing Checked fires the CheckedChanged handlers, which write
		/// "ON" or "OFF" back into the same parameter.
		/// </summary>
		private void SetOptionTabValue()
		{
			EnumeratedBaseParameter obParameter = _device.UserConfig.Parameters.HpJetAdmin;
			if (obParameter.Value == 0)
				chkHpJetAdmin.Checked = true;
			else
				chkHpJetAdmin.Checked = false;

			obParameter = _device.UserConfig.Parameters.SetupKey;
			if (obParameter.Value == 0)
				chkSetupKey.Checked = true;
			else
				chkSetupKey.Checked = false;
		}

		/// <summary>
		/// Stores "ON" or "OFF" in the control's Tag and writes the parameter at once, without
		/// waiting for validation.
		/// </summary>
		private void chkHpJetAdmin_CheckedChanged(object sender, System.EventArgs e)
		{
			((Control)sender).Tag = ((CheckBox)sender).Checked ? "ON" : "OFF";

			if (chkHpJetAdmin.Checked)
				_device.UserConfig.Parameters.HpJetAdmin.FromString("ON");
			else
				_device.UserConfig.Parameters.HpJetAdmin.FromString("OFF");
		}

		private void chkSetupKey_CheckedChanged(object sender, System.EventArgs e)
		{
			((Control)sender).Tag = ((CheckBox)sender).Checked ? "ON" : "OFF";
			if (chkSetupKey.Checked)
				_device.UserConfig.Parameters.SetupKey.FromString("ON");
			else
				_device.UserConfig.Parameters.SetupKey.FromString("OFF");
		}

		/// <summary>
		/// Restores both option parameters to their defaults and mirrors them on the check boxes;
		/// any resulting CheckedChanged writes "ON"/"OFF" into the parameter again.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			EnumeratedBaseParameter obParameter = _device.UserConfig.Parameters.HpJetAdmin;
			obParameter.SetDefault();
			if (obParameter.Value == 0)
				chkHpJetAdmin.Checked = true;
			else
				chkHpJetAdmin.Checked = false;

			obParameter = _device.UserConfig.Parameters.SetupKey;
			obParameter.SetDefault();
			if (obParameter.Value == 0)
				chkSetupKey.Checked = true;
			else
				chkSetupKey.Checked = false;
		}

		private void rbWireless_CheckedChanged(object sender, System.EventArgs e)
		{
			ValidateNetworkTypeChange();
		}

		private void rbEthernet_CheckedChanged(object sender, System.EventArgs e)
		{
			ValidateNetworkTypeChange();
		}

		/// <summary>
		/// Writes only when the checked radio disagrees with the current Value (0 wireless, 1
		/// Ethernet), so the events raised for both radios during one switch lead to at most one
		/// write per mismatch.
		/// </summary>
		private void ValidateNetworkTypeChange()
		{
			if ((rbWireless.Checked) && (_device.UserConfig.Parameters.NetworkType.Value == 1))
				_device.UserConfig.Parameters.NetworkType.FromString("Wireless 802.11");
			if ((rbEthernet.Checked) && (_device.UserConfig.Parameters.NetworkType.Value == 0))
				_device.UserConfig.Parameters.NetworkType.FromString("Ethernet");
		}

		private void IPv6SelectionComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Index 3 enables both IPv6 fields, index 0 only the name server, and every other
			// index neither.
			if (IPv6SelectionComboBox.SelectedIndex == 3)
			{
				IPv6AddressTextBox.Enabled = true;
				IPv6NameServerTextBox.Enabled = true;
			}
			else if (IPv6SelectionComboBox.SelectedIndex == 0)
			{
				IPv6AddressTextBox.Enabled = false;
				IPv6NameServerTextBox.Enabled = true;
			}
			else
			{
				IPv6AddressTextBox.Enabled = false;
				IPv6NameServerTextBox.Enabled = false;
			}

			// A disabled field gets its UserConfig value copied from PrinterConfig and
			// redisplayed, so edits the user typed there are dropped. For example, choosing index
			// 1 reverts both the address and the name server.
			if (IPv6AddressTextBox.Enabled == false)
			{
				_device.UserConfig.Parameters.IPv6Address.FromString(_device.PrinterConfig.Parameters.IPv6Address.ToString());
				IPv6AddressTextBox.Text = _device.UserConfig.Parameters.IPv6Address.ToString();
			}
			if (IPv6NameServerTextBox.Enabled == false)
			{
				_device.UserConfig.Parameters.IPv6NameServer.FromString(_device.PrinterConfig.Parameters.IPv6NameServer.ToString());
				IPv6NameServerTextBox.Text = _device.UserConfig.Parameters.IPv6NameServer.ToString();
			}
		}

		private void IPv6AddressWithPrefix_Validating(object sender, CancelEventArgs e)
		{
			Control ctl = (Control)sender;

			// Empty text is accepted; anything else must be an IPv6 address with a prefix length.
			// A cancelled event keeps focus in the box.
			if ((ctl.Text.Length == 0) || (Quabedor.Shared.IPv6.IPV6Address.ValidAddressWithPrefix(ctl.Text)))
			{
				errorProvider1.SetError(ctl, "");
				return;
			}

			e.Cancel = true;
			errorProvider1.SetError(ctl, "Invalid IPv6 address.\rPrefix length is required.");
		}

		private void IPv6AddressWithoutPrefix_Validating(object sender, CancelEventArgs e)
		{
			Control ctl = (Control)sender;

			// Same as the prefixed check but with an address without prefix; the trap IPv6 boxes
			// and the DNSv6 server box use it.
			if ((ctl.Text.Length == 0) || (Quabedor.Shared.IPv6.IPV6Address.ValidAddressWithoutPrefix(((Control)sender).Text)))
			{
				errorProvider1.SetError(ctl, "");
				return;
			}

			e.Cancel = true;
			errorProvider1.SetError(ctl, "Invalid IPv6 address.");
		}

		private void IPv4Address_Validating(object sender, CancelEventArgs e)
		{
			Control ctl = (Control)sender;
			IPAddress ip;
			//Allow empty
			if (ctl.Text.Equals("...") ||
				(System.Net.IPAddress.TryParse(ctl.Text, out ip) &&
				(ip.AddressFamily == AddressFamily.InterNetwork)))
			{
				errorProvider1.SetError(ctl, "");
				return;
			}
			e.Cancel = true;
			errorProvider1.SetError(ctl, "Invalid IP address.");
		}

		/// <summary>
		/// Each pair shares one handler shape: the editor is visible exactly while its radio is
		/// checked. A newly checked editor receives focus and loses its text; the parameter is not
		/// touched here but only when that editor's Validated fires.
		/// </summary>
		private void RadioButton_Changed(RadioButton rButton, Control ctl)
		{
			ctl.Visible = rButton.Checked;
			if (rButton.Checked)
			{
				ctl.Focus();
				ctl.Text = string.Empty;
			}
		}

		/// <summary>
		/// Validated fires only after the Validating checks above leave the event uncancelled, so
		/// only accepted text reaches the parameter.
		/// </summary>
		private void IPv6NameServer_Validated(object sender, EventArgs e)
		{
			_device.UserConfig.Parameters.IPv6NameServer.FromString(((Control)sender).Text);
		}

		private void IPv6Address_Validated(object sender, EventArgs e)
		{
			_device.UserConfig.Parameters.IPv6Address.FromString(((Control)sender).Text);
		}

		/// <summary>
		/// Both the IPv4 and the IPv6 editor of slot 1 feed the same parameter; only the visible
		/// one can be focused and validated.
		/// </summary>
		private void TrapAddress1_Validated(object sender, EventArgs e)
		{
			_device.UserConfig.Parameters.TrapAddress.TrapAddress1.FromString(((Control)sender).Text);
		}

		private void TrapAddress2_Validated(object sender, EventArgs e)
		{
			_device.UserConfig.Parameters.TrapAddress.TrapAddress2.FromString(((Control)sender).Text);
		}

		private void TrapAddress3_Validated(object sender, EventArgs e)
		{
			_device.UserConfig.Parameters.TrapAddress.TrapAddress3.FromString(((Control)sender).Text);
		}

		private void TrapAddress4_Validated(object sender, EventArgs e)
		{
			_device.UserConfig.Parameters.TrapAddress.TrapAddress4.FromString(((Control)sender).Text);
		}

		/// <summary>
		/// Each handler pairs a radio with its editor for one trap slot; IPv4 radios show the
		/// address control and IPv6 radios the text box.
		/// </summary>
		private void IPv41RadioButton_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton_Changed((RadioButton)sender, IPv4TrapAddress1IpAddressControl);
		}

		private void IPv61RadioButton_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton_Changed((RadioButton)sender, IPv6TrapAddress1TextBox);
		}

		private void IPv42RadioButton_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton_Changed((RadioButton)sender, IPv4TrapAddress2IpAddressControl);
		}

		private void IPv62RadioButton_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton_Changed((RadioButton)sender, IPv6TrapAddress2TextBox);
		}

		private void IPv43RadioButton_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton_Changed((RadioButton)sender, IPv4TrapAddress3IpAddressControl);
		}

		private void IPv63RadioButton_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton_Changed((RadioButton)sender, IPv6TrapAddress3TextBox);
		}

		private void IPv44RadioButton_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton_Changed((RadioButton)sender, IPv4TrapAddress4IpAddressControl);
		}

		private void IPv64RadioButton_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton_Changed((RadioButton)sender, IPv6TrapAddress4TextBox);
		}

		private void IPAddress_SizeChanged(object sender, EventArgs e)
		{
			// Growth is measured against the control's minimum width. For example, a width of 206
			// against a minimum of 106 gives 100, so the form and groupBox3 end up 100 wider in total.
			int increasedWidth = IPAddress.Size.Width - IPAddress.MinimumSize.Width;
			// Subtracting the growth already applied stops repeated events from compounding;
			// widths of 206 and then 216 add 100 and then 10.
			int growthDelta = increasedWidth - _appliedAddressGrowth;
			_appliedAddressGrowth = increasedWidth;
			Size = new System.Drawing.Size(Size.Width + growthDelta, Size.Height);
			groupBox3.Size = new System.Drawing.Size(groupBox3.Size.Width + growthDelta, groupBox3.Size.Height);
			// At 100 or more growth tabControl2 gets only half. For example, growth 120 adds 60;
			// dropping to 90 afterwards adds 90 − 60 = 30, leaving the full 90 applied.
			if (increasedWidth >= 100)
			{
				tabControl2.Size = new System.Drawing.Size(tabControl2.Size.Width + increasedWidth / 2 - _appliedTrapTabGrowth, tabControl2.Size.Height);
				_appliedTrapTabGrowth = increasedWidth / 2;
			}
			else
			{
				tabControl2.Size = new System.Drawing.Size(tabControl2.Size.Width + increasedWidth - _appliedTrapTabGrowth, tabControl2.Size.Height);
				_appliedTrapTabGrowth = increasedWidth;
			}

		}
	}
}
