/*
 * A dialog page that lets the user pick one kind of test print and sends the matching printer
 * command string to the device. On load it fills the format, font and graphic drop-downs from the
 * device's user configuration as "NN name" entries. It then enables only the inputs that belong to
 * the checked Print Option radio button, and every CheckedChanged handler re-runs that enabling.
 * The Test Print button reads the enabled inputs, builds one command string and passes it to
 * ExecuteAndForget, and the inherited first tab page is removed so that only TestPrint remains.
 */
using System;
using System.Drawing;


using Quabedor.Fensanor.IPL2700.Shared;

namespace Quabedor.Fensanor.IPL2700.UserInterface
{
	/// <summary>
	/// Summary description for TestPrintDlg.
	/// </summary>
	public class TestPrintDlg : dlgSettingsBase2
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
		private System.ComponentModel.Container components = null;

		public TestPrintDlg()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			// Load is hooked after InitializeComponent, so the combo boxes exist when dlg_Load
			// fills them.
			this.Load += new EventHandler(dlg_Load);
		}
		/// <summary>
		/// _device, used by FillListview and the Test Print button, is not declared in this class
		/// and is inherited from dlgSettingsBase2.
		/// </summary>
		public TestPrintDlg(IIPLDevice device,string title) : base(device,title)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			this.Load += new EventHandler(dlg_Load);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is released here, and only when disposing is true; the
			// child controls are left to base.Dispose.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose(); // so the components are disposed
				}
			}
			base.Dispose( disposing );
		}



		/// <summary>
		/// All combo boxes and the Label Size group start disabled, and radioButton1 and
		/// radioButton4 start checked, so the first EnableFields call enables only TestLabel.
		/// TestLabel and Point get fixed item lists here, while Format, Font1 and Graphic are
		/// filled at load time.
		/// </summary>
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
			this.ultraButton4.FlatStyle = System.Windows.Forms.FlatStyle.System;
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
		/// <summary>
		/// The SetChildIndex calls in InitializeComponent place tabPage1 first, so removing index 0
		/// leaves only the TestPrint page.
		/// </summary>
		protected override void RelateControlAndParameters() 
		{
			// Just removing the first tabpage
			tabControl1.TabPages.RemoveAt(0);
		}

		private void dlg_Load(object sender, EventArgs e)
		{
			// Of the three inherited buttons, only ultraButton2 stays visible, relabelled Close.
			ultraButton1.Visible = false;
			ultraButton3.Visible = false;
			ultraButton2.Text = "Close";
			// FillListview runs on every Load and clears each list first, so entries are not
			// duplicated.
			FillListview();
			EnableFields();
		}
		private void FillListview()
		{
			// Each entry is the number padded to two digits, a space and the friendly name, so
			// number 7 with name Ship becomes "07 Ship". ultraButton4_Click relies on this layout:
			// it takes the first two characters as the number and, for fonts, everything from
			// index 3 as the name. Numbers that already have two or more digits are not padded.
			Format.Items.Clear();
			String temp;
			String temp1;
			File.Format iform = null;
			for(int i=0;i<_device.UserConfig.Files.Formats.Count;i++)
			{
				iform = _device.UserConfig.Files.Formats[i];
				temp = iform.FormatFriendlyName.ToString();
				temp1 = iform.FormatNumber.ToString();
				if(temp1.Length < 2)
				{
					temp1 = "0" + temp1;
				}
				temp1 = temp1 + " " + temp;
				Format.Items.Add(temp1);
			}
			// The first entry is preselected only when the list is non-empty; an empty list keeps
			// SelectedIndex at -1 and Text empty.
			if(_device.UserConfig.Files.Formats.Count > 0)
			{
				Format.SelectedIndex = 0;
			}
			Font1.Items.Clear();
			File.Font ifont = null;
			for(int i=0;i<_device.UserConfig.Files.Fonts.Count;i++)
			{
				ifont = _device.UserConfig.Files.Fonts[i];
				temp = ifont.FontFriendlyName.ToString();
				temp1 = ifont.FontNumber.ToString();
				if(temp1.Length < 2)
				{
					temp1 = "0" + temp1;
				}
				temp1 = temp1 + " " + temp;
				Font1.Items.Add(temp1);
			}
			if(_device.UserConfig.Files.Fonts.Count > 0)
			{
				Font1.SelectedIndex = 0;
			}
			Graphic.Items.Clear();
			File.Image igraphic = null;
			for(int i=0;i<_device.UserConfig.Files.Images.Count;i++)
			{
				igraphic = _device.UserConfig.Files.Images[i];
				temp = igraphic.ImageFriendlyName.ToString();
				temp1 = igraphic.ImageNumber.ToString();
				if(temp1.Length < 2)
				{
					temp1 = "0" + temp1;
				}
				temp1 = temp1 + " " + temp;
				Graphic.Items.Add(temp1);
			}

			if(_device.UserConfig.Files.Images.Count > 0)
			{
				Graphic.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Enables exactly the inputs for the checked Print Option: TestLabel for Test Label,
		/// Format for Format, Font1, Point and Label Size for Font, and Graphic for Graphic. If no
		/// option is checked, nothing changes.
		/// </summary>
		private void EnableFields()
		{
			if(radioButton1.Checked)
			{
				TestLabel.Enabled = true;
				Format.Enabled	  = false;
				Font1.Enabled     = false;
				Point.Enabled     = false;
				Graphic.Enabled   = false;
				SizeOption.Enabled = false;
			}
			else if(radioButton2.Checked)
			{
				TestLabel.Enabled = false;
				Format.Enabled	  = true;
				Font1.Enabled     = false;
				Point.Enabled     = false;
				Graphic.Enabled   = false;
				SizeOption.Enabled = false;
			}
			else if(radioButton5.Checked)
			{
				TestLabel.Enabled = false;
				Format.Enabled	  = false;
				Font1.Enabled     = true;
				Point.Enabled     = true;
				Graphic.Enabled   = false;
				SizeOption.Enabled = true;
			}
			else if(radioButton6.Checked)
			{
				TestLabel.Enabled = false;
				Format.Enabled	  = false;
				Font1.Enabled     = false;
				Point.Enabled     = false;
				Graphic.Enabled   = true;
				SizeOption.Enabled = false;
			}
		}

		/// <summary>
		/// When the selection matches no branch, temp stays empty and is still sent. This happens,
		/// for example, when TestLabel has no selection yet (index -1, since InitializeComponent
		/// sets none) or when the chosen list is empty.
		/// </summary>
		private void ultraButton4_Click(object sender, EventArgs e)
		{
			string temp = "";
			if(radioButton1.Checked)
			{
				// Indices 0 to 3 follow the order of TestLabel's items in InitializeComponent, so
				// reordering those items changes which command is sent.
				if(TestLabel.SelectedIndex == 0)
				{
					temp = "<STX><ESC>T;s;<ETX><STX>R<ETX>";
				}
				else if(TestLabel.SelectedIndex == 1)
				{
					temp = "<STX><ESC>T;h;<ETX><STX>R<ETX>";
				}
				else if(TestLabel.SelectedIndex == 2)
				{
					temp = "<STX><ESC>T;Q;<ETX><STX>R<ETX>";
				}
				else if(TestLabel.SelectedIndex == 3)
				{
					temp = "<STX><ESC>T;C;<ETX><STX>R<ETX>";
				}
			}
			else if(radioButton2.Checked)
			{
				// The length check keeps Substring(0,2) in range, so "07 Ship" yields "07", which
				// is spliced into the command.
				if(Format.Text.Length > 2)
				{
					string format = Format.Text.Substring(0,2);
					temp = "<STX><ESC>E"+ format + "<CAN><ETX><STX><RS>1<US>1<ETB><ETX>";
				}
			}
			else if(radioButton6.Checked)
			{
				if(Graphic.Text.Length > 2)
				{
					string graphic = Graphic.Text.Substring(0,2);
					temp = "<STX><ESC>P<ETX><STX>E1;F1;U1;o0,0;c" + graphic +";w1;h1;<ETX><STX>R<ETX>" +
						"<STX><ESC>E1<CAN><ETX><STX><RS>1<US>1<ETB><ETX>" +
						"<STX><ESC>P;<ETX><STX>E1<ETX><STX>R<ETX>" ;
				}
			}
			else if(radioButton5.Checked)
			{
				if(Font1.Text.Length > 2 && Point.Text.Length > 0)
				{
					string font = Font1.Text.Substring(0,2);
					// From "03 Arial", font becomes "03" and text becomes "Arial"; Substring(3,
					// Length-3) skips the number and its space, and gives an empty name when Text
					// is exactly three characters.
					string text = Font1.Text.Substring(3,Font1.Text.Length-3);
					string point = Point.Text;
					// radioButton4 (5cm x 8cm, checked by default) selects the first string;
					// otherwise radioButton3 (10cm x 15cm) is in effect, and the two strings
					// differ only in their coordinate values.
					if(radioButton4.Checked)
					{
						temp = "<STX><ESC>P<ETX><STX>E1;F1;H0;o30,390;c"+font+";w1;f1;d3,"+text+";k"+ point +
							";H1;o590,390;c"+font+";h1;w1;f2;d3,"+text+";k"+point+";<ETX><STX>R<ETX>" +
							"<STX><ESC>E1<CAN><ETX><STX><RS>1<US>1<ETB><ETX>" +
							"<STX><ESC>P;<ETX><STX>E1<ETX><STX>R<ETX>";
					}
					else
					{
						temp = "<STX><ESC>P<ETX><STX>E1;F1;H0;o30,780;c"+font+";w1;f1;d3,"+text+";k"+ point +
							";H1;o1180,780;c" + font+";h1;w1;f2;d3,"+text+";k"+point +";<ETX><STX>R<ETX>" +
							"<STX><ESC>E1<CAN><ETX><STX><RS>1<US>1<ETB><ETX>" +
							"<STX><ESC>P;<ETX><STX>E1<ETX><STX>R<ETX>";
					}
				}
			}
			
			_device.ExecuteAndForget(temp);
		}

		/// <summary>
		/// All four handlers re-run EnableFields. CheckedChanged fires for both the button being
		/// cleared and the one being set, so the call may run twice per switch; each run reads the
		/// current Checked values, so the result is the same.
		/// </summary>
		private void radioButton1_CheckedChanged(object sender, EventArgs e)
		{
			EnableFields();
		}

		private void radioButton2_CheckedChanged(object sender, EventArgs e)
		{
			EnableFields();
		}

		private void radioButton5_CheckedChanged(object sender, EventArgs e)
		{
			EnableFields();
		}

		private void radioButton6_CheckedChanged(object sender, EventArgs e)
		{
			EnableFields();
		}

	}
}
