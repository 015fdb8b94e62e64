/*
 * Shows a device's wired-network settings on a set of tabs and binds the editable controls to
 * device parameters. RelateControlAndParameters first fills the read-only status labels through
 * SetComValue. It then registers each control with its parameter in _relations, hooks every
 * registered control's Validating and Validated events, and finally sets the option check boxes.
 * Validating rejects text that the parameter does not accept, and Validated writes accepted values
 * back into the parameter. The Factory Defaults buttons reset a tab through SetFactoryDefault, and
 * size changes of the IP address control widen the form and related containers by tracked amounts.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Quabedor.Fensanor.IPL2700.Shared;
using Quabedor.Fensanor.IPL2700.Parameter;

namespace Quabedor.Fensanor.IPL2700.UserInterface
{
	/// <summary>
	/// Representation of the Wired settings dialog box. Made dynamic in v4.80.1.1, so that the layout adapts to the 
	/// changing TCP/IP settings.
	/// </summary>
	public class NetworkWiredDlg : dlgSettingsBase2
	{
		private System.Windows.Forms.Label ultraLabel2;
		private System.Windows.Forms.Label ultraLabel1;
		#region ---- Tab pages ----
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label ultraLabel6;
		private System.Windows.Forms.Label ultraLabel5;

		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label PrinterNameGeneral;
		private System.Windows.Forms.Label ultraLabel17;
		private System.Windows.Forms.Label NetmaskGeneral;
		private System.Windows.Forms.Label DefaultRouterGeneral;
		private System.Windows.Forms.Label IPAddressGeneral;
		private System.Windows.Forms.Label IPSelectionGeneral;
		private System.Windows.Forms.Label ultraLabel11;
		private System.Windows.Forms.Label ultraLabel12;
		private System.Windows.Forms.Label ultraLabel13;
		private System.Windows.Forms.Label ultraLabel14;

		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.TabPage tabPage4;
		private System.Windows.Forms.TabPage tabPage5;
		#endregion

		private Quabedor.IPAddressControl.IPAddressControl NameServer;
		private System.Windows.Forms.Button ultraButton6;
		private System.Windows.Forms.ComboBox IPSelection;
		private System.Windows.Forms.Label ultraLabel21;
		private System.Windows.Forms.TextBox PortNumber;
		private System.Windows.Forms.GroupBox groupBox3;
		private Quabedor.IPAddressControl.IPAddressControl IPAddress;
		private Quabedor.IPAddressControl.IPAddressControl Netmask;
		private Quabedor.IPAddressControl.IPAddressControl DefaultRouter;
		private System.Windows.Forms.Label ultraLabel24;
		private System.Windows.Forms.Label ultraLabel25;
		private System.Windows.Forms.Label ultraLabel26;
		private System.Windows.Forms.Label ultraLabel23;
		private System.Windows.Forms.Label ultraLabel18;
		private System.Windows.Forms.Label ultraLabel19;
		private System.Windows.Forms.TextBox SecondaryWINSServer;
		private System.Windows.Forms.TextBox PrimaryWINSServer;
		private System.Windows.Forms.Label ultraLabel20;

		private System.Windows.Forms.ComboBox SNMPAuthenticationFailureTrap;
		private System.Windows.Forms.Label ultraLabel22;
		private System.Windows.Forms.Button ultraButton7;
		private System.Windows.Forms.TextBox SNMPReadWriteCommunity;
		private System.Windows.Forms.Label ultraLabel48;
		private System.Windows.Forms.Label ultraLabel50;
		private System.Windows.Forms.TextBox SNMPReadCommunity;
		private System.Windows.Forms.TabControl tabControl2;

		private System.Windows.Forms.TabPage tabPage6;
		private Quabedor.IPAddressControl.IPAddressControl TrapAddress;
		private System.Windows.Forms.TextBox TrapFriendlyName;
		private System.Windows.Forms.TextBox TrapCommunity;
		private System.Windows.Forms.TextBox TrapPort;
		private System.Windows.Forms.Label ultraLabel30;
		private System.Windows.Forms.Label ultraLabel29;
		private System.Windows.Forms.Label ultraLabel28;
		private System.Windows.Forms.ComboBox TrapEnableStatus;
		private System.Windows.Forms.Label ultraLabel27;
		private System.Windows.Forms.Label ultraLabel47;
		
		private System.Windows.Forms.TabPage tabPage7;
		private Quabedor.IPAddressControl.IPAddressControl ultraTextEditor4;
		private System.Windows.Forms.TextBox ultraTextEditor1;
		private System.Windows.Forms.TextBox ultraTextEditor2;
		private System.Windows.Forms.TextBox ultraTextEditor3;
		private System.Windows.Forms.Label ultraLabel32;
		private System.Windows.Forms.Label ultraLabel33;
		private System.Windows.Forms.Label ultraLabel34;
		private System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.Label ultraLabel35;
		private System.Windows.Forms.Label ultraLabel36;
		
		private System.Windows.Forms.TabPage tabPage8;
		private Quabedor.IPAddressControl.IPAddressControl ultraTextEditor8;
		private System.Windows.Forms.TextBox ultraTextEditor5;
		private System.Windows.Forms.TextBox ultraTextEditor6;
		private System.Windows.Forms.TextBox ultraTextEditor7;
		private System.Windows.Forms.Label ultraLabel37;
		private System.Windows.Forms.Label ultraLabel38;
		private System.Windows.Forms.Label ultraLabel39;
		private System.Windows.Forms.ComboBox comboBox2;
		private System.Windows.Forms.Label ultraLabel40;
		private System.Windows.Forms.Label ultraLabel41;
		
		private System.Windows.Forms.TabPage tabPage9;
		private Quabedor.IPAddressControl.IPAddressControl ultraTextEditor12;
		private System.Windows.Forms.TextBox ultraTextEditor9;
		private System.Windows.Forms.TextBox ultraTextEditor10;
		private System.Windows.Forms.TextBox ultraTextEditor11;
		private System.Windows.Forms.Label ultraLabel42;
		private System.Windows.Forms.Label ultraLabel43;
		private System.Windows.Forms.Label ultraLabel44;
		private System.Windows.Forms.ComboBox comboBox3;
		private System.Windows.Forms.Label ultraLabel45;
		private System.Windows.Forms.Label ultraLabel46;

		private System.Windows.Forms.Button ultraButton4;
		private System.Windows.Forms.TextBox TSIGKey;
		private System.Windows.Forms.Label ultraLabel8;
		private System.Windows.Forms.TextBox TSIGKeyName;
		private System.Windows.Forms.Label ultraLabel9;
		private System.Windows.Forms.Label ultraLabel10;
		private System.Windows.Forms.TextBox TimeServer;
		private System.Windows.Forms.Label ultraLabel15;
		private System.Windows.Forms.TextBox Zone;
		private System.Windows.Forms.Label ultraLabel16;
		private System.Windows.Forms.ComboBox DDNSMode;
		private System.Windows.Forms.Label ultraLabel31;
		private System.Windows.Forms.TextBox Alias;

		private System.Windows.Forms.TextBox SystemContact;
		private System.Windows.Forms.TextBox SystemLocation;
		private System.Windows.Forms.Label ultraLabel7;
		private System.Windows.Forms.Label ultraLabel4;
		private System.Windows.Forms.Label ultraLabel3;
		private System.Windows.Forms.TextBox PrinterName;
		private System.Windows.Forms.Button ultraButton8;
		private System.Windows.Forms.TabPage tabPage10;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.CheckBox chkSetupKey;
		private System.Windows.Forms.CheckBox chkHpJetAdmin;

		/// <summary>
		///  Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Width growth of IPAddress beyond its minimum that has already been added to the form and
		/// groupBox3, so each SizeChanged applies only the difference.
		/// </summary>
		private int _appliedWidthChange;
		/// <summary>
		/// Width already added to tabControl2, tracked apart from _appliedWidthChange because the
		/// tabs may receive only half of the growth.
		/// </summary>
		private int _appliedTabWidthChange;

		/// <summary>
		/// Builds the layout only; no device is given to the base class here.
		/// </summary>
		public NetworkWiredDlg()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();			
		}

		/// <summary>
		/// The device and title go to the base class before the controls are built.
		/// </summary>
		public NetworkWiredDlg(IIPLDevice device, string title) : base(device, title)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();			
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The components container is released only when disposing is true, while base.Dispose
			// runs in both cases.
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
		/// tabPage1, tabControl1 and ultraButton1 to 3 belong to the base class. This method adds
		/// tabPage2 to tabPage10 to tabControl1, and the SetChildIndex calls, each moving a page to
		/// index 0 in turn, leave the order tabPage1, 2, 3, 4, 5, 10.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.ultraLabel6 = new System.Windows.Forms.Label();
			this.ultraLabel5 = new System.Windows.Forms.Label();
			this.ultraLabel2 = new System.Windows.Forms.Label();
			this.ultraLabel1 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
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
			this.TrapAddress = new Quabedor.IPAddressControl.IPAddressControl();
			this.TrapFriendlyName = new System.Windows.Forms.TextBox();
			this.TrapCommunity = new System.Windows.Forms.TextBox();
			this.TrapPort = new System.Windows.Forms.TextBox();
			this.ultraLabel30 = new System.Windows.Forms.Label();
			this.ultraLabel29 = new System.Windows.Forms.Label();
			this.ultraLabel28 = new System.Windows.Forms.Label();
			this.TrapEnableStatus = new System.Windows.Forms.ComboBox();
			this.ultraLabel27 = new System.Windows.Forms.Label();
			this.ultraLabel47 = new System.Windows.Forms.Label();
			this.tabPage7 = new System.Windows.Forms.TabPage();
			this.ultraTextEditor4 = new Quabedor.IPAddressControl.IPAddressControl();
			this.ultraTextEditor1 = new System.Windows.Forms.TextBox();
			this.ultraTextEditor2 = new System.Windows.Forms.TextBox();
			this.ultraTextEditor3 = new System.Windows.Forms.TextBox();
			this.ultraLabel32 = new System.Windows.Forms.Label();
			this.ultraLabel33 = new System.Windows.Forms.Label();
			this.ultraLabel34 = new System.Windows.Forms.Label();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.ultraLabel35 = new System.Windows.Forms.Label();
			this.ultraLabel36 = new System.Windows.Forms.Label();
			this.tabPage8 = new System.Windows.Forms.TabPage();
			this.ultraTextEditor8 = new Quabedor.IPAddressControl.IPAddressControl();
			this.ultraTextEditor5 = new System.Windows.Forms.TextBox();
			this.ultraTextEditor6 = new System.Windows.Forms.TextBox();
			this.ultraTextEditor7 = new System.Windows.Forms.TextBox();
			this.ultraLabel37 = new System.Windows.Forms.Label();
			this.ultraLabel38 = new System.Windows.Forms.Label();
			this.ultraLabel39 = new System.Windows.Forms.Label();
			this.comboBox2 = new System.Windows.Forms.ComboBox();
			this.ultraLabel40 = new System.Windows.Forms.Label();
			this.ultraLabel41 = new System.Windows.Forms.Label();
			this.tabPage9 = new System.Windows.Forms.TabPage();
			this.ultraTextEditor12 = new Quabedor.IPAddressControl.IPAddressControl();
			this.ultraTextEditor9 = new System.Windows.Forms.TextBox();
			this.ultraTextEditor10 = new System.Windows.Forms.TextBox();
			this.ultraTextEditor11 = new System.Windows.Forms.TextBox();
			this.ultraLabel42 = new System.Windows.Forms.Label();
			this.ultraLabel43 = new System.Windows.Forms.Label();
			this.ultraLabel44 = new System.Windows.Forms.Label();
			this.comboBox3 = new System.Windows.Forms.ComboBox();
			this.ultraLabel45 = new System.Windows.Forms.Label();
			this.ultraLabel46 = new System.Windows.Forms.Label();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.ultraButton4 = new System.Windows.Forms.Button();
			this.TSIGKey = new System.Windows.Forms.TextBox();
			this.ultraLabel8 = new System.Windows.Forms.Label();
			this.TSIGKeyName = new System.Windows.Forms.TextBox();
			this.ultraLabel9 = new System.Windows.Forms.Label();
			this.ultraLabel10 = new System.Windows.Forms.Label();
			this.TimeServer = new System.Windows.Forms.TextBox();
			this.ultraLabel15 = new System.Windows.Forms.Label();
			this.Zone = new System.Windows.Forms.TextBox();
			this.ultraLabel16 = new System.Windows.Forms.Label();
			this.DDNSMode = new System.Windows.Forms.ComboBox();
			this.ultraLabel31 = new System.Windows.Forms.Label();
			this.Alias = new System.Windows.Forms.TextBox();
			this.tabPage5 = new System.Windows.Forms.TabPage();
			this.SystemContact = new System.Windows.Forms.TextBox();
			this.SystemLocation = new System.Windows.Forms.TextBox();
			this.ultraLabel7 = new System.Windows.Forms.Label();
			this.ultraLabel4 = new System.Windows.Forms.Label();
			this.ultraLabel3 = new System.Windows.Forms.Label();
			this.PrinterName = new System.Windows.Forms.TextBox();
			this.ultraButton8 = new System.Windows.Forms.Button();
			this.tabPage10 = new System.Windows.Forms.TabPage();
			this.chkHpJetAdmin = new System.Windows.Forms.CheckBox();
			this.chkSetupKey = new System.Windows.Forms.CheckBox();
			this.button1 = new System.Windows.Forms.Button();
			this.tabPage1.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.tabControl2.SuspendLayout();
			this.tabPage6.SuspendLayout();
			this.tabPage7.SuspendLayout();
			this.tabPage8.SuspendLayout();
			this.tabPage9.SuspendLayout();
			this.tabPage4.SuspendLayout();
			this.tabPage5.SuspendLayout();
			this.tabPage10.SuspendLayout();
			this.SuspendLayout();
			// 
			// ultraButton1
			// 
			this.ultraButton1.Location = new System.Drawing.Point(74, 354);
			this.ultraButton1.Name = "ultraButton1";
			// 
			// ultraButton2
			// 
			this.ultraButton2.Location = new System.Drawing.Point(154, 354);
			this.ultraButton2.Name = "ultraButton2";
			// 
			// ultraButton3
			// 
			this.ultraButton3.Location = new System.Drawing.Point(234, 354);
			this.ultraButton3.Name = "ultraButton3";
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.groupBox1);
			this.tabPage1.Controls.Add(this.groupBox2);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new System.Drawing.Size(290, 312);
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Controls.Add(this.tabPage4);
			this.tabControl1.Controls.Add(this.tabPage5);
			this.tabControl1.Controls.Add(this.tabPage10);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.Size = new System.Drawing.Size(298, 338);
			this.tabControl1.Controls.SetChildIndex(this.tabPage10, 0);
			this.tabControl1.Controls.SetChildIndex(this.tabPage5, 0);
			this.tabControl1.Controls.SetChildIndex(this.tabPage4, 0);
			this.tabControl1.Controls.SetChildIndex(this.tabPage3, 0);
			this.tabControl1.Controls.SetChildIndex(this.tabPage2, 0);
			this.tabControl1.Controls.SetChildIndex(this.tabPage1, 0);
			// 
			// groupBox1
			// 
			this.groupBox1.BackColor = System.Drawing.Color.Transparent;
			this.groupBox1.Controls.Add(this.ultraLabel6);
			this.groupBox1.Controls.Add(this.ultraLabel5);
			this.groupBox1.Controls.Add(this.ultraLabel2);
			this.groupBox1.Controls.Add(this.ultraLabel1);
			this.groupBox1.Location = new System.Drawing.Point(4, 12);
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
			this.ultraLabel6.Size = new System.Drawing.Size(47, 16);
			this.ultraLabel6.TabIndex = 5;
			this.ultraLabel6.Text = "10 Mbps";
			// 
			// ultraLabel5
			// 
			this.ultraLabel5.AutoSize = true;
			this.ultraLabel5.Location = new System.Drawing.Point(152, 20);
			this.ultraLabel5.Name = "ultraLabel5";
			this.ultraLabel5.Size = new System.Drawing.Size(59, 16);
			this.ultraLabel5.TabIndex = 4;
			this.ultraLabel5.Text = "Connected";
			// 
			// ultraLabel2
			// 
			this.ultraLabel2.AutoSize = true;
			this.ultraLabel2.Location = new System.Drawing.Point(16, 40);
			this.ultraLabel2.Name = "ultraLabel2";
			this.ultraLabel2.Size = new System.Drawing.Size(40, 16);
			this.ultraLabel2.TabIndex = 1;
			this.ultraLabel2.Text = "Speed:";
			// 
			// ultraLabel1
			// 
			this.ultraLabel1.AutoSize = true;
			this.ultraLabel1.Location = new System.Drawing.Point(16, 20);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(39, 16);
			this.ultraLabel1.TabIndex = 0;
			this.ultraLabel1.Text = "Status:";
			// 
			// groupBox2
			// 
			this.groupBox2.BackColor = System.Drawing.Color.Transparent;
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
			this.groupBox2.Location = new System.Drawing.Point(4, 88);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(284, 128);
			this.groupBox2.TabIndex = 3;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "TCP/IP";
			// 
			// PrinterNameGeneral
			// 
			this.PrinterNameGeneral.AutoSize = true;
			this.PrinterNameGeneral.Location = new System.Drawing.Point(152, 100);
			this.PrinterNameGeneral.Name = "PrinterNameGeneral";
			this.PrinterNameGeneral.Size = new System.Drawing.Size(65, 16);
			this.PrinterNameGeneral.TabIndex = 16;
			this.PrinterNameGeneral.Text = "Dana\'s PF2i";
			// 
			// ultraLabel17
			// 
			this.ultraLabel17.AutoSize = true;
			this.ultraLabel17.Location = new System.Drawing.Point(16, 100);
			this.ultraLabel17.Name = "ultraLabel17";
			this.ultraLabel17.Size = new System.Drawing.Size(64, 16);
			this.ultraLabel17.TabIndex = 15;
			this.ultraLabel17.Text = "DNS Name:";
			// 
			// NetmaskGeneral
			// 
			this.NetmaskGeneral.AutoSize = true;
			this.NetmaskGeneral.Location = new System.Drawing.Point(152, 60);
			this.NetmaskGeneral.Name = "NetmaskGeneral";
			this.NetmaskGeneral.Size = new System.Drawing.Size(77, 16);
			this.NetmaskGeneral.TabIndex = 14;
			this.NetmaskGeneral.Text = "255.255.255.0";
			// 
			// DefaultRouterGeneral
			// 
			this.DefaultRouterGeneral.AutoSize = true;
			this.DefaultRouterGeneral.Location = new System.Drawing.Point(152, 80);
			this.DefaultRouterGeneral.Name = "DefaultRouterGeneral";
			this.DefaultRouterGeneral.Size = new System.Drawing.Size(77, 16);
			this.DefaultRouterGeneral.TabIndex = 13;
			this.DefaultRouterGeneral.Text = "192.168.237.1";
			// 
			// IPAddressGeneral
			// 
			this.IPAddressGeneral.AutoSize = true;
			this.IPAddressGeneral.Location = new System.Drawing.Point(152, 40);
			this.IPAddressGeneral.Name = "IPAddressGeneral";
			this.IPAddressGeneral.Size = new System.Drawing.Size(89, 16);
			this.IPAddressGeneral.TabIndex = 12;
			this.IPAddressGeneral.Text = "192.168.237.214";
			// 
			// IPSelectionGeneral
			// 
			this.IPSelectionGeneral.AutoSize = true;
			this.IPSelectionGeneral.Location = new System.Drawing.Point(152, 20);
			this.IPSelectionGeneral.Name = "IPSelectionGeneral";
			this.IPSelectionGeneral.Size = new System.Drawing.Size(36, 16);
			this.IPSelectionGeneral.TabIndex = 11;
			this.IPSelectionGeneral.Text = "DHCP";
			// 
			// ultraLabel11
			// 
			this.ultraLabel11.AutoSize = true;
			this.ultraLabel11.Location = new System.Drawing.Point(16, 80);
			this.ultraLabel11.Name = "ultraLabel11";
			this.ultraLabel11.Size = new System.Drawing.Size(80, 16);
			this.ultraLabel11.TabIndex = 10;
			this.ultraLabel11.Text = "Default Router:";
			// 
			// ultraLabel12
			// 
			this.ultraLabel12.AutoSize = true;
			this.ultraLabel12.Location = new System.Drawing.Point(16, 60);
			this.ultraLabel12.Name = "ultraLabel12";
			this.ultraLabel12.Size = new System.Drawing.Size(73, 16);
			this.ultraLabel12.TabIndex = 9;
			this.ultraLabel12.Text = "Subnet Mask:";
			// 
			// ultraLabel13
			// 
			this.ultraLabel13.AutoSize = true;
			this.ultraLabel13.Location = new System.Drawing.Point(16, 40);
			this.ultraLabel13.Name = "ultraLabel13";
			this.ultraLabel13.Size = new System.Drawing.Size(63, 16);
			this.ultraLabel13.TabIndex = 8;
			this.ultraLabel13.Text = "IP Address:";
			// 
			// ultraLabel14
			// 
			this.ultraLabel14.AutoSize = true;
			this.ultraLabel14.Location = new System.Drawing.Point(16, 20);
			this.ultraLabel14.Name = "ultraLabel14";
			this.ultraLabel14.Size = new System.Drawing.Size(121, 16);
			this.ultraLabel14.TabIndex = 7;
			this.ultraLabel14.Text = "IP Assignment Method:";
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
			this.tabPage2.Size = new System.Drawing.Size(290, 312);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "TCP/IP";
			// 
			// NameServer
			// 
			this.NameServer.AutoSize = false;
			this.NameServer.BackColor = System.Drawing.SystemColors.Window;
			this.NameServer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.NameServer.Location = new System.Drawing.Point(159, 162);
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
			this.ultraLabel21.Size = new System.Drawing.Size(97, 16);
			this.ultraLabel21.TabIndex = 33;
			this.ultraLabel21.Text = "TCP Port Number:";
			// 
			// PortNumber
			// 
			this.PortNumber.Location = new System.Drawing.Point(159, 234);
			this.PortNumber.Name = "PortNumber";
			this.PortNumber.Size = new System.Drawing.Size(40, 20);
			this.PortNumber.TabIndex = 17;
			this.PortNumber.Text = "";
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
			this.IPAddress.AutoSize = false;
			this.IPAddress.BackColor = System.Drawing.SystemColors.Window;
			this.IPAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.IPAddress.Location = new System.Drawing.Point(156, 28);
			this.IPAddress.Name = "IPAddress";
			this.IPAddress.ReadOnly = false;
			this.IPAddress.Size = new System.Drawing.Size(108, 20);
			this.IPAddress.TabIndex = 11;
			this.IPAddress.SizeChanged += new System.EventHandler(this.IPAddress_SizeChanged);
			// 
			// Netmask
			// 
			this.Netmask.AutoSize = false;
			this.Netmask.BackColor = System.Drawing.SystemColors.Window;
			this.Netmask.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Netmask.Location = new System.Drawing.Point(156, 52);
			this.Netmask.Name = "Netmask";
			this.Netmask.ReadOnly = false;
			this.Netmask.Size = new System.Drawing.Size(108, 20);
			this.Netmask.TabIndex = 12;

			// 
			// DefaultRouter
			// 
			this.DefaultRouter.AutoSize = false;
			this.DefaultRouter.BackColor = System.Drawing.SystemColors.Window;
			this.DefaultRouter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.DefaultRouter.Location = new System.Drawing.Point(156, 76);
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
			this.ultraLabel24.Size = new System.Drawing.Size(80, 16);
			this.ultraLabel24.TabIndex = 10;
			this.ultraLabel24.Text = "Default Router:";
			// 
			// ultraLabel25
			// 
			this.ultraLabel25.AutoSize = true;
			this.ultraLabel25.Location = new System.Drawing.Point(16, 52);
			this.ultraLabel25.Name = "ultraLabel25";
			this.ultraLabel25.Size = new System.Drawing.Size(73, 16);
			this.ultraLabel25.TabIndex = 9;
			this.ultraLabel25.Text = "Subnet Mask:";
			// 
			// ultraLabel26
			// 
			this.ultraLabel26.AutoSize = true;
			this.ultraLabel26.Location = new System.Drawing.Point(16, 28);
			this.ultraLabel26.Name = "ultraLabel26";
			this.ultraLabel26.Size = new System.Drawing.Size(63, 16);
			this.ultraLabel26.TabIndex = 8;
			this.ultraLabel26.Text = "IP Address:";
			// 
			// ultraLabel23
			// 
			this.ultraLabel23.AutoSize = true;
			this.ultraLabel23.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel23.Location = new System.Drawing.Point(7, 18);
			this.ultraLabel23.Name = "ultraLabel23";
			this.ultraLabel23.Size = new System.Drawing.Size(121, 16);
			this.ultraLabel23.TabIndex = 27;
			this.ultraLabel23.Text = "IP Assignment Method:";
			// 
			// ultraLabel18
			// 
			this.ultraLabel18.AutoSize = true;
			this.ultraLabel18.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel18.Location = new System.Drawing.Point(19, 214);
			this.ultraLabel18.Name = "ultraLabel18";
			this.ultraLabel18.Size = new System.Drawing.Size(94, 16);
			this.ultraLabel18.TabIndex = 30;
			this.ultraLabel18.Text = "Secondary WINS:";
			// 
			// ultraLabel19
			// 
			this.ultraLabel19.AutoSize = true;
			this.ultraLabel19.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel19.Location = new System.Drawing.Point(19, 190);
			this.ultraLabel19.Name = "ultraLabel19";
			this.ultraLabel19.Size = new System.Drawing.Size(79, 16);
			this.ultraLabel19.TabIndex = 29;
			this.ultraLabel19.Text = "Primary WINS:";
			// 
			// SecondaryWINSServer
			// 
			this.SecondaryWINSServer.Location = new System.Drawing.Point(159, 210);
			this.SecondaryWINSServer.Name = "SecondaryWINSServer";
			this.SecondaryWINSServer.Size = new System.Drawing.Size(108, 20);
			this.SecondaryWINSServer.TabIndex = 16;
			this.SecondaryWINSServer.Text = "";

			// 
			// PrimaryWINSServer
			// 
			this.PrimaryWINSServer.Location = new System.Drawing.Point(159, 186);
			this.PrimaryWINSServer.Name = "PrimaryWINSServer";
			this.PrimaryWINSServer.Size = new System.Drawing.Size(108, 20);
			this.PrimaryWINSServer.TabIndex = 15;
			this.PrimaryWINSServer.Text = "";

			// 
			// ultraLabel20
			// 
			this.ultraLabel20.AutoSize = true;
			this.ultraLabel20.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel20.Location = new System.Drawing.Point(19, 166);
			this.ultraLabel20.Name = "ultraLabel20";
			this.ultraLabel20.Size = new System.Drawing.Size(74, 16);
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
			this.tabPage3.Size = new System.Drawing.Size(290, 312);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "SNMP";
			// 
			// SNMPAuthenticationFailureTrap
			// 
			this.SNMPAuthenticationFailureTrap.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.SNMPAuthenticationFailureTrap.Items.AddRange(new object[] {
																			   "DISABLE",
																			   "ENABLE"});
			this.SNMPAuthenticationFailureTrap.Location = new System.Drawing.Point(161, 62);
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
			this.ultraLabel22.Size = new System.Drawing.Size(149, 16);
			this.ultraLabel22.TabIndex = 92;
			this.ultraLabel22.Text = "Authentification Failure Trap:";
			// 
			// ultraButton7
			// 
			this.ultraButton7.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ultraButton7.Location = new System.Drawing.Point(181, 274);
			this.ultraButton7.Name = "ultraButton7";
			this.ultraButton7.Size = new System.Drawing.Size(104, 24);
			this.ultraButton7.TabIndex = 69;
			this.ultraButton7.Text = "Factory Defaults";
			this.ultraButton7.Click += new System.EventHandler(this.ultraButton7_Click);
			// 
			// SNMPReadWriteCommunity
			// 
			this.SNMPReadWriteCommunity.Location = new System.Drawing.Point(161, 38);
			this.SNMPReadWriteCommunity.Name = "SNMPReadWriteCommunity";
			this.SNMPReadWriteCommunity.Size = new System.Drawing.Size(104, 20);
			this.SNMPReadWriteCommunity.TabIndex = 21;
			this.SNMPReadWriteCommunity.Text = "";

			// 
			// ultraLabel48
			// 
			this.ultraLabel48.AutoSize = true;
			this.ultraLabel48.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel48.Location = new System.Drawing.Point(9, 42);
			this.ultraLabel48.Name = "ultraLabel48";
			this.ultraLabel48.Size = new System.Drawing.Size(94, 16);
			this.ultraLabel48.TabIndex = 87;
			this.ultraLabel48.Text = "Write Community:";
			// 
			// ultraLabel50
			// 
			this.ultraLabel50.AutoSize = true;
			this.ultraLabel50.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel50.Location = new System.Drawing.Point(9, 18);
			this.ultraLabel50.Name = "ultraLabel50";
			this.ultraLabel50.Size = new System.Drawing.Size(92, 16);
			this.ultraLabel50.TabIndex = 86;
			this.ultraLabel50.Text = "Read Community";
			// 
			// SNMPReadCommunity
			// 
			this.SNMPReadCommunity.Location = new System.Drawing.Point(161, 14);
			this.SNMPReadCommunity.Name = "SNMPReadCommunity";
			this.SNMPReadCommunity.Size = new System.Drawing.Size(104, 20);
			this.SNMPReadCommunity.TabIndex = 20;
			this.SNMPReadCommunity.Text = "";

			// 
			// tabControl2
			// 
			this.tabControl2.Controls.Add(this.tabPage6);
			this.tabControl2.Controls.Add(this.tabPage7);
			this.tabControl2.Controls.Add(this.tabPage8);
			this.tabControl2.Controls.Add(this.tabPage9);
			this.tabControl2.Location = new System.Drawing.Point(5, 90);
			this.tabControl2.Name = "tabControl2";
			this.tabControl2.SelectedIndex = 0;
			this.tabControl2.Size = new System.Drawing.Size(276, 176);
			this.tabControl2.TabIndex = 23;
			// 
			// tabPage6
			// 
			this.tabPage6.BackColor = System.Drawing.SystemColors.Control;
			this.tabPage6.Controls.Add(this.TrapAddress);
			this.tabPage6.Controls.Add(this.TrapFriendlyName);
			this.tabPage6.Controls.Add(this.TrapCommunity);
			this.tabPage6.Controls.Add(this.TrapPort);
			this.tabPage6.Controls.Add(this.ultraLabel30);
			this.tabPage6.Controls.Add(this.ultraLabel29);
			this.tabPage6.Controls.Add(this.ultraLabel28);
			this.tabPage6.Controls.Add(this.TrapEnableStatus);
			this.tabPage6.Controls.Add(this.ultraLabel27);
			this.tabPage6.Controls.Add(this.ultraLabel47);
			this.tabPage6.Location = new System.Drawing.Point(4, 22);
			this.tabPage6.Name = "tabPage6";
			this.tabPage6.Size = new System.Drawing.Size(268, 150);
			this.tabPage6.TabIndex = 0;
			this.tabPage6.Text = "Address 1";
			// 
			// TrapAddress
			// 
			this.TrapAddress.AutoSize = false;
			this.TrapAddress.BackColor = System.Drawing.SystemColors.Window;
			this.TrapAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.TrapAddress.Location = new System.Drawing.Point(152, 44);
			this.TrapAddress.Name = "TrapAddress";
			this.TrapAddress.ReadOnly = false;
			this.TrapAddress.Size = new System.Drawing.Size(108, 20);
			this.TrapAddress.TabIndex = 31;

			// 
			// TrapFriendlyName
			// 
			this.TrapFriendlyName.Location = new System.Drawing.Point(152, 113);
			this.TrapFriendlyName.Name = "TrapFriendlyName";
			this.TrapFriendlyName.Size = new System.Drawing.Size(108, 20);
			this.TrapFriendlyName.TabIndex = 34;
			this.TrapFriendlyName.Text = "";

			// 
			// TrapCommunity
			// 
			this.TrapCommunity.Location = new System.Drawing.Point(152, 89);
			this.TrapCommunity.Name = "TrapCommunity";
			this.TrapCommunity.Size = new System.Drawing.Size(108, 20);
			this.TrapCommunity.TabIndex = 33;
			this.TrapCommunity.Text = "";

			// 
			// TrapPort
			// 
			this.TrapPort.Location = new System.Drawing.Point(152, 65);
			this.TrapPort.Name = "TrapPort";
			this.TrapPort.Size = new System.Drawing.Size(108, 20);
			this.TrapPort.TabIndex = 32;
			this.TrapPort.Text = "";

			// 
			// ultraLabel30
			// 
			this.ultraLabel30.AutoSize = true;
			this.ultraLabel30.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel30.Location = new System.Drawing.Point(8, 117);
			this.ultraLabel30.Name = "ultraLabel30";
			this.ultraLabel30.Size = new System.Drawing.Size(81, 16);
			this.ultraLabel30.TabIndex = 100;
			this.ultraLabel30.Text = "Friendly Name:";
			// 
			// ultraLabel29
			// 
			this.ultraLabel29.AutoSize = true;
			this.ultraLabel29.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel29.Location = new System.Drawing.Point(8, 93);
			this.ultraLabel29.Name = "ultraLabel29";
			this.ultraLabel29.Size = new System.Drawing.Size(91, 16);
			this.ultraLabel29.TabIndex = 99;
			this.ultraLabel29.Text = "Trap Community:";
			// 
			// ultraLabel28
			// 
			this.ultraLabel28.AutoSize = true;
			this.ultraLabel28.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel28.Location = new System.Drawing.Point(8, 69);
			this.ultraLabel28.Name = "ultraLabel28";
			this.ultraLabel28.Size = new System.Drawing.Size(54, 16);
			this.ultraLabel28.TabIndex = 98;
			this.ultraLabel28.Text = "Trap Port:";
			// 
			// TrapEnableStatus
			// 
			this.TrapEnableStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.TrapEnableStatus.Items.AddRange(new object[] {
																  "deleted",
																  "enabled",
																  "disabled"});
			this.TrapEnableStatus.Location = new System.Drawing.Point(152, 17);
			this.TrapEnableStatus.Name = "TrapEnableStatus";
			this.TrapEnableStatus.Size = new System.Drawing.Size(108, 21);
			this.TrapEnableStatus.TabIndex = 30;

			// 
			// ultraLabel27
			// 
			this.ultraLabel27.AutoSize = true;
			this.ultraLabel27.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel27.Location = new System.Drawing.Point(8, 45);
			this.ultraLabel27.Name = "ultraLabel27";
			this.ultraLabel27.Size = new System.Drawing.Size(75, 16);
			this.ultraLabel27.TabIndex = 96;
			this.ultraLabel27.Text = "Trap Address:";
			// 
			// ultraLabel47
			// 
			this.ultraLabel47.AutoSize = true;
			this.ultraLabel47.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel47.Location = new System.Drawing.Point(8, 21);
			this.ultraLabel47.Name = "ultraLabel47";
			this.ultraLabel47.Size = new System.Drawing.Size(104, 16);
			this.ultraLabel47.TabIndex = 95;
			this.ultraLabel47.Text = "Trap Enable Status:";
			// 
			// tabPage7
			// 
			this.tabPage7.BackColor = System.Drawing.Color.Transparent;
			this.tabPage7.Controls.Add(this.ultraTextEditor4);
			this.tabPage7.Controls.Add(this.ultraTextEditor1);
			this.tabPage7.Controls.Add(this.ultraTextEditor2);
			this.tabPage7.Controls.Add(this.ultraTextEditor3);
			this.tabPage7.Controls.Add(this.ultraLabel32);
			this.tabPage7.Controls.Add(this.ultraLabel33);
			this.tabPage7.Controls.Add(this.ultraLabel34);
			this.tabPage7.Controls.Add(this.comboBox1);
			this.tabPage7.Controls.Add(this.ultraLabel35);
			this.tabPage7.Controls.Add(this.ultraLabel36);
			this.tabPage7.Location = new System.Drawing.Point(4, 22);
			this.tabPage7.Name = "tabPage7";
			this.tabPage7.Size = new System.Drawing.Size(268, 150);
			this.tabPage7.TabIndex = 1;
			this.tabPage7.Text = "Address 2";
			this.tabPage7.Visible = false;
			// 
			// ultraTextEditor4
			// 
			this.ultraTextEditor4.AutoSize = false;
			this.ultraTextEditor4.BackColor = System.Drawing.SystemColors.Window;
			this.ultraTextEditor4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ultraTextEditor4.Location = new System.Drawing.Point(152, 44);
			this.ultraTextEditor4.Name = "ultraTextEditor4";
			this.ultraTextEditor4.ReadOnly = false;
			this.ultraTextEditor4.Size = new System.Drawing.Size(108, 20);
			this.ultraTextEditor4.TabIndex = 41;

			// 
			// ultraTextEditor1
			// 
			this.ultraTextEditor1.Location = new System.Drawing.Point(152, 113);
			this.ultraTextEditor1.Name = "ultraTextEditor1";
			this.ultraTextEditor1.Size = new System.Drawing.Size(108, 20);
			this.ultraTextEditor1.TabIndex = 44;
			this.ultraTextEditor1.Text = "";

			// 
			// ultraTextEditor2
			// 
			this.ultraTextEditor2.Location = new System.Drawing.Point(152, 89);
			this.ultraTextEditor2.Name = "ultraTextEditor2";
			this.ultraTextEditor2.Size = new System.Drawing.Size(108, 20);
			this.ultraTextEditor2.TabIndex = 43;
			this.ultraTextEditor2.Text = "";

			// 
			// ultraTextEditor3
			// 
			this.ultraTextEditor3.Location = new System.Drawing.Point(152, 65);
			this.ultraTextEditor3.Name = "ultraTextEditor3";
			this.ultraTextEditor3.Size = new System.Drawing.Size(108, 20);
			this.ultraTextEditor3.TabIndex = 42;
			this.ultraTextEditor3.Text = "";

			// 
			// ultraLabel32
			// 
			this.ultraLabel32.AutoSize = true;
			this.ultraLabel32.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel32.Location = new System.Drawing.Point(8, 117);
			this.ultraLabel32.Name = "ultraLabel32";
			this.ultraLabel32.Size = new System.Drawing.Size(81, 16);
			this.ultraLabel32.TabIndex = 111;
			this.ultraLabel32.Text = "Friendly Name:";
			// 
			// ultraLabel33
			// 
			this.ultraLabel33.AutoSize = true;
			this.ultraLabel33.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel33.Location = new System.Drawing.Point(8, 93);
			this.ultraLabel33.Name = "ultraLabel33";
			this.ultraLabel33.Size = new System.Drawing.Size(91, 16);
			this.ultraLabel33.TabIndex = 110;
			this.ultraLabel33.Text = "Trap Community:";
			// 
			// ultraLabel34
			// 
			this.ultraLabel34.AutoSize = true;
			this.ultraLabel34.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel34.Location = new System.Drawing.Point(8, 69);
			this.ultraLabel34.Name = "ultraLabel34";
			this.ultraLabel34.Size = new System.Drawing.Size(54, 16);
			this.ultraLabel34.TabIndex = 109;
			this.ultraLabel34.Text = "Trap Port:";
			// 
			// comboBox1
			// 
			this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox1.Items.AddRange(new object[] {
														   "deleted",
														   "enabled",
														   "disabled"});
			this.comboBox1.Location = new System.Drawing.Point(152, 17);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(108, 21);
			this.comboBox1.TabIndex = 40;

			// 
			// ultraLabel35
			// 
			this.ultraLabel35.AutoSize = true;
			this.ultraLabel35.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel35.Location = new System.Drawing.Point(8, 45);
			this.ultraLabel35.Name = "ultraLabel35";
			this.ultraLabel35.Size = new System.Drawing.Size(75, 16);
			this.ultraLabel35.TabIndex = 107;
			this.ultraLabel35.Text = "Trap Address:";
			// 
			// ultraLabel36
			// 
			this.ultraLabel36.AutoSize = true;
			this.ultraLabel36.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel36.Location = new System.Drawing.Point(8, 21);
			this.ultraLabel36.Name = "ultraLabel36";
			this.ultraLabel36.Size = new System.Drawing.Size(104, 16);
			this.ultraLabel36.TabIndex = 106;
			this.ultraLabel36.Text = "Trap Enable Status:";
			// 
			// tabPage8
			// 
			this.tabPage8.BackColor = System.Drawing.Color.Transparent;
			this.tabPage8.Controls.Add(this.ultraTextEditor8);
			this.tabPage8.Controls.Add(this.ultraTextEditor5);
			this.tabPage8.Controls.Add(this.ultraTextEditor6);
			this.tabPage8.Controls.Add(this.ultraTextEditor7);
			this.tabPage8.Controls.Add(this.ultraLabel37);
			this.tabPage8.Controls.Add(this.ultraLabel38);
			this.tabPage8.Controls.Add(this.ultraLabel39);
			this.tabPage8.Controls.Add(this.comboBox2);
			this.tabPage8.Controls.Add(this.ultraLabel40);
			this.tabPage8.Controls.Add(this.ultraLabel41);
			this.tabPage8.Location = new System.Drawing.Point(4, 22);
			this.tabPage8.Name = "tabPage8";
			this.tabPage8.Size = new System.Drawing.Size(268, 150);
			this.tabPage8.TabIndex = 2;
			this.tabPage8.Text = "Address 3";
			this.tabPage8.Visible = false;
			// 
			// ultraTextEditor8
			// 
			this.ultraTextEditor8.AutoSize = false;
			this.ultraTextEditor8.BackColor = System.Drawing.SystemColors.Window;
			this.ultraTextEditor8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ultraTextEditor8.Location = new System.Drawing.Point(152, 44);
			this.ultraTextEditor8.Name = "ultraTextEditor8";
			this.ultraTextEditor8.ReadOnly = false;
			this.ultraTextEditor8.Size = new System.Drawing.Size(108, 20);
			this.ultraTextEditor8.TabIndex = 51;

			// 
			// ultraTextEditor5
			// 
			this.ultraTextEditor5.Location = new System.Drawing.Point(152, 113);
			this.ultraTextEditor5.Name = "ultraTextEditor5";
			this.ultraTextEditor5.Size = new System.Drawing.Size(108, 20);
			this.ultraTextEditor5.TabIndex = 54;
			this.ultraTextEditor5.Text = "";

			// 
			// ultraTextEditor6
			// 
			this.ultraTextEditor6.Location = new System.Drawing.Point(152, 89);
			this.ultraTextEditor6.Name = "ultraTextEditor6";
			this.ultraTextEditor6.Size = new System.Drawing.Size(108, 20);
			this.ultraTextEditor6.TabIndex = 53;
			this.ultraTextEditor6.Text = "";

			// 
			// ultraTextEditor7
			// 
			this.ultraTextEditor7.Location = new System.Drawing.Point(152, 65);
			this.ultraTextEditor7.Name = "ultraTextEditor7";
			this.ultraTextEditor7.Size = new System.Drawing.Size(108, 20);
			this.ultraTextEditor7.TabIndex = 52;
			this.ultraTextEditor7.Text = "";

			// 
			// ultraLabel37
			// 
			this.ultraLabel37.AutoSize = true;
			this.ultraLabel37.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel37.Location = new System.Drawing.Point(8, 117);
			this.ultraLabel37.Name = "ultraLabel37";
			this.ultraLabel37.Size = new System.Drawing.Size(81, 16);
			this.ultraLabel37.TabIndex = 102;
			this.ultraLabel37.Text = "Friendly Name:";
			// 
			// ultraLabel38
			// 
			this.ultraLabel38.AutoSize = true;
			this.ultraLabel38.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel38.Location = new System.Drawing.Point(8, 93);
			this.ultraLabel38.Name = "ultraLabel38";
			this.ultraLabel38.Size = new System.Drawing.Size(91, 16);
			this.ultraLabel38.TabIndex = 101;
			this.ultraLabel38.Text = "Trap Community:";
			// 
			// ultraLabel39
			// 
			this.ultraLabel39.AutoSize = true;
			this.ultraLabel39.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel39.Location = new System.Drawing.Point(8, 69);
			this.ultraLabel39.Name = "ultraLabel39";
			this.ultraLabel39.Size = new System.Drawing.Size(54, 16);
			this.ultraLabel39.TabIndex = 100;
			this.ultraLabel39.Text = "Trap Port:";
			// 
			// comboBox2
			// 
			this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox2.Items.AddRange(new object[] {
														   "deleted",
														   "enabled",
														   "disabled"});
			this.comboBox2.Location = new System.Drawing.Point(152, 17);
			this.comboBox2.Name = "comboBox2";
			this.comboBox2.Size = new System.Drawing.Size(108, 21);
			this.comboBox2.TabIndex = 50;

			// 
			// ultraLabel40
			// 
			this.ultraLabel40.AutoSize = true;
			this.ultraLabel40.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel40.Location = new System.Drawing.Point(8, 45);
			this.ultraLabel40.Name = "ultraLabel40";
			this.ultraLabel40.Size = new System.Drawing.Size(75, 16);
			this.ultraLabel40.TabIndex = 98;
			this.ultraLabel40.Text = "Trap Address:";
			// 
			// ultraLabel41
			// 
			this.ultraLabel41.AutoSize = true;
			this.ultraLabel41.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel41.Location = new System.Drawing.Point(8, 21);
			this.ultraLabel41.Name = "ultraLabel41";
			this.ultraLabel41.Size = new System.Drawing.Size(104, 16);
			this.ultraLabel41.TabIndex = 97;
			this.ultraLabel41.Text = "Trap Enable Status:";
			// 
			// tabPage9
			// 
			this.tabPage9.BackColor = System.Drawing.Color.Transparent;
			this.tabPage9.Controls.Add(this.ultraTextEditor12);
			this.tabPage9.Controls.Add(this.ultraTextEditor9);
			this.tabPage9.Controls.Add(this.ultraTextEditor10);
			this.tabPage9.Controls.Add(this.ultraTextEditor11);
			this.tabPage9.Controls.Add(this.ultraLabel42);
			this.tabPage9.Controls.Add(this.ultraLabel43);
			this.tabPage9.Controls.Add(this.ultraLabel44);
			this.tabPage9.Controls.Add(this.comboBox3);
			this.tabPage9.Controls.Add(this.ultraLabel45);
			this.tabPage9.Controls.Add(this.ultraLabel46);
			this.tabPage9.Location = new System.Drawing.Point(4, 22);
			this.tabPage9.Name = "tabPage9";
			this.tabPage9.Size = new System.Drawing.Size(268, 150);
			this.tabPage9.TabIndex = 3;
			this.tabPage9.Text = "Address 4";
			this.tabPage9.Visible = false;
			// 
			// ultraTextEditor12
			// 
			this.ultraTextEditor12.AutoSize = false;
			this.ultraTextEditor12.BackColor = System.Drawing.SystemColors.Window;
			this.ultraTextEditor12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ultraTextEditor12.Location = new System.Drawing.Point(152, 44);
			this.ultraTextEditor12.Name = "ultraTextEditor12";
			this.ultraTextEditor12.ReadOnly = false;
			this.ultraTextEditor12.Size = new System.Drawing.Size(108, 20);
			this.ultraTextEditor12.TabIndex = 61;

			// 
			// ultraTextEditor9
			// 
			this.ultraTextEditor9.Location = new System.Drawing.Point(152, 113);
			this.ultraTextEditor9.Name = "ultraTextEditor9";
			this.ultraTextEditor9.Size = new System.Drawing.Size(108, 20);
			this.ultraTextEditor9.TabIndex = 64;
			this.ultraTextEditor9.Text = "";

			// 
			// ultraTextEditor10
			// 
			this.ultraTextEditor10.Location = new System.Drawing.Point(152, 89);
			this.ultraTextEditor10.Name = "ultraTextEditor10";
			this.ultraTextEditor10.Size = new System.Drawing.Size(108, 20);
			this.ultraTextEditor10.TabIndex = 63;
			this.ultraTextEditor10.Text = "";

			// 
			// ultraTextEditor11
			// 
			this.ultraTextEditor11.Location = new System.Drawing.Point(152, 65);
			this.ultraTextEditor11.Name = "ultraTextEditor11";
			this.ultraTextEditor11.Size = new System.Drawing.Size(108, 20);
			this.ultraTextEditor11.TabIndex = 62;
			this.ultraTextEditor11.Text = "";

			// 
			// ultraLabel42
			// 
			this.ultraLabel42.AutoSize = true;
			this.ultraLabel42.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel42.Location = new System.Drawing.Point(8, 117);
			this.ultraLabel42.Name = "ultraLabel42";
			this.ultraLabel42.Size = new System.Drawing.Size(81, 16);
			this.ultraLabel42.TabIndex = 103;
			this.ultraLabel42.Text = "Friendly Name:";
			// 
			// ultraLabel43
			// 
			this.ultraLabel43.AutoSize = true;
			this.ultraLabel43.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel43.Location = new System.Drawing.Point(8, 93);
			this.ultraLabel43.Name = "ultraLabel43";
			this.ultraLabel43.Size = new System.Drawing.Size(91, 16);
			this.ultraLabel43.TabIndex = 102;
			this.ultraLabel43.Text = "Trap Community:";
			// 
			// ultraLabel44
			// 
			this.ultraLabel44.AutoSize = true;
			this.ultraLabel44.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel44.Location = new System.Drawing.Point(8, 69);
			this.ultraLabel44.Name = "ultraLabel44";
			this.ultraLabel44.Size = new System.Drawing.Size(54, 16);
			this.ultraLabel44.TabIndex = 101;
			this.ultraLabel44.Text = "Trap Port:";
			// 
			// comboBox3
			// 
			this.comboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox3.Items.AddRange(new object[] {
														   "deleted",
														   "enabled",
														   "disabled"});
			this.comboBox3.Location = new System.Drawing.Point(152, 17);
			this.comboBox3.Name = "comboBox3";
			this.comboBox3.Size = new System.Drawing.Size(108, 21);
			this.comboBox3.TabIndex = 60;

			// 
			// ultraLabel45
			// 
			this.ultraLabel45.AutoSize = true;
			this.ultraLabel45.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel45.Location = new System.Drawing.Point(8, 45);
			this.ultraLabel45.Name = "ultraLabel45";
			this.ultraLabel45.Size = new System.Drawing.Size(75, 16);
			this.ultraLabel45.TabIndex = 99;
			this.ultraLabel45.Text = "Trap Address:";
			// 
			// ultraLabel46
			// 
			this.ultraLabel46.AutoSize = true;
			this.ultraLabel46.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel46.Location = new System.Drawing.Point(8, 21);
			this.ultraLabel46.Name = "ultraLabel46";
			this.ultraLabel46.Size = new System.Drawing.Size(104, 16);
			this.ultraLabel46.TabIndex = 98;
			this.ultraLabel46.Text = "Trap Enable Status:";
			// 
			// tabPage4
			// 
			this.tabPage4.Controls.Add(this.ultraButton4);
			this.tabPage4.Controls.Add(this.TSIGKey);
			this.tabPage4.Controls.Add(this.ultraLabel8);
			this.tabPage4.Controls.Add(this.TSIGKeyName);
			this.tabPage4.Controls.Add(this.ultraLabel9);
			this.tabPage4.Controls.Add(this.ultraLabel10);
			this.tabPage4.Controls.Add(this.TimeServer);
			this.tabPage4.Controls.Add(this.ultraLabel15);
			this.tabPage4.Controls.Add(this.Zone);
			this.tabPage4.Controls.Add(this.ultraLabel16);
			this.tabPage4.Controls.Add(this.DDNSMode);
			this.tabPage4.Controls.Add(this.ultraLabel31);
			this.tabPage4.Controls.Add(this.Alias);
			this.tabPage4.Location = new System.Drawing.Point(4, 22);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Size = new System.Drawing.Size(290, 312);
			this.tabPage4.TabIndex = 3;
			this.tabPage4.Text = "DDNS";
			// 
			// ultraButton4
			// 
			this.ultraButton4.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ultraButton4.Location = new System.Drawing.Point(177, 272);
			this.ultraButton4.Name = "ultraButton4";
			this.ultraButton4.Size = new System.Drawing.Size(104, 24);
			this.ultraButton4.TabIndex = 76;
			this.ultraButton4.Text = "Factory Defaults";
			this.ultraButton4.Click += new System.EventHandler(this.ultraButton4_Click);
			// 
			// TSIGKey
			// 
			this.TSIGKey.Location = new System.Drawing.Point(113, 176);
			this.TSIGKey.Name = "TSIGKey";
			this.TSIGKey.Size = new System.Drawing.Size(160, 20);
			this.TSIGKey.TabIndex = 75;
			this.TSIGKey.Text = "";

			// 
			// ultraLabel8
			// 
			this.ultraLabel8.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel8.Location = new System.Drawing.Point(9, 176);
			this.ultraLabel8.Name = "ultraLabel8";
			this.ultraLabel8.Size = new System.Drawing.Size(100, 16);
			this.ultraLabel8.TabIndex = 96;
			this.ultraLabel8.Text = "TSIG Key:";
			// 
			// TSIGKeyName
			// 
			this.TSIGKeyName.Location = new System.Drawing.Point(113, 144);
			this.TSIGKeyName.Name = "TSIGKeyName";
			this.TSIGKeyName.Size = new System.Drawing.Size(160, 20);
			this.TSIGKeyName.TabIndex = 74;
			this.TSIGKeyName.Text = "";

			// 
			// ultraLabel9
			// 
			this.ultraLabel9.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel9.Location = new System.Drawing.Point(9, 144);
			this.ultraLabel9.Name = "ultraLabel9";
			this.ultraLabel9.Size = new System.Drawing.Size(100, 16);
			this.ultraLabel9.TabIndex = 94;
			this.ultraLabel9.Text = "TSIG Key Name:";
			// 
			// ultraLabel10
			// 
			this.ultraLabel10.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel10.Location = new System.Drawing.Point(9, 120);
			this.ultraLabel10.Name = "ultraLabel10";
			this.ultraLabel10.Size = new System.Drawing.Size(100, 16);
			this.ultraLabel10.TabIndex = 93;
			this.ultraLabel10.Text = "Time Server:";
			// 
			// TimeServer
			// 
			this.TimeServer.Location = new System.Drawing.Point(113, 112);
			this.TimeServer.Name = "TimeServer";
			this.TimeServer.Size = new System.Drawing.Size(160, 20);
			this.TimeServer.TabIndex = 73;
			this.TimeServer.Text = "";

			// 
			// ultraLabel15
			// 
			this.ultraLabel15.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel15.Location = new System.Drawing.Point(9, 88);
			this.ultraLabel15.Name = "ultraLabel15";
			this.ultraLabel15.Size = new System.Drawing.Size(100, 16);
			this.ultraLabel15.TabIndex = 91;
			this.ultraLabel15.Text = "Zone:";
			// 
			// Zone
			// 
			this.Zone.Location = new System.Drawing.Point(113, 80);
			this.Zone.Name = "Zone";
			this.Zone.Size = new System.Drawing.Size(160, 20);
			this.Zone.TabIndex = 72;
			this.Zone.Text = "";

			// 
			// ultraLabel16
			// 
			this.ultraLabel16.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel16.Location = new System.Drawing.Point(9, 56);
			this.ultraLabel16.Name = "ultraLabel16";
			this.ultraLabel16.Size = new System.Drawing.Size(100, 16);
			this.ultraLabel16.TabIndex = 89;
			this.ultraLabel16.Text = "Alias:";
			// 
			// DDNSMode
			// 
			this.DDNSMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.DDNSMode.Items.AddRange(new object[] {
														  "DISABLE",
														  "ENABLE",
														  "TSIG"});
			this.DDNSMode.Location = new System.Drawing.Point(113, 16);
			this.DDNSMode.Name = "DDNSMode";
			this.DDNSMode.Size = new System.Drawing.Size(96, 21);
			this.DDNSMode.TabIndex = 70;
			// 
			// ultraLabel31
			// 
			this.ultraLabel31.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel31.Location = new System.Drawing.Point(9, 24);
			this.ultraLabel31.Name = "ultraLabel31";
			this.ultraLabel31.Size = new System.Drawing.Size(100, 16);
			this.ultraLabel31.TabIndex = 87;
			this.ultraLabel31.Text = "DDNS Mode:";
			// 
			// Alias
			// 
			this.Alias.Location = new System.Drawing.Point(113, 48);
			this.Alias.Name = "Alias";
			this.Alias.Size = new System.Drawing.Size(160, 20);
			this.Alias.TabIndex = 71;
			this.Alias.Text = "";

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
			this.tabPage5.Size = new System.Drawing.Size(290, 312);
			this.tabPage5.TabIndex = 4;
			this.tabPage5.Text = "Name";
			// 
			// SystemContact
			// 
			this.SystemContact.Location = new System.Drawing.Point(115, 92);
			this.SystemContact.Name = "SystemContact";
			this.SystemContact.Size = new System.Drawing.Size(104, 20);
			this.SystemContact.TabIndex = 82;
			this.SystemContact.Text = "";

			// 
			// SystemLocation
			// 
			this.SystemLocation.Location = new System.Drawing.Point(115, 56);
			this.SystemLocation.Name = "SystemLocation";
			this.SystemLocation.Size = new System.Drawing.Size(104, 20);
			this.SystemLocation.TabIndex = 81;
			this.SystemLocation.Text = "";

			// 
			// ultraLabel7
			// 
			this.ultraLabel7.AutoSize = true;
			this.ultraLabel7.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel7.Location = new System.Drawing.Point(15, 92);
			this.ultraLabel7.Name = "ultraLabel7";
			this.ultraLabel7.Size = new System.Drawing.Size(84, 16);
			this.ultraLabel7.TabIndex = 31;
			this.ultraLabel7.Text = "System Contact";
			// 
			// ultraLabel4
			// 
			this.ultraLabel4.AutoSize = true;
			this.ultraLabel4.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel4.Location = new System.Drawing.Point(15, 60);
			this.ultraLabel4.Name = "ultraLabel4";
			this.ultraLabel4.Size = new System.Drawing.Size(88, 16);
			this.ultraLabel4.TabIndex = 30;
			this.ultraLabel4.Text = "System Location";
			// 
			// ultraLabel3
			// 
			this.ultraLabel3.AutoSize = true;
			this.ultraLabel3.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel3.Location = new System.Drawing.Point(15, 24);
			this.ultraLabel3.Name = "ultraLabel3";
			this.ultraLabel3.Size = new System.Drawing.Size(71, 16);
			this.ultraLabel3.TabIndex = 28;
			this.ultraLabel3.Text = "Printer Name";
			// 
			// PrinterName
			// 
			this.PrinterName.Location = new System.Drawing.Point(115, 20);
			this.PrinterName.Name = "PrinterName";
			this.PrinterName.Size = new System.Drawing.Size(104, 20);
			this.PrinterName.TabIndex = 80;
			this.PrinterName.Text = "";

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
			// tabPage10
			// 
			this.tabPage10.Controls.Add(this.button1);
			this.tabPage10.Controls.Add(this.chkSetupKey);
			this.tabPage10.Controls.Add(this.chkHpJetAdmin);
			this.tabPage10.Location = new System.Drawing.Point(4, 22);
			this.tabPage10.Name = "tabPage10";
			this.tabPage10.Size = new System.Drawing.Size(290, 312);
			this.tabPage10.TabIndex = 5;
			this.tabPage10.Text = "Options";
			// 
			// chkHpJetAdmin
			// 
			this.chkHpJetAdmin.Location = new System.Drawing.Point(40, 24);
			this.chkHpJetAdmin.Name = "chkHpJetAdmin";
			this.chkHpJetAdmin.Size = new System.Drawing.Size(164, 20);
			this.chkHpJetAdmin.TabIndex = 0;
			this.chkHpJetAdmin.Text = "HP Jet Admin support";
			this.chkHpJetAdmin.CheckedChanged += new System.EventHandler(this.chkHpJetAdmin_CheckedChanged);
			// 
			// chkSetupKey
			// 
			this.chkSetupKey.Location = new System.Drawing.Point(40, 56);
			this.chkSetupKey.Name = "chkSetupKey";
			this.chkSetupKey.Size = new System.Drawing.Size(168, 20);
			this.chkSetupKey.TabIndex = 1;
			this.chkSetupKey.Text = "Setup key enabled";
			this.chkSetupKey.CheckedChanged += new System.EventHandler(this.chkSetupKey_CheckedChanged);
			// 
			// button1
			// 
			this.button1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button1.Location = new System.Drawing.Point(172, 268);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(104, 24);
			this.button1.TabIndex = 84;
			this.button1.Text = "Factory Defaults";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// NetworkWiredDlg
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(316, 386);
			this.Name = "NetworkWiredDlg";
			this.Text = "NetworkWiredDlg";
			this.tabPage1.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.tabPage3.ResumeLayout(false);
			this.tabControl2.ResumeLayout(false);
			this.tabPage6.ResumeLayout(false);
			this.tabPage7.ResumeLayout(false);
			this.tabPage8.ResumeLayout(false);
			this.tabPage9.ResumeLayout(false);
			this.tabPage4.ResumeLayout(false);
			this.tabPage5.ResumeLayout(false);
			this.tabPage10.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Defines the links between the 'relations' collection and the controls on the dialog.
		/// </summary>
		protected override void RelateControlAndParameters()
		{
			// Runs before any relation is added, so the General tab labels show the parameter
			// values as they stand when the dialog is related.
			SetComValue();
			_relations.Add(IPSelection, _device.UserConfig.Parameters.IPSelection);
			_relations.Add(IPAddress, _device.UserConfig.Parameters.IPAddress);
			_relations.Add(Netmask, _device.UserConfig.Parameters.Netmask);
			_relations.Add(DefaultRouter, _device.UserConfig.Parameters.DefaultRouter);
			_relations.Add(NameServer, _device.UserConfig.Parameters.NameServer);
			_relations.Add(PrimaryWINSServer, _device.UserConfig.Parameters.PrimaryWINSServer);
			_relations.Add(SecondaryWINSServer, _device.UserConfig.Parameters.SecondaryWINSServer);
			_relations.Add(PortNumber, _device.UserConfig.Parameters.PortNumber);
			_relations.Add(SNMPReadCommunity, _device.UserConfig.Parameters.SNMPReadCommunity);
			_relations.Add(SNMPReadWriteCommunity, _device.UserConfig.Parameters.SNMPReadWriteCommunity);
			_relations.Add(SNMPAuthenticationFailureTrap, _device.UserConfig.Parameters.SNMPAuthenticationFailureTrap);
			// Trap sets 2 to 4 use designer-named controls, and the text editors map in reverse
			// order: the highest-numbered editor of each page is the address, then port, community
			// and friendly name.
			_relations.Add(TrapEnableStatus, _device.UserConfig.Parameters.TrapEnableStatus.TrapEnableStatus1);
			_relations.Add(TrapAddress, _device.UserConfig.Parameters.TrapAddress.TrapAddress1);
			_relations.Add(TrapPort, _device.UserConfig.Parameters.TrapPort.TrapPort1);
			_relations.Add(TrapCommunity, _device.UserConfig.Parameters.TrapCommunity.TrapCommunity1);
			_relations.Add(TrapFriendlyName, _device.UserConfig.Parameters.TrapFriendlyName.TrapFriendlyName1);
			_relations.Add(comboBox1, _device.UserConfig.Parameters.TrapEnableStatus.TrapEnableStatus2);
			_relations.Add(ultraTextEditor4, _device.UserConfig.Parameters.TrapAddress.TrapAddress2);
			_relations.Add(ultraTextEditor3, _device.UserConfig.Parameters.TrapPort.TrapPort2);
			_relations.Add(ultraTextEditor2, _device.UserConfig.Parameters.TrapCommunity.TrapCommunity2);
			_relations.Add(ultraTextEditor1, _device.UserConfig.Parameters.TrapFriendlyName.TrapFriendlyName2);
			_relations.Add(comboBox2, _device.UserConfig.Parameters.TrapEnableStatus.TrapEnableStatus3);
			_relations.Add(ultraTextEditor8, _device.UserConfig.Parameters.TrapAddress.TrapAddress3);
			_relations.Add(ultraTextEditor7, _device.UserConfig.Parameters.TrapPort.TrapPort3);
			_relations.Add(ultraTextEditor6, _device.UserConfig.Parameters.TrapCommunity.TrapCommunity3);
			_relations.Add(ultraTextEditor5, _device.UserConfig.Parameters.TrapFriendlyName.TrapFriendlyName3);
			_relations.Add(comboBox3, _device.UserConfig.Parameters.TrapEnableStatus.TrapEnableStatus4);
			_relations.Add(ultraTextEditor12, _device.UserConfig.Parameters.TrapAddress.TrapAddress4);
			_relations.Add(ultraTextEditor11, _device.UserConfig.Parameters.TrapPort.TrapPort4);
			_relations.Add(ultraTextEditor10, _device.UserConfig.Parameters.TrapCommunity.TrapCommunity4);
			_relations.Add(ultraTextEditor9, _device.UserConfig.Parameters.TrapFriendlyName.TrapFriendlyName4);
			_relations.Add(DDNSMode, _device.UserConfig.Parameters.DDNSmode);
			_relations.Add(Alias, _device.UserConfig.Parameters.Alias);
			_relations.Add(Zone, _device.UserConfig.Parameters.Zone);
			_relations.Add(TimeServer, _device.UserConfig.Parameters.TimeServer);
			_relations.Add(TSIGKeyName, _device.UserConfig.Parameters.TSIGkeyName);
			_relations.Add(TSIGKey, _device.UserConfig.Parameters.TSIGkey);
			_relations.Add(PrinterName, _device.UserConfig.Parameters.PrinterName);
			_relations.Add(SystemLocation, _device.UserConfig.Parameters.SystemLocation);
			_relations.Add(SystemContact, _device.UserConfig.Parameters.SystemContact);

			// Both check boxes are tied to enumerated parameters, which the validation handlers
			// treat apart from text controls.
			_relations.Add(chkHpJetAdmin, _device.UserConfig.Parameters.HpJetAdmin);
			_relations.Add(chkSetupKey, _device.UserConfig.Parameters.SetupKey);

			// Every related control, check boxes included, gets both handlers, so any edit passes
			// through Ctl_Validating and then Ctl_Validated.
			foreach(Relation r in _relations)
			{
				r.Ctl.Validated += new EventHandler(Ctl_Validated);
				r.Ctl.Validating += new CancelEventHandler(Ctl_Validating);
			}

			// Runs after the relations exist; setting Checked raises CheckedChanged, which records
			// ON or OFF in the box's Tag.
			SetOptionTabValue();
		}
		
		/// <summary>
		/// Looks up the relation for the control that is losing focus and decides whether its
		/// current text may be kept.
		/// </summary>
		private void Ctl_Validating(object sender, CancelEventArgs e)
		{
			Control c = (Control)sender;

			// if it's a checkbox meant to control a 2-value enumerated parameter, allow the two default values
			Relation r = _relations.Locate(c);
			// A check box bound to an enumerated parameter is never checked against IsValid. It
			// leaves early when the parameter has two names and simply falls through otherwise,
			// and its error text is not touched in either case.
			if (r.Ctl is CheckBox && r.Param is EnumeratedBaseParameter)
			{
				if (((EnumeratedBaseParameter)r.Param).GetEnumNames().Length == 2)
					return;
			}
			else
			{
				// otherwise check the param is valid
				if (!r.Param.IsValid(c.Text))
				{
					// Cancelling keeps focus on the control, and WinForms then skips Validated, so
					// the parameter keeps its old value.
					e.Cancel = true;
					errorProvider1.SetError(c, "Value not accepted");
					return;
				}
			
				// An empty string clears any error icon left by an earlier rejected value on this
				// control.
				errorProvider1.SetError(c, "");
			}
		}

		/// <summary>
		/// Copies the accepted value into the bound parameter. It is raised only after
		/// Ctl_Validating did not cancel.
		/// </summary>
		private void Ctl_Validated(object sender, EventArgs e)
		{
			Control c = (Control)sender;

			Relation r = _relations.Locate(c);

			// if it's a checkbox meant to control a 2-value enumerated parameter, allow the two default values
			if (r.Ctl is CheckBox && r.Param is EnumeratedBaseParameter)
			{
				CheckBox cb = (CheckBox)r.Ctl;
				EnumeratedBaseParameter param = (EnumeratedBaseParameter)r.Param;
				// Checked maps to value 0 and unchecked to 1, the same mapping SetOptionTabValue
				// and button1_Click use when reading the parameters back.
				if (cb.Checked)
					param.Value = 0;
				else
					param.Value = 1;
			}
			else
				r.Param.FromString(c.Text);
		}

		/// <summary>
		/// The trap address tabs sit inside tabControl2 on tabPage3, and tabControl2 is passed as a
		/// second target after the SNMP tab.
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
		/// Resets the Name tab, then derives a printer name from APMac when its text is not empty.
		/// </summary>
		private void ultraButton8_Click(object sender, System.EventArgs e)
		{
			SetFactoryDefault(tabPage5);
			if (_device.UserConfig.Parameters.APMac.ToString().Length > 0 )
			{
				// The last eight characters of the APMac text, with colons removed, follow
				// PRINTER. For example, 00:11:22:aa:bb:cc gives aa:bb:cc, then aabbcc, and after
				// ToUpper the name is PRINTERAABBCC.
				string str = "PRINTER" + _device.UserConfig.Parameters.APMac.ToString().Substring(_device.UserConfig.Parameters.APMac.ToString().Length-8).Replace(":","");
				// The parameter is written directly as well as the text box, because setting Text
				// in code does not raise Validated.
				_device.UserConfig.Parameters.PrinterName.FromString(str.ToUpper());
				PrinterName.Text = str.ToUpper();
			}
		}

		private void ultraButton4_Click(object sender, System.EventArgs e)
		{
			SetFactoryDefault(tabPage4);
		}

		/// <summary>
		/// Fills the Connection and TCP/IP labels on the General tab from the device's connection
		/// and parameters.
		/// </summary>
		private void SetComValue()
		{
			if ( _device.Connection != null )
			{
				// A network connection shows Connected, and any other connection type shows Not
				// Connected. Both choose the speed the same way.
				if ( _device.Connection.Type() == Communication.Connection2.ConnectionTypes.Network)
				{
					ultraLabel5.Text = "Connected"; 
					// LineSpeed wins when its text is not empty, otherwise Speed is used. For
					// example, an empty LineSpeed with Speed 100 shows 100 Mbps.
					if ( _device.UserConfig.Parameters.LineSpeed.ToString().Length == 0)
						ultraLabel6.Text = _device.UserConfig.Parameters.Speed.ToString() + " Mbps";
					else
						ultraLabel6.Text = _device.UserConfig.Parameters.LineSpeed.ToString() + " Mbps";
				}
				else
				{
					// Connections other than a network one still show a speed, only the status differs.
					ultraLabel5.Text = "Not Connected";
					if ( _device.UserConfig.Parameters.LineSpeed.ToString().Length == 0)
						ultraLabel6.Text = _device.UserConfig.Parameters.Speed.ToString() + " Mbps";
					else
						ultraLabel6.Text = _device.UserConfig.Parameters.LineSpeed.ToString() + " Mbps";
				}
			}
			else
			{
				// With no connection object the speed label is blanked rather than showing a
				// parameter value.
				ultraLabel5.Text = "Not Connected"; 
				ultraLabel6.Text = "";
			}
			// These labels are written once here, so later edits on other tabs do not refresh
			// them.
			IPSelectionGeneral.Text = _device.UserConfig.Parameters.IPSelection.ToString();
			IPAddressGeneral.Text = _device.UserConfig.Parameters.IPAddress.ToString();
			NetmaskGeneral.Text = _device.UserConfig.Parameters.Netmask.ToString();
			DefaultRouterGeneral.Text = _device.UserConfig.Parameters.DefaultRouter.ToString();
			PrinterNameGeneral.Text = _device.UserConfig.Parameters.PrinterName.ToString();
		}

		/// <summary>
		/// The manual address group is enabled only when the second item is selected. Any other
		/// index, including -1 for no selection, disables it.
		/// </summary>
		private void IPSelection_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			groupBox3.Enabled = (IPSelection.SelectedIndex == 1);
		}

		/// <summary>
		/// Resets both option parameters to their defaults and mirrors them on the check boxes,
		/// with value 0 shown as checked.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			EnumeratedBaseParameter param = _device.UserConfig.Parameters.HpJetAdmin;
			// SetDefault changes the parameter itself, so the check box only has to follow it;
			// setting Checked in code does not write the parameter back.
			param.SetDefault();
			if (param.Value == 0) 
				this.chkHpJetAdmin.Checked = true ;
			else
				this.chkHpJetAdmin.Checked = false ;

			param = _device.UserConfig.Parameters.SetupKey;
			param.SetDefault();
			if (param.Value == 0) 
				this.chkSetupKey.Checked = true ;
			else
				this.chkSetupKey.Checked = false ;
		}

		/// <summary>
		/// Shows the current values of the two option parameters without changing them, using 0 as
		/// checked and any other value as unchecked.
		/// </summary>
		private void SetOptionTabValue() 
		{
			EnumeratedBaseParameter param = _device.UserConfig.Parameters.HpJetAdmin;
			if (param.Value == 0) 
				this.chkHpJetAdmin.Checked = true ;
			else
				this.chkHpJetAdmin.Checked = false ;
			
			param = _device.UserConfig.Parameters.SetupKey;
			if (param.Value == 0) 
				this.chkSetupKey.Checked = true ;
			else
				this.chkSetupKey.Checked = false ;
		}


		private void chkHpJetAdmin_CheckedChanged(object sender, System.EventArgs e)
		{
			Control c = (Control)sender;
			// Tag holds the state as the text ON or OFF; chkSetupKey_CheckedChanged does the same
			// for its own box.
			c.Tag = (((CheckBox)sender).Checked) ? "ON":"OFF";
		}

		private void chkSetupKey_CheckedChanged(object sender, System.EventArgs e)
		{
			Control c = (Control)sender;
			c.Tag = (((CheckBox)sender).Checked) ? "ON":"OFF";
		}

		// resize the controls to take account of the underlying validation control resizing
		private void IPAddress_SizeChanged(object sender, System.EventArgs e)
		{
			// Growth beyond the control's minimum width is added to the form, the address group
			// and the trap tabs, less what earlier resizes added. For example, width 148 with
			// minimum 108 gives 40, and all three end up 40 wider. From 100 up, the trap tabs get
			// only half, so 120 makes them 60 wider.
			int widthChange = IPAddress.Size.Width - IPAddress.MinimumSize.Width;
			// Both trackers start at 0, so the first resize applies the full growth. Shrinking
			// gives a negative delta that narrows the form again.
			int delta = widthChange - _appliedWidthChange;
			_appliedWidthChange = widthChange;
	
			// The form and groupBox3 always move by the same delta, keeping their widths in step
			// with IPAddress.
			this.Size = new System.Drawing.Size(this.Size.Width + delta, this.Size.Height);
			groupBox3.Size = new Size(groupBox3.Size.Width + delta, groupBox3.Size.Height);

			// sometimes one or both of the tab controls get cut off with large changes
			int tabWidthChange = (widthChange < 100) ? widthChange : widthChange / 2;
			// Because the tab share switches to half from 100 up, the tabs can move against the
			// form. Going from 120 to 80 narrows the form by 40, but the tab share rises from 60
			// to 80, so tabControl2 grows by 20.
			tabControl2.Size = new System.Drawing.Size(tabControl2.Size.Width + tabWidthChange - _appliedTabWidthChange, tabControl2.Size.Height);
			_appliedTabWidthChange = tabWidthChange;
		}
	}
}
