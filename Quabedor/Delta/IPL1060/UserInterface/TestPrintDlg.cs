// Joined from 038_QuabedorTALRETORIPL1000/src/UserInterface/TestPrintDlg.cs (Quabedor.TALRETOR.IPL1000) for the callers of this family.
/*
 * Shows a test-print tab where one of four Print Option radio buttons picks what to print, then
 * sends the matching printer command string to the device. On Load the dialog hides two inherited
 * buttons and fills the Format, Printer Font and Printer Graphic lists from the device's user
 * configuration. It then enables only the controls that belong to the checked radio button, and
 * each button's CheckedChanged repeats that step. The Test Print button reads the enabled
 * controls, builds one command string and passes it to ExecuteAndForget. InitializeComponent puts
 * tabPage1 ahead of tabPage2, so removing tab index 0 in RelateControlAndParameters leaves only
 * the TestPrint tab.
 */
namespace Quabedor.Delta.IPL1060.UserInterface
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// Dialog for sending test prints to the printer.
	/// </summary>
	public class TestPrintDlg : Quabedor.Delta.IPL1060.Shared.dlgSettingsBase2
	{

		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.ComboBox Graphic;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox Format;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox TestLabel;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox Font1;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.ComboBox Point;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.GroupBox SizeOption;
		private System.Windows.Forms.RadioButton radioButton3;
		private System.Windows.Forms.RadioButton radioButton4;
		private System.Windows.Forms.GroupBox PrintOption;
		private System.Windows.Forms.RadioButton radioButton6;
		private System.Windows.Forms.RadioButton radioButton5;
		private System.Windows.Forms.RadioButton radioButton2;
		private System.Windows.Forms.RadioButton radioButton1;
		private System.Windows.Forms.Button ultraButton4;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/*****************************************************************************
		'*	factory
		'*****************************************************************************/
		public TestPrintDlg() 
		{
			// Load is hooked only after InitializeComponent, so dlg_Load always finds the controls
			// already created.
			InitializeComponent();
			Load += new System.EventHandler(dlg_Load);
		}

		/*****************************************************************************
		'*	factory
		'*****************************************************************************/
		public TestPrintDlg(Quabedor.Delta.IPL1060.Shared.IIPLDevice device, string title) : base(device, title)
		{
			InitializeComponent();
			Load += new System.EventHandler(dlg_Load);
		}
		#region Windows Form Designer generated code

		/*****************************************************************************
		'*	factory
		'*****************************************************************************/
		protected override void Dispose( bool disposing )
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		/*****************************************************************************
		'*	factory
		'*****************************************************************************/
		private void InitializeComponent()
		{
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.Graphic = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.Format = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.TestLabel = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.Font1 = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.Point = new System.Windows.Forms.ComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.SizeOption = new System.Windows.Forms.GroupBox();
			this.radioButton3 = new System.Windows.Forms.RadioButton();
			this.radioButton4 = new System.Windows.Forms.RadioButton();
			this.PrintOption = new System.Windows.Forms.GroupBox();
			this.radioButton6 = new System.Windows.Forms.RadioButton();
			this.radioButton5 = new System.Windows.Forms.RadioButton();
			this.radioButton2 = new System.Windows.Forms.RadioButton();
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.ultraButton4 = new System.Windows.Forms.Button();
			this.tabControl1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.SizeOption.SuspendLayout();
			this.PrintOption.SuspendLayout();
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
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.Controls.SetChildIndex(this.tabPage2, 0);
			this.tabControl1.Controls.SetChildIndex(this.tabPage1, 0);
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.Graphic);
			this.tabPage2.Controls.Add(this.label3);
			this.tabPage2.Controls.Add(this.Format);
			this.tabPage2.Controls.Add(this.label2);
			this.tabPage2.Controls.Add(this.TestLabel);
			this.tabPage2.Controls.Add(this.label1);
			this.tabPage2.Controls.Add(this.Font1);
			this.tabPage2.Controls.Add(this.label6);
			this.tabPage2.Controls.Add(this.Point);
			this.tabPage2.Controls.Add(this.label5);
			this.tabPage2.Controls.Add(this.SizeOption);
			this.tabPage2.Controls.Add(this.PrintOption);
			this.tabPage2.Controls.Add(this.ultraButton4);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Size = new System.Drawing.Size(300, 310);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "TestPrint";
			// 
			// Graphic
			// 
			this.Graphic.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Graphic.Enabled = false;
			
			this.Graphic.Location = new System.Drawing.Point(138, 163);
			this.Graphic.Name = "Graphic";
			this.Graphic.Size = new System.Drawing.Size(144, 21);
			this.Graphic.TabIndex = 26;
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Location = new System.Drawing.Point(138, 147);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(96, 16);
			this.label3.TabIndex = 57;
			this.label3.Text = "Printer Graphic:";
			// 
			// Format
			// 
			this.Format.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Format.Enabled = false;
			
			this.Format.Location = new System.Drawing.Point(138, 99);
			this.Format.Name = "Format";
			this.Format.Size = new System.Drawing.Size(144, 21);
			this.Format.TabIndex = 25;
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Location = new System.Drawing.Point(138, 83);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(96, 16);
			this.label2.TabIndex = 55;
			this.label2.Text = "Printer Format:";
			// 
			// TestLabel
			// 
			this.TestLabel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.TestLabel.Enabled = false;
			
			this.TestLabel.Items.AddRange(new object[] {
															   "Software config",
															   "Hardware config",
															   "Print quality",
															   "Pitch"});
			this.TestLabel.Location = new System.Drawing.Point(138, 35);
			this.TestLabel.Name = "TestLabel";
			this.TestLabel.Size = new System.Drawing.Size(144, 21);
			this.TestLabel.TabIndex = 24;
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Location = new System.Drawing.Point(138, 19);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(112, 16);
			this.label1.TabIndex = 53;
			this.label1.Text = "Test Label Option:";
			// 
			// Font1
			// 
			this.Font1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Font1.Enabled = false;
			
			this.Font1.Location = new System.Drawing.Point(138, 227);
			this.Font1.Name = "Font1";
			this.Font1.Size = new System.Drawing.Size(121, 21);
			this.Font1.TabIndex = 30;
			// 
			// label6
			// 
			this.label6.BackColor = System.Drawing.Color.Transparent;
			this.label6.Location = new System.Drawing.Point(138, 211);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(96, 16);
			this.label6.TabIndex = 52;
			this.label6.Text = "Printer Font:";
			// 
			// Point
			// 
			this.Point.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Point.Enabled = false;
			
			this.Point.Items.AddRange(new object[] {
														   "8",
														   "9",
														   "10",
														   "12",
														   "14",
														   "16",
														   "20",
														   "24",
														   "36",
														   "48",
														   "72"});
			this.Point.Location = new System.Drawing.Point(26, 227);
			this.Point.Name = "Point";
			this.Point.Size = new System.Drawing.Size(96, 21);
			this.Point.TabIndex = 29;
			// 
			// label5
			// 
			this.label5.BackColor = System.Drawing.Color.Transparent;
			this.label5.Location = new System.Drawing.Point(26, 211);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(72, 16);
			this.label5.TabIndex = 50;
			this.label5.Text = "Point Size:";
			// 
			// SizeOption
			// 
			this.SizeOption.BackColor = System.Drawing.Color.Transparent;
			this.SizeOption.Controls.Add(this.radioButton3);
			this.SizeOption.Controls.Add(this.radioButton4);
			this.SizeOption.Enabled = false;
			this.SizeOption.Location = new System.Drawing.Point(18, 139);
			this.SizeOption.Name = "SizeOption";
			this.SizeOption.Size = new System.Drawing.Size(96, 56);
			this.SizeOption.TabIndex = 49;
			this.SizeOption.TabStop = false;
			this.SizeOption.Text = "Label Size";
			// 
			// radioButton3
			// 
			
			this.radioButton3.Location = new System.Drawing.Point(8, 32);
			this.radioButton3.Name = "radioButton3";
			this.radioButton3.TabIndex = 28;
			this.radioButton3.Text = "10cm x 15cm";
			// 
			// radioButton4
			// 
			
			this.radioButton4.Checked = true;
			this.radioButton4.Location = new System.Drawing.Point(8, 16);
			this.radioButton4.Name = "radioButton4";
			this.radioButton4.TabIndex = 27;
			this.radioButton4.TabStop = true;
			this.radioButton4.Text = "5cm x 8cm";
			// 
			// PrintOption
			// 
			this.PrintOption.BackColor = System.Drawing.Color.Transparent;
			this.PrintOption.Controls.Add(this.radioButton6);
			this.PrintOption.Controls.Add(this.radioButton5);
			this.PrintOption.Controls.Add(this.radioButton2);
			this.PrintOption.Controls.Add(this.radioButton1);
			this.PrintOption.Location = new System.Drawing.Point(18, 11);
			this.PrintOption.Name = "PrintOption";
			this.PrintOption.Size = new System.Drawing.Size(96, 112);
			this.PrintOption.TabIndex = 48;
			this.PrintOption.TabStop = false;
			this.PrintOption.Text = "Print Option";
			// 
			// radioButton6
			// 
			
			this.radioButton6.Location = new System.Drawing.Point(8, 64);
			this.radioButton6.Name = "radioButton6";
			this.radioButton6.Size = new System.Drawing.Size(64, 24);
			this.radioButton6.TabIndex = 22;
			this.radioButton6.Text = "Graphic";
			this.radioButton6.CheckedChanged += new System.EventHandler(this.radioButton6_CheckedChanged);
			// 
			// radioButton5
			// 
			
			this.radioButton5.Location = new System.Drawing.Point(8, 88);
			this.radioButton5.Name = "radioButton5";
			this.radioButton5.Size = new System.Drawing.Size(64, 24);
			this.radioButton5.TabIndex = 23;
			this.radioButton5.Text = "Font";
			this.radioButton5.CheckedChanged += new System.EventHandler(this.radioButton5_CheckedChanged);
			// 
			// radioButton2
			// 
			
			this.radioButton2.Location = new System.Drawing.Point(8, 40);
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.Size = new System.Drawing.Size(64, 24);
			this.radioButton2.TabIndex = 21;
			this.radioButton2.Text = "Format";
			this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
			// 
			// radioButton1
			// 
			
			this.radioButton1.Checked = true;
			this.radioButton1.Location = new System.Drawing.Point(8, 16);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Size = new System.Drawing.Size(80, 24);
			this.radioButton1.TabIndex = 20;
			this.radioButton1.TabStop = true;
			this.radioButton1.Text = "Test Label";
			this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
			// 
			// ultraButton4
			// 
			this.ultraButton4.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			
			this.ultraButton4.Location = new System.Drawing.Point(210, 275);
			this.ultraButton4.Name = "ultraButton4";
			this.ultraButton4.Size = new System.Drawing.Size(72, 24);
			this.ultraButton4.TabIndex = 31;
			this.ultraButton4.Text = "Test Print";
			this.ultraButton4.Click += new System.EventHandler(this.ultraButton4_Click);
			// 
			// TestPrintDlg
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(326, 384);
			this.Name = "TestPrintDlg";
			this.Text = "TestPrintDlg";
			this.tabControl1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.SizeOption.ResumeLayout(false);
			this.PrintOption.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/*****************************************************************************
		'*	factory
		'*****************************************************************************/
		protected override void RelateControlAndParameters()
		{
			/*	settings tab	*/
			tabControl1.TabPages.RemoveAt(0);
		}

		/*****************************************************************************
		'*	factory
		'*****************************************************************************/
		private void dlg_Load(object sender, System.EventArgs e)
		{
			// The three buttons are inherited: 1 and 3 are hidden and 2 is relabelled Close.
			ultraButton1.Visible = false;
			ultraButton3.Visible = false;

			ultraButton2.Text = "Close";

			// The lists are filled first, then EnableFields matches the enabled controls to the
			// checked radio button. With the designer default (Test Label checked), only TestLabel
			// is enabled.
			FillListview();

			EnableFields();
		}

		/*****************************************************************************
		'*	factory
		'*****************************************************************************/
		private void FillListview()
		{
			// Clearing first means a repeated call rebuilds each list instead of appending
			// duplicates.
			Format.Items.Clear();
			Font1.Items.Clear();
			Graphic.Items.Clear();

			/* Format */
			string szDevice;
			// Each entry is the number padded to two digits, a space, then the friendly name;
			// number 7 and name Logo give "07 Logo". The Test Print handler relies on this layout,
			// reading characters 0-1 as the number and the text from index 3 as the name.
			string szNumber;

			Quabedor.Delta.IPL1060.File.Format format=null;
			for(int i=0; i<_device.UserConfig.Files.Formats.Count; i++)
			{
				format = _device.UserConfig.Files.Formats[i];

				szDevice = format.FormatFriendlyName.ToString();
				szNumber = format.FormatNumber.ToString();
				if(szNumber.Length < 2)
					szNumber = "0" + szNumber;
				szNumber += ' ' + szDevice;
				
				Format.Items.Add(szNumber);
			}
			// SelectedIndex is set only when the list has items, because setting 0 on an empty
			// ComboBox throws ArgumentOutOfRangeException. An empty list keeps its Text empty.
			if(_device.UserConfig.Files.Formats.Count > 0)
				Format.SelectedIndex = 0;

			/* Font */
			Quabedor.Delta.IPL1060.File.Font font=null;
			// Fonts use the same "NN name" layout, and later both parts are copied into the
			// command.
			for(int i=0; i<_device.UserConfig.Files.Fonts.Count; i++)
			{
				font = _device.UserConfig.Files.Fonts[i];

				szDevice = font.FontFriendlyName.ToString();
				szNumber = font.FontNumber.ToString();
				if(szNumber.Length < 2)
					szNumber = "0" + szNumber;
				szNumber += ' ' + szDevice;
				
				Font1.Items.Add(szNumber);
			}
			if(_device.UserConfig.Files.Fonts.Count > 0)
				Font1.SelectedIndex = 0;

			/* Image */
			Quabedor.Delta.IPL1060.File.Image image=null;
			for(int i=0; i<_device.UserConfig.Files.Images.Count; i++)
			{
				image = _device.UserConfig.Files.Images[i];

				szDevice = image.ImageFriendlyName.ToString();
				szNumber = image.ImageNumber.ToString();
				if(szNumber.Length < 2)
					szNumber = "0" + szNumber;
				szNumber += ' ' + szDevice;
				
				Graphic.Items.Add(szNumber);
			}
			if(_device.UserConfig.Files.Images.Count > 0)
				Graphic.SelectedIndex = 0;
		}

		/*****************************************************************************
		'*	factory
		'*****************************************************************************/
		private void EnableFields()
		{
			// The four Print Option buttons share one group box, so at most one branch applies.
			// SizeOption is enabled only for Font, the only command that depends on label size. If
			// none is checked, the enabled states stay as they were.
			if(this.radioButton1.Checked)
			{
				TestLabel.Enabled   = true;
				Format.Enabled      = false;
				Font1.Enabled       = false;
				Point.Enabled       = false;
				Graphic.Enabled     = false;
				SizeOption.Enabled  = false;
			}
			else if(this.radioButton2.Checked)
			{
				TestLabel.Enabled   = false;
				Format.Enabled      = true;
				Font1.Enabled       = false;
				Point.Enabled       = false;
				Graphic.Enabled     = false;
				SizeOption.Enabled  = false;
			}
			else if(this.radioButton5.Checked)
			{
				TestLabel.Enabled   = false;
				Format.Enabled      = false;
				Font1.Enabled       = true;
				Point.Enabled       = true;
				Graphic.Enabled     = false;
				SizeOption.Enabled  = true;
			}
			else if(this.radioButton6.Checked)
			{
				TestLabel.Enabled   = false;
				Format.Enabled      = false;
				Font1.Enabled       = false;
				Point.Enabled       = false;
				Graphic.Enabled     = true;
				SizeOption.Enabled  = false;
			}
		}
		/*****************************************************************************
		'*	factory
		'*****************************************************************************/
		private void ultraButton4_Click(object sender, System.EventArgs e)
		{
			// This stays empty when the chosen mode has no usable selection, such as TestLabel
			// with nothing picked or a list whose Text is two characters or fewer. The empty
			// string is still sent at the end.
			string szCommand = "";

			if(this.radioButton1.Checked)
			{
				// The index follows the item order set in InitializeComponent: 0 Software config,
				// 1 Hardware config, 2 Print quality, 3 Pitch. TestLabel starts with no selection,
				// so SelectedIndex is -1 until the user picks one.
				if(TestLabel.SelectedIndex == 0)	//..software config
					szCommand = "<STX><ESC>T;s;<ETX><STX>R<ETX>";
				else if(TestLabel.SelectedIndex == 1)	//..hardware config
					szCommand = "<STX><ESC>T;h;<ETX><STX>R<ETX>";
				else if(TestLabel.SelectedIndex == 2)	//..print quality
					szCommand = "<STX><ESC>T;Q;<ETX><STX>R<ETX>";
				else if(TestLabel.SelectedIndex == 3)	//..pitch
					szCommand = "<STX><ESC>T;C;<ETX><STX>R<ETX>";
			}
			else if(this.radioButton2.Checked)
			{
				// A length over 2 means the entry holds at least the "NN " prefix; "07 Logo"
				// yields "07", which goes after <ESC>E.
				if(Format.Text.Length > 2)
				{
					string szStr = Format.Text.Substring(0, 2);
					szCommand = "<STX><ESC>E" + szStr + "<CAN><ETX><STX><RS>1<US>1<ETB><ETX>";
				}
			}
			else if(this.radioButton6.Checked)
			{
				if(Graphic.Text.Length > 2)
				{
					string szStr = Graphic.Text.Substring(0, 2);
					szCommand = "<STX><ESC>P<ETX><STX>E1;F1;U1;o0,0;c" + szStr + ";w1;h1;<ETX><STX>R<ETX>" + 
						"<STX><ESC>E1<CAN><ETX><STX><RS>1<US>1<ETB><ETX>" + 
						"<STX><ESC>P;<ETX><STX>E1<ETX><STX>R<ETX>";
				}
			}
			else if(this.radioButton5.Checked)
			{
				if(Font1.Text.Length > 2 && Point.Text.Length > 0)	//..font index
				{
					string szFontI = Font1.Text.Substring(0, 2);
					// The text from index 3 is the friendly name after the digits and space, so
					// "03 Swiss" gives szFontI "03" and szFontV "Swiss". Point has no initial
					// selection, so this branch runs only once a size is picked.
					string szFontV = Font1.Text.Substring(3, Font1.Text.Length - 3);
					string szPoint = Point.Text;

					// radioButton4 is 5cm x 8cm and is checked by default. The 10cm x 15cm command
					// differs only in origins, which double: 30,390 and 590,390 become 30,780 and
					// 1180,780.
					if(this.radioButton4.Checked)
						szCommand = "<STX><ESC>P<ETX><STX>E1;F1;H0;o30,390;c" + szFontI + ";w1;f1;d3," + szFontV + ";k" + szPoint 
							+ ";" + "H1;o590,390;c" + szFontI + ";h1;w1;f2;d3,"
							+ szFontV + ";k" + szPoint + ";"    
							+ "<ETX><STX>R<ETX>" + "<STX><ESC>E1<CAN><ETX><STX><RS>1<US>1<ETB><ETX>"
							+ "<STX><ESC>P;<ETX><STX>E1<ETX>"
							+ "<STX>R<ETX>";
					else
						szCommand = "<STX><ESC>P<ETX><STX>E1;F1;H0;o30,780;c" + szFontI + ";w1;f1;d3," + szFontV + ";k" + szPoint 
							+ ";" + "H1;o1180,780;c" + szFontI + ";h1;w1;f2;d3,"
							+ szFontV + ";k" + szPoint + ";"    
							+ "<ETX><STX>R<ETX>" + "<STX><ESC>E1<CAN><ETX><STX><RS>1<US>1<ETB><ETX>"
							+ "<STX><ESC>P;<ETX><STX>E1<ETX>"
							+ "<STX>R<ETX>";
				}
			}
			
			// ExecuteAndForget receives the command in every case, including the empty string.
			_device.ExecuteAndForget(szCommand);
		}

		/*****************************************************************************
		'*	factory
		'*****************************************************************************/
		private void radioButton1_CheckedChanged(object sender, System.EventArgs e)
		{
			// CheckedChanged fires both for the button being cleared and for the one being set, so
			// EnableFields runs twice per switch. It reads only the current Checked states, so the
			// last call leaves the right fields enabled.
			EnableFields();
		}

		/*****************************************************************************
		'*	factory
		'*****************************************************************************/
		private void radioButton2_CheckedChanged(object sender, System.EventArgs e)
		{
			EnableFields();
		}

		/*****************************************************************************
		'*	factory
		'*****************************************************************************/
		private void radioButton5_CheckedChanged(object sender, System.EventArgs e)
		{
			EnableFields();
		}

		/*****************************************************************************
		'*	factory
		'*****************************************************************************/
		private void radioButton6_CheckedChanged(object sender, System.EventArgs e)
		{
			EnableFields();
		}

	}
}
