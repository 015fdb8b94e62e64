/*
 * Shows and edits a device's wired network settings in a tabbed dialog built on dlgSettingsBase2.
 * InitializeComponent lays out a read-only status page plus TCP/IP, SNMP, Name and Options pages.
 * RelateControlAndParameters then fills the status labels, binds each editable control to its
 * device parameter in the shared _relations collection, and sets the option checkboxes.
 * Ctl_Validating checks a control's text against its parameter, and Ctl_Validated then writes it.
 * Each page's Factory Defaults button resets that page; the Name page also derives a printer name
 * from APMac, and the Options page resets its two parameters directly.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Quabedor.TALRETOR.IPL1000.Shared;
using Quabedor.TALRETOR.IPL1000.Parameter;

namespace Quabedor.TALRETOR.IPL1000.UserInterface
{
	public class NetworkWiredDlg : dlgSettingsBase2
	{

		#region Designer generated code

		/// <summary>
		/// Holds ultraLabel5 and ultraLabel6, whose link status and speed text SetComValue
		/// overwrites from the device connection and parameters.
		/// </summary>
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label ultraLabel6;
		private System.Windows.Forms.Label ultraLabel5;
		private System.Windows.Forms.Label ultraLabel2;
		private System.Windows.Forms.Label ultraLabel1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label PrinterNameGeneral;
		private System.Windows.Forms.Label ultraLabel17; // DNS Name
		private System.Windows.Forms.Label NetmaskGeneral;
        private System.Windows.Forms.Label DefaultRouterGeneral;
        private System.Windows.Forms.Label IPAddressGeneral;
        /// <summary>
        /// These General labels only display values; SetComValue replaces their designer text with
        /// the current parameter strings.
        /// </summary>
        private System.Windows.Forms.Label IPSelectionGeneral;
		private System.Windows.Forms.Label ultraLabel11;
		private System.Windows.Forms.Label ultraLabel12;
		private System.Windows.Forms.Label ultraLabel13;
		private System.Windows.Forms.Label ultraLabel14;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.TabPage tabPage5;
		private Quabedor.IPAddressControl.IPAddressControl NameServer;
		private System.Windows.Forms.Button ultraButton6;
		/// <summary>
		/// Its selection decides whether groupBox3, with the fixed address, mask and router fields,
		/// can be edited.
		/// </summary>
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
		private Quabedor.IPAddressControl.IPAddressControl TrapAddress; // trap address 1
		private System.Windows.Forms.TextBox TrapFriendlyName; // trap friendly name 1
		private System.Windows.Forms.TextBox TrapCommunity; // trap community 1
		private System.Windows.Forms.TextBox TrapPort; // trap port 1
		private System.Windows.Forms.Label ultraLabel30;
		private System.Windows.Forms.Label ultraLabel29;
		private System.Windows.Forms.Label ultraLabel28;
		private System.Windows.Forms.ComboBox TrapEnableStatus; // trap enable status 1
		private System.Windows.Forms.Label ultraLabel27;
		private System.Windows.Forms.Label ultraLabel47;
		private System.Windows.Forms.TabPage tabPage7;
		private Quabedor.IPAddressControl.IPAddressControl ultraTextEditor4; // trap address 2
		private System.Windows.Forms.TextBox ultraTextEditor1; // trap friendly name 2
		private System.Windows.Forms.TextBox ultraTextEditor2; // trap community 2
		private System.Windows.Forms.TextBox ultraTextEditor3; // trap port 2
		private System.Windows.Forms.Label ultraLabel32;
		private System.Windows.Forms.Label ultraLabel33;
		private System.Windows.Forms.Label ultraLabel34;
		private System.Windows.Forms.ComboBox comboBox1; // trap enable status 2
		private System.Windows.Forms.Label ultraLabel35;
		private System.Windows.Forms.Label ultraLabel36;
		private System.Windows.Forms.TabPage tabPage8;
		private Quabedor.IPAddressControl.IPAddressControl ultraTextEditor8; // trap address 3
		private System.Windows.Forms.TextBox ultraTextEditor5; // trap friendly name 3
		private System.Windows.Forms.TextBox ultraTextEditor6; // trap community 3
		private System.Windows.Forms.TextBox ultraTextEditor7; // trap port 3
		private System.Windows.Forms.Label ultraLabel37;
		private System.Windows.Forms.Label ultraLabel38;
		private System.Windows.Forms.Label ultraLabel39;
		private System.Windows.Forms.ComboBox comboBox2; // trap enable status 3
		private System.Windows.Forms.Label ultraLabel40;
		private System.Windows.Forms.Label ultraLabel41;
		private System.Windows.Forms.TabPage tabPage9;
		private Quabedor.IPAddressControl.IPAddressControl ultraTextEditor12; // trap address 4
		private System.Windows.Forms.TextBox ultraTextEditor9; // trap friendly name 4
		private System.Windows.Forms.TextBox ultraTextEditor10; // trap community 4
		private System.Windows.Forms.TextBox ultraTextEditor11; // trap port 4
		private System.Windows.Forms.Label ultraLabel42;
		private System.Windows.Forms.Label ultraLabel43;
		private System.Windows.Forms.Label ultraLabel44;
		private System.Windows.Forms.ComboBox comboBox3; // trap enable status 4
		private System.Windows.Forms.Label ultraLabel45;
		private System.Windows.Forms.Label ultraLabel46;
		private System.Windows.Forms.TextBox SystemContact;
		private System.Windows.Forms.TextBox SystemLocation;
		private System.Windows.Forms.Label ultraLabel7;
		private System.Windows.Forms.Label ultraLabel4;
		private System.Windows.Forms.Label ultraLabel3;
		private System.Windows.Forms.TextBox PrinterName;
		private System.Windows.Forms.Button ultraButton8;
		private System.Windows.Forms.TabPage tabPage4;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.CheckBox chkSetupKey;
		private System.Windows.Forms.CheckBox chkHpJetAdmin;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#endregion

        /// <summary>
        /// Builds only the controls and passes nothing to the base, so no device is attached and no
        /// parameters are read.
        /// </summary>
        public NetworkWiredDlg()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// The base receives the device and title before any control exists; InitializeComponent
        /// runs afterwards to create the controls.
        /// </summary>
        public NetworkWiredDlg(IIPLDevice device, string title)
            : base(device, title)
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
            // components is null unless the designer added container-owned components, so the
            // check avoids a NullReferenceException.
            if (disposing && (null != components) )
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Every SuspendLayout call is matched by a ResumeLayout(false) at the end so the layout
        /// work happens once. The SetChildIndex calls each move a page to index 0 in turn, so the
        /// final tab order is tabPage1, tabPage2, tabPage3, tabPage5, tabPage4: status, TCP/IP,
        /// SNMP, Name, Options. Trap pages 2 to 4 start with Visible false. Only the Factory
        /// Defaults buttons, IPSelection, the two checkboxes and Load get handlers here.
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
            this.tabPage5.SuspendLayout();
            this.tabPage4.SuspendLayout();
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
            this.ultraButton3.Click += new System.EventHandler(this.ultraButton3_Click);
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
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Size = new System.Drawing.Size(298, 338);
            this.tabControl1.Controls.SetChildIndex(this.tabPage4, 0);
            this.tabControl1.Controls.SetChildIndex(this.tabPage5, 0);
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
            this.PrinterNameGeneral.Text = "Sample PF2i";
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
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.button1);
            this.tabPage4.Controls.Add(this.chkSetupKey);
            this.tabPage4.Controls.Add(this.chkHpJetAdmin);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(290, 312);
            this.tabPage4.TabIndex = 5;
            this.tabPage4.Text = "Options";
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
            // NetworkWiredDlg
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(316, 386);
            this.Name = "NetworkWiredDlg";
            this.Text = "NetworkWiredDlg";
            this.Load += new System.EventHandler(this.NetworkWiredDlg_Load);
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
            this.tabPage5.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
        /// <summary>
        /// SetComValue runs first so the status labels show parameter values before any binding.
        /// Each editable control is then paired with the parameter object it edits. The checkboxes
        /// are not added to _relations; SetOptionTabValue sets them from their parameters directly.
        /// </summary>
        protected override void RelateControlAndParameters()
        {
            //init com infomation
            SetComValue();

            // The bound parameter objects come from _device.UserConfig.Parameters, so every edit
            // goes to the device's user configuration, not to a copy held by the dialog.
            this._relations.Add(this.IPSelection, this._device.UserConfig.Parameters.IPSelection);
            this._relations.Add(this.IPAddress, this._device.UserConfig.Parameters.IPAddress);
            this._relations.Add(this.Netmask, this._device.UserConfig.Parameters.Netmask);
            this._relations.Add(this.DefaultRouter, this._device.UserConfig.Parameters.DefaultRouter);
            this._relations.Add(this.NameServer, this._device.UserConfig.Parameters.NameServer);
            this._relations.Add(this.PrimaryWINSServer, this._device.UserConfig.Parameters.PrimaryWINSServer);
            this._relations.Add(this.SecondaryWINSServer, this._device.UserConfig.Parameters.SecondaryWINSServer);
            this._relations.Add(this.PortNumber, this._device.UserConfig.Parameters.PortNumber);
            this._relations.Add(this.SNMPReadCommunity, this._device.UserConfig.Parameters.SNMPReadCommunity);
            this._relations.Add(this.SNMPReadWriteCommunity, this._device.UserConfig.Parameters.SNMPReadWriteCommunity);
            this._relations.Add(this.SNMPAuthenticationFailureTrap, this._device.UserConfig.Parameters.SNMPAuthenticationFailureTrap);
            // Trap destinations 1 to 4 are index-named members of TrapEnableStatus, TrapAddress,
            // TrapPort, TrapCommunity and TrapFriendlyName, and each set goes to the controls on
            // its own inner tab page.
            this._relations.Add(this.TrapEnableStatus, this._device.UserConfig.Parameters.TrapEnableStatus.TrapEnableStatus1);
            this._relations.Add(this.TrapAddress, this._device.UserConfig.Parameters.TrapAddress.TrapAddress1);
            this._relations.Add(this.TrapPort, this._device.UserConfig.Parameters.TrapPort.TrapPort1);
            this._relations.Add(this.TrapCommunity, this._device.UserConfig.Parameters.TrapCommunity.TrapCommunity1);
            this._relations.Add(this.TrapFriendlyName, this._device.UserConfig.Parameters.TrapFriendlyName.TrapFriendlyName1);
            //
            this._relations.Add(this.comboBox1, this._device.UserConfig.Parameters.TrapEnableStatus.TrapEnableStatus2);
            // For trap sets 2 to 4 the control numbering runs backwards: the IP control is the
            // address, and the three text boxes below it are port, community and friendly name, in
            // descending number order.
            this._relations.Add(this.ultraTextEditor4, this._device.UserConfig.Parameters.TrapAddress.TrapAddress2);
            this._relations.Add(this.ultraTextEditor3, this._device.UserConfig.Parameters.TrapPort.TrapPort2);
            this._relations.Add(this.ultraTextEditor2, this._device.UserConfig.Parameters.TrapCommunity.TrapCommunity2);
            this._relations.Add(this.ultraTextEditor1, this._device.UserConfig.Parameters.TrapFriendlyName.TrapFriendlyName2);
            //
            this._relations.Add(this.comboBox2, this._device.UserConfig.Parameters.TrapEnableStatus.TrapEnableStatus3);
            this._relations.Add(this.ultraTextEditor8, this._device.UserConfig.Parameters.TrapAddress.TrapAddress3);
            this._relations.Add(this.ultraTextEditor7, this._device.UserConfig.Parameters.TrapPort.TrapPort3);
            this._relations.Add(this.ultraTextEditor6, this._device.UserConfig.Parameters.TrapCommunity.TrapCommunity3);
            this._relations.Add(this.ultraTextEditor5, this._device.UserConfig.Parameters.TrapFriendlyName.TrapFriendlyName3);
            //
            this._relations.Add(this.comboBox3, this._device.UserConfig.Parameters.TrapEnableStatus.TrapEnableStatus4);
            this._relations.Add(this.ultraTextEditor12, this._device.UserConfig.Parameters.TrapAddress.TrapAddress4);
            this._relations.Add(this.ultraTextEditor11, this._device.UserConfig.Parameters.TrapPort.TrapPort4);
            this._relations.Add(this.ultraTextEditor10, this._device.UserConfig.Parameters.TrapCommunity.TrapCommunity4);
            this._relations.Add(this.ultraTextEditor9, this._device.UserConfig.Parameters.TrapFriendlyName.TrapFriendlyName4);
            //
            this._relations.Add(this.PrinterName, this._device.UserConfig.Parameters.PrinterName);
            this._relations.Add(this.SystemLocation, this._device.UserConfig.Parameters.SystemLocation);
            this._relations.Add(this.SystemContact, this._device.UserConfig.Parameters.SystemContact);

            //init option tabpage
            SetOptionTabValue();
        }
        // Validation event handler
        private void Ctl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Locate maps the sender back to its relation, and both validation handlers depend on
            // it.
            Control ctl = ( Control ) sender;
            Relation relation = this._relations.Locate( ctl );

            // Check whether the control is a checkbox
            if( relation.Ctl is CheckBox && relation.Param is EnumeratedBaseParameter )
            {
                // A two-valued checkbox always has a valid value
                if( ( ( EnumeratedBaseParameter ) relation.Param ).GetEnumNames().Length == 2 )
                    return;
            }
            else
            {
                // IsValid checks the raw text. Setting e.Cancel keeps focus in the control, so the
                // user can't leave a field until its text is accepted.
                if( !relation.Param.IsValid( ctl.Text ) )
                {
                    // Parameter rejects text value
                    e.Cancel = true;
                    // The error icon stays beside the control until a later validation of that
                    // control succeeds.
                    base.errorProvider1.SetError( ctl, "Value not accepted" );
                    return;
                }
                // Clearing with an empty string removes the icon left by an earlier rejected
                // value.
                base.errorProvider1.SetError( ctl, "" );

            }
        }

        // Event handler occurs after control validated    
        private void Ctl_Validated(object sender, System.EventArgs e)
        {
            // This runs only after Ctl_Validating passed, so the text given to FromString has
            // already been accepted by IsValid.
            Control ctl = ( Control ) sender;
            Relation relation = this._relations.Locate( ctl );

            // Process checkbox specially
            if( relation.Ctl is CheckBox && relation.Param is EnumeratedBaseParameter )
            {
                // For a checkbox bound to an enumerated parameter, Checked writes 0 and unchecked
                // writes 1, whatever the box's label says.
                CheckBox chk = ( CheckBox ) relation.Ctl;
                EnumeratedBaseParameter param = ( EnumeratedBaseParameter ) relation.Param;
                if( chk.Checked )
                    param.Value = 0; // yes, set to parameter
                else
                    param.Value = 1; // no , set to parameter

            }
            else
            {
                // Set text to parameter
                relation.Param.FromString( ctl.Text );  // Validateion by Param class
            }

        }

        // Factory Default click event
        private void ultraButton7_Click(object sender, EventArgs e)
        {
            // tabControl2 holds the four trap pages and is passed in addition to tabPage3, so the
            // community fields, the authentication trap and all trap destinations are reset
            // together.
            SetFactoryDefault( this.tabPage3 );
            SetFactoryDefault( this.tabControl2 );
        }
        private void ultraButton6_Click(object sender, EventArgs e)
        {
            // Resets the address method, fixed addresses, name and WINS servers and the TCP port
            // on this page.
            SetFactoryDefault( this.tabPage2 );
        }

        private void ultraButton8_Click(object sender, EventArgs e)
        {
            // The printer name is reset with the rest of the Name page and then replaced when
            // APMac has a value; an empty APMac leaves the plain default.
            SetFactoryDefault( this.tabPage5 );

            // PrinterName mamagement
            
            if (this._device.UserConfig.Parameters.APMac.ToString().Length > 0)
            {
                // Takes the last eight characters of the APMac string and strips the colons. For
                // example, a value ending in "ab:cd:ef" gives "abcdef", which becomes the fixed
                // prefix followed by "ABCDEF" after ToUpper.
                string PrinterName = "INTERMEC" + (this._device.UserConfig.Parameters.APMac.ToString().Substring(this._device.UserConfig.Parameters.APMac.ToString().Length - 8)).Replace(":", "");
                // Both the parameter and the text box are updated, so the derived name is shown
                // and stored even without a validation pass.
                this._device.UserConfig.Parameters.PrinterName.FromString(PrinterName.ToUpper());

                this.PrinterName.Text = PrinterName.ToUpper();
            }
        }

        /// <summary>
        /// init com infomation
        /// </summary>
        private void SetComValue()
        {
            //check current port
            if (this._device.Connection == null)
            {
                // With no connection there is nothing to report for speed, so the speed label is
                // cleared.
                this.ultraLabel5.Text = "Not Connected";
                this.ultraLabel6.Text = "";
            }
            else
            {
                // Only an Ethernet connection counts as connected in this dialog; any other
                // connection type shows "Not Connected".
                if (this._device.Connection.Type() == Quabedor.Communication.Connection2.ConnectionTypes.Ethernet)
                {
                    this.ultraLabel5.Text = "Connected";

                    // LineSpeed takes priority, and an empty LineSpeed falls back to Speed. For
                    // example, LineSpeed "" and Speed "100" show "100 Mbps".
                    if (this._device.UserConfig.Parameters.LineSpeed.ToString().Length == 0)
                        this.ultraLabel6.Text = this._device.UserConfig.Parameters.Speed.ToString() + " Mbps";
                    else
                        this.ultraLabel6.Text = this._device.UserConfig.Parameters.LineSpeed.ToString() + " Mbps";
                }
                else
                {
                    // The speed text is still filled for a non-Ethernet link, using the same
                    // LineSpeed or Speed fallback.
                    this.ultraLabel5.Text = "Not Connected";

                    if (this._device.UserConfig.Parameters.LineSpeed.ToString().Length == 0)
                        this.ultraLabel6.Text = this._device.UserConfig.Parameters.Speed.ToString() + " Mbps";
                    else
                        this.ultraLabel6.Text = this._device.UserConfig.Parameters.LineSpeed.ToString() + " Mbps";
                }
            }

            // The General page shows the parameter values at the moment this runs; they come from
            // the same parameter objects the TCP/IP and Name controls are bound to.
            this.IPSelectionGeneral.Text = this._device.UserConfig.Parameters.IPSelection.ToString();
            this.IPAddressGeneral.Text = this._device.UserConfig.Parameters.IPAddress.ToString(); ;
            this.NetmaskGeneral.Text = this._device.UserConfig.Parameters.Netmask.ToString();
            this.DefaultRouterGeneral.Text = this._device.UserConfig.Parameters.DefaultRouter.ToString();
            this.PrinterNameGeneral.Text = this._device.UserConfig.Parameters.PrinterName.ToString();
        }

        /// <summary>
        /// Only index 1 enables the fixed-address group; any other index, including -1 when nothing
        /// is selected, disables it.
        /// </summary>
        private void IPSelection_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // the fixed TCP/IP settings are only editable for the second selection
            this.groupBox3.Enabled = ( this.IPSelection.SelectedIndex == 1 );
        }

        /// <summary>
        /// Wired to Load but empty, so all setup is done by RelateControlAndParameters.
        /// </summary>
        private void NetworkWiredDlg_Load(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// init data of other tabs
        /// </summary>
        private void SetOptionTabValue()
        {
            // A box is checked only when the parameter equals IsOnOrOff.On; any other value leaves
            // it unchecked.
            EnumeratedBaseParameter hpJetAdminParam = this._device.UserConfig.Parameters.HpJetAdmin;

            // Setting Checked raises CheckedChanged only when the state changes, so a box that
            // stays unchecked keeps its earlier Tag.
            if( hpJetAdminParam.Value == (int)IsOnOrOff.On )

                this.chkHpJetAdmin.Checked = true;
            else
                this.chkHpJetAdmin.Checked = false;

            // The same variable is reused to read the SetupKey parameter.
            hpJetAdminParam = this._device.UserConfig.Parameters.SetupKey;
            if( hpJetAdminParam.Value == (int)IsOnOrOff.On )
                this.chkSetupKey.Checked = true;
            else
                this.chkSetupKey.Checked = false;
        }


        /// <summary>
        /// Mirrors the checkbox state into Tag as the text "ON" or "OFF" each time the box changes.
        /// </summary>
        private void chkHpJetAdmin_CheckedChanged( object sender, System.EventArgs e )
        {
            // if checked, change tag to "ON" else "OFF"
            ((Control)sender).Tag = ((CheckBox)sender).Checked ? "ON" : "OFF";
        }

        /// <summary>
        /// Same Tag mirroring as the other option checkbox.
        /// </summary>
        private void chkSetupKey_CheckedChanged( object sender, System.EventArgs e )
        {
            // if checked, change tag to "ON" else "OFF"
            ((Control)sender).Tag = ((CheckBox)sender).Checked ? "ON" : "OFF";
        }

        // for other tab page factory default
        private void button1_Click( object sender, System.EventArgs e)
        {
            // The Options page has no bound controls in _relations, so its defaults are applied to
            // the parameters here and copied back to the boxes.
            EnumeratedBaseParameter hpJetAdminParam = this._device.UserConfig.Parameters.HpJetAdmin;

            // SetDefault must run before Value is read, or the box would show the value from
            // before the reset.
            hpJetAdminParam.SetDefault();

            if( hpJetAdminParam.Value == (int)IsOnOrOff.On )
                this.chkHpJetAdmin.Checked = true;
            else
                this.chkHpJetAdmin.Checked = false;

            // Only SetupKey is read through an explicit cast; HpJetAdmin above is assigned to the
            // same variable without one.
            hpJetAdminParam = (EnumeratedBaseParameter)this._device.UserConfig.Parameters.SetupKey;
            hpJetAdminParam.SetDefault();
            
            if( hpJetAdminParam.Value == (int)IsOnOrOff.On )
                this.chkSetupKey.Checked = true;
            else
                this.chkSetupKey.Checked = false;
        }

    }

}
