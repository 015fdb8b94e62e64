/*
 * Shows a tabbed settings dialog for a label printer's media, paper, print engine and media
 * handling options on a device passed to the base class. RelateControlAndParameters binds most
 * controls to device parameters through the base class's _relations list. It sets the check boxes
 * and handling-mode radio buttons by hand, and Changed writes their state back into the
 * parameters. Event handlers keep readout labels, the media picture and which controls are enabled
 * in step with the current choices. Each tab's Factory Defaults button resets its page through the
 * base class, and the Media Handling button also resets the values that are not bound.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Quabedor.Fensanor.IPL2700.Shared;

namespace Quabedor.Fensanor.IPL2700.UserInterface
{
	public class MediaDlg : dlgSettingsBase2
	{
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.TabPage tabPage4;
		private System.Windows.Forms.Button ultraButton6;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label ultraLabel3;
		private System.Windows.Forms.ComboBox MediaType;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label ultraLabel6;
		private System.Windows.Forms.Label ultraLabel1;
		private System.Windows.Forms.GroupBox groupBox7;
		private System.Windows.Forms.Label ultraLabel8;
		private System.Windows.Forms.ComboBox Sensitivity;
		private System.Windows.Forms.ComboBox PaperType;
		private System.Windows.Forms.Button ultraButton4;
		private System.Windows.Forms.Label ultraLabel9;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TrackBar Darkness;
		private System.Windows.Forms.GroupBox directThermal;
		private System.Windows.Forms.ComboBox TestFeedMode;
		private System.Windows.Forms.Label ultraLabel5;
		private System.Windows.Forms.ComboBox RibbonLow;
		private System.Windows.Forms.Label ultraLabel2;
		private System.Windows.Forms.ComboBox PaperLow;
		private System.Windows.Forms.Label ultraLabel7;
		private System.Windows.Forms.Button ultraButton5;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.ComboBox PwrupEmulation;
		private System.Windows.Forms.ComboBox Cutter;
		private System.Windows.Forms.Label ultraLabel13;
		private System.Windows.Forms.Label ultraLabel14;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label ultraLabel4;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TrackBar PrintSpeed;
		private System.Windows.Forms.ComboBox FormAdjDotsY;
		private System.Windows.Forms.ComboBox FormAdjDotsX;
		private System.Windows.Forms.TabPage tabPage5;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.GroupBox groupBox8;
		private System.Windows.Forms.GroupBox groupBox9;
		private System.Windows.Forms.Label labelRestAdjustment;
		private System.Windows.Forms.TrackBar trackBarRestAdjustment;
		private System.Windows.Forms.RadioButton radioButtonBatch;
		private System.Windows.Forms.RadioButton radioButtonTearoff;
		private System.Windows.Forms.RadioButton radioButtonSelfstrip;
		private System.Windows.Forms.RadioButton radioButtonCut;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label6;

		private System.Windows.Forms.CheckBox checkBoxLabelRetract;
		private System.Windows.Forms.CheckBox checkBoxReprintLastLabel;
		private System.Windows.Forms.TextBox textBoxTopofForm;
		private System.Windows.Forms.TextBox textBoxEndofprintskipdistance;
		private System.Windows.Forms.Label labelEndofprintskipdistance;
		private System.Windows.Forms.Label labelTopofForm;
		private System.Windows.Forms.TextBox LblLengthDots;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Parameterless constructor used by the forms designer; no device or title is passed to
		/// the base class.
		/// </summary>
		public MediaDlg()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Runtime constructor: the device and title go to the base class before the controls are
		/// built.
		/// </summary>
		public MediaDlg(IIPLDevice device, string title)
			: base(device, title)
		{
			//
			// Required for Windows Form Designer support
			//

			InitializeComponent();
		}
		
		/// <summary>
		/// The label is refreshed on load because ValueChanged does not fire when the value stays
		/// at the designer's 5, which would leave the label text out of step.
		/// </summary>
		private void MediaDlg_Load(object sender, System.EventArgs e)
		{			
			PrintSpeed_Display();
		}
		#region Windows Form Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are disposed only on an explicit Dispose, not during finalization.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.ultraButton6 = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.LblLengthDots = new System.Windows.Forms.TextBox();
			this.ultraLabel3 = new System.Windows.Forms.Label();
			this.MediaType = new System.Windows.Forms.ComboBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.FormAdjDotsY = new System.Windows.Forms.ComboBox();
			this.ultraLabel6 = new System.Windows.Forms.Label();
			this.ultraLabel1 = new System.Windows.Forms.Label();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.ultraLabel8 = new System.Windows.Forms.Label();
			this.Sensitivity = new System.Windows.Forms.ComboBox();
			this.PaperType = new System.Windows.Forms.ComboBox();
			this.ultraButton4 = new System.Windows.Forms.Button();
			this.ultraLabel9 = new System.Windows.Forms.Label();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.label3 = new System.Windows.Forms.Label();
			this.Darkness = new System.Windows.Forms.TrackBar();
			this.directThermal = new System.Windows.Forms.GroupBox();
			this.TestFeedMode = new System.Windows.Forms.ComboBox();
			this.ultraLabel5 = new System.Windows.Forms.Label();
			this.RibbonLow = new System.Windows.Forms.ComboBox();
			this.ultraLabel2 = new System.Windows.Forms.Label();
			this.PaperLow = new System.Windows.Forms.ComboBox();
			this.ultraLabel7 = new System.Windows.Forms.Label();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.ultraButton5 = new System.Windows.Forms.Button();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.PwrupEmulation = new System.Windows.Forms.ComboBox();
			this.Cutter = new System.Windows.Forms.ComboBox();
			this.ultraLabel13 = new System.Windows.Forms.Label();
			this.ultraLabel14 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.FormAdjDotsX = new System.Windows.Forms.ComboBox();
			this.ultraLabel4 = new System.Windows.Forms.Label();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.label4 = new System.Windows.Forms.Label();
			this.PrintSpeed = new System.Windows.Forms.TrackBar();
			this.tabPage5 = new System.Windows.Forms.TabPage();
			this.textBoxEndofprintskipdistance = new System.Windows.Forms.TextBox();
			this.textBoxTopofForm = new System.Windows.Forms.TextBox();
			this.labelEndofprintskipdistance = new System.Windows.Forms.Label();
			this.labelTopofForm = new System.Windows.Forms.Label();
			this.checkBoxReprintLastLabel = new System.Windows.Forms.CheckBox();
			this.checkBoxLabelRetract = new System.Windows.Forms.CheckBox();
			this.groupBox8 = new System.Windows.Forms.GroupBox();
			this.radioButtonCut = new System.Windows.Forms.RadioButton();
			this.radioButtonSelfstrip = new System.Windows.Forms.RadioButton();
			this.radioButtonTearoff = new System.Windows.Forms.RadioButton();
			this.radioButtonBatch = new System.Windows.Forms.RadioButton();
			this.groupBox9 = new System.Windows.Forms.GroupBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.labelRestAdjustment = new System.Windows.Forms.Label();
			this.trackBarRestAdjustment = new System.Windows.Forms.TrackBar();
			this.button1 = new System.Windows.Forms.Button();
			this.tabControl1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.groupBox7.SuspendLayout();
			this.groupBox5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Darkness)).BeginInit();
			this.directThermal.SuspendLayout();
			this.tabPage4.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.PrintSpeed)).BeginInit();
			this.tabPage5.SuspendLayout();
			this.groupBox8.SuspendLayout();
			this.groupBox9.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarRestAdjustment)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraButton1
			// 
			this.ultraButton1.Name = "ultraButton1";
			// 
			// ultraButton2
			// 
			this.ultraButton2.Name = "ultraButton2";
			// 
			// ultraButton3
			// 
			this.ultraButton3.Name = "ultraButton3";
			// 
			// tabPage1
			// 
			this.tabPage1.Name = "tabPage1";
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Controls.Add(this.tabPage4);
			this.tabControl1.Controls.Add(this.tabPage5);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.Controls.SetChildIndex(this.tabPage5, 0);
			this.tabControl1.Controls.SetChildIndex(this.tabPage4, 0);
			this.tabControl1.Controls.SetChildIndex(this.tabPage3, 0);
			this.tabControl1.Controls.SetChildIndex(this.tabPage2, 0);
			this.tabControl1.Controls.SetChildIndex(this.tabPage1, 0);
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.ultraButton6);
			this.tabPage2.Controls.Add(this.label1);
			this.tabPage2.Controls.Add(this.pictureBox1);
			this.tabPage2.Controls.Add(this.groupBox1);
			this.tabPage2.Controls.Add(this.MediaType);
			this.tabPage2.Controls.Add(this.groupBox3);
			this.tabPage2.Controls.Add(this.ultraLabel1);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Size = new System.Drawing.Size(300, 310);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Media";
			// 
			// ultraButton6
			// 
			this.ultraButton6.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ultraButton6.Location = new System.Drawing.Point(190, 271);
			this.ultraButton6.Name = "ultraButton6";
			this.ultraButton6.Size = new System.Drawing.Size(104, 24);
			this.ultraButton6.TabIndex = 23;
			this.ultraButton6.Text = "Factory Defaults";
			this.ultraButton6.Click += new System.EventHandler(this.ultraButton6_Click);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(198, 119);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(72, 40);
			this.label1.TabIndex = 31;
			this.label1.Text = "Placeholder for illustration";
			this.label1.Visible = false;
			// 
			// pictureBox1
			// 
			this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox1.Location = new System.Drawing.Point(178, 64);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(108, 148);
			this.pictureBox1.TabIndex = 30;
			this.pictureBox1.TabStop = false;
			// 
			// groupBox1
			// 
			this.groupBox1.BackColor = System.Drawing.Color.Transparent;
			this.groupBox1.Controls.Add(this.LblLengthDots);
			this.groupBox1.Controls.Add(this.ultraLabel3);
			this.groupBox1.Location = new System.Drawing.Point(6, 59);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(158, 84);
			this.groupBox1.TabIndex = 28;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Media Size";
			// 
			// LblLengthDots
			// 
			this.LblLengthDots.Location = new System.Drawing.Point(64, 28);
			this.LblLengthDots.Name = "LblLengthDots";
			this.LblLengthDots.Size = new System.Drawing.Size(72, 20);
			this.LblLengthDots.TabIndex = 22;
			this.LblLengthDots.Text = "1200";
			// 
			// ultraLabel3
			// 
			this.ultraLabel3.AutoSize = true;
			this.ultraLabel3.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel3.Location = new System.Drawing.Point(12, 32);
			this.ultraLabel3.Name = "ultraLabel3";
			this.ultraLabel3.Size = new System.Drawing.Size(42, 16);
			this.ultraLabel3.TabIndex = 4;
			this.ultraLabel3.Text = "Length:";
			// 
			// MediaType
			// 
			this.MediaType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.MediaType.Items.AddRange(new object[] {
            "GAP",
            "MARK",
            "CONTINUOUS"});
			this.MediaType.Location = new System.Drawing.Point(86, 15);
			this.MediaType.Name = "MediaType";
			this.MediaType.Size = new System.Drawing.Size(200, 21);
			this.MediaType.TabIndex = 20;
			this.MediaType.SelectedIndexChanged += new System.EventHandler(this.MediaType_SelectedIndexChanged);
			// 
			// groupBox3
			// 
			this.groupBox3.BackColor = System.Drawing.Color.Transparent;
			this.groupBox3.Controls.Add(this.FormAdjDotsY);
			this.groupBox3.Controls.Add(this.ultraLabel6);
			this.groupBox3.Location = new System.Drawing.Point(6, 163);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(158, 56);
			this.groupBox3.TabIndex = 29;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Horizontal Print Adjustment";
			// 
			// FormAdjDotsY
			// 
			this.FormAdjDotsY.Items.AddRange(new object[] {
            "-30",
            "-25",
            "-20",
            "-15",
            "-10",
            "-8",
            "-6",
            "-4",
            "-2",
            "0",
            "2",
            "4",
            "6",
            "8",
            "10",
            "15",
            "20",
            "25",
            "30"});
			this.FormAdjDotsY.Location = new System.Drawing.Point(92, 24);
			this.FormAdjDotsY.Name = "FormAdjDotsY";
			this.FormAdjDotsY.Size = new System.Drawing.Size(44, 21);
			this.FormAdjDotsY.TabIndex = 22;
			this.FormAdjDotsY.Text = "0";
			// 
			// ultraLabel6
			// 
			this.ultraLabel6.AutoSize = true;
			this.ultraLabel6.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel6.Location = new System.Drawing.Point(12, 28);
			this.ultraLabel6.Name = "ultraLabel6";
			this.ultraLabel6.Size = new System.Drawing.Size(76, 16);
			this.ultraLabel6.TabIndex = 3;
			this.ultraLabel6.Text = "Adjust Y Dots:";
			// 
			// ultraLabel1
			// 
			this.ultraLabel1.AutoSize = true;
			this.ultraLabel1.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel1.Location = new System.Drawing.Point(14, 19);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(66, 16);
			this.ultraLabel1.TabIndex = 26;
			this.ultraLabel1.Text = "Media Type:";
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.groupBox7);
			this.tabPage3.Controls.Add(this.PaperType);
			this.tabPage3.Controls.Add(this.ultraButton4);
			this.tabPage3.Controls.Add(this.ultraLabel9);
			this.tabPage3.Controls.Add(this.groupBox5);
			this.tabPage3.Controls.Add(this.directThermal);
			this.tabPage3.Location = new System.Drawing.Point(4, 22);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Size = new System.Drawing.Size(300, 310);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "Paper";
			// 
			// groupBox7
			// 
			this.groupBox7.BackColor = System.Drawing.Color.Transparent;
			this.groupBox7.Controls.Add(this.ultraLabel8);
			this.groupBox7.Controls.Add(this.Sensitivity);
			this.groupBox7.Location = new System.Drawing.Point(4, 215);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Size = new System.Drawing.Size(292, 44);
			this.groupBox7.TabIndex = 32;
			this.groupBox7.TabStop = false;
			this.groupBox7.Text = "Sensitivity";
			// 
			// ultraLabel8
			// 
			this.ultraLabel8.AutoSize = true;
			this.ultraLabel8.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel8.Location = new System.Drawing.Point(112, 20);
			this.ultraLabel8.Name = "ultraLabel8";
			this.ultraLabel8.Size = new System.Drawing.Size(59, 16);
			this.ultraLabel8.TabIndex = 68;
			this.ultraLabel8.Text = "Sensitivity:";
			// 
			// Sensitivity
			// 
			this.Sensitivity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Sensitivity.Items.AddRange(new object[] {
            "120",
            "130",
            "140",
            "160",
            "170",
            "180",
            "222",
            "226",
            "236",
            "238",
            "366",
            "369",
            "420",
            "440",
            "450",
            "460",
            "470",
            "480",
            "513",
            "527",
            "533",
            "563",
            "565",
            "567",
            "623",
            "627",
            "633",
            "647",
            "673",
            "677",
            "687",
            "720",
            "854",
            "864"});
			this.Sensitivity.Location = new System.Drawing.Point(200, 16);
			this.Sensitivity.Name = "Sensitivity";
			this.Sensitivity.Size = new System.Drawing.Size(72, 21);
			this.Sensitivity.TabIndex = 65;
			// 
			// PaperType
			// 
			this.PaperType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.PaperType.Items.AddRange(new object[] {
            "Direct thermal",
            "Thermal transfer"});
			this.PaperType.Location = new System.Drawing.Point(84, 15);
			this.PaperType.Name = "PaperType";
			this.PaperType.Size = new System.Drawing.Size(192, 21);
			this.PaperType.TabIndex = 60;
			this.PaperType.SelectedIndexChanged += new System.EventHandler(this.PaperType_SelectedIndexChanged);
			// 
			// ultraButton4
			// 
			this.ultraButton4.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ultraButton4.Location = new System.Drawing.Point(188, 271);
			this.ultraButton4.Name = "ultraButton4";
			this.ultraButton4.Size = new System.Drawing.Size(104, 24);
			this.ultraButton4.TabIndex = 66;
			this.ultraButton4.Text = "Factory Defaults";
			this.ultraButton4.Click += new System.EventHandler(this.ultraButton4_Click);
			// 
			// ultraLabel9
			// 
			this.ultraLabel9.AutoSize = true;
			this.ultraLabel9.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel9.Location = new System.Drawing.Point(12, 19);
			this.ultraLabel9.Name = "ultraLabel9";
			this.ultraLabel9.Size = new System.Drawing.Size(66, 16);
			this.ultraLabel9.TabIndex = 27;
			this.ultraLabel9.Text = "Paper Type:";
			// 
			// groupBox5
			// 
			this.groupBox5.BackColor = System.Drawing.Color.Transparent;
			this.groupBox5.Controls.Add(this.label3);
			this.groupBox5.Controls.Add(this.Darkness);
			this.groupBox5.Location = new System.Drawing.Point(4, 151);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(292, 60);
			this.groupBox5.TabIndex = 30;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Darkness";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(228, 24);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(36, 16);
			this.label3.TabIndex = 8;
			this.label3.Text = "0";
			// 
			// Darkness
			// 
			this.Darkness.AutoSize = false;
			this.Darkness.BackColor = System.Drawing.SystemColors.Control;
			this.Darkness.LargeChange = 1;
			this.Darkness.Location = new System.Drawing.Point(8, 20);
			this.Darkness.Minimum = -10;
			this.Darkness.Name = "Darkness";
			this.Darkness.Size = new System.Drawing.Size(208, 28);
			this.Darkness.TabIndex = 64;
			this.Darkness.ValueChanged += new System.EventHandler(this.Darkness_ValueChanged);
			// 
			// directThermal
			// 
			this.directThermal.BackColor = System.Drawing.Color.Transparent;
			this.directThermal.Controls.Add(this.TestFeedMode);
			this.directThermal.Controls.Add(this.ultraLabel5);
			this.directThermal.Controls.Add(this.RibbonLow);
			this.directThermal.Controls.Add(this.ultraLabel2);
			this.directThermal.Controls.Add(this.PaperLow);
			this.directThermal.Controls.Add(this.ultraLabel7);
			this.directThermal.Location = new System.Drawing.Point(4, 43);
			this.directThermal.Name = "directThermal";
			this.directThermal.Size = new System.Drawing.Size(290, 100);
			this.directThermal.TabIndex = 29;
			this.directThermal.TabStop = false;
			this.directThermal.Text = "Settings";
			// 
			// TestFeedMode
			// 
			this.TestFeedMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.TestFeedMode.Items.AddRange(new object[] {
            "FAST",
            "SLOW"});
			this.TestFeedMode.Location = new System.Drawing.Point(208, 16);
			this.TestFeedMode.Name = "TestFeedMode";
			this.TestFeedMode.Size = new System.Drawing.Size(64, 21);
			this.TestFeedMode.TabIndex = 61;
			// 
			// ultraLabel5
			// 
			this.ultraLabel5.AutoSize = true;
			this.ultraLabel5.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel5.Location = new System.Drawing.Point(112, 24);
			this.ultraLabel5.Name = "ultraLabel5";
			this.ultraLabel5.Size = new System.Drawing.Size(87, 16);
			this.ultraLabel5.TabIndex = 76;
			this.ultraLabel5.Text = "TestFeed Mode:";
			// 
			// RibbonLow
			// 
			this.RibbonLow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.RibbonLow.Items.AddRange(new object[] {
            "0",
            "5",
            "10",
            "15",
            "20",
            "25",
            "30",
            "35",
            "40",
            "45",
            "50",
            "55",
            "60",
            "65",
            "70",
            "75",
            "80"});
			this.RibbonLow.Location = new System.Drawing.Point(208, 68);
			this.RibbonLow.Name = "RibbonLow";
			this.RibbonLow.Size = new System.Drawing.Size(64, 21);
			this.RibbonLow.TabIndex = 63;
			// 
			// ultraLabel2
			// 
			this.ultraLabel2.AutoSize = true;
			this.ultraLabel2.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel2.Location = new System.Drawing.Point(112, 72);
			this.ultraLabel2.Name = "ultraLabel2";
			this.ultraLabel2.Size = new System.Drawing.Size(63, 16);
			this.ultraLabel2.TabIndex = 74;
			this.ultraLabel2.Text = "Ribbon low:";
			// 
			// PaperLow
			// 
			this.PaperLow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.PaperLow.Items.AddRange(new object[] {
            "<none>",
            "0",
            "10",
            "20",
            "30",
            "40",
            "50",
            "60",
            "70",
            "80",
            "90",
            "100",
            "110",
            "120",
            "130",
            "140",
            "150"});
			this.PaperLow.Location = new System.Drawing.Point(208, 40);
			this.PaperLow.Name = "PaperLow";
			this.PaperLow.Size = new System.Drawing.Size(64, 21);
			this.PaperLow.TabIndex = 62;
			// 
			// ultraLabel7
			// 
			this.ultraLabel7.AutoSize = true;
			this.ultraLabel7.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel7.Location = new System.Drawing.Point(112, 48);
			this.ultraLabel7.Name = "ultraLabel7";
			this.ultraLabel7.Size = new System.Drawing.Size(61, 16);
			this.ultraLabel7.TabIndex = 3;
			this.ultraLabel7.Text = "Paper Low:";
			// 
			// tabPage4
			// 
			this.tabPage4.Controls.Add(this.ultraButton5);
			this.tabPage4.Controls.Add(this.groupBox6);
			this.tabPage4.Controls.Add(this.groupBox2);
			this.tabPage4.Controls.Add(this.groupBox4);
			this.tabPage4.Location = new System.Drawing.Point(4, 22);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Size = new System.Drawing.Size(300, 310);
			this.tabPage4.TabIndex = 3;
			this.tabPage4.Text = "Print Engine";
			// 
			// ultraButton5
			// 
			this.ultraButton5.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ultraButton5.Location = new System.Drawing.Point(188, 271);
			this.ultraButton5.Name = "ultraButton5";
			this.ultraButton5.Size = new System.Drawing.Size(104, 24);
			this.ultraButton5.TabIndex = 75;
			this.ultraButton5.Text = "Factory Defaults";
			this.ultraButton5.Click += new System.EventHandler(this.ultraButton5_Click);
			// 
			// groupBox6
			// 
			this.groupBox6.BackColor = System.Drawing.Color.Transparent;
			this.groupBox6.Controls.Add(this.PwrupEmulation);
			this.groupBox6.Controls.Add(this.Cutter);
			this.groupBox6.Controls.Add(this.ultraLabel13);
			this.groupBox6.Controls.Add(this.ultraLabel14);
			this.groupBox6.Location = new System.Drawing.Point(4, 187);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(292, 64);
			this.groupBox6.TabIndex = 31;
			this.groupBox6.TabStop = false;
			// 
			// PwrupEmulation
			// 
			this.PwrupEmulation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.PwrupEmulation.Items.AddRange(new object[] {
            "NONE",
            "86XX-10MIL",
            "86XX-15MIL"});
			this.PwrupEmulation.Location = new System.Drawing.Point(152, 32);
			this.PwrupEmulation.Name = "PwrupEmulation";
			this.PwrupEmulation.Size = new System.Drawing.Size(112, 21);
			this.PwrupEmulation.TabIndex = 74;
			// 
			// Cutter
			// 
			this.Cutter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Cutter.Items.AddRange(new object[] {
            "ENABLED",
            "DISABLED",
            "NOT INSTALLED"});
			this.Cutter.Location = new System.Drawing.Point(152, 8);
			this.Cutter.Name = "Cutter";
			this.Cutter.Size = new System.Drawing.Size(112, 21);
			this.Cutter.TabIndex = 73;
			this.Cutter.Visible = false;
			// 
			// ultraLabel13
			// 
			this.ultraLabel13.AutoSize = true;
			this.ultraLabel13.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel13.Location = new System.Drawing.Point(24, 16);
			this.ultraLabel13.Name = "ultraLabel13";
			this.ultraLabel13.Size = new System.Drawing.Size(35, 16);
			this.ultraLabel13.TabIndex = 7;
			this.ultraLabel13.Text = "Cutter";
			this.ultraLabel13.Visible = false;
			// 
			// ultraLabel14
			// 
			this.ultraLabel14.AutoSize = true;
			this.ultraLabel14.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel14.Location = new System.Drawing.Point(24, 32);
			this.ultraLabel14.Name = "ultraLabel14";
			this.ultraLabel14.Size = new System.Drawing.Size(108, 16);
			this.ultraLabel14.TabIndex = 8;
			this.ultraLabel14.Text = "Power-Up Emulation";
			// 
			// groupBox2
			// 
			this.groupBox2.BackColor = System.Drawing.Color.Transparent;
			this.groupBox2.Controls.Add(this.FormAdjDotsX);
			this.groupBox2.Controls.Add(this.ultraLabel4);
			this.groupBox2.Location = new System.Drawing.Point(4, 15);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(292, 92);
			this.groupBox2.TabIndex = 29;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Vertical Print Adjustment";
			// 
			// FormAdjDotsX
			// 
			this.FormAdjDotsX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.FormAdjDotsX.Items.AddRange(new object[] {
            "-30",
            "-25",
            "-20",
            "-15",
            "-10",
            "-8",
            "-6",
            "-4",
            "-2",
            "0",
            "2",
            "4",
            "6",
            "8",
            "10",
            "15",
            "20",
            "25",
            "30"});
			this.FormAdjDotsX.Location = new System.Drawing.Point(200, 32);
			this.FormAdjDotsX.Name = "FormAdjDotsX";
			this.FormAdjDotsX.Size = new System.Drawing.Size(64, 21);
			this.FormAdjDotsX.TabIndex = 71;
			// 
			// ultraLabel4
			// 
			this.ultraLabel4.AutoSize = true;
			this.ultraLabel4.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel4.Location = new System.Drawing.Point(96, 32);
			this.ultraLabel4.Name = "ultraLabel4";
			this.ultraLabel4.Size = new System.Drawing.Size(105, 16);
			this.ultraLabel4.TabIndex = 3;
			this.ultraLabel4.Text = "Form Adjust X Dots:";
			// 
			// groupBox4
			// 
			this.groupBox4.BackColor = System.Drawing.Color.Transparent;
			this.groupBox4.Controls.Add(this.label4);
			this.groupBox4.Controls.Add(this.PrintSpeed);
			this.groupBox4.Location = new System.Drawing.Point(4, 119);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(292, 64);
			this.groupBox4.TabIndex = 28;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Print Speed";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(224, 32);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(60, 16);
			this.label4.TabIndex = 9;
			this.label4.Text = "5 inch/s";
			// 
			// PrintSpeed
			// 
			this.PrintSpeed.AutoSize = false;
			this.PrintSpeed.BackColor = System.Drawing.SystemColors.Control;
			this.PrintSpeed.LargeChange = 1;
			this.PrintSpeed.Location = new System.Drawing.Point(8, 24);
			this.PrintSpeed.Maximum = 8;
			this.PrintSpeed.Minimum = 4;
			this.PrintSpeed.Name = "PrintSpeed";
			this.PrintSpeed.Size = new System.Drawing.Size(208, 30);
			this.PrintSpeed.TabIndex = 72;
			this.PrintSpeed.Value = 5;
			this.PrintSpeed.ValueChanged += new System.EventHandler(this.PrintSpeed_ValueChanged);
			// 
			// tabPage5
			// 
			this.tabPage5.Controls.Add(this.textBoxEndofprintskipdistance);
			this.tabPage5.Controls.Add(this.textBoxTopofForm);
			this.tabPage5.Controls.Add(this.labelEndofprintskipdistance);
			this.tabPage5.Controls.Add(this.labelTopofForm);
			this.tabPage5.Controls.Add(this.checkBoxReprintLastLabel);
			this.tabPage5.Controls.Add(this.checkBoxLabelRetract);
			this.tabPage5.Controls.Add(this.groupBox8);
			this.tabPage5.Controls.Add(this.groupBox9);
			this.tabPage5.Controls.Add(this.button1);
			this.tabPage5.Location = new System.Drawing.Point(4, 22);
			this.tabPage5.Name = "tabPage5";
			this.tabPage5.Size = new System.Drawing.Size(300, 310);
			this.tabPage5.TabIndex = 4;
			this.tabPage5.Text = "Media Handling";
			// 
			// textBoxEndofprintskipdistance
			// 
			this.textBoxEndofprintskipdistance.Location = new System.Drawing.Point(212, 52);
			this.textBoxEndofprintskipdistance.Name = "textBoxEndofprintskipdistance";
			this.textBoxEndofprintskipdistance.Size = new System.Drawing.Size(60, 20);
			this.textBoxEndofprintskipdistance.TabIndex = 84;
			this.textBoxEndofprintskipdistance.Text = "";
			// 
			// textBoxTopofForm
			// 
			this.textBoxTopofForm.Location = new System.Drawing.Point(212, 24);
			this.textBoxTopofForm.Name = "textBoxTopofForm";
			this.textBoxTopofForm.Size = new System.Drawing.Size(60, 20);
			this.textBoxTopofForm.TabIndex = 83;
			this.textBoxTopofForm.Text = "";
			// 
			// labelEndofprintskipdistance
			// 
			this.labelEndofprintskipdistance.Location = new System.Drawing.Point(120, 48);
			this.labelEndofprintskipdistance.Name = "labelEndofprintskipdistance";
			this.labelEndofprintskipdistance.Size = new System.Drawing.Size(88, 28);
			this.labelEndofprintskipdistance.TabIndex = 82;
			this.labelEndofprintskipdistance.Text = "End of print skip distance:";
			// 
			// labelTopofForm
			// 
			this.labelTopofForm.Location = new System.Drawing.Point(120, 24);
			this.labelTopofForm.Name = "labelTopofForm";
			this.labelTopofForm.Size = new System.Drawing.Size(72, 16);
			this.labelTopofForm.TabIndex = 81;
			this.labelTopofForm.Text = "Top of Form:";
			// 
			// checkBoxReprintLastLabel
			// 
			this.checkBoxReprintLastLabel.Location = new System.Drawing.Point(120, 116);
			this.checkBoxReprintLastLabel.Name = "checkBoxReprintLastLabel";
			this.checkBoxReprintLastLabel.Size = new System.Drawing.Size(124, 16);
			this.checkBoxReprintLastLabel.TabIndex = 80;
			this.checkBoxReprintLastLabel.Text = "Reprint Last Label";
			// 
			// checkBoxLabelRetract
			// 
			this.checkBoxLabelRetract.Location = new System.Drawing.Point(120, 88);
			this.checkBoxLabelRetract.Name = "checkBoxLabelRetract";
			this.checkBoxLabelRetract.Size = new System.Drawing.Size(132, 16);
			this.checkBoxLabelRetract.TabIndex = 79;
			this.checkBoxLabelRetract.Text = "Enable Label Retract";
			// 
			// groupBox8
			// 
			this.groupBox8.BackColor = System.Drawing.Color.Transparent;
			this.groupBox8.Controls.Add(this.radioButtonCut);
			this.groupBox8.Controls.Add(this.radioButtonSelfstrip);
			this.groupBox8.Controls.Add(this.radioButtonTearoff);
			this.groupBox8.Controls.Add(this.radioButtonBatch);
			this.groupBox8.Location = new System.Drawing.Point(4, 12);
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.Size = new System.Drawing.Size(108, 124);
			this.groupBox8.TabIndex = 78;
			this.groupBox8.TabStop = false;
			this.groupBox8.Text = "Media Handling";
			// 
			// radioButtonCut
			// 
			this.radioButtonCut.Location = new System.Drawing.Point(16, 96);
			this.radioButtonCut.Name = "radioButtonCut";
			this.radioButtonCut.Size = new System.Drawing.Size(72, 16);
			this.radioButtonCut.TabIndex = 3;
			this.radioButtonCut.Text = "Cut";
			this.radioButtonCut.CheckedChanged += new System.EventHandler(this.radioButtonCut_CheckedChanged);
			// 
			// radioButtonSelfstrip
			// 
			this.radioButtonSelfstrip.Location = new System.Drawing.Point(16, 72);
			this.radioButtonSelfstrip.Name = "radioButtonSelfstrip";
			this.radioButtonSelfstrip.Size = new System.Drawing.Size(72, 16);
			this.radioButtonSelfstrip.TabIndex = 2;
			this.radioButtonSelfstrip.Text = "Self-strip";
			this.radioButtonSelfstrip.CheckedChanged += new System.EventHandler(this.radioButtonSelfstrip_CheckedChanged);
			// 
			// radioButtonTearoff
			// 
			this.radioButtonTearoff.Location = new System.Drawing.Point(16, 48);
			this.radioButtonTearoff.Name = "radioButtonTearoff";
			this.radioButtonTearoff.Size = new System.Drawing.Size(64, 16);
			this.radioButtonTearoff.TabIndex = 1;
			this.radioButtonTearoff.Text = "Tear off";
			this.radioButtonTearoff.CheckedChanged += new System.EventHandler(this.radioButtonTearoff_CheckedChanged);
			// 
			// radioButtonBatch
			// 
			this.radioButtonBatch.Location = new System.Drawing.Point(16, 24);
			this.radioButtonBatch.Name = "radioButtonBatch";
			this.radioButtonBatch.Size = new System.Drawing.Size(56, 16);
			this.radioButtonBatch.TabIndex = 0;
			this.radioButtonBatch.Text = "Batch";
			this.radioButtonBatch.CheckedChanged += new System.EventHandler(this.radioButtonBatch_CheckedChanged);
			// 
			// groupBox9
			// 
			this.groupBox9.BackColor = System.Drawing.Color.Transparent;
			this.groupBox9.Controls.Add(this.label6);
			this.groupBox9.Controls.Add(this.label2);
			this.groupBox9.Controls.Add(this.labelRestAdjustment);
			this.groupBox9.Controls.Add(this.trackBarRestAdjustment);
			this.groupBox9.Location = new System.Drawing.Point(4, 152);
			this.groupBox9.Name = "groupBox9";
			this.groupBox9.Size = new System.Drawing.Size(292, 85);
			this.groupBox9.TabIndex = 77;
			this.groupBox9.TabStop = false;
			this.groupBox9.Text = "Rest Adjustment";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(224, 56);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(48, 16);
			this.label6.TabIndex = 74;
			this.label6.Text = "Forward";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(16, 56);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(56, 16);
			this.label2.TabIndex = 73;
			this.label2.Text = "Backward";
			// 
			// labelRestAdjustment
			// 
			this.labelRestAdjustment.Location = new System.Drawing.Point(136, 56);
			this.labelRestAdjustment.Name = "labelRestAdjustment";
			this.labelRestAdjustment.Size = new System.Drawing.Size(24, 16);
			this.labelRestAdjustment.TabIndex = 9;
			this.labelRestAdjustment.Text = "0";
			// 
			// trackBarRestAdjustment
			// 
			this.trackBarRestAdjustment.AutoSize = false;
			this.trackBarRestAdjustment.BackColor = System.Drawing.SystemColors.Control;
			this.trackBarRestAdjustment.Location = new System.Drawing.Point(8, 24);
			this.trackBarRestAdjustment.Maximum = 30;
			this.trackBarRestAdjustment.Minimum = -30;
			this.trackBarRestAdjustment.Name = "trackBarRestAdjustment";
			this.trackBarRestAdjustment.Size = new System.Drawing.Size(272, 30);
			this.trackBarRestAdjustment.SmallChange = 5;
			this.trackBarRestAdjustment.TabIndex = 72;
			this.trackBarRestAdjustment.ValueChanged += new System.EventHandler(this.trackBarRestAdjustment_ValueChanged);
			// 
			// button1
			// 
			this.button1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button1.Location = new System.Drawing.Point(188, 271);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(104, 24);
			this.button1.TabIndex = 76;
			this.button1.Text = "Factory Defaults";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// MediaDlg
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(326, 384);
			this.Name = "MediaDlg";
			this.Text = "MediaDlg";
			this.Load += new System.EventHandler(this.MediaDlg_Load);
			this.tabControl1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.tabPage3.ResumeLayout(false);
			this.groupBox7.ResumeLayout(false);
			this.groupBox5.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.Darkness)).EndInit();
			this.directThermal.ResumeLayout(false);
			this.tabPage4.ResumeLayout(false);
			this.groupBox6.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.PrintSpeed)).EndInit();
			this.tabPage5.ResumeLayout(false);
			this.groupBox8.ResumeLayout(false);
			this.groupBox9.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.trackBarRestAdjustment)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Binds each control to its device parameter; the media handling check boxes and radio
		/// buttons are instead set here by hand. The call then ends by choosing the handling mode.
		/// </summary>
		protected override void RelateControlAndParameters()
		{			
			// The designer sets tabPage1's child index to 0 last, so index 0 is that page here.
			tabControl1.TabPages.RemoveAt(0);  //Delete Connection Page

			//Media
			_relations.Add(MediaType, _device.UserConfig.Parameters.MediaType);
			_relations.Add(LblLengthDots, _device.UserConfig.Parameters.LblLengthDots);
			_relations.Add(FormAdjDotsX, _device.UserConfig.Parameters.FormAdjDotsX);

			//Paper
			_relations.Add(PaperType, _device.UserConfig.Parameters.PaperType);
			_relations.Add(TestFeedMode, _device.UserConfig.Parameters.TestFeedMode);
			_relations.Add(PaperLow, _device.UserConfig.Parameters.PaperLow);
			_relations.Add(RibbonLow, _device.UserConfig.Parameters.RibbonLow);
			_relations.Add(Darkness, _device.UserConfig.Parameters.Darkness);		
			_relations.Add(Sensitivity, _device.UserConfig.Parameters.Sensitivity);	
			_relations.Add(FormAdjDotsY, _device.UserConfig.Parameters.FormAdjDotsY);

			//Print Engine
			if(_device.UserConfig.Options.PrintHead300dpiHw.GetInstalled())
			{
				// Print speed limits come from whichever print head is installed, and they are set
				// before the track bar is related to the parameter.
				_device.UserConfig.Parameters.PrintSpeed.MaxValue = _device.PrintHead300.MaxSpeed;
				_device.UserConfig.Parameters.PrintSpeed.MinValue = _device.PrintHead300.MinSpeed;
				
				// A stored speed outside the new range is replaced by the head's default. For
				// example, a value above MaxValue is reset rather than left out of bounds.
				if (_device.UserConfig.Parameters.PrintSpeed.Value > 
						_device.UserConfig.Parameters.PrintSpeed.MaxValue || 
						_device.UserConfig.Parameters.PrintSpeed.Value < 
						_device.UserConfig.Parameters.PrintSpeed.MinValue)
				{
					_device.UserConfig.Parameters.PrintSpeed.Value = _device.PrintHead300.DefaultSpeed;
				}
			}
			else
			{
				_device.UserConfig.Parameters.PrintSpeed.MaxValue = _device.PrintHead203.MaxSpeed;
				_device.UserConfig.Parameters.PrintSpeed.MinValue = _device.PrintHead203.MinSpeed;
				
				if (_device.UserConfig.Parameters.PrintSpeed.Value > 
					_device.UserConfig.Parameters.PrintSpeed.MaxValue || 
					_device.UserConfig.Parameters.PrintSpeed.Value < 
					_device.UserConfig.Parameters.PrintSpeed.MinValue)
				{
					_device.UserConfig.Parameters.PrintSpeed.Value = _device.PrintHead203.DefaultSpeed;
				}
			}
			_relations.Add(PrintSpeed, _device.UserConfig.Parameters.PrintSpeed);
			_relations.Add(Cutter, _device.UserConfig.Parameters.Cutter);
			_relations.Add(PwrupEmulation, _device.UserConfig.Parameters.PwrupEmulation);
			
			//Media Handling
			_relations.Add(textBoxTopofForm, _device.UserConfig.Parameters.TopofForm);
			_relations.Add(textBoxEndofprintskipdistance, _device.UserConfig.Parameters.Endofprintskipdistance);
			_relations.Add(trackBarRestAdjustment, _device.UserConfig.Parameters.LabelRestPoint);
			
			// A stored "1" means label retract is on; any other value leaves the box unchecked.
			if(_device.UserConfig.Parameters.LabelRetract.ToString().Equals("1"))
			{	
				checkBoxLabelRetract.Checked = true;
			}
			else
			{	
				checkBoxLabelRetract.Checked = false;
			}
			// This mapping is inverted: "0" checks Reprint Last Label, and Changed writes "0" back
			// when the box is checked.
			if(_device.UserConfig.Parameters.MediaFaultRecovery.ToString().Equals("0"))
			{	
				checkBoxReprintLastLabel.Checked = true;
			}
			else
			{	
				checkBoxReprintLastLabel.Checked = false;
			}
			// On models whose name has no "PX", the Cut option is disabled when no cutter is
			// installed. On other models it keeps the designer's enabled state.
			if(!_device.DeviceInfo.Model.Contains("PX"))
			{
				if(_device.UserConfig.Parameters.Cutter.ToString().ToUpper().Equals("NOT INSTALLED"))
				{	
					radioButtonCut.Enabled = false;
				}
				else
				{	
					radioButtonCut.Enabled = true;
				}
			}
			
			setMediaHandling();	
		}

		/// <summary>
		/// Picks exactly one handling mode in priority order: cutter first, then self-strip, then a
		/// zero rest point for batch, with tear-off as the fallback. Setting Checked raises that
		/// button's CheckedChanged handler, which enables or disables the rest adjustment group and
		/// the skip distance box.
		/// </summary>
		private void setMediaHandling()
		{
			if(_device.UserConfig.Parameters.Cutter.ToString().ToUpper().Equals("ENABLE"))
			{
				radioButtonCut.Checked = true;
			}
			else if(_device.UserConfig.Parameters.Selfstrip.ToString().Equals("1"))
			{
				radioButtonSelfstrip.Checked = true;
			}
			else if(_device.UserConfig.Parameters.LabelRestPoint.ToString().Equals("0"))
			{
				radioButtonBatch.Checked = true;
			}
			else
			{
				radioButtonTearoff.Checked = true;
			}
		}
		
		/// <summary>
		/// Copies the unbound controls back into the parameters, using the same value mappings that
		/// RelateControlAndParameters reads.
		/// </summary>
		protected override void Changed()
		{
			if(checkBoxLabelRetract.Checked)
			{
				_device.UserConfig.Parameters.LabelRetract.FromString("1");		
			}
			else
			{
				_device.UserConfig.Parameters.LabelRetract.FromString("0");		
			}
			if(checkBoxReprintLastLabel.Checked)
			{
				_device.UserConfig.Parameters.MediaFaultRecovery.FromString("0");		
			}
			else
			{
				_device.UserConfig.Parameters.MediaFaultRecovery.FromString("1");		
			}
			
			if(radioButtonSelfstrip.Checked)
			{
				_device.UserConfig.Parameters.Selfstrip.FromString("1");
			}
			else
			{
				_device.UserConfig.Parameters.Selfstrip.FromString("0");
			}
			
			// The cutter parameter is left alone while the Cut button is disabled, so a stored
			// "NOT INSTALLED" value is kept.
			if(radioButtonCut.Enabled == true)
			{
				if(radioButtonCut.Checked)
				{
					_device.UserConfig.Parameters.Cutter.FromString("ENABLE");
				}
				else
				{
					_device.UserConfig.Parameters.Cutter.FromString("DISABLE");
				}
			}
			
			// Batch stores rest point "0", and tear-off "1" in place of a "0"; any other mode keeps
			// the track bar value.
			if(radioButtonBatch.Checked)
			{
				_device.UserConfig.Parameters.LabelRestPoint.FromString("0");
			}
			else if(radioButtonTearoff.Checked && _device.UserConfig.Parameters.LabelRestPoint.ToString().Equals("0"))
			{
				_device.UserConfig.Parameters.LabelRestPoint.FromString("1");
			}
		}
	
		/// <summary>
		/// Loads the picture matching the selected media type. The comparison ignores case, and a
		/// type outside the three listed leaves the current image in place.
		/// </summary>
		private void setMediaImage()
		{
			if(MediaType.SelectedItem.ToString().ToUpper().Equals("CONTINUOUS"))
			{
				pictureBox1.Image = Quabedor.Shared.Images.Image.LoadImage("LabelIPLCont.png");
			}
			if(MediaType.SelectedItem.ToString().ToUpper().Equals("GAP"))
			{
				pictureBox1.Image = Quabedor.Shared.Images.Image.LoadImage("LabelIPLGap.png");
			}
			if(MediaType.SelectedItem.ToString().ToUpper().Equals("MARK"))
			{
				pictureBox1.Image = Quabedor.Shared.Images.Image.LoadImage("LabelIPLMark.png");
			}	
		}
		
		/// <summary>
		/// Each Factory Defaults button resets only the controls on its own tab through the base
		/// class.
		/// </summary>
		private void ultraButton6_Click(object sender, System.EventArgs e)
		{
			SetFactoryDefault(tabPage2);
		}

		private void ultraButton4_Click(object sender, System.EventArgs e)
		{
			SetFactoryDefault(tabPage3);
		}

		private void ultraButton5_Click(object sender, System.EventArgs e)
		{
			SetFactoryDefault(tabPage4);
		}

		private void MediaType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Ribbon low is shown or hidden from PaperType, not MediaType: index 0 hides it and
			// any other index shows it. It is also updated when the paper type changes.
			if (PaperType.SelectedIndex == 0)
			{
				RibbonLow.Visible = false;
				ultraLabel2.Visible = false;
			}
			else
			{
				RibbonLow.Visible = true;
				ultraLabel2.Visible = true;
			}
			setMediaImage();
		}

		private void PaperType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (PaperType.SelectedIndex == 0)
			{
				RibbonLow.Visible = false;
				ultraLabel2.Visible = false;
			}
			else
			{
				RibbonLow.Visible = true;
				ultraLabel2.Visible = true;
			}
		}

		/// <summary>
		/// Keeps the inch/s readout equal to the track bar value.
		/// </summary>
		private void PrintSpeed_ValueChanged(object sender, System.EventArgs e)
		{
			PrintSpeed_Display();
		}

		private void PrintSpeed_Display()
		{
			label4.Text = PrintSpeed.Value.ToString() + " inch/s";
		}
		
		/// <summary>
		/// The readout shows the raw track bar value, from the designer minimum of -10 up to the
		/// TrackBar default maximum of 10.
		/// </summary>
		private void Darkness_ValueChanged(object sender, System.EventArgs e)
		{
			label3.Text = Darkness.Value.ToString();
		}

		/// <summary>
		/// The tab page reset covers only the bound controls. The three parameters behind the check
		/// boxes and the self-strip mode are reset here, and the check boxes are then refreshed
		/// with the same mappings used on load.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			SetFactoryDefault(tabPage5);
			_device.UserConfig.Parameters.LabelRetract.SetDefault();
			_device.UserConfig.Parameters.MediaFaultRecovery.SetDefault();
			_device.UserConfig.Parameters.Selfstrip.SetDefault();
			if(_device.UserConfig.Parameters.LabelRetract.ToString().Equals("1"))
			{	
				checkBoxLabelRetract.Checked = true;
			}
			else
			{	
				checkBoxLabelRetract.Checked = false;
			}
			if(_device.UserConfig.Parameters.MediaFaultRecovery.ToString().Equals("0"))
			{	
				checkBoxReprintLastLabel.Checked = true;
			}
			else
			{	
				checkBoxReprintLastLabel.Checked = false;
			}
			
			// A cutter set to "ENABLE" is switched to "DISABLE" so that setMediaHandling falls
			// through to self-strip, batch or tear-off from the default values.
			if(_device.UserConfig.Parameters.Cutter.ToString().ToUpper().Equals("ENABLE"))
			{
				_device.UserConfig.Parameters.Cutter.FromString("DISABLE");
			}
			setMediaHandling();
		}

		/// <summary>
		/// Shows the rest point offset, which ranges from -30 (backward) to 30 (forward).
		/// </summary>
		private void trackBarRestAdjustment_ValueChanged(object sender, System.EventArgs e)
		{
			labelRestAdjustment.Text = trackBarRestAdjustment.Value.ToString(); 
		}

		/// <summary>
		/// The radio handlers do not test Checked, so each one also runs when its button is
		/// cleared. Batch enables the rest adjustment and disables the skip distance.
		/// </summary>
		private void radioButtonBatch_CheckedChanged(object sender, System.EventArgs e)
		{
			groupBox9.Enabled = true;
			textBoxEndofprintskipdistance.Enabled = false;
			labelEndofprintskipdistance.Enabled = false;
		}

		/// <summary>
		/// Tear-off is the only mode that disables the rest adjustment group while enabling the end
		/// of print skip distance.
		/// </summary>
		private void radioButtonTearoff_CheckedChanged(object sender, System.EventArgs e)
		{
			groupBox9.Enabled = false;
			textBoxEndofprintskipdistance.Enabled = true;
			labelEndofprintskipdistance.Enabled = true;
		}

		/// <summary>
		/// Self-strip enables and disables the same controls as batch.
		/// </summary>
		private void radioButtonSelfstrip_CheckedChanged(object sender, System.EventArgs e)
		{
			groupBox9.Enabled = true;
			textBoxEndofprintskipdistance.Enabled = false;
			labelEndofprintskipdistance.Enabled = false;

		}

		/// <summary>
		/// Cut is the only mode that enables both the rest adjustment group and the skip distance.
		/// </summary>
		private void radioButtonCut_CheckedChanged(object sender, System.EventArgs e)
		{
			groupBox9.Enabled = true;
			textBoxEndofprintskipdistance.Enabled = true;
			labelEndofprintskipdistance.Enabled = true;
		}		
	}
}
