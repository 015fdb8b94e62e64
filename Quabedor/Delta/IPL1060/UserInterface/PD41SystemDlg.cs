/*
 * Shows and edits a printer's system settings in a tabbed dialog. The tabs hold read-only model,
 * firmware, memory and printhead details; two lists for moving hardware options between available
 * and installed; a choice of disconnected, IPv4, IPv6 or serial connection; and, for CPU board
 * revision 2, two interface combo boxes bound through _relations. On load, dlg_Load trims the
 * tabs, sets icons and calls SetHardware, SetValue and SetFirst, which copy the device's
 * configuration and current connection into the controls. Changed writes the installed options and
 * print speed limits back to the configuration, builds connection info from the checked radio
 * button, verifies the printer and calls SetValue again to show the resulting connection. The
 * field _iPv6Network, set by SetValue and read by Changed, decides whether an IPv6 choice is
 * verified directly or tried on each local IPv6 interface in turn.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net.NetworkInformation;

using System.Windows.Forms;

using Quabedor.Delta.IPL1060.Shared;
using Quabedor.Delta.IPL1060.Device;
using Quabedor.Shared;
using System.Net;
using Quabedor.Communication.Connection2;
using Quabedor.Communication;
using Quabedor.Shared.IPv6;
using System.Text.RegularExpressions;
#endregion

namespace Quabedor.Delta.IPL1060.UserInterface
{
    /// <summary>
    /// Summary description for IPL106XSystemDlg.
    /// </summary>
	public class PD41SystemDlg : dlgSettingsBase2
	{
        #region designer variables

        /// <summary>
        /// Shows _device.DeviceInfo.Image on the first tab, assigned in dlg_Load.
        /// </summary>
        private PictureBox ultraPictureBox1;
        private Label ultraLabelPlatform;
        private Label ultraLabelPlatformText;
        /// <summary>
        /// Value label for printhead width, filled by SetFirst as dots followed by millimetres in
        /// brackets.
        /// </summary>
        private Label ultraLabel11;
        private Label ultraLabel12;
        private Label ultraLabel9;
        private Label ultraLabel10;
        private Label ultraLabel7;
        private Label ultraLabel8;
        private Label ultraLabel5;
        private Label ultraLabel6;
        private Label ultraLabel3;
        private Label ultraLabel4;
        private Label ultraLabel2;
        private Label ultraLabel1;
        private TabPage tabPage2;
        private TabPage tabPage3;
        private TabPage tabPage4;
        private GroupBox groupBox1;
        /// <summary>
        /// Designer checkbox on the Date/Time page; none of the methods here read it.
        /// </summary>
        private CheckBox ultraCheckEditor2;
        /// <summary>
        /// Checked by the designer and hidden by tabControl1_SelectedIndexChanged whenever the
        /// Hardware page is selected.
        /// </summary>
        private CheckBox ultraCheckEditor1;
        /// <summary>
        /// Remove button: moves selected items from listView4 back to listView2. Disabled by the
        /// designer until a selection or tab change enables it.
        /// </summary>
        private Button ultraButton6;
        /// <summary>
        /// Install button: moves selected items from listView2 to listView4, subject to the board
        /// and printhead exclusion rules.
        /// </summary>
        private Button ultraButton5;
        /// <summary>
        /// Installed options. Changed derives every option flag it writes from the texts in this
        /// list.
        /// </summary>
        private ListView listView4;
        private ColumnHeader columnHeader9;
        /// <summary>
        /// Available options, seeded by InitializeComponent with six fixed texts that the moving
        /// and flag code match by prefix.
        /// </summary>
        private ListView listView2;
        private ColumnHeader columnHeader3;
        private Label ultraLabel15;
        private Label ultraLabel14;
        /// <summary>
        /// Local serial port picker. Only the serial radio button makes it visible, and
        /// ChangeParamterSer parses its text into a port number.
        /// </summary>
        private ComboBox comboBox1;
        private Label ultraLabel13;
        /// <summary>
        /// Serial choice. Changed tests it last, after the disconnected, IPv4 and IPv6 buttons.
        /// </summary>
        private RadioButton radioButton3;
        /// <summary>
        /// IPv4 choice. SetValue enables it only when the Wired option is set and the stored IPv4
        /// address does not start with 0.0.0.0.
        /// </summary>
        private RadioButton radioButton2;
        /// <summary>
        /// Disconnected choice. It is also the only state in which ultraButton6_Click lets a
        /// printhead be uninstalled.
        /// </summary>
        private RadioButton radioButton1;
        private PictureBox pictureBox1;
        private PictureBox pictureBox2;
        private PictureBox pictureBox3;
        private Label label2;
        private PictureBox pictureBox4;
        private Label label4;
        /// <summary>
        /// IPv6 choice. SetValue enables it only when the Wired option is set and the stored IPv6
        /// address passes IPV6Address.ValidAddress.
        /// </summary>
        private RadioButton radioButton4;
        /// <summary>
        /// True when the connection shown at the last refresh was IPv6. Changed reads it to decide
        /// whether to search the local interfaces.
        /// </summary>
        private bool _iPv6Network =false;

        #endregion designer variables

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private TabPage tabPage5;
        /// <summary>
        /// Bound to the UsbKeyboard parameter by RelateControlAndParameters only when the CPU board
        /// revision is 2; otherwise its page is removed at load.
        /// </summary>
        private ComboBox UsbKeyboard;
        private Label label3;
		/// <summary>
		/// Bound to the ComInterface parameter under the same board revision 2 condition as
		/// UsbKeyboard.
		/// </summary>
		private ComboBox ComInterface;
		private Label label1;
		/// <summary>
		/// Released by Dispose only when it is not null.
		/// </summary>
		private System.ComponentModel.Container components;

		#region constructors

		/// <summary>
		/// Initializes a new instance of the PD41SystemDlg class. 
		/// </summary>
		public PD41SystemDlg() 
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            // dlg_Load reads _device, which only the other constructor passes to the base class.
            this.Load += new EventHandler(dlg_Load);
        }

        /// <summary>
        /// Hands the device and title to the base dialog, which holds the _device that every
        /// refresh and write method in this class reads.
        /// </summary>
        public PD41SystemDlg(IIPLDevice device,string title) : base(device, title)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // The handler runs when the form first loads, after the base and designer setup, so
            // all controls exist when it fills them.
            this.Load += new EventHandler(dlg_Load);
        }

		#endregion constructors

		#region methods

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the managed-disposal path releases the component container; the finalizer path
			// skips it.
			if(disposing && components != null)
			{
				components.Dispose();
			}
			// Called on both paths so the base dialog can release its own resources.
			base.Dispose(disposing);
		}
		#region designer code
		 /// <summary>
		 /// Builds all controls. Matching elsewhere depends on the item texts given to listView2
		 /// here, such as "Printhead 300 dpi", so changing them changes which options are
		 /// recognised.
		 /// </summary>
		 private void InitializeComponent()
		 {
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("EasyLan 100i2 Ethernet board");
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("EasyLan Wireless board");
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem("RFID Interface");
            System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem("Parallell Interface Board (IEEE1284)");
            System.Windows.Forms.ListViewItem listViewItem5 = new System.Windows.Forms.ListViewItem("Printhead 203 dpi");
            System.Windows.Forms.ListViewItem listViewItem6 = new System.Windows.Forms.ListViewItem("Printhead 300 dpi");
            this.ultraPictureBox1 = new System.Windows.Forms.PictureBox();
            this.ultraLabelPlatform = new System.Windows.Forms.Label();
            this.ultraLabelPlatformText = new System.Windows.Forms.Label();
            this.ultraLabel11 = new System.Windows.Forms.Label();
            this.ultraLabel12 = new System.Windows.Forms.Label();
            this.ultraLabel9 = new System.Windows.Forms.Label();
            this.ultraLabel10 = new System.Windows.Forms.Label();
            this.ultraLabel7 = new System.Windows.Forms.Label();
            this.ultraLabel8 = new System.Windows.Forms.Label();
            this.ultraLabel5 = new System.Windows.Forms.Label();
            this.ultraLabel6 = new System.Windows.Forms.Label();
            this.ultraLabel3 = new System.Windows.Forms.Label();
            this.ultraLabel4 = new System.Windows.Forms.Label();
            this.ultraLabel2 = new System.Windows.Forms.Label();
            this.ultraLabel1 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ultraCheckEditor2 = new System.Windows.Forms.CheckBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.ultraCheckEditor1 = new System.Windows.Forms.CheckBox();
            this.ultraButton6 = new System.Windows.Forms.Button();
            this.ultraButton5 = new System.Windows.Forms.Button();
            this.listView4 = new System.Windows.Forms.ListView();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.listView2 = new System.Windows.Forms.ListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.ultraLabel13 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.ultraLabel15 = new System.Windows.Forms.Label();
            this.ultraLabel14 = new System.Windows.Forms.Label();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.UsbKeyboard = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.ComInterface = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.tabPage1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraPictureBox1)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tabPage5.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraButton1
            // 
            this.ultraButton1.Location = new System.Drawing.Point(82, 350);
            // 
            // ultraButton2
            // 
            this.ultraButton2.Location = new System.Drawing.Point(162, 350);
            // 
            // ultraButton3
            // 
            this.ultraButton3.Location = new System.Drawing.Point(242, 350);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.ultraPictureBox1);
            this.tabPage1.Controls.Add(this.ultraLabelPlatform);
            this.tabPage1.Controls.Add(this.ultraLabelPlatformText);
            this.tabPage1.Controls.Add(this.ultraLabel11);
            this.tabPage1.Controls.Add(this.ultraLabel12);
            this.tabPage1.Controls.Add(this.ultraLabel9);
            this.tabPage1.Controls.Add(this.ultraLabel10);
            this.tabPage1.Controls.Add(this.ultraLabel7);
            this.tabPage1.Controls.Add(this.ultraLabel8);
            this.tabPage1.Controls.Add(this.ultraLabel5);
            this.tabPage1.Controls.Add(this.ultraLabel6);
            this.tabPage1.Controls.Add(this.ultraLabel3);
            this.tabPage1.Controls.Add(this.ultraLabel4);
            this.tabPage1.Controls.Add(this.ultraLabel2);
            this.tabPage1.Controls.Add(this.ultraLabel1);
            this.tabPage1.Size = new System.Drawing.Size(298, 308);
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Size = new System.Drawing.Size(306, 334);
            this.tabControl1.Controls.SetChildIndex(this.tabPage5, 0);
            this.tabControl1.Controls.SetChildIndex(this.tabPage4, 0);
            this.tabControl1.Controls.SetChildIndex(this.tabPage3, 0);
            this.tabControl1.Controls.SetChildIndex(this.tabPage2, 0);
            this.tabControl1.Controls.SetChildIndex(this.tabPage1, 0);
            // 
            // ultraPictureBox1
            // 
            this.ultraPictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.ultraPictureBox1.Location = new System.Drawing.Point(32, 184);
            this.ultraPictureBox1.Name = "ultraPictureBox1";
            this.ultraPictureBox1.Size = new System.Drawing.Size(130, 100);
            this.ultraPictureBox1.TabIndex = 34;
            this.ultraPictureBox1.TabStop = false;
            // 
            // ultraLabelPlatform
            // 
            this.ultraLabelPlatform.AutoSize = true;
            this.ultraLabelPlatform.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabelPlatform.Location = new System.Drawing.Point(134, 64);
            this.ultraLabelPlatform.Name = "ultraLabelPlatform";
            this.ultraLabelPlatform.Size = new System.Drawing.Size(38, 13);
            this.ultraLabelPlatform.TabIndex = 31;
            this.ultraLabelPlatform.Text = "Fensanor";
            this.ultraLabelPlatform.Visible = false;
            // 
            // ultraLabelPlatformText
            // 
            this.ultraLabelPlatformText.AutoSize = true;
            this.ultraLabelPlatformText.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabelPlatformText.Location = new System.Drawing.Point(30, 64);
            this.ultraLabelPlatformText.Name = "ultraLabelPlatformText";
            this.ultraLabelPlatformText.Size = new System.Drawing.Size(48, 13);
            this.ultraLabelPlatformText.TabIndex = 30;
            this.ultraLabelPlatformText.Text = "Platform:";
            this.ultraLabelPlatformText.Visible = false;
            // 
            // ultraLabel11
            // 
            this.ultraLabel11.AutoSize = true;
            this.ultraLabel11.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel11.Location = new System.Drawing.Point(134, 145);
            this.ultraLabel11.Name = "ultraLabel11";
            this.ultraLabel11.Size = new System.Drawing.Size(48, 13);
            this.ultraLabel11.TabIndex = 29;
            this.ultraLabel11.Text = "448 dots";
            // 
            // ultraLabel12
            // 
            this.ultraLabel12.AutoSize = true;
            this.ultraLabel12.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel12.Location = new System.Drawing.Point(30, 145);
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraLabel12.Size = new System.Drawing.Size(86, 13);
            this.ultraLabel12.TabIndex = 28;
            this.ultraLabel12.Text = "Printhead Width:";
            // 
            // ultraLabel9
            // 
            this.ultraLabel9.AutoSize = true;
            this.ultraLabel9.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel9.Location = new System.Drawing.Point(134, 125);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(127, 13);
            this.ultraLabel9.TabIndex = 27;
            this.ultraLabel9.Text = "8 dot/mm (200 dots/inch)";
            // 
            // ultraLabel10
            // 
            this.ultraLabel10.AutoSize = true;
            this.ultraLabel10.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel10.Location = new System.Drawing.Point(30, 125);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(108, 13);
            this.ultraLabel10.TabIndex = 26;
            this.ultraLabel10.Text = "Printhead Resolution:";
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.AutoSize = true;
            this.ultraLabel7.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel7.Location = new System.Drawing.Point(134, 105);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(31, 13);
            this.ultraLabel7.TabIndex = 25;
            this.ultraLabel7.Text = "8 Mb";
            // 
            // ultraLabel8
            // 
            this.ultraLabel8.AutoSize = true;
            this.ultraLabel8.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel8.Location = new System.Drawing.Point(30, 105);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(87, 13);
            this.ultraLabel8.TabIndex = 24;
            this.ultraLabel8.Text = "Memory, FLASH:";
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel5.Location = new System.Drawing.Point(134, 85);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(31, 13);
            this.ultraLabel5.TabIndex = 23;
            this.ultraLabel5.Text = "8 Mb";
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.AutoSize = true;
            this.ultraLabel6.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel6.Location = new System.Drawing.Point(30, 85);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(77, 13);
            this.ultraLabel6.TabIndex = 22;
            this.ultraLabel6.Text = "Memory, RAM:";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel3.Location = new System.Drawing.Point(134, 44);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(47, 13);
            this.ultraLabel3.TabIndex = 21;
            this.ultraLabel3.Text = "IPL 2.50";
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel4.Location = new System.Drawing.Point(30, 44);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(52, 13);
            this.ultraLabel4.TabIndex = 20;
            this.ultraLabel4.Text = "Firmware:";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel2.Location = new System.Drawing.Point(134, 24);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(126, 13);
            this.ultraLabel2.TabIndex = 19;
            this.ultraLabel2.Text = "Intermec EasyCoder PF2i";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel1.Location = new System.Drawing.Point(30, 24);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(72, 13);
            this.ultraLabel1.TabIndex = 18;
            this.ultraLabel1.Text = "Printer Model:";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.groupBox1);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(298, 308);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Date/Time";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.ultraCheckEditor2);
            this.groupBox1.Location = new System.Drawing.Point(1, 126);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(296, 56);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Printer Date And Time Settings";
            // 
            // ultraCheckEditor2
            // 
            this.ultraCheckEditor2.BackColor = System.Drawing.SystemColors.Control;
            this.ultraCheckEditor2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ultraCheckEditor2.Location = new System.Drawing.Point(16, 24);
            this.ultraCheckEditor2.Name = "ultraCheckEditor2";
            this.ultraCheckEditor2.Size = new System.Drawing.Size(240, 20);
            this.ultraCheckEditor2.TabIndex = 11;
            this.ultraCheckEditor2.Text = "Set Date and Time based on system clock";
            this.ultraCheckEditor2.UseVisualStyleBackColor = false;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.ultraCheckEditor1);
            this.tabPage3.Controls.Add(this.ultraButton6);
            this.tabPage3.Controls.Add(this.ultraButton5);
            this.tabPage3.Controls.Add(this.listView4);
            this.tabPage3.Controls.Add(this.listView2);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(298, 308);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Hardware";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // ultraCheckEditor1
            // 
            this.ultraCheckEditor1.BackColor = System.Drawing.SystemColors.Control;
            this.ultraCheckEditor1.Checked = true;
            this.ultraCheckEditor1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ultraCheckEditor1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ultraCheckEditor1.Location = new System.Drawing.Point(7, 8);
            this.ultraCheckEditor1.Name = "ultraCheckEditor1";
            this.ultraCheckEditor1.Size = new System.Drawing.Size(228, 16);
            this.ultraCheckEditor1.TabIndex = 13;
            this.ultraCheckEditor1.Text = "Adjust Hardware profile when connected";
            this.ultraCheckEditor1.UseVisualStyleBackColor = false;
            // 
            // ultraButton6
            // 
            this.ultraButton6.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.ultraButton6.Enabled = false;
            this.ultraButton6.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ultraButton6.Location = new System.Drawing.Point(217, 178);
            this.ultraButton6.Name = "ultraButton6";
            this.ultraButton6.Size = new System.Drawing.Size(72, 36);
            this.ultraButton6.TabIndex = 12;
            this.ultraButton6.Text = "Remove Option";
            this.ultraButton6.Click += new System.EventHandler(this.ultraButton6_Click);
            // 
            // ultraButton5
            // 
            this.ultraButton5.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.ultraButton5.Enabled = false;
            this.ultraButton5.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ultraButton5.Location = new System.Drawing.Point(217, 26);
            this.ultraButton5.Name = "ultraButton5";
            this.ultraButton5.Size = new System.Drawing.Size(72, 36);
            this.ultraButton5.TabIndex = 11;
            this.ultraButton5.Text = "Install Option";
            this.ultraButton5.Click += new System.EventHandler(this.ultraButton5_Click);
            // 
            // listView4
            // 
            this.listView4.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader9});
            this.listView4.FullRowSelect = true;
            this.listView4.Location = new System.Drawing.Point(3, 180);
            this.listView4.Name = "listView4";
            this.listView4.Size = new System.Drawing.Size(212, 120);
            this.listView4.TabIndex = 10;
            this.listView4.UseCompatibleStateImageBehavior = false;
            this.listView4.View = System.Windows.Forms.View.Details;
            this.listView4.SelectedIndexChanged += new System.EventHandler(this.listView4_SelectedIndexChanged);
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "Installed Hardware Options";
            this.columnHeader9.Width = 208;
            // 
            // listView2
            // 
            this.listView2.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3});
            this.listView2.FullRowSelect = true;
            listViewItem1.Checked = true;
            listViewItem1.StateImageIndex = 1;
            listViewItem2.StateImageIndex = 0;
            this.listView2.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3,
            listViewItem4,
            listViewItem5,
            listViewItem6});
            this.listView2.Location = new System.Drawing.Point(3, 28);
            this.listView2.Name = "listView2";
            this.listView2.Size = new System.Drawing.Size(212, 144);
            this.listView2.TabIndex = 9;
            this.listView2.UseCompatibleStateImageBehavior = false;
            this.listView2.View = System.Windows.Forms.View.Details;
            this.listView2.SelectedIndexChanged += new System.EventHandler(this.listView2_SelectedIndexChanged);
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Available Hardware Options";
            this.columnHeader3.Width = 207;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.pictureBox4);
            this.tabPage4.Controls.Add(this.label4);
            this.tabPage4.Controls.Add(this.radioButton4);
            this.tabPage4.Controls.Add(this.comboBox1);
            this.tabPage4.Controls.Add(this.ultraLabel13);
            this.tabPage4.Controls.Add(this.label2);
            this.tabPage4.Controls.Add(this.pictureBox3);
            this.tabPage4.Controls.Add(this.pictureBox2);
            this.tabPage4.Controls.Add(this.pictureBox1);
            this.tabPage4.Controls.Add(this.ultraLabel15);
            this.tabPage4.Controls.Add(this.ultraLabel14);
            this.tabPage4.Controls.Add(this.radioButton3);
            this.tabPage4.Controls.Add(this.radioButton2);
            this.tabPage4.Controls.Add(this.radioButton1);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(300, 310);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Connection";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // pictureBox4
            // 
            this.pictureBox4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox4.Location = new System.Drawing.Point(10, 123);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(48, 48);
            this.pictureBox4.TabIndex = 75;
            this.pictureBox4.TabStop = false;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(75, 133);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(214, 47);
            this.label4.TabIndex = 74;
            // 
            // radioButton4
            // 
            this.radioButton4.BackColor = System.Drawing.Color.Transparent;
            this.radioButton4.Location = new System.Drawing.Point(74, 116);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new System.Drawing.Size(173, 21);
            this.radioButton4.TabIndex = 73;
            this.radioButton4.Text = "Connected to IPv6 network";
            this.radioButton4.UseVisualStyleBackColor = false;
            this.radioButton4.CheckedChanged += new System.EventHandler(this.radioButton4_CheckedChanged);
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.Items.AddRange(new object[] {
            "com1",
            "com2",
            "com3",
            "com4",
            "com5",
            "com6",
            "com7",
            "com8",
            "com9",
            "com10",
            "com11",
            "com12",
            "com13",
            "com14",
            "com15",
            "com16"});
            this.comboBox1.Location = new System.Drawing.Point(200, 284);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(72, 21);
            this.comboBox1.TabIndex = 60;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // ultraLabel13
            // 
            this.ultraLabel13.AutoSize = true;
            this.ultraLabel13.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel13.Location = new System.Drawing.Point(100, 288);
            this.ultraLabel13.Name = "ultraLabel13";
            this.ultraLabel13.Size = new System.Drawing.Size(91, 13);
            this.ultraLabel13.TabIndex = 59;
            this.ultraLabel13.Text = "Select Local Port:";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label2.Location = new System.Drawing.Point(75, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(192, 24);
            this.label2.TabIndex = 66;
            this.label2.Text = "(no connection in use)";
            // 
            // pictureBox3
            // 
            this.pictureBox3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox3.Location = new System.Drawing.Point(10, 183);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(48, 48);
            this.pictureBox3.TabIndex = 65;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox2.Location = new System.Drawing.Point(10, 63);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(48, 48);
            this.pictureBox2.TabIndex = 64;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Location = new System.Drawing.Point(10, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(48, 48);
            this.pictureBox1.TabIndex = 63;
            this.pictureBox1.TabStop = false;
            // 
            // ultraLabel15
            // 
            this.ultraLabel15.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel15.Location = new System.Drawing.Point(75, 203);
            this.ultraLabel15.Name = "ultraLabel15";
            this.ultraLabel15.Size = new System.Drawing.Size(184, 88);
            this.ultraLabel15.TabIndex = 62;
            // 
            // ultraLabel14
            // 
            this.ultraLabel14.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel14.Location = new System.Drawing.Point(75, 83);
            this.ultraLabel14.Name = "ultraLabel14";
            this.ultraLabel14.Size = new System.Drawing.Size(184, 32);
            this.ultraLabel14.TabIndex = 61;
            // 
            // radioButton3
            // 
            this.radioButton3.BackColor = System.Drawing.Color.Transparent;
            this.radioButton3.Checked = true;
            this.radioButton3.Location = new System.Drawing.Point(74, 183);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(136, 16);
            this.radioButton3.TabIndex = 58;
            this.radioButton3.TabStop = true;
            this.radioButton3.Text = "Serial connection";
            this.radioButton3.UseVisualStyleBackColor = false;
            this.radioButton3.CheckedChanged += new System.EventHandler(this.radioButton3_CheckedChanged);
            // 
            // radioButton2
            // 
            this.radioButton2.BackColor = System.Drawing.Color.Transparent;
            this.radioButton2.Location = new System.Drawing.Point(74, 63);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(140, 16);
            this.radioButton2.TabIndex = 57;
            this.radioButton2.Text = "Connected to IPv4 network";
            this.radioButton2.UseVisualStyleBackColor = false;
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            // 
            // radioButton1
            // 
            this.radioButton1.BackColor = System.Drawing.Color.Transparent;
            this.radioButton1.Location = new System.Drawing.Point(74, 3);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(112, 16);
            this.radioButton1.TabIndex = 56;
            this.radioButton1.Text = "Disconnected";
            this.radioButton1.UseVisualStyleBackColor = false;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.UsbKeyboard);
            this.tabPage5.Controls.Add(this.label3);
            this.tabPage5.Controls.Add(this.ComInterface);
            this.tabPage5.Controls.Add(this.label1);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(300, 310);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "Interface";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // UsbKeyboard
            // 
            this.UsbKeyboard.Location = new System.Drawing.Point(150, 167);
            this.UsbKeyboard.Name = "UsbKeyboard";
            this.UsbKeyboard.Size = new System.Drawing.Size(121, 21);
            this.UsbKeyboard.TabIndex = 7;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(10, 166);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(140, 23);
            this.label3.TabIndex = 6;
            this.label3.Text = "USB Keyboard";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ComInterface
            // 
            this.ComInterface.Location = new System.Drawing.Point(150, 91);
            this.ComInterface.Name = "ComInterface";
            this.ComInterface.Size = new System.Drawing.Size(121, 21);
            this.ComInterface.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 91);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(140, 23);
            this.label1.TabIndex = 4;
            this.label1.Text = "Communication Interface";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PD41SystemDlg
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(324, 382);
            this.Name = "PD41SystemDlg";
            this.Text = "SystemDlg";
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraPictureBox1)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tabPage5.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion designer code
        #region protected methods
        /// <summary>
        /// Creates associations between the connection and the GUI.
        /// </summary>
        protected override void RelateControlAndParameters()
        {
            // If Upgrade to interface 2
            if (_device.UserConfig.Parameters.CPUBoardRev.Value == 2)
            {
                // Register connections

                _relations.Add(this.ComInterface, _device.UserConfig.Parameters.ComInterface);
                // Registered only for board revision 2. Otherwise these controls have no parameter
                // relation.
                _relations.Add(this.UsbKeyboard, _device.UserConfig.Parameters.UsbKeyboard);
            }
        }
        #endregion protected methods


        #region private methods
        /// <summary>
        /// Configures the GUI at form load.
        /// </summary>
        private void dlg_Load(object sender, System.EventArgs e)
        {
            // Removes by position, so the page that goes depends on the child order set in
            // InitializeComponent.
            tabControl1.TabPages.RemoveAt(1);

            // Each status image is loaded at the 48-pixel icon size to fit the 48x48 picture
            // boxes.
            pictureBox1.Image = new Quabedor.Shared.Icons("Disconnected")[Quabedor.Shared.IconSize.Size48].ToBitmap();
            pictureBox2.Image = new Quabedor.Shared.Icons("Network")[Quabedor.Shared.IconSize.Size48].ToBitmap();
            pictureBox3.Image = new Quabedor.Shared.Icons("Serial")[Quabedor.Shared.IconSize.Size48].ToBitmap();
            // The IPv6 choice reuses the network icon that pictureBox2 shows for IPv4.
            pictureBox4.Image = new Quabedor.Shared.Icons("Network")[Quabedor.Shared.IconSize.Size48].ToBitmap();
            // The device image replaces whatever the designer left in the first tab's picture box.
            ultraPictureBox1.Image = _device.DeviceInfo.Image;

            // The Interface page stays only for CPU board revision 2. That is also the only case
            // where RelateControlAndParameters binds its two combo boxes.
            if (_device.UserConfig.Parameters.CPUBoardRev.Value != 2)
            {
                // Removing the page from the tab control's controls also removes it from the
                // visible tabs.
                tabControl1.Controls.Remove(tabPage5);
            }


            // Moves the options the configuration reports as installed into listView4 before the
            // user sees the Hardware page.
            SetHardware();
            // Enables and checks the connection radio buttons and fills the address, serial and
            // port texts.
            SetValue();
            // Fills the read-only labels on the first page from the configuration.
            SetFirst();
        }

        /// <summary>
        /// Replaces the designer's placeholder texts on the first page with values from the device
        /// configuration.
        /// </summary>
        private void SetFirst()
        {
            this.ultraLabel3.Text = _device.UserConfig.Firmware;
            this.ultraLabel2.Text = _device.UserConfig.Model;
            // This label and its caption are hidden by the designer, so the platform text is set
            // but not shown.
            ultraLabelPlatform.Text = _device.DeviceInfo.GetPlatform();
            // The designer text ends in "Mb"; the configured figures are shown with "Kb" instead,
            // e.g. 8192 becomes "8192 Kb".
            this.ultraLabel5.Text = _device.UserConfig.MemoryRAM + " Kb";
            this.ultraLabel7.Text = _device.UserConfig.MemoryFlash + " Kb";
            // The designer's dot-per-millimetre text is replaced by the resolution with a " dpi"
            // suffix, e.g. "300 dpi".
            this.ultraLabel9.Text = _device.UserConfig.Options.PrintHeadResolution + " dpi";
            // For example, 448 dots and 56 mm shows "448 dots (56 mm)".
            this.ultraLabel11.Text = _device.UserConfig.Options.PrintHeadWidth + " dots (" + _device.UserConfig.Options.PrintHeadWidthMM + " mm)";
        }

        /// <summary>
        /// Changed also calls this method after verification, so it must stand repeating: it resets
        /// _iPv6Network and clears the port list on every run.
        /// </summary>
        private void SetValue()
        {
            // Both network choices require the Wired flag, which Changed sets for either EasyLan
            // board.
            if (_device.UserConfig.Options.Wired.ToString().Equals("False"))
            {
                radioButton2.Enabled = false;
                radioButton4.Enabled = false;
            }
            else
            {
                if (!_device.UserConfig.Parameters.IPAddress.ToString().StartsWith("0.0.0.0"))
                    radioButton2.Enabled = true;
                else
                    radioButton2.Enabled = false;
                // An IPv6 choice is offered only for an address that ValidAddress accepts, so an
                // empty or malformed stored value disables it.
                if (IPV6Address.ValidAddress(_device.UserConfig.Parameters.IPv6Address.ToString()))
                    radioButton4.Enabled = true;
                else
                    radioButton4.Enabled = false;


            }

            // The radio button reflects the current connection. A connection type other than Lan
            // or Serial leaves the radio buttons unchanged.
            _iPv6Network = false;
            // No connection object means the printer is treated as disconnected.
            if (_device.Connection == null)
            {
                // Checking a button unchecks the others in the same container and raises their
                // CheckedChanged handlers, which set the port picker's visibility.
                radioButton1.Checked = true;
            }
            else
                if (_device.Connection.Type() == Communication.Connection2.ConnectionTypes.Network)
                {
                    // This cast throws InvalidCastException if _device is not an IPLDevice.
                    if (((IPLDevice)_device).IPv6Connnection)
                    {
                        // The IPv6 button is checked even when SetValue has disabled it, since
                        // checking does not test Enabled.
                        radioButton4.Checked = true;
                        // Records that the dialog opened on IPv6, which makes Changed skip the
                        // interface search.
                        _iPv6Network = true;
                    }
                    else
                    {
                        // A network connection that is not IPv6 is shown as IPv4.
                        radioButton2.Checked = true;
                    }
                }
                else if (_device.Connection.Type() == Communication.Connection2.ConnectionTypes.Serial)
                {
                    // Selecting serial also makes the port picker visible through
                    // radioButton3_CheckedChanged.
                    radioButton3.Checked = true;
                }
            
            // The icon and address text dim together with their radio button.
            pictureBox2.Enabled = ultraLabel14.Enabled = radioButton2.Enabled;
            // Dims the IPv6 icon and address text together with the IPv6 radio button.
            pictureBox4.Enabled = label4.Enabled = radioButton4.Enabled;
            // The port list is rebuilt from the ports present now, replacing the designer's
            // com1..com16 list.
            comboBox1.Items.Clear();


            // Only ports the utility reports at this moment are listed, so a port added later
            // needs another SetValue run to appear.
            foreach(Quabedor.Communication.Utilities.PortInfo port in GetCommPorts())
            {
                // Each entry is the port's Name as reported, with no case change.
                comboBox1.Items.Add(port.Name);
            }

            // Shows the stored IPv4 address and port on two lines under the IPv4 choice.
            ultraLabel14.Text = "IP Address: " + _device.UserConfig.Parameters.IPAddress.ToString() + "\r\nPort: " + _device.UserConfig.Parameters.PortNumber.ToString();
            // The IPv6 text reuses the same port number parameter as IPv4.
            label4.Text = "IP Address: " + _device.UserConfig.Parameters.IPv6Address.ToString() + "\r\nPort:" + _device.UserConfig.Parameters.PortNumber.ToString();
            // Summarises all serial parameters, one per line; e.g. CommPort 3 shows "Comm port:
            // COM3".
            ultraLabel15.Text = "Comm port: COM" + _device.UserConfig.CommPort.ToString() + "\r\nBaud rate: " +
                _device.UserConfig.Parameters.Baudrate.ToString() + "\r\nData bits: " + _device.UserConfig.Parameters.Databits.ToString() +
                "\r\nStop bits: " + _device.UserConfig.Parameters.Stopbits.ToString() + "\r\nParity: " + _device.UserConfig.Parameters.Parity.ToString() +
                "\r\nFlow control: " + _device.UserConfig.Parameters.Protocol.ToString();
            // ChangeParamterSer later strips "COM" from this text to recover the port number.
            comboBox1.Text = "COM" + _device.UserConfig.CommPort.ToString();
        }

        /// <summary>
        /// Thin wrapper so SetValue's port list comes from one place.
        /// </summary>
        private Quabedor.Communication.Utilities.PortInfo[] GetCommPorts()
        {
            return Quabedor.Communication.Utilities.GetSerialPort();
        }
     
        /// <summary>
        /// Only the serial choice shows the local port picker. The other choices hide it.
        /// </summary>
        private void radioButton3_CheckedChanged(object sender, System.EventArgs e)
        {
            // The caption and the combo box are shown and hidden as a pair by all four radio
            // handlers.
            ultraLabel13.Visible = true;
            comboBox1.Visible = true;
            
            
        }

        /// <summary>
        /// The IPv4 choice needs no local port, so the picker is hidden.
        /// </summary>
        private void radioButton2_CheckedChanged(object sender, System.EventArgs e)
        {
            // The handler does not test Checked, so it also runs when this button is unchecked.
            ultraLabel13.Visible = false;
            comboBox1.Visible = false;
            
        }

        /// <summary>
        /// Disconnected needs no local port either, so the picker is hidden.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, System.EventArgs e)
        {
            ultraLabel13.Visible = false;
            comboBox1.Visible = false;
         
        }
        /// <summary>
        /// Creates a networkInfo object based on the IPv4 network settings.
        /// </summary>
        /// <returns>A NetworkInfo object with the IPv4 address and port.</returns>
        /// <since>2007.03.21</since>
        public IConnectionInfo ChangeParamterLanIPv4()
        {
            // int.Parse throws if the stored port number text is not a plain integer.
            return new NetworkInfo(_device.UserConfig.Parameters.IPAddress.ToString(), int.Parse(_device.UserConfig.Parameters.PortNumber.ToString()));
        }
        /// <summary>
        /// Builds network info from the stored IPv6 text and the shared port number; Changed may
        /// later add a zone to this address for each interface.
        /// </summary>
        public IConnectionInfo ChangeParamterLanIPv6()
        {
            // int.Parse throws if the stored port number text is not a plain integer, just as in
            // the IPv4 case.
            return new NetworkInfo(_device.UserConfig.Parameters.IPv6Address.ToString(), int.Parse(_device.UserConfig.Parameters.PortNumber.ToString()));
        }
        /// <summary>
        /// Creates a SerialInfo object based on the selected port and the serial settings.
        /// </summary>
        /// <returns>A SerialInfo object.</returns>
        /// <since>2007.03.21</since>
        public IConnectionInfo ChangeParamterSer()
        {
            // Turns e.g. "COM12" into 12. int.Parse throws FormatException if anything other than
            // digits remains, such as lowercase "com" text.
            int CommPort = comboBox1.Text.Length > 0 ? int.Parse(comboBox1.Text.Replace("COM","")) : int.Parse(_device.UserConfig.CommPort.ToString());

            // These constructor values are placeholders. Port, baud rate, parity, data bits, stop
            // bits and flow control are all overwritten below.
            SerialInfo si = new SerialInfo("1", 9600, DataBits.Eight, StopBits.Two, Quabedor.Shared.Parity.None, FlowControl.Hardware);
            // Takes the number parsed from the combo text, or the configured CommPort when the
            // combo text is empty.
            si.CommPort = CommPort;
            // The baud rate comes straight from the parameter text, so non-numeric text throws
            // FormatException.
            si.BaudRate = int.Parse(_device.UserConfig.Parameters.Baudrate.ToString());
            // Any parity text other than EVEN, SPACE or NONE maps to Odd.
            if (_device.UserConfig.Parameters.Parity.ToString() == "EVEN")
                si.Parity = Quabedor.Shared.Parity.Even;
            else
                if (_device.UserConfig.Parameters.Parity.ToString() == "SPACE")
                    si.Parity = Quabedor.Shared.Parity.Space;
                else if (_device.UserConfig.Parameters.Parity.ToString() == "NONE")
                    si.Parity = Quabedor.Shared.Parity.None;
                else
                    si.Parity = Quabedor.Shared.Parity.Odd;
            // Only "7" gives 7 data bits and only "2" gives 2 stop bits. Every other value falls
            // back to 8 and 1.
            if (_device.UserConfig.Parameters.Databits.ToString() == "7")
                si.DataBits = DataBits.Seven;
            else
                si.DataBits = DataBits.Eight;
            if (_device.UserConfig.Parameters.Stopbits.ToString() == "2")
                si.StopBits = StopBits.Two;
            else
                si.StopBits = StopBits.One;
            // "STANDARD" selects software flow control. Any other protocol value selects hardware.
            if (_device.UserConfig.Parameters.Protocol.ToString() == "STANDARD")
                si.FlowControl = FlowControl.Software;
            else
                si.FlowControl = FlowControl.Hardware;
            // Returned to the caller; Changed passes it to VerifyPrinter when the serial choice is
            // checked.
            return si;
        }

        private void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ChangeParamterSer();
        }
       

        /// <summary>
        /// Install handler: applies the exclusion rules to each selected available option and moves
        /// the ones that pass.
        /// </summary>
        private void ultraButton5_Click(object sender, System.EventArgs e)
        {
            
            // With nothing selected the click does nothing.
            if (listView2.SelectedItems.Count > 0)
            {
                // Runs backwards because removing an item also removes it from SelectedItems,
                // which would shift the indices still to be visited.
                for (int ix = listView2.SelectedItems.Count - 1; ix >= 0; ix--)
                {
                    // The item is captured before Remove so the same object can be added to the
                    // installed list.
                    ListViewItem item = listView2.SelectedItems[ix];
                    string s = "";
                    // The two EasyLan boards exclude each other: a board moves only if the other
                    // one is not already installed. s holds the text of the other board.
                    if (item.Text.StartsWith("EasyLan"))
                    {      
                        // The full board name is matched so the other board's text can be chosen
                        // as the blocker.
                        if(item.Text.StartsWith("EasyLan 100i2 Ethernet board"))
                        {
                            s="EasyLan Wireless board";
                        }
                        if(item.Text.StartsWith("EasyLan Wireless board"))
                        {
                            s="EasyLan 100i2 Ethernet board";
                        }
                        // For example, choosing the wireless board while the Ethernet board is
                        // installed leaves both lists unchanged, with no message.
                        if (!CheckIfItemexists(s))
                        {
                            // The item must leave listView2 before it can be added to listView4,
                            // since one ListViewItem belongs to only one list at a time.
                            listView2.SelectedItems[ix].Remove();
                            listView4.Items.Add(item);
                        }
                        
                    }
                    else if (item.Text.StartsWith("Printhead"))
                    {
                        // Only one printhead can be installed at a time. Any item starting with
                        // "Printhead" blocks another.
                        if (!CheckIfItemexists("Printhead"))
                        {
                            listView2.SelectedItems[ix].Remove();
                            listView4.Items.Add(item);
                        }
                    }
                    else
                    {
                        // Options other than the boards and printheads, such as RFID or the
                        // parallel board, move without any check.
                        listView2.SelectedItems[ix].Remove();
                        listView4.Items.Add(item);
                    }
                }
            }
        }

        /// <summary>
        /// Matches by prefix, so "Printhead" finds either resolution.
        /// </summary>
        private bool CheckIfItemexists(string itemtext)
        {
            // Scans the installed list in order and stops at the first prefix match. An empty list
            // gives false.
            for (int ix = 0; ix < listView4.Items.Count; ix++)
            {
                if (listView4.Items[ix].Text.StartsWith(itemtext))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Moves options reported by the configuration from the available list to the installed
        /// list at load. Matching relies on the designer item texts.
        /// </summary>
        private void SetHardware()
        {
            // Wireless is checked first, so the Ethernet board is only moved when the wireless
            // flag is not "True". This mirrors how Changed writes the two flags.
            ListViewItem temp = null;
            // The flag's text must be exactly "True"; any other value, including "true", counts as
            // not installed.
            if (_device.UserConfig.Options.Wiredless.ToString().Equals("True"))
            {
                for (int ix = 0; ix < listView2.Items.Count; ix++)
                {
                    if (listView2.Items[ix].Text.StartsWith("EasyLan Wireless board"))
                    {
                        // Captured before removal, since the item has to be added to listView4
                        // after it leaves listView2.
                        temp = listView2.Items[ix];
                        listView2.Items[ix].Remove();
                        listView4.Items.Add(temp);
                    }
                }
            }
            else if (_device.UserConfig.Options.Wired.ToString().Equals("True"))
            {
                for (int ix = 0; ix < listView2.Items.Count; ix++)
                {
                    if (listView2.Items[ix].Text.StartsWith("EasyLan 100i2 Ethernet board"))
                    {
                        temp = listView2.Items[ix];
                        listView2.Items[ix].Remove();
                        listView4.Items.Add(temp);
                    }
                }
            }
            // RFID and parallel flags are checked independently of the network boards and of each
            // other.
            if (_device.UserConfig.Options.RFID.ToString().Equals("True"))
            {
                for (int ix = 0; ix < listView2.Items.Count; ix++)
                {
                    if (listView2.Items[ix].Text.StartsWith("RFID"))
                    {
                        temp = listView2.Items[ix];
                        listView2.Items[ix].Remove();
                        listView4.Items.Add(temp);
                    }
                }
            }
            // Matches the designer text by its "Parallell" prefix, spelled as in that text.
            if (_device.UserConfig.Options.Parallell.ToString().Equals("True"))
            {
                for (int ix = 0; ix < listView2.Items.Count; ix++)
                {
                    if (listView2.Items[ix].Text.StartsWith("Parallell"))
                    {
                        temp = listView2.Items[ix];
                        listView2.Items[ix].Remove();
                        listView4.Items.Add(temp);
                    }
                }
            }
            // The printhead flags use GetInstalled rather than text, unlike the other options.
            if (_device.UserConfig.Options.PrintHead300dpiHw.GetInstalled())
            {

                for (int ix = 0; ix < listView2.Items.Count; ix++)
                {
                    // IndexOf must be above 0; in "Printhead 300 dpi" the number sits at position
                    // 10.
                    if (listView2.Items[ix].Text.IndexOf("300") > 0)
                    {
                        temp = listView2.Items[ix];
                        listView2.Items[ix].Remove();
                        listView4.Items.Add(temp);
                    }
                }

            }
            if (_device.UserConfig.Options.PrintHead203dpiHw.GetInstalled())
            {

                for (int ix = 0; ix < listView2.Items.Count; ix++)
                {
                    // Same test for "203", which in "Printhead 203 dpi" also sits at position 10.
                    if (listView2.Items[ix].Text.IndexOf("203") > 0)
                    {
                        temp = listView2.Items[ix];
                        listView2.Items[ix].Remove();
                        listView4.Items.Add(temp);
                    }
                }

            } 
        }

        /// <summary>
        /// Remove handler: moves selected installed options back to the available list, holding
        /// back printheads unless Disconnected is checked.
        /// </summary>
        private void ultraButton6_Click(object sender, System.EventArgs e)
        {
            if (listView4.SelectedItems.Count > 0)
            {
                for (int ix = listView4.SelectedItems.Count - 1; ix >= 0; ix--)
                {
                    // Captured before removal so the same item object can be re-added to
                    // listView2.
                    ListViewItem item = listView4.SelectedItems[ix];
                    // Printheads can be uninstalled only while Disconnected is checked. Other
                    // options move back freely.
                    if (!item.Text.StartsWith("Printhead") || radioButton1.Checked == true)
                    {
                        listView4.SelectedItems[ix].Remove();
                        // Returned items go to the end of listView2 rather than their original
                        // position.
                        listView2.Items.Add(item);
                    }
                }
            }

        }

        /// <summary>
        /// Keeps the Install button in step with the available list's selection.
        /// </summary>
        private void listView2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Install is enabled only while something is selected in the available list.
            if (listView2.SelectedItems.Count > 0)
            {
                ultraButton5.Enabled = true;
            }
            else
            {
                ultraButton5.Enabled = false;
            }
        }

        /// <summary>
        /// Keeps the Remove button in step with the installed list's selection.
        /// </summary>
        private void listView4_SelectedIndexChanged(object sender, System.EventArgs e)
        {


            // Remove is enabled only while something is selected in the installed list.
            if (listView4.SelectedItems.Count > 0)
            {
                ultraButton6.Enabled = true;
            }
            else
            {
                ultraButton6.Enabled = false;
            }
        }

        /// <summary>
        /// Writes the installed-options list back to the configuration, then builds the chosen
        /// connection and verifies it.
        /// </summary>
        protected override void Changed()
        {
            // Every flag starts false, so an empty installed list writes every option as not
            // installed.
            bool wired = false, wireless = false;
            bool rfid=false, parallell=false;
            bool printhead300 = false;
            // One pass over the installed list sets a flag for each recognised prefix;
            // unrecognised texts are ignored.
            for (int ix = 0; ix < listView4.Items.Count; ix++)
            {
                
                // The else-if means a single item counts for only one board; if both boards were
                // listed, the Ethernet branch below wins.
                if (listView4.Items[ix].Text.StartsWith("EasyLan 100i2 Ethernet board"))
                {
                    wired = true;
                }
                else if (listView4.Items[ix].Text.StartsWith("EasyLan Wireless board"))
                {
                    wireless = true;
                }
                if (listView4.Items[ix].Text.StartsWith("RFID"))
                {
                    rfid = true;
                }
                if (listView4.Items[ix].Text.StartsWith("Parallell"))
                {
                    parallell = true;
                }
               
                // IndexOf must be greater than 0, so a "300" at the very start of a text is not
                // counted. In "Printhead 300 dpi" it sits at position 10.
                if (listView4.Items[ix].Text.IndexOf("300") > 0)
                {
                    printhead300 = true;
                }
            }
            // Wired is set for either board, so the network radio buttons in SetValue stay usable
            // with the wireless board too. Wiredless is true only when the wireless board is
            // installed and the Ethernet board is not.
            if (wired)
            {
                _device.UserConfig.Options.Wired.FromString("True");
                _device.UserConfig.Options.Wiredless.FromString("False");
            }
            else if (wireless)
            {
                _device.UserConfig.Options.Wired.FromString("True");
                _device.UserConfig.Options.Wiredless.FromString("True");

            }
            else
            {
                _device.UserConfig.Options.Wired.FromString("False");
                _device.UserConfig.Options.Wiredless.FromString("False");
            }
            // Written as the text "True" or "False", the exact values SetHardware compares against
            // on the next load.
            if (rfid)
            {
                _device.UserConfig.Options.RFID.FromString("True");
            }
            else
            {
                _device.UserConfig.Options.RFID.FromString("False");
            }
            if(parallell)
            {
                _device.UserConfig.Options.Parallell.FromString("True");

            }
            else
            {
                _device.UserConfig.Options.Parallell.FromString("False");
            }

            // Exactly one printhead is always marked installed. If no 300 dpi item is in the
            // installed list, the 203 dpi head is assumed even when no printhead is listed.
            if (printhead300)
            {
                
                // The 203 dpi head is cleared before the 300 dpi head is set, so only one head
                // stays marked installed.
                _device.UserConfig.Options.PrintHead203dpiHw.SetInstalled(false);
                _device.UserConfig.Options.PrintHead300dpiHw.SetInstalled(true);

                // The new speed limits must be set before the range check. A speed outside the new
                // head's range is reset to its default rather than clamped. For example, with a
                // range of 2..6, a stored speed of 8 becomes the default.
                _device.UserConfig.Parameters.PrintSpeed.MaxValue = _device.PrintHead300.MaxSpeed;
                // Min and max both come from the chosen head before Value is compared against
                // them.
                _device.UserConfig.Parameters.PrintSpeed.MinValue = _device.PrintHead300.MinSpeed;
                if (_device.UserConfig.Parameters.PrintSpeed.Value > _device.UserConfig.Parameters.PrintSpeed.MaxValue ||
                    _device.UserConfig.Parameters.PrintSpeed.Value < _device.UserConfig.Parameters.PrintSpeed.MinValue)
                {
                    _device.UserConfig.Parameters.PrintSpeed.Value = _device.UserConfig.Parameters.PrintSpeed.DefaultValue;
                }

            }
            else
            {

                // This branch also runs when no printhead is in the installed list.
                _device.UserConfig.Options.PrintHead203dpiHw.SetInstalled(true);
                _device.UserConfig.Options.PrintHead300dpiHw.SetInstalled(false);
                _device.UserConfig.Parameters.PrintSpeed.MaxValue = _device.PrintHead203.MaxSpeed;
                _device.UserConfig.Parameters.PrintSpeed.MinValue = _device.PrintHead203.MinSpeed;
                if (_device.UserConfig.Parameters.PrintSpeed.Value > _device.UserConfig.Parameters.PrintSpeed.MaxValue ||
                    _device.UserConfig.Parameters.PrintSpeed.Value < _device.UserConfig.Parameters.PrintSpeed.MinValue)
                {
                    _device.UserConfig.Parameters.PrintSpeed.Value = _device.UserConfig.Parameters.PrintSpeed.DefaultValue;
                }
            }
            // Clears the change flags after all option values have been written from the list.
            _device.UserConfig.Options.ResetChangedStatus();
            // Starts as disconnected, so that value is used if no radio button is checked.
            IConnectionInfo networkInfo = new DisconnectedInfo();
            // Set only for an IPv6 choice made while the dialog was not already on IPv6.
            bool doinner = false;
            // The first checked button in this order decides the connection; the buttons share one
            // container, so normally only one is checked.
            if (radioButton1.Checked)
            {
                networkInfo = new DisconnectedInfo();
            }
            else if (radioButton2.Checked)
            {
                // IPv4 info uses the stored address and port, not anything typed in this dialog.
                networkInfo = ChangeParamterLanIPv4();
            }
            else if (radioButton4.Checked)
            {
                networkInfo = ChangeParamterLanIPv6();
                // The per-interface search runs only when the dialog was not already on an IPv6
                // connection at the last refresh. An existing IPv6 connection is verified directly
                // with the stored address.
                if (!_iPv6Network)
                {
                    doinner = true;
                }
            }
            else if (radioButton3.Checked)
            {
                // Serial info is built from the combo text and the stored serial parameters.
                networkInfo = ChangeParamterSer();
            }
            // The dialog is hidden before verification, which can try several interfaces. SetValue
            // below then rebuilds the radio buttons from whatever connection resulted.
            this.Hide();
            // Without the interface search, the printer is verified once with the built connection
            // info.
            if (!doinner)
                _device.VerifyPrinter(networkInfo);
            else
            {
                // Each IPv6 interface index is tried at most once. Verification stops at the first
                // interface where VerifyPrinter leaves a connection. If none does, networkInfo
                // keeps the unscoped address.
                Hashlist visitedIndexes = new Hashlist();
                // Interfaces are tried in the order the system returns them.
                foreach (NetworkInterface networkInterface in NetworkInterface.GetAllNetworkInterfaces())
                {
                    // The wait cursor stays on through the loop and is reset once afterwards,
                    // including after a break.
                    this.Cursor = Cursors.WaitCursor;
                    // Supports is tested first because GetIPv6Properties throws for interfaces
                    // without IPv6.
                    if (networkInterface.Supports(NetworkInterfaceComponent.IPv6))
                    {
                        IPInterfaceProperties IPproperties = networkInterface.GetIPProperties();

                        IPv6InterfaceProperties ipv6Properties = IPproperties.GetIPv6Properties();
                        if (ipv6Properties != null)
                        {
                            // Skip loopback interfaces.
                            bool loopback = false;
                            // An interface with any loopback unicast address is skipped entirely,
                            // even if it also has other addresses.
                            foreach (UnicastIPAddressInformation IP in networkInterface.GetIPProperties().UnicastAddresses)
                            {
                                if (IPAddress.IsLoopback(IP.Address))
                                {
                                    loopback = true;
                                    break;
                                }
                            }
                            if (!loopback)
                            {
                                // Keyed by interface index, so two adapters reporting the same
                                // index get only one attempt.
                                if (!visitedIndexes.ContainsKey(ipv6Properties.Index))
                                {
                                    visitedIndexes.Add(ipv6Properties.Index, ipv6Properties.Index);
                                    // Keeps only the first run of letters, digits, underscores and
                                    // colons in the stored address, so any zone or prefix suffix
                                    // is dropped before a new zone is added. For example,
                                    // "fe80::1%3" becomes "fe80::1" and, on interface index 7,
                                    // "fe80::1%7".
                                    Match match = Regex.Match(((NetworkInfo)networkInfo).IPAddress, @"[\w:]+");
                                    // Keeps the port from the unscoped info and adds the interface
                                    // index as a zone after "%".
                                    NetworkInfo networkInfo2 = new NetworkInfo(match.Value + "%" + ipv6Properties.Index.ToString(), ((NetworkInfo)networkInfo).Port);
                                    // Each attempt may replace _device.Connection; the null test
                                    // below decides whether this zone worked.
                                    _device.VerifyPrinter(networkInfo2);
                                    // A non-null connection after VerifyPrinter means this zone
                                    // reached the printer. The scoped address is then kept as the
                                    // chosen connection.
                                    if (_device.Connection != null)
                                    {
                                        // The scoped address replaces the unscoped one, so
                                        // networkInfo records which zone succeeded.
                                        networkInfo = networkInfo2;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                // Restores the normal cursor after the search, whether or not a zone succeeded.
                this.Cursor = Cursors.Default;
            }
            // Rereads the resulting connection, so the radio buttons and _iPv6Network reflect the
            // outcome; after a successful IPv6 search, the next Changed verifies directly.
            SetValue();
        }

       

        #endregion private methods

        /// <summary>
        /// On the Hardware tab, disables both option buttons while a connection exists; otherwise
        /// enables each only when its list has a selection.
        /// </summary>
        protected override void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Found by its visible text. Renaming the Hardware page text disables this branch.
            if (tabControl1.SelectedTab.Text.Equals("Hardware"))
            {
                // The adjust-profile checkbox is hidden every time the Hardware page is selected.
                ultraCheckEditor1.Visible = false;
                // Options cannot be installed or removed while a connection exists. The buttons
                // otherwise follow the current list selection.
                if (_device.Connection != null)
                {
                    // Both buttons are disabled regardless of selection while a connection exists.
                    ultraButton5.Enabled = false;
                    ultraButton6.Enabled = false;
                }
                else
                {
                    if (listView2.SelectedItems.Count > 0)
                    {
                        ultraButton5.Enabled = true;
                    }
                    else
                    {
                        ultraButton5.Enabled = false;
                    }
                    if (listView4.SelectedItems.Count > 0)
                    {
                        ultraButton6.Enabled = true;
                    }
                    else
                    {
                        ultraButton6.Enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// The IPv6 choice hides the port picker, like the other network choice.
        /// </summary>
        private void radioButton4_CheckedChanged(object sender, EventArgs e)
        {
            ultraLabel13.Visible = false;
            comboBox1.Visible = false;
        }
        #endregion methods
    }
}
