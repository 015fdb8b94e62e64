// Joined from 052_QuabedorFensanorIPL2700/src/UserInterface/SystemDlg.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
// Joined from 038_QuabedorTALRETORIPL1000/src/UserInterface/SystemDlg.cs (Quabedor.TALRETOR.IPL1000) for the callers of this family.
/*
 * Implements a printer settings dialog that shows device details, lets the user move hardware
 * options between an available list and an installed list, and picks a connection mode. On load it
 * removes the Date/Time tab, moves already-installed options into the installed list, sets the
 * connection radio buttons and fills the port list from the device's user configuration. The
 * Install and Remove buttons are enabled only while the Disconnected choice is selected. When the
 * base dialog calls Changed, the installed list is written back to the configuration options and
 * the print speed is adjusted to the chosen printhead. A connection description is then built from
 * the selected radio button, the dialog hides itself and the device is asked to verify the printer
 * with it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Quabedor.Delta.IPL1060.UserInterface
{ 
  /// <summary>
  /// Reads and writes the device configuration through _device, which this class uses but does not
  /// declare. The tab control, tabPage1 and ultraButton1 to ultraButton3 are also used here without
  /// being created here.
  /// </summary>
  public class SystemDlg : Quabedor.Delta.IPL1060.Shared.dlgSettingsBase2
  {
    private System.Windows.Forms.PictureBox ultraPictureBox1;
    private System.Windows.Forms.Label ultraLabelAlias;
    private System.Windows.Forms.Label ultraLabelAliasText;
    private System.Windows.Forms.Label ultraLabelPlatform;
    private System.Windows.Forms.Label ultraLabelPlatformText;
    private System.Windows.Forms.Label ultraLabel11;
    private System.Windows.Forms.Label ultraLabel12;
    private System.Windows.Forms.Label ultraLabel9;
    private System.Windows.Forms.Label ultraLabel10;
    private System.Windows.Forms.Label ultraLabel7;
    private System.Windows.Forms.Label ultraLabel8;
    private System.Windows.Forms.Label ultraLabel5;
    private System.Windows.Forms.Label ultraLabel6;
    private System.Windows.Forms.Label ultraLabel3;
    private System.Windows.Forms.Label ultraLabel4;
    private System.Windows.Forms.Label ultraLabel2;
    private System.Windows.Forms.Label ultraLabel1;
    private System.Windows.Forms.TabPage tabPage2;
    private System.Windows.Forms.TabPage tabPage3;
    private System.Windows.Forms.TabPage tabPage4;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.CheckBox ultraCheckEditor2;
    private System.Windows.Forms.CheckBox ultraCheckEditor1;
    private System.Windows.Forms.Button ultraButton6;
    private System.Windows.Forms.Button ultraButton5;
    /// <summary>
    /// Installed options. Changed reads its item texts to decide which option flags become true.
    /// </summary>
    private System.Windows.Forms.ListView listView4;
    private System.Windows.Forms.ColumnHeader columnHeader9;
    /// <summary>
    /// Available options. It starts with the six designer items, and items move between this list
    /// and listView4 as the same ListViewItem objects, never as copies.
    /// </summary>
    private System.Windows.Forms.ListView listView2;
    private System.Windows.Forms.ColumnHeader columnHeader3;
    private System.Windows.Forms.Label ultraLabel15;
    private System.Windows.Forms.Label ultraLabel14;
    private System.Windows.Forms.ComboBox comboBox1;
    private System.Windows.Forms.Label ultraLabel13;
    /// <summary>
    /// Mutually exclusive connection choices: radioButton1 is Disconnected, radioButton2 is Network
    /// and radioButton3 is Serial. Changed maps them to DisconnectedInfo, NetworkInfo or
    /// SerialInfo.
    /// </summary>
    private System.Windows.Forms.RadioButton radioButton3;
    private System.Windows.Forms.RadioButton radioButton2;
    private System.Windows.Forms.RadioButton radioButton1;
    private System.Windows.Forms.PictureBox pictureBox1;
    private System.Windows.Forms.PictureBox pictureBox2;
    private System.Windows.Forms.PictureBox pictureBox3;
    private System.Windows.Forms.Label label2;

    private System.ComponentModel.Container components = null;

    public SystemDlg()
    {
      InitializeComponent();
      this.Load += new System.EventHandler(dlg_Load);
    }

    /// <summary>
    /// Hands the device and title to the base dialog, then hooks dlg_Load. The load steps read
    /// _device, so the dialog must be built with this constructor before it is shown.
    /// </summary>
    public SystemDlg(Quabedor.Delta.IPL1060.Shared.IIPLDevice device, string title) : base(device, title)
    {
      InitializeComponent();

      this.Load += new System.EventHandler(dlg_Load);
		}

		protected override void Dispose(bool disposing)
    {
      if(disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }


	  	
	   /// <summary>
	   /// Lays out the four tab pages. SetChildIndex moves tabPage4, 3, 2 and 1 to index 0 in that
	   /// order, which leaves the tabs in the order 1, 2, 3, 4. The texts set here, such as the
	   /// model, memory and the port list, are placeholders that SetFirst and SetValue overwrite at
	   /// load time.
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
      this.ultraLabelAlias = new System.Windows.Forms.Label();
      this.ultraLabelAliasText = new System.Windows.Forms.Label();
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
      this.tabPage1.SuspendLayout();
      this.tabControl1.SuspendLayout();
      this.tabPage2.SuspendLayout();
      this.groupBox1.SuspendLayout();
      this.tabPage3.SuspendLayout();
      this.tabPage4.SuspendLayout();
      this.SuspendLayout();
			// 
			// ultraButton1
			// 
      this.ultraButton1.Location = new System.Drawing.Point(82, 350);
      this.ultraButton1.Name = "ultraButton1";
			// 
			// ultraButton2
			// 
      this.ultraButton2.Location = new System.Drawing.Point(162, 350);
      this.ultraButton2.Name = "ultraButton2";
			// 
			// ultraButton3
			// 
      this.ultraButton3.Location = new System.Drawing.Point(242, 350);
      this.ultraButton3.Name = "ultraButton3";

      this.tabPage1.Controls.Add(this.ultraPictureBox1);
      this.tabPage1.Controls.Add(this.ultraLabelAlias);
      this.tabPage1.Controls.Add(this.ultraLabelAliasText);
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
      this.tabPage1.Name = "tabPage1";
      this.tabPage1.Size = new System.Drawing.Size(298, 308);
      this.tabControl1.Controls.Add(this.tabPage2);
      this.tabControl1.Controls.Add(this.tabPage3);
      this.tabControl1.Controls.Add(this.tabPage4);
      this.tabControl1.Name = "tabControl1";
      this.tabControl1.Size = new System.Drawing.Size(306, 334);
      this.tabControl1.Controls.SetChildIndex(this.tabPage4, 0);
      this.tabControl1.Controls.SetChildIndex(this.tabPage3, 0);
      this.tabControl1.Controls.SetChildIndex(this.tabPage2, 0);
      this.tabControl1.Controls.SetChildIndex(this.tabPage1, 0);

      this.ultraPictureBox1.BackColor = System.Drawing.Color.Transparent;
      this.ultraPictureBox1.Location = new System.Drawing.Point(32, 184);
      this.ultraPictureBox1.Name = "ultraPictureBox1";
      this.ultraPictureBox1.Size = new System.Drawing.Size(130, 100);
      this.ultraPictureBox1.TabIndex = 34;
      this.ultraPictureBox1.TabStop = false;

      this.ultraLabelAlias.AutoSize = true;
      this.ultraLabelAlias.BackColor = System.Drawing.Color.Transparent;
      this.ultraLabelAlias.Location = new System.Drawing.Point(134, 84);
      this.ultraLabelAlias.Name = "ultraLabelAlias";
      this.ultraLabelAlias.Size = new System.Drawing.Size(46, 16);
      this.ultraLabelAlias.TabIndex = 33;
      this.ultraLabelAlias.Text = "IPL 2.40";
      this.ultraLabelAliasText.AutoSize = true;
      this.ultraLabelAliasText.BackColor = System.Drawing.Color.Transparent;
      this.ultraLabelAliasText.Location = new System.Drawing.Point(30, 84);
      this.ultraLabelAliasText.Name = "ultraLabelAliasText";
      this.ultraLabelAliasText.Size = new System.Drawing.Size(83, 16);
      this.ultraLabelAliasText.TabIndex = 32;
      this.ultraLabelAliasText.Text = "Firmware Base:";

      this.ultraLabelPlatform.AutoSize = true;
      this.ultraLabelPlatform.BackColor = System.Drawing.Color.Transparent;
      this.ultraLabelPlatform.Location = new System.Drawing.Point(134, 64);
      this.ultraLabelPlatform.Name = "ultraLabelPlatform";
      this.ultraLabelPlatform.Size = new System.Drawing.Size(39, 16);
      this.ultraLabelPlatform.TabIndex = 31;
      this.ultraLabelPlatform.Text = "Fensanor";
      this.ultraLabelPlatform.Visible = false;
      this.ultraLabelPlatformText.AutoSize = true;
      this.ultraLabelPlatformText.BackColor = System.Drawing.Color.Transparent;
      this.ultraLabelPlatformText.Location = new System.Drawing.Point(30, 64);
      this.ultraLabelPlatformText.Name = "ultraLabelPlatformText";
      this.ultraLabelPlatformText.Size = new System.Drawing.Size(50, 16);
      this.ultraLabelPlatformText.TabIndex = 30;
      this.ultraLabelPlatformText.Text = "Platform:";
      this.ultraLabelPlatformText.Visible = false;

      this.ultraLabel11.AutoSize = true;
      this.ultraLabel11.BackColor = System.Drawing.Color.Transparent;
      this.ultraLabel11.Location = new System.Drawing.Point(134, 164);
      this.ultraLabel11.Name = "ultraLabel11";
      this.ultraLabel11.Size = new System.Drawing.Size(47, 16);
      this.ultraLabel11.TabIndex = 29;
      this.ultraLabel11.Text = "448 dots";
      this.ultraLabel12.AutoSize = true;
      this.ultraLabel12.BackColor = System.Drawing.Color.Transparent;
      this.ultraLabel12.Location = new System.Drawing.Point(30, 164);
      this.ultraLabel12.Name = "ultraLabel12";
      this.ultraLabel12.Size = new System.Drawing.Size(88, 16);
      this.ultraLabel12.TabIndex = 28;
      this.ultraLabel12.Text = "Printhead Width:";
      this.ultraLabel9.AutoSize = true;
      this.ultraLabel9.BackColor = System.Drawing.Color.Transparent;
      this.ultraLabel9.Location = new System.Drawing.Point(134, 144);
      this.ultraLabel9.Name = "ultraLabel9";
      this.ultraLabel9.Size = new System.Drawing.Size(129, 16);
      this.ultraLabel9.TabIndex = 27;
      this.ultraLabel9.Text = "8 dot/mm (200 dots/inch)";
      this.ultraLabel10.AutoSize = true;
      this.ultraLabel10.BackColor = System.Drawing.Color.Transparent;
      this.ultraLabel10.Location = new System.Drawing.Point(30, 144);
      this.ultraLabel10.Name = "ultraLabel10";
      this.ultraLabel10.Size = new System.Drawing.Size(113, 16);
      this.ultraLabel10.TabIndex = 26;
      this.ultraLabel10.Text = "Printhead Resolution:";
      this.ultraLabel7.AutoSize = true;
      this.ultraLabel7.BackColor = System.Drawing.Color.Transparent;
      this.ultraLabel7.Location = new System.Drawing.Point(134, 124);
      this.ultraLabel7.Name = "ultraLabel7";
      this.ultraLabel7.Size = new System.Drawing.Size(29, 16);
      this.ultraLabel7.TabIndex = 25;
      this.ultraLabel7.Text = "8 Mb";
      this.ultraLabel8.AutoSize = true;
      this.ultraLabel8.BackColor = System.Drawing.Color.Transparent;
      this.ultraLabel8.Location = new System.Drawing.Point(30, 124);
      this.ultraLabel8.Name = "ultraLabel8";
      this.ultraLabel8.Size = new System.Drawing.Size(91, 16);
      this.ultraLabel8.TabIndex = 24;
      this.ultraLabel8.Text = "Memory, FLASH:";
      this.ultraLabel5.AutoSize = true;
      this.ultraLabel5.BackColor = System.Drawing.Color.Transparent;
      this.ultraLabel5.Location = new System.Drawing.Point(134, 104);
      this.ultraLabel5.Name = "ultraLabel5";
      this.ultraLabel5.Size = new System.Drawing.Size(29, 16);
      this.ultraLabel5.TabIndex = 23;
      this.ultraLabel5.Text = "8 Mb";
      this.ultraLabel6.AutoSize = true;
      this.ultraLabel6.BackColor = System.Drawing.Color.Transparent;
      this.ultraLabel6.Location = new System.Drawing.Point(30, 104);
      this.ultraLabel6.Name = "ultraLabel6";
      this.ultraLabel6.Size = new System.Drawing.Size(80, 16);
      this.ultraLabel6.TabIndex = 22;
      this.ultraLabel6.Text = "Memory, RAM:";
      this.ultraLabel3.AutoSize = true;
      this.ultraLabel3.BackColor = System.Drawing.Color.Transparent;
      this.ultraLabel3.Location = new System.Drawing.Point(134, 44);
      this.ultraLabel3.Name = "ultraLabel3";
      this.ultraLabel3.Size = new System.Drawing.Size(46, 16);
      this.ultraLabel3.TabIndex = 21;
      this.ultraLabel3.Text = "IPL 2.50";
      this.ultraLabel4.AutoSize = true;
      this.ultraLabel4.BackColor = System.Drawing.Color.Transparent;
      this.ultraLabel4.Location = new System.Drawing.Point(30, 44);
      this.ultraLabel4.Name = "ultraLabel4";
      this.ultraLabel4.Size = new System.Drawing.Size(55, 16);
      this.ultraLabel4.TabIndex = 20;
      this.ultraLabel4.Text = "Firmware:";
      this.ultraLabel2.AutoSize = true;
      this.ultraLabel2.BackColor = System.Drawing.Color.Transparent;
      this.ultraLabel2.Location = new System.Drawing.Point(134, 24);
      this.ultraLabel2.Name = "ultraLabel2";
      this.ultraLabel2.Size = new System.Drawing.Size(134, 16);
      this.ultraLabel2.TabIndex = 19;
      this.ultraLabel2.Text = "Intermec EasyCoder PF2i";
      this.ultraLabel1.AutoSize = true;
      this.ultraLabel1.BackColor = System.Drawing.Color.Transparent;
      this.ultraLabel1.Location = new System.Drawing.Point(30, 24);
      this.ultraLabel1.Name = "ultraLabel1";
      this.ultraLabel1.Size = new System.Drawing.Size(75, 16);
      this.ultraLabel1.TabIndex = 18;
      this.ultraLabel1.Text = "Printer Model:";

      this.tabPage2.Controls.Add(this.groupBox1);
      this.tabPage2.Location = new System.Drawing.Point(4, 22);
      this.tabPage2.Name = "tabPage2";
      this.tabPage2.Size = new System.Drawing.Size(300, 310);
      this.tabPage2.TabIndex = 1;
      this.tabPage2.Text = "Date/Time";

      this.groupBox1.BackColor = System.Drawing.Color.Transparent;
      this.groupBox1.Controls.Add(this.ultraCheckEditor2);
      this.groupBox1.Location = new System.Drawing.Point(1, 126);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(296, 56);
      this.groupBox1.TabIndex = 11;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "Printer Date And Time Settings";
      this.ultraCheckEditor2.BackColor = System.Drawing.SystemColors.Control;
      this.ultraCheckEditor2.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.ultraCheckEditor2.Location = new System.Drawing.Point(16, 24);
      this.ultraCheckEditor2.Name = "ultraCheckEditor2";
      this.ultraCheckEditor2.Size = new System.Drawing.Size(240, 20);
      this.ultraCheckEditor2.TabIndex = 11;
      this.ultraCheckEditor2.Text = "Set Date and Time based on system clock";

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

      this.ultraCheckEditor1.BackColor = System.Drawing.SystemColors.Control;
      this.ultraCheckEditor1.Checked = true;
      this.ultraCheckEditor1.CheckState = System.Windows.Forms.CheckState.Checked;
      this.ultraCheckEditor1.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.ultraCheckEditor1.Location = new System.Drawing.Point(7, 8);
      this.ultraCheckEditor1.Name = "ultraCheckEditor1";
      this.ultraCheckEditor1.Size = new System.Drawing.Size(228, 16);
      this.ultraCheckEditor1.TabIndex = 13;
      this.ultraCheckEditor1.Text = "Adjust Hardware profile when connected";

      this.ultraButton6.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      this.ultraButton6.Enabled = false;
      this.ultraButton6.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.ultraButton6.Location = new System.Drawing.Point(215, 176);
      this.ultraButton6.Name = "ultraButton6";
      this.ultraButton6.Size = new System.Drawing.Size(72, 36);
      this.ultraButton6.TabIndex = 12;
      this.ultraButton6.Text = "Remove Option";
      this.ultraButton6.Click += new System.EventHandler(this.ultraButton6_Click);

      this.ultraButton5.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      this.ultraButton5.Enabled = false;
      this.ultraButton5.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.ultraButton5.Location = new System.Drawing.Point(215, 24);
      this.ultraButton5.Name = "ultraButton5";
      this.ultraButton5.Size = new System.Drawing.Size(72, 36);
      this.ultraButton5.TabIndex = 11;
      this.ultraButton5.Text = "Install Option";
      this.ultraButton5.Click += new System.EventHandler(this.ultraButton5_Click);


      this.listView4.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {this.columnHeader9});

      this.listView4.FullRowSelect = true;
      this.listView4.Location = new System.Drawing.Point(3, 180);
      this.listView4.Name = "listView4";
      this.listView4.Size = new System.Drawing.Size(212, 120);
      this.listView4.TabIndex = 10;
      this.listView4.View = System.Windows.Forms.View.Details;
      this.listView4.SelectedIndexChanged += new System.EventHandler(this.listView4_SelectedIndexChanged);

      this.columnHeader9.Text = "Installed Hardware Options";
      this.columnHeader9.Width = 208;

      this.listView2.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {this.columnHeader3});
      
      this.listView2.FullRowSelect = true;
      listViewItem1.Checked = true;
      listViewItem1.StateImageIndex = 1;
      listViewItem2.StateImageIndex = 0;
      this.listView2.Items.AddRange(new System.Windows.Forms.ListViewItem[] {listViewItem1,
                                                                              listViewItem2,
                                                                              listViewItem3,
                                                                              listViewItem4,
                                                                              listViewItem5,
                                                                              listViewItem6});
      this.listView2.Location = new System.Drawing.Point(3, 28);
      this.listView2.Name = "listView2";
      this.listView2.Size = new System.Drawing.Size(212, 144);
      this.listView2.TabIndex = 9;
      this.listView2.View = System.Windows.Forms.View.Details;
      this.listView2.SelectedIndexChanged += new System.EventHandler(this.listView2_SelectedIndexChanged);

      this.columnHeader3.Text = "Available Hardware Options";
      this.columnHeader3.Width = 207;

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

      this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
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
      this.comboBox1.Location = new System.Drawing.Point(200, 256);
      this.comboBox1.Name = "comboBox1";
      this.comboBox1.Size = new System.Drawing.Size(72, 21);
      this.comboBox1.TabIndex = 60;
      this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
      this.ultraLabel13.AutoSize = true;
      this.ultraLabel13.BackColor = System.Drawing.Color.Transparent;
      this.ultraLabel13.Location = new System.Drawing.Point(100, 260);
      this.ultraLabel13.Name = "ultraLabel13";
      this.ultraLabel13.Size = new System.Drawing.Size(93, 16);
      this.ultraLabel13.TabIndex = 59;
      this.ultraLabel13.Text = "Select Local Port:";
      this.label2.BackColor = System.Drawing.Color.Transparent;
      this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.label2.Location = new System.Drawing.Point(100, 36);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(192, 24);
      this.label2.TabIndex = 66;
      this.label2.Text = "(no connection in use)";
      this.pictureBox3.BorderStyle = BorderStyle.FixedSingle;
      this.pictureBox3.Location = new System.Drawing.Point(16, 160);
      this.pictureBox3.Name = "pictureBox3";
      this.pictureBox3.Size = new System.Drawing.Size(48, 48);
      this.pictureBox3.TabIndex = 65;
      this.pictureBox3.TabStop = false;
      this.pictureBox2.BorderStyle = BorderStyle.FixedSingle;
      this.pictureBox2.Location = new System.Drawing.Point(16, 88);
      this.pictureBox2.Name = "pictureBox2";
      this.pictureBox2.Size = new System.Drawing.Size(48, 48);
      this.pictureBox2.TabIndex = 64;
      this.pictureBox2.TabStop = false;
      this.pictureBox1.BorderStyle = BorderStyle.FixedSingle;
      this.pictureBox1.Location = new System.Drawing.Point(16, 16);
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.Size = new System.Drawing.Size(48, 48);
      this.pictureBox1.TabIndex = 63;
      this.pictureBox1.TabStop = false;
      this.ultraLabel15.BackColor = System.Drawing.Color.Transparent;
      this.ultraLabel15.Location = new System.Drawing.Point(100, 180);
      this.ultraLabel15.Name = "ultraLabel15";
      this.ultraLabel15.Size = new System.Drawing.Size(184, 88);
      this.ultraLabel15.TabIndex = 62;
      this.ultraLabel14.BackColor = System.Drawing.Color.Transparent;
      this.ultraLabel14.Location = new System.Drawing.Point(100, 108);
      this.ultraLabel14.Name = "ultraLabel14";
      this.ultraLabel14.Size = new System.Drawing.Size(184, 32);
      this.ultraLabel14.TabIndex = 61;
      this.radioButton3.BackColor = System.Drawing.Color.Transparent;
      this.radioButton3.Checked = true;
      this.radioButton3.Location = new System.Drawing.Point(80, 160);
      this.radioButton3.Name = "radioButton3";
      this.radioButton3.Size = new System.Drawing.Size(136, 16);
      this.radioButton3.TabIndex = 58;
      this.radioButton3.TabStop = true;
      this.radioButton3.Text = "Serial Connection";
      this.radioButton3.CheckedChanged += new System.EventHandler(this.radioButton3_CheckedChanged);
      this.radioButton2.BackColor = System.Drawing.Color.Transparent;
      this.radioButton2.Location = new System.Drawing.Point(80, 88);
      this.radioButton2.Name = "radioButton2";
      this.radioButton2.Size = new System.Drawing.Size(140, 16);
      this.radioButton2.TabIndex = 57;
      this.radioButton2.Text = "Connected To Network";
      this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
      this.radioButton1.BackColor = System.Drawing.Color.Transparent;
      this.radioButton1.Location = new System.Drawing.Point(80, 16);
      this.radioButton1.Name = "radioButton1";
      this.radioButton1.Size = new System.Drawing.Size(112, 16);
      this.radioButton1.TabIndex = 56;
      this.radioButton1.Text = "Disconnected";
      this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);

			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.ClientSize = new System.Drawing.Size(324, 382);
      this.Name = "SystemDlg";
      this.Text = "SystemDlg";
      this.tabPage1.ResumeLayout(false);
      this.tabControl1.ResumeLayout(false);
      this.tabPage2.ResumeLayout(false);
      this.groupBox1.ResumeLayout(false);
      this.tabPage3.ResumeLayout(false);
      this.tabPage4.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    /// <summary>
    /// Left empty, so no control in this dialog is bound to a parameter by the base class
    /// mechanism.
    /// </summary>
    protected override void RelateControlAndParameters()
    {
    }

    /// <summary>
    /// Because the tab order is 1, 2, 3, 4, RemoveAt(1) removes tabPage2, the Date/Time page.
    /// SetHardware runs before SetValue, so the lists already reflect the configuration when the
    /// radio buttons are set.
    /// </summary>
    private void dlg_Load(object sender, System.EventArgs e)
    {
      this.tabControl1.TabPages.RemoveAt(1);
      this.pictureBox1.Image       = new Quabedor.Shared.Icons("Disconnected")[Quabedor.Shared.IconSize.Size48].ToBitmap();
      this.pictureBox2.Image       = new Quabedor.Shared.Icons("Network")[Quabedor.Shared.IconSize.Size48].ToBitmap();
      this.pictureBox3.Image       = new Quabedor.Shared.Icons("Serial")[Quabedor.Shared.IconSize.Size48].ToBitmap();
      this.ultraButton3.Visible    = false;
      this.ultraPictureBox1.Image = _device.DeviceInfo.Image;
      SetHardware();
      SetValue();
      SetFirst();
    }

    private void SetFirst() 
    {
      this.ultraLabel3.Text   = _device.UserConfig.Firmware;
      this.ultraLabel2.Text = _device.UserConfig.Model;
			// The platform text is filled in, but its label and caption stay hidden as the
			// designer set them.
			this.ultraLabelPlatform.Text = _device.DeviceInfo.GetPlatform();
      // If the device reports no alias, the label falls back to the firmware string. Either way
      // both alias labels are made visible.
      if (_device.DeviceInfo.GetAlias().Length > 0)
      {
        this.ultraLabelAlias.Text = _device.DeviceInfo.GetAlias();
        this.ultraLabelAliasText.Visible = true;
        this.ultraLabelAlias.Visible = true;
      }
      else
      {
        this.ultraLabelAlias.Text = _device.UserConfig.Firmware;
        this.ultraLabelAliasText.Visible = true;
        this.ultraLabelAlias.Visible = true;
      }
      // These values replace the designer's "8 Mb" placeholders and are shown in Kb as stored in
      // the configuration.
      this.ultraLabel5.Text = _device.UserConfig.MemoryRAM + " Kb";
			this.ultraLabel7.Text = _device.UserConfig.MemoryFlash + " Kb";
			this.ultraLabel9.Text = _device.UserConfig.Options.PrintHeadResolution + " dpi";
			this.ultraLabel11.Text = _device.UserConfig.Options.PrintHeadWidth + " dots (" + _device.UserConfig.Options.PrintHeadWidthMM + " mm)";
		}

    /// <summary>
    /// Sets the connection tab from the configuration. Setting Checked fires the radio handlers, so
    /// the port combo and its label are shown only when Serial ends up selected.
    /// </summary>
    private void SetValue()
    {
      #region Dissable radio button functions not needed
      if (_device.UserConfig.Options.Wired.ToString().Equals("False"))
      {
        radioButton2.Visible = false;
        ultraLabel14.Visible = false;
        pictureBox2.Visible = false;
      }
      else if (!_device.UserConfig.Parameters.IPAddress.ToString().StartsWith("0.0.0.0"))
      {
        radioButton2.Visible = true;
        ultraLabel14.Visible = true;
        pictureBox2.Visible = true;
      }
      else
      {
        radioButton2.Visible = false;
        ultraLabel14.Visible = false;
        pictureBox2.Visible = false;
      }
      #endregion
      #region Set the status of the radio button accordingly to the connection status
      // With no live connection, Disconnected is chosen. A connection of any type other than Lan
      // or Serial leaves the designer default, Serial, checked.
      if (_device.Connection == null)
      {
        radioButton1.Checked = true;
      }
      else if (_device.Connection.Type() == Quabedor.Communication.Connection2.ConnectionTypes.Network)
      {
        radioButton2.Checked = true;
      }
      else if (_device.Connection.Type() == Quabedor.Communication.Connection2.ConnectionTypes.Serial)
      {
        radioButton3.Checked = true;
      }
      #endregion
      #region List all comm ports accesible
      // Replaces the designer's fixed com1 to com16 entries with the port names reported by
      // GetCommPorts.
      this.comboBox1.Items.Clear();
      foreach (Quabedor.Communication.Utilities.PortInfo portInfo in this.GetCommPorts())
      {
        this.comboBox1.Items.Add(portInfo.Name);
      }
      #endregion
      this.ultraLabel14.Text = "IP Address: " + _device.UserConfig.Parameters.IPAddress.ToString() + "\r\nPort: " + _device.UserConfig.Parameters.PortNumber.ToString();
      this.ultraLabel15.Text = "Comm port: COM" + _device.UserConfig.CommPort.ToString() + "\r\nBaud rate: " + _device.UserConfig.Parameters.Baudrate.ToString() + "\r\nData bits: " + _device.UserConfig.Parameters.Databits.ToString() + "\r\nStop bits: " + _device.UserConfig.Parameters.Stopbits.ToString() + "\r\nParity: " + _device.UserConfig.Parameters.Parity.ToString() + "\r\nFlow control: " + _device.UserConfig.Parameters.Protocol.ToString();
      // The stored port number is turned into a name. For example, CommPort 3 becomes "COM3".
      this.comboBox1.Text = "COM" + _device.UserConfig.CommPort.ToString();
    }
    /// <summary>
    /// Retrieve a list of all possibly usable serial ports
    /// for this computer
    /// </summary>
    private Quabedor.Communication.Utilities.PortInfo[] GetCommPorts() 
    {
      return Quabedor.Communication.Utilities.GetSerialPort();
    }
    /// <summary>
    /// The serial port picker is needed only for the Serial choice. The Network and Disconnected
    /// handlers hide it again.
    /// </summary>
    private void radioButton3_CheckedChanged(object sender, System.EventArgs e)
    {
      this.ultraLabel13.Visible = true;
      this.comboBox1.Visible = true;
    }

    private void radioButton2_CheckedChanged(object sender, System.EventArgs e)
    {
      this.ultraLabel13.Visible = false;
      this.comboBox1.Visible = false;
    }

    private void radioButton1_CheckedChanged(object sender, System.EventArgs e)
    {
      this.ultraLabel13.Visible = false;
      this.comboBox1.Visible = false;
    }
    /// <summary>
    /// Shows only the icon that belongs to the checked radio button. The three checks are
    /// independent, but since only one radio button can be checked, only one icon stays visible.
    /// </summary>
    private void RadioButtonDisplay() 
    {
      if (radioButton1.Checked)
      {
        this.pictureBox1.Visible = true;
        this.pictureBox2.Visible = false;
        this.pictureBox3.Visible = false;
      }
      if (radioButton2.Checked)
      {
        this.pictureBox1.Visible = false;
        this.pictureBox2.Visible = true;
        this.pictureBox3.Visible = false;
      }
      if (radioButton3.Checked)
      {
        this.pictureBox1.Visible = false;
        this.pictureBox2.Visible = false;
        this.pictureBox3.Visible = true;
      }
    }

    /// <summary>
    /// Builds the network target from the configured IP address and port. The port text must parse
    /// as an integer, or Int32.Parse throws.
    /// </summary>
    public Quabedor.Shared.IConnectionInfo ChangeParamterLan()
    {
      return new Quabedor.Shared.NetworkInfo(_device.UserConfig.Parameters.IPAddress.ToString(), Int32.Parse(_device.UserConfig.Parameters.PortNumber.ToString()));
    }

    /// <summary>
    /// Builds serial settings from the configuration. All the constructor defaults are overwritten
    /// afterwards except the port string "1".
    /// </summary>
    public Quabedor.Shared.IConnectionInfo ChangeParamterSer()
    {
      int                         brMem       = 9600;
      Quabedor.Shared.DataBits        dbMem       = Quabedor.Shared.DataBits.Eight;
      Quabedor.Shared.StopBits        sbMem       = Quabedor.Shared.StopBits.Two;
      Quabedor.Shared.Parity          pMem        = Quabedor.Shared.Parity.None;
      Quabedor.Shared.FlowControl     fcMem       = Quabedor.Shared.FlowControl.Hardware;
      string                      sPort       = "1";
      // "COM" is prefixed and then every "COM" is removed, so both "3" and "COM3" reduce to 3. For
      // example, "COM3" becomes "COMCOM3" and then "3". The replace is case-sensitive, so the
      // remaining text must be digits or int.Parse throws.
      string                      sComSet     = "COM"+(this.comboBox1.Text.Length > 0 ? this.comboBox1.Text : _device.UserConfig.CommPort.ToString());
      int                         iStrippedComSet = int.Parse(sComSet.Replace("COM", ""));
      Quabedor.Shared.SerialInfo      newSerial   = new Quabedor.Shared.SerialInfo(sPort,brMem,dbMem,sbMem,pMem,fcMem);
      
      newSerial.CommPort = iStrippedComSet;
      
      newSerial.BaudRate = Int32.Parse(_device.UserConfig.Parameters.Baudrate.ToString());
      
      // Only EVEN, SPACE and NONE are matched. Any other parity text, including an unknown one,
      // falls through to Odd.
      if (_device.UserConfig.Parameters.Parity.ToString()=="EVEN")
      {
        newSerial.Parity = Quabedor.Shared.Parity.Even;
      }
      else if (_device.UserConfig.Parameters.Parity.ToString()=="SPACE")
      {
        newSerial.Parity = Quabedor.Shared.Parity.Space;
      }
      else if (_device.UserConfig.Parameters.Parity.ToString()=="NONE")
      {
        newSerial.Parity = Quabedor.Shared.Parity.None;
      }
      else newSerial.Parity = Quabedor.Shared.Parity.Odd;
      
      // Only "7" selects seven data bits, and every other value gives eight. In the same way, only
      // "2" gives two stop bits.
      if (_device.UserConfig.Parameters.Databits.ToString()=="7")
      {
        newSerial.DataBits = Quabedor.Shared.DataBits.Seven;
      }
      else newSerial.DataBits = Quabedor.Shared.DataBits.Eight;
      
      if (_device.UserConfig.Parameters.Stopbits.ToString()=="2")
      {
        newSerial.StopBits = Quabedor.Shared.StopBits.Two;
      }
      else newSerial.StopBits = Quabedor.Shared.StopBits.One;
      
      // STANDARD maps to software (Xon/Xoff) flow control, and any other protocol maps to hardware.
      if (_device.UserConfig.Parameters.Protocol.ToString()=="STANDARD")
      {
        newSerial.FlowControl = Quabedor.Shared.FlowControl.Software;
      }
      else newSerial.FlowControl = Quabedor.Shared.FlowControl.Hardware;

      return newSerial;
    }

    private void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      ChangeParamterSer();
    }

    /// <summary>
    /// Moves the selected available options into the installed list. The loop runs backward because
    /// removing an item shrinks SelectedItems. Each item is removed from listView2 before it is
    /// added to listView4, because a ListViewItem cannot belong to two lists at once.
    /// </summary>
    private void ultraButton5_Click(object sender, System.EventArgs e)
    {
      if (this.listView2.SelectedItems.Count > 0)
			{
				for (int i = this.listView2.SelectedItems.Count - 1; i >= 0; --i)
				{
					ListViewItem lvi = this.listView2.SelectedItems[i];
          string oldItem ="";
					if (lvi.Text.StartsWith("EasyLan"))
					{
						// The Ethernet and Wireless boards exclude each other. For example,
						// selecting the Wireless board while "EasyLan 100i2 Ethernet board" is
						// already installed leaves it where it is.
						if (lvi.Text.StartsWith("EasyLan 100i2 Ethernet board")) { oldItem = "EasyLan Wireless board"; }
						if (lvi.Text.StartsWith("EasyLan Wireless board")) { oldItem = "EasyLan 100i2 Ethernet board"; }
						if (!CheckIfItemexists(oldItem))
						{
							this.listView2.SelectedItems[i].Remove();
							this.listView4.Items.Add(lvi);
						}
					}
					else if (lvi.Text.StartsWith("Printhead"))
          {
            // At most one printhead may be installed. A second printhead stays in the available
            // list until the first is removed.
            if (!CheckIfItemexists("Printhead"))
            {
              this.listView2.SelectedItems[i].Remove();
              this.listView4.Items.Add(lvi);
            }

          }
					else
					{
						this.listView2.SelectedItems[i].Remove();
						this.listView4.Items.Add(lvi);
					}
        }
      }
    }

    /// <summary>
    /// Matches by prefix on the installed items, so "Printhead" matches either printhead. An empty
    /// string would match every item.
    /// </summary>
    private bool CheckIfItemexists(string itemtext)
    { 
      for (int i = 0; i < this.listView4.Items.Count; i++)
      {
        if (this.listView4.Items[i].Text.StartsWith(itemtext))
        {
          return true;
        }
      }
      return false;
    }

    /// <summary>
    /// Moves the options the configuration marks as installed into listView4. When Wireless is
    /// true, only the Wireless board is moved, and the Ethernet board is not checked.
    /// </summary>
    private void SetHardware()
    {
      ListViewItem lvi = null;
      if (_device.UserConfig.Options.Wiredless.ToString().Equals("True"))
      {
        for (int i=0;i<this.listView2.Items.Count;i++)
        {
          if (this.listView2.Items[i].Text.StartsWith("EasyLan Wireless board"))
          {
            lvi = this.listView2.Items[i];
            this.listView2.Items[i].Remove();
            this.listView4.Items.Add(lvi);
          }
        }
      }
      else if (_device.UserConfig.Options.Wired.ToString().Equals("True"))
      {
        for (int i=0;i<this.listView2.Items.Count;i++)
        {
          if (this.listView2.Items[i].Text.StartsWith("EasyLan 100i2 Ethernet board"))
          {
            lvi = this.listView2.Items[i];
            this.listView2.Items[i].Remove();
            this.listView4.Items.Add(lvi);
          }
        }
      }
      if (_device.UserConfig.Options.RFID.ToString().Equals("True"))
      {
        for (int i=0;i<this.listView2.Items.Count;i++)
        {
          if (this.listView2.Items[i].Text.StartsWith("RFID"))
          {
            lvi = this.listView2.Items[i];
            this.listView2.Items[i].Remove();
            this.listView4.Items.Add(lvi);
          }
        }
      }
      if (_device.UserConfig.Options.Parallell.ToString().Equals("True"))
      {
        for (int i=0;i<this.listView2.Items.Count;i++)
        {
          if (this.listView2.Items[i].Text.StartsWith("Parallell"))
          {
            lvi = this.listView2.Items[i];
            this.listView2.Items[i].Remove();
            this.listView4.Items.Add(lvi);
          }
        }
      }
      // IndexOf("300") > 0 finds "Printhead 300 dpi", where the match is at index 10. A text that
      // started with "300" would not match.
      if (_device.UserConfig.Options.PrintHead300dpiHw.GetInstalled())
      {
        for (int i=0;i<this.listView2.Items.Count;i++)
        {
          if (this.listView2.Items[i].Text.IndexOf("300") > 0)
          {
            lvi = this.listView2.Items[i];
            this.listView2.Items[i].Remove();
            this.listView4.Items.Add(lvi);
          }
        }
      }
      if (_device.UserConfig.Options.PrintHead203dpiHw.GetInstalled())
      {
        for (int i=0;i<this.listView2.Items.Count;i++)
        {
          if (this.listView2.Items[i].Text.IndexOf("203") > 0)
          {
            lvi = this.listView2.Items[i];
            this.listView2.Items[i].Remove();
            this.listView4.Items.Add(lvi);
          }
        }
      }
    }

    /// <summary>
    /// Returns the selected installed options to the available list, again iterating backward and
    /// detaching each item before re-adding it. Options come back at the end of the list, not at
    /// their original position.
    /// </summary>
    private void ultraButton6_Click(object sender, System.EventArgs e)
    {
      if (this.listView4.SelectedItems.Count > 0)
			{
				for (int i = this.listView4.SelectedItems.Count - 1; i >= 0; --i)
				{
					ListViewItem lvi = this.listView4.SelectedItems[i];
					this.listView4.SelectedItems[i].Remove();
				  this.listView2.Items.Add(lvi);
          
        }
      }
    }

    /// <summary>
    /// Install is allowed only while Disconnected is selected, and then only when at least one item
    /// is selected.
    /// </summary>
    private void listView2_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      if (this.radioButton1.Checked == false)
      {
        this.ultraButton5.Enabled = false;
        return;
      }
      
      if (this.listView2.SelectedItems.Count > 0)
			{
				this.ultraButton5.Enabled = true;
			}
			else
			{
				this.ultraButton5.Enabled = false;
			}
    }

    private void listView4_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      if (this.radioButton1.Checked == false)
      {
        this.ultraButton6.Enabled = false;
        return;
      }

      if (this.listView4.SelectedItems.Count > 0)
			{
				this.ultraButton6.Enabled = true;
			}
			else
			{
				this.ultraButton6.Enabled = false;
        
			}
    }

    /// <summary>
    /// Writes the installed options back to the configuration and then starts printer verification.
    /// </summary>
    protected override void Changed()
    {
      bool found1 = false;
      bool found2 = false;
      bool found3 = false;
      bool found4 = false;
      bool found5 = false;
      for (int i=0;i<this.listView4.Items.Count;i++)
      {
        if (this.listView4.Items[i].Text.StartsWith("EasyLan 100i2 Ethernet board"))
        { 
          // The Ethernet board wins if it is found. The Wireless board alone sets both Wired and
          // Wiredless to true, and neither board sets both to false.
          found1 = true;
        }
        else if (this.listView4.Items[i].Text.StartsWith("EasyLan Wireless board"))
        {
          found2 = true;
        }

        if (this.listView4.Items[i].Text.StartsWith("RFID"))
        {
          found3 = true;
        }
        if (this.listView4.Items[i].Text.StartsWith("Parallell"))
        {
          found4 = true;
        }
        if (this.listView4.Items[i].Text.IndexOf("300") > 0)
        {
          found5 = true;
        }
      }

      if (found1)
      {
        _device.UserConfig.Options.Wired.FromString("True");
        _device.UserConfig.Options.Wiredless.FromString("False");
      }
      else if (found2)
      {
        _device.UserConfig.Options.Wired.FromString("True");
        _device.UserConfig.Options.Wiredless.FromString("True");
      }
      else
      {
        _device.UserConfig.Options.Wired.FromString("False");
        _device.UserConfig.Options.Wiredless.FromString("False");
      }
      if (found3) _device.UserConfig.Options.RFID.FromString("True");
      else _device.UserConfig.Options.RFID.FromString("False");
      if (found4) _device.UserConfig.Options.Parallell.FromString("True");
      else _device.UserConfig.Options.Parallell.FromString("False"); 
      // Exactly one printhead is marked installed. When no 300 dpi head is in the list, including
      // when no printhead is listed at all, the 203 dpi head is chosen. A print speed outside the
      // chosen head's range is reset to its default speed, for example 9 becomes the default when
      // MaxSpeed is 8, while a speed inside the range is kept.
      if (found5)
      {
        _device.UserConfig.Options.PrintHead203dpiHw.SetInstalled(false);
        _device.UserConfig.Options.PrintHead300dpiHw.SetInstalled(true);
        if (
          (_device.UserConfig.Parameters.PrintSpeed.Value > _device.PrintHead300.MaxSpeed) ||
          (_device.UserConfig.Parameters.PrintSpeed.Value < _device.PrintHead300.MinSpeed)
          )
        {
          _device.UserConfig.Parameters.PrintSpeed.Value = _device.PrintHead300.DefaultSpeed;
        }      
      }
      else
      {
        _device.UserConfig.Options.PrintHead203dpiHw.SetInstalled(true);
        _device.UserConfig.Options.PrintHead300dpiHw.SetInstalled(false);
        if (
          (_device.UserConfig.Parameters.PrintSpeed.Value > _device.PrintHead203.MaxSpeed) ||
          (_device.UserConfig.Parameters.PrintSpeed.Value < _device.PrintHead203.MinSpeed)
          )
        {
          _device.UserConfig.Parameters.PrintSpeed.Value = _device.PrintHead203.DefaultSpeed;
        }      
      }
      // Clears the options' changed status after all the flags above have been written.
      _device.UserConfig.Options.ResetChangedStatus();

      // Starts as DisconnectedInfo, so if no radio button is checked the printer is verified as
      // disconnected.
      Quabedor.Shared.IConnectionInfo myConnInfo = new Quabedor.Shared.DisconnectedInfo();
      if (this.radioButton1.Checked == true)
      {
        myConnInfo = new Quabedor.Shared.DisconnectedInfo();
      }
      else if (this.radioButton2.Checked == true)
      {
        myConnInfo = ChangeParamterLan();
      }
      else if (this.radioButton3.Checked == true)
      {
        myConnInfo = ChangeParamterSer();
      }
      // The dialog is hidden before VerifyPrinter runs, so it is no longer shown while the check
      // uses the new connection info.
      this.Hide();
      _device.VerifyPrinter(myConnInfo);
    }
		/// <summary>
		/// On the Hardware tab, the adjust-profile checkbox is hidden. Both buttons are disabled
		/// while the device has a live connection; otherwise each button follows whether its list
		/// has a selection. This test looks at _device.Connection, while the list handlers look at
		/// the Disconnected radio button.
		/// </summary>
		protected override void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      if (this.tabControl1.SelectedTab.Text.Equals("Hardware"))
      {
        ultraCheckEditor1.Visible = false;

        if (_device.Connection != null)
        {
          this.ultraButton5.Enabled = false;
          this.ultraButton6.Enabled = false;
          return;
        }
        else if (this.listView2.SelectedItems.Count > 0)
			  {
				  this.ultraButton5.Enabled = true;
			  }
			  else
			  {
				  this.ultraButton5.Enabled = false;
			  }

        if (this.listView4.SelectedItems.Count > 0)
			  {
				  this.ultraButton6.Enabled = true;
			  }
			  else
			  {
				  this.ultraButton6.Enabled = false;        
			  }
      }
    }

    private void dlgSystem_Load(object sender, System.EventArgs e) {}
  }
}
