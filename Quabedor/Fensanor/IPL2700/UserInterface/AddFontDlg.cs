// Joined from 038_QuabedorTALRETORIPL1000/src/UserInterface/AddFontDlg.cs (Quabedor.TALRETOR.IPL1000) for the callers of this family.
/*
 * A font settings dialog that edits the font list in the device's user configuration
 * (base._device.UserConfig.Files.Fonts). On load it drops two of the tab pages and calls
 * FillListview, which rebuilds both list views and the slot combo from that font list. Choosing a
 * TrueType file enables the add fields through EnableFields. Adding, deleting and restoring all
 * change the shared font list and then call FillListview again, so every view always mirrors the
 * configuration. Pressing OK also adds a pending font when a file has been chosen.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Quabedor.Fensanor.IPL2700.Shared;
using Quabedor.Fensanor.IPL2700.File;
namespace Quabedor.Fensanor.IPL2700.UserInterface
{
	public class AddFontDlg : Quabedor.Fensanor.IPL2700.Shared.dlgSettingsBase2
	{
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TabPage tabPage3;
		/// <summary>
		/// Lists every font not flagged as deleted, default fonts included.
		/// </summary>
		private System.Windows.Forms.ListView listView2;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.Label labelWidth;
		private System.Windows.Forms.TextBox FontWidth;
		private System.Windows.Forms.Label labelHeight;
		private System.Windows.Forms.TextBox TextBoxFontHeight;
		private System.Windows.Forms.ComboBox Character;
		private System.Windows.Forms.Label labelCharacter;
		private System.Windows.Forms.ComboBox Point;
		private System.Windows.Forms.Label labelPoint;
		private System.Windows.Forms.GroupBox SizeOption;
		private System.Windows.Forms.RadioButton HeightWidth;
		private System.Windows.Forms.RadioButton PointSize;
		/// <summary>
		/// The Add Font button is hidden on load, so its Enabled flag only serves as the marker
		/// that a file has been chosen; ultraButton1_Click reads it.
		/// </summary>
		private System.Windows.Forms.Button ultraButton4;
		private System.Windows.Forms.GroupBox StorageOption;
		private System.Windows.Forms.RadioButton Fixed;
		private System.Windows.Forms.RadioButton Scalable;
		/// <summary>
		/// Items read "NN name", and the first two characters are parsed back into the slot number
		/// when a font is added.
		/// </summary>
		private System.Windows.Forms.ComboBox ComboBoxLocation;
		private System.Windows.Forms.Label labelLocation;
		private System.Windows.Forms.Label labelDescription;
		private System.Windows.Forms.TextBox Description;
		private System.Windows.Forms.Button ButtonSelectFontPath;
		private System.Windows.Forms.TextBox textBoxSelected;
		private System.Windows.Forms.Button ultraButton7;
		private System.Windows.Forms.Button ultraButton6;
		/// <summary>
		/// Lists only non-default fonts, deleted ones included, so that they can be deleted or
		/// restored.
		/// </summary>
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.ColumnHeader columnHeader5;
		private System.Windows.Forms.ColumnHeader columnHeader6;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.ComponentModel.Container components = null;
		public AddFontDlg()
		{
			InitializeComponent();
			this.Load += new System.EventHandler(dlg_Load);
		
		}
		public AddFontDlg(IIPLDevice device, string title) : base(device, title)
		{
			InitializeComponent();
			this.Load += new System.EventHandler(dlg_Load);
		}
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing);
		}

        #region Windows Form Designer generated code
        /// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.labelWidth = new System.Windows.Forms.Label();
			this.FontWidth = new System.Windows.Forms.TextBox();
			this.labelHeight = new System.Windows.Forms.Label();
			this.TextBoxFontHeight = new System.Windows.Forms.TextBox();
			this.Character = new System.Windows.Forms.ComboBox();
			this.labelCharacter = new System.Windows.Forms.Label();
			this.Point = new System.Windows.Forms.ComboBox();
			this.labelPoint = new System.Windows.Forms.Label();
			this.SizeOption = new System.Windows.Forms.GroupBox();
			this.HeightWidth = new System.Windows.Forms.RadioButton();
			this.PointSize = new System.Windows.Forms.RadioButton();
			this.ultraButton4 = new System.Windows.Forms.Button();
			this.StorageOption = new System.Windows.Forms.GroupBox();
			this.Fixed = new System.Windows.Forms.RadioButton();
			this.Scalable = new System.Windows.Forms.RadioButton();
			this.ComboBoxLocation = new System.Windows.Forms.ComboBox();
			this.labelLocation = new System.Windows.Forms.Label();
			this.labelDescription = new System.Windows.Forms.Label();
			this.Description = new System.Windows.Forms.TextBox();
			this.ButtonSelectFontPath = new System.Windows.Forms.Button();
			this.textBoxSelected = new System.Windows.Forms.TextBox();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.ultraButton7 = new System.Windows.Forms.Button();
			this.ultraButton6 = new System.Windows.Forms.Button();
			this.listView1 = new System.Windows.Forms.ListView();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
			this.listView2 = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.tabPage1.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.SizeOption.SuspendLayout();
			this.StorageOption.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.SuspendLayout();
			// 
			// ultraButton1
			// 
			this.ultraButton1.Location = new System.Drawing.Point(80, 348);
			this.ultraButton1.Name = "ultraButton1";
			this.ultraButton1.Click += new System.EventHandler(this.ultraButton1_Click);
			// 
			// ultraButton2
			// 
			this.ultraButton2.Location = new System.Drawing.Point(160, 348);
			this.ultraButton2.Name = "ultraButton2";
			// 
			// ultraButton3
			// 
			this.ultraButton3.Location = new System.Drawing.Point(240, 348);
			this.ultraButton3.Name = "ultraButton3";
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.listView2);
			this.tabPage1.Name = "tabPage1";
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.Controls.SetChildIndex(this.tabPage3, 0);
			this.tabControl1.Controls.SetChildIndex(this.tabPage2, 0);
			this.tabControl1.Controls.SetChildIndex(this.tabPage1, 0);
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.labelWidth);
			this.tabPage2.Controls.Add(this.FontWidth);
			this.tabPage2.Controls.Add(this.labelHeight);
			this.tabPage2.Controls.Add(this.TextBoxFontHeight);
			this.tabPage2.Controls.Add(this.Character);
			this.tabPage2.Controls.Add(this.labelCharacter);
			this.tabPage2.Controls.Add(this.Point);
			this.tabPage2.Controls.Add(this.labelPoint);
			this.tabPage2.Controls.Add(this.SizeOption);
			this.tabPage2.Controls.Add(this.ultraButton4);
			this.tabPage2.Controls.Add(this.StorageOption);
			this.tabPage2.Controls.Add(this.ComboBoxLocation);
			this.tabPage2.Controls.Add(this.labelLocation);
			this.tabPage2.Controls.Add(this.labelDescription);
			this.tabPage2.Controls.Add(this.Description);
			this.tabPage2.Controls.Add(this.ButtonSelectFontPath);
			this.tabPage2.Controls.Add(this.textBoxSelected);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Size = new System.Drawing.Size(300, 310);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Add Font";
			// 
			// labelWidth
			// 
			this.labelWidth.BackColor = System.Drawing.Color.Transparent;
			this.labelWidth.Location = new System.Drawing.Point(138, 191);
			this.labelWidth.Name = "labelWidth";
			this.labelWidth.Size = new System.Drawing.Size(72, 16);
			this.labelWidth.TabIndex = 60;
			this.labelWidth.Text = "Width: (mm)";
			// 
			// FontWidth
			// 
			this.FontWidth.Enabled = false;
			this.FontWidth.Location = new System.Drawing.Point(138, 207);
			this.FontWidth.Name = "FontWidth";
			this.FontWidth.Size = new System.Drawing.Size(96, 20);
			this.FontWidth.TabIndex = 16;
			this.FontWidth.Text = "42";
			// 
			// labelHeight
			// 
			this.labelHeight.BackColor = System.Drawing.Color.Transparent;
			this.labelHeight.Location = new System.Drawing.Point(18, 191);
			this.labelHeight.Name = "labelHeight";
			this.labelHeight.Size = new System.Drawing.Size(72, 16);
			this.labelHeight.TabIndex = 58;
			this.labelHeight.Text = "Height: (mm)";
			// 
			// TextBoxFontHeight
			// 
			this.TextBoxFontHeight.Enabled = false;
			this.TextBoxFontHeight.Location = new System.Drawing.Point(18, 207);
			this.TextBoxFontHeight.Name = "TextBoxFontHeight";
			this.TextBoxFontHeight.TabIndex = 15;
			this.TextBoxFontHeight.Text = "42";
			// 
			// Character
			// 
			this.Character.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Character.Enabled = false;
			this.Character.Items.AddRange(new object[] {
															"Full (224 charachter)",
															"Alphanumeric",
															"Numeric",
															"Printable (ASCII 32-126)"});
			this.Character.Location = new System.Drawing.Point(138, 159);
			this.Character.Name = "Character";
			this.Character.Size = new System.Drawing.Size(144, 21);
			this.Character.TabIndex = 14;
			// 
			// labelCharacter
			// 
			this.labelCharacter.BackColor = System.Drawing.Color.Transparent;
			this.labelCharacter.Location = new System.Drawing.Point(138, 143);
			this.labelCharacter.Name = "labelCharacter";
			this.labelCharacter.Size = new System.Drawing.Size(96, 16);
			this.labelCharacter.TabIndex = 56;
			this.labelCharacter.Text = "Character Set:";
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
			this.Point.Location = new System.Drawing.Point(18, 159);
			this.Point.Name = "Point";
			this.Point.Size = new System.Drawing.Size(96, 21);
			this.Point.TabIndex = 13;
			// 
			// labelPoint
			// 
			this.labelPoint.BackColor = System.Drawing.Color.Transparent;
			this.labelPoint.Location = new System.Drawing.Point(18, 143);
			this.labelPoint.Name = "labelPoint";
			this.labelPoint.Size = new System.Drawing.Size(72, 16);
			this.labelPoint.TabIndex = 54;
			this.labelPoint.Text = "Point Size:";
			// 
			// SizeOption
			// 
			this.SizeOption.BackColor = System.Drawing.Color.Transparent;
			this.SizeOption.Controls.AddRange(new System.Windows.Forms.Control[] {
																					 this.HeightWidth,
																					 this.PointSize});
			this.SizeOption.Enabled = false;
			this.SizeOption.Location = new System.Drawing.Point(162, 79);
			this.SizeOption.Name = "SizeOption";
			this.SizeOption.Size = new System.Drawing.Size(96, 56);
			this.SizeOption.TabIndex = 53;
			this.SizeOption.TabStop = false;
			this.SizeOption.Text = "Size Option";
			// 
			// HeightWidth
			// 
			this.HeightWidth.Location = new System.Drawing.Point(8, 32);
			this.HeightWidth.Name = "HeightWidth";
			this.HeightWidth.TabIndex = 12;
			this.HeightWidth.Text = "Height/Width";
			this.HeightWidth.CheckedChanged += new System.EventHandler(this.HeightWidth_CheckedChanged);
			// 
			// PointSize
			// 
			this.PointSize.Checked = true;
			this.PointSize.Location = new System.Drawing.Point(8, 16);
			this.PointSize.Name = "PointSize";
			this.PointSize.TabIndex = 11;
			this.PointSize.TabStop = true;
			this.PointSize.Text = "Point Size";
			this.PointSize.CheckedChanged += new System.EventHandler(this.PointSize_CheckedChanged);
			// 
			// ultraButton4
			// 
			this.ultraButton4.Enabled = false;
			this.ultraButton4.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ultraButton4.Location = new System.Drawing.Point(210, 271);
			this.ultraButton4.Name = "ultraButton4";
			this.ultraButton4.Size = new System.Drawing.Size(64, 24);
			this.ultraButton4.TabIndex = 19;
			this.ultraButton4.Text = "Add Font";
			this.ultraButton4.Click += new System.EventHandler(this.ultraButton4_Click);
			// 
			// StorageOption
			// 
			this.StorageOption.BackColor = System.Drawing.Color.Transparent;
			this.StorageOption.Controls.AddRange(new System.Windows.Forms.Control[] {
																						this.Fixed,
																						this.Scalable});
			this.StorageOption.Enabled = false;
			this.StorageOption.Location = new System.Drawing.Point(18, 79);
			this.StorageOption.Name = "StorageOption";
			this.StorageOption.Size = new System.Drawing.Size(96, 56);
			this.StorageOption.TabIndex = 52;
			this.StorageOption.TabStop = false;
			this.StorageOption.Text = "Storage Option";
			// 
			// Fixed
			// 
			this.Fixed.Location = new System.Drawing.Point(8, 32);
			this.Fixed.Name = "Fixed";
			this.Fixed.TabIndex = 10;
			this.Fixed.Text = "Fixed";
			this.Fixed.CheckedChanged += new System.EventHandler(this.Fixed_CheckedChanged);
			// 
			// Scalable
			// 
			this.Scalable.Checked = true;
			this.Scalable.Location = new System.Drawing.Point(8, 16);
			this.Scalable.Name = "Scalable";
			this.Scalable.TabIndex = 9;
			this.Scalable.TabStop = true;
			this.Scalable.Text = "Scalable";
			this.Scalable.CheckedChanged += new System.EventHandler(this.Scalable_CheckedChanged);
			// 
			// ComboBoxLocation
			// 
			this.ComboBoxLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboBoxLocation.Enabled = false;
			this.ComboBoxLocation.Items.AddRange(new object[] {
																  "3",
																  "4",
																  "5",
																  "6",
																  "8",
																  "9",
																  "10",
																  "11",
																  "12",
																  "13",
																  "14",
																  "15",
																  "16",
																  "17",
																  "18",
																  "19"});
			this.ComboBoxLocation.Location = new System.Drawing.Point(18, 247);
			this.ComboBoxLocation.Name = "ComboBoxLocation";
			this.ComboBoxLocation.Size = new System.Drawing.Size(121, 21);
			this.ComboBoxLocation.TabIndex = 17;
			this.ComboBoxLocation.SelectedIndexChanged += new System.EventHandler(this.ComboBoxLocation_SelectedIndexChanged);
			// 
			// labelLocation
			// 
			this.labelLocation.BackColor = System.Drawing.Color.Transparent;
			this.labelLocation.Location = new System.Drawing.Point(18, 231);
			this.labelLocation.Name = "labelLocation";
			this.labelLocation.Size = new System.Drawing.Size(72, 16);
			this.labelLocation.TabIndex = 50;
			this.labelLocation.Text = "Location:";
			// 
			// labelDescription
			// 
			this.labelDescription.BackColor = System.Drawing.Color.Transparent;
			this.labelDescription.Location = new System.Drawing.Point(138, 231);
			this.labelDescription.Name = "labelDescription";
			this.labelDescription.Size = new System.Drawing.Size(72, 16);
			this.labelDescription.TabIndex = 49;
			this.labelDescription.Text = "Description:";
			// 
			// Description
			// 
			this.Description.Enabled = false;
			this.Description.Location = new System.Drawing.Point(138, 247);
			this.Description.Name = "Description";
			this.Description.Size = new System.Drawing.Size(144, 20);
			this.Description.TabIndex = 18;
			this.Description.Text = "";
			// 
			// ButtonSelectFontPath
			// 
			this.ButtonSelectFontPath.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ButtonSelectFontPath.Location = new System.Drawing.Point(18, 15);
			this.ButtonSelectFontPath.Name = "ButtonSelectFontPath";
			this.ButtonSelectFontPath.Size = new System.Drawing.Size(104, 24);
			this.ButtonSelectFontPath.TabIndex = 7;
			this.ButtonSelectFontPath.Text = "Select Font Path";
			this.ButtonSelectFontPath.Click += new System.EventHandler(this.ButtonSelectFontPath_Click);
			// 
			// textBoxSelected
			// 
			this.textBoxSelected.Enabled = false;
			this.textBoxSelected.Location = new System.Drawing.Point(18, 47);
			this.textBoxSelected.Name = "textBoxSelected";
			this.textBoxSelected.Size = new System.Drawing.Size(264, 20);
			this.textBoxSelected.TabIndex = 8;
			this.textBoxSelected.Text = "Selected Font...";
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.ultraButton7);
			this.tabPage3.Controls.Add(this.ultraButton6);
			this.tabPage3.Controls.Add(this.listView1);
			this.tabPage3.Location = new System.Drawing.Point(4, 22);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Size = new System.Drawing.Size(300, 310);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "Delete Font";
			// 
			// ultraButton7
			// 
			this.ultraButton7.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ultraButton7.Location = new System.Drawing.Point(156, 228);
			this.ultraButton7.Name = "ultraButton7";
			this.ultraButton7.Size = new System.Drawing.Size(128, 24);
			this.ultraButton7.TabIndex = 22;
			this.ultraButton7.Text = "Restore Selected Font";
			this.ultraButton7.Click += new System.EventHandler(this.ultraButton7_Click);
			// 
			// ultraButton6
			// 
			this.ultraButton6.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ultraButton6.Location = new System.Drawing.Point(20, 228);
			this.ultraButton6.Name = "ultraButton6";
			this.ultraButton6.Size = new System.Drawing.Size(120, 24);
			this.ultraButton6.TabIndex = 21;
			this.ultraButton6.Text = "Delete Selected Font";
			this.ultraButton6.Click += new System.EventHandler(this.ultraButton6_Click);
			// 
			// listView1
			// 
			this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						this.columnHeader4,
																						this.columnHeader5,
																						this.columnHeader6});
			this.listView1.FullRowSelect = true;
			this.listView1.Location = new System.Drawing.Point(14, 56);
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(272, 157);
			this.listView1.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.listView1.TabIndex = 20;
			this.listView1.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "No";
			this.columnHeader4.Width = 31;
			// 
			// columnHeader5
			// 
			this.columnHeader5.Text = "Name";
			this.columnHeader5.Width = 155;
			// 
			// columnHeader6
			// 
			this.columnHeader6.Text = "Type";
			this.columnHeader6.Width = 81;
			// 
			// listView2
			// 
			this.listView2.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						this.columnHeader1,
																						this.columnHeader3,
																						this.columnHeader2});
			this.listView2.FullRowSelect = true;
			this.listView2.Location = new System.Drawing.Point(14, 19);
			this.listView2.Name = "listView2";
			this.listView2.Size = new System.Drawing.Size(272, 272);
			this.listView2.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.listView2.TabIndex = 6;
			this.listView2.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "No";
			this.columnHeader1.Width = 31;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "Name";
			this.columnHeader3.Width = 155;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Type";
			this.columnHeader2.Width = 81;
			// 
			// AddFontDlg
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(322, 380);
			this.Name = "AddFontDlg";
			this.Text = "Form1";
			this.tabPage1.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.SizeOption.ResumeLayout(false);
			this.StorageOption.ResumeLayout(false);
			this.tabPage3.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Overrides and Events

		protected override void RelateControlAndParameters()
		{
		}

		private void dlg_Load(object sender, System.EventArgs e)
		{
			ultraButton3.Visible = false;
			ultraButton4.Visible = false;

			// Index 2 is removed before index 0 because removing 0 first would shift the later
			// page down to index 1.
			tabControl1.TabPages[2].Visible = false;
			tabControl1.TabPages[0].Visible = false;

			//clear tabs....
			tabControl1.TabPages.RemoveAt(2);
			tabControl1.TabPages.RemoveAt(0);

			FillListview();
			// Runs after FillListview, which left the location combo with no selection on this
			// first call.
			Point.SelectedIndex = 0;
			Character.SelectedIndex = 0;
			ComboBoxLocation.SelectedIndex = 0;
		}

		/// <summary>
		/// Both lists and the location combo are rebuilt from scratch on every call, so any change
		/// to the font list shows up once this runs.
		/// </summary>
		private void FillListview()
		{
			string tmp;
			ListViewItem item = null;

			listView2.Items.Clear();
			for(int i=0; i<base._device.UserConfig.Files.Fonts.Count; i++)
			{
				// FontDelete is tested through its string form, so only the exact text "True"
				// hides a font.
				if(!base._device.UserConfig.Files.Fonts[i].FontDelete.ToString().Equals("True"))
				{
					item = new ListViewItem();
					tmp = base._device.UserConfig.Files.Fonts[i].FontNumber.ToString();
					// Pads slot numbers to two digits, for example 5 becomes "05"; the delete and
					// restore handlers parse this text back with Int32.Parse.
					if(tmp.Length == 1)
					{
						tmp = "0" + tmp;
					}
					item.Text = tmp;
					item.SubItems.Add(base._device.UserConfig.Files.Fonts[i].FontFriendlyName.ToString());
					item.SubItems.Add("Font");
					listView2.Items.Add(item);
				}
			}

			//2nd tab containing deleted fonts....
			string tmpstr = "Deleted";
			listView1.Items.Clear();
			for(int i=0; i<base._device.UserConfig.Files.Fonts.Count; i++)
			{
				// Default fonts never appear here, so they cannot be deleted or restored from this
				// page.
				if(!base._device.UserConfig.Files.Fonts[i].DefaultFont)
				{
					item = new ListViewItem();
					if(base._device.UserConfig.Files.Fonts[i].FontDelete.ToString().Equals("True"))
					{
						item.ForeColor = System.Drawing.Color.Red;
						tmpstr = "Deleted";
					}
					else
					{
						tmpstr = "Font";
					}
					tmp = base._device.UserConfig.Files.Fonts[i].FontNumber.ToString();
					if(tmp.Length == 1)
					{
						tmp = "0" + tmp;
					}
					item.Text = tmp;
					item.SubItems.Add(base._device.UserConfig.Files.Fonts[i].FontFriendlyName.ToString());
					item.SubItems.Add(tmpstr);
					listView1.Items.Add(item);
				}
			}

			// The selection index is saved so that the rebuild keeps the same slot selected; this
			// holds because the combo always gets the same 16 entries.
			int oldlocation = ComboBoxLocation.SelectedIndex;
			ComboBoxLocation.Items.Clear();
			string nametmp, locationtmp;
			File.Font f = null;
			// Builds the slots 3 to 19 but skips 7: when i reaches 7 it is bumped to 8, giving 16
			// entries.
			for(int i=3;i<20; i++)
			{
				if(i == 7)
				{
					i++;
				}
				f = base._device.UserConfig.Files.Fonts.Locate(i);
				if(f != null)
				{
					nametmp = f.FontFriendlyName.ToString();
				}
				else
				{
					nametmp = "empty";
				}
				locationtmp = "";
				// The zero padding keeps the two-character prefix that ultraButton4_Click relies
				// on, for example "08 empty" or "12 name".
				if(i < 10)
				{
					locationtmp = "0";
				}
				locationtmp += i.ToString() + " " + nametmp;
				ComboBoxLocation.Items.Add(locationtmp);
			}
			ComboBoxLocation.SelectedIndex = oldlocation;
		}


		private void ButtonSelectFontPath_Click(object sender, System.EventArgs e)
		{
			openFileDialog1.Multiselect = false; 
			openFileDialog1.Filter = "TTF files (*.ttf)|*.ttf|All files (*.*)|*.*";  

			if(openFileDialog1.ShowDialog(this) == DialogResult.OK)
			{
				// Multiselect is off, so this loop runs at most once.
				foreach(string file in openFileDialog1.FileNames)
				{
					textBoxSelected.Text = file.ToString();
					// Uses the last backslash-separated part of the path as the default
					// description, for example C:\Fonts\arial.ttf gives arial.ttf.
					Description.Text = file.ToString().Split('\\')[file.ToString().Split('\\').GetUpperBound(0)];
					EnableFields();
				}
			}
		}

		private void EnableFields()
		{
			StorageOption.Enabled = true;
			ultraButton4.Enabled = true;
			ComboBoxLocation.Enabled = true;
			Description.Enabled = true;

			// Scalable fonts take no size or character set, so all those inputs are disabled.
			// Fixed fonts enable the character set and then either the point size or the height
			// and width, depending on the size option.
			if(Scalable.Checked)	//if Scalable
			{
				SizeOption.Enabled = false;
				Point.Enabled = false;
				Character.Enabled = false;
				TextBoxFontHeight.Enabled = false;
				FontWidth.Enabled = false;
			}
			else	//is fixed
			{
				SizeOption.Enabled = true;
				Character.Enabled = true;
				if(PointSize.Checked)
				{
					Point.Enabled = true;
					TextBoxFontHeight.Enabled = false;
					FontWidth.Enabled = false;
				}
				else
				{
					Point.Enabled = false;
					TextBoxFontHeight.Enabled = true;
					FontWidth.Enabled = true;
				}
			}
		}

		private void ultraButton4_Click(object sender, System.EventArgs e)
		{
			// Nothing is added unless a slot is selected.
			if(ComboBoxLocation.Text.Length > 0)
			{
				File.Font newfont = new File.Font();
				newfont.FontFriendlyName.FromString(Description.Text);
				newfont.FontPath.FromString(textBoxSelected.Text);
				if(Scalable.Checked)
				{
					// Storage codes are "2" for scalable and "1" for fixed. Size codes are "1" for
					// point size and "2" for height and width.
					newfont.FontStorageOpt.FromString("2");
				}
				else
				{
					newfont.FontStorageOpt.FromString("1");
				}

				if(PointSize.Checked)
				{
					newfont.FontSizeOpt.FromString("1");
				}
				else
				{
					newfont.FontSizeOpt.FromString("2");
				}

				// All three size fields are written whatever options are chosen, including values
				// from disabled inputs.
				newfont.FontHeight.FromString(TextBoxFontHeight.Text);
				newfont.FontWidth.FromString(FontWidth.Text);
				newfont.FontPtSize.FromString(Point.Text);
				// Maps the character set text to codes 0 to 3. These strings must match the combo
				// items exactly, spelling included; otherwise no charset is set.
				if(Character.Text.Equals("Full (224 charachter)"))
				{
					newfont.FontCharset.FromString("0");
				}
				else if(Character.Text.Equals("Alphanumeric"))
				{
					newfont.FontCharset.FromString("1");
				}
				else if(Character.Text.Equals("Numeric"))
				{
					newfont.FontCharset.FromString("2");
				}
				else if(Character.Text.Equals("Printable (ASCII 32-126)"))
				{
					newfont.FontCharset.FromString("3");
				}

				// Parses the slot from the combo text, for example "03 empty" gives "3".
				newfont.FontNumber.FromString(Int32.Parse(ComboBoxLocation.Text.Substring(0,2)).ToString());

				// The working directory is set before ConvertToFile is called, and only then is
				// the font added to the list.
				newfont.DownloadFilePath = base._device.UserConfig.WorkingDirectory;

				// The sizes are given for a 203 dpi printhead; a 300 dpi printhead scales them by 300/203.
				newfont.ConvertToFile(base._device.UserConfig.Options.PrintHead300dpiHw.GetInstalled() ? 300 * 100 / 203 : 100);

                base._device.UserConfig.Files.Fonts.Add(newfont);

				FillListview();
			}
		}

		private void ultraButton6_Click(object sender, System.EventArgs e)
		{
			if(listView1.SelectedItems.Count > 0)
			{
				for(int i=0; i<listView1.SelectedItems.Count; i++)
				{
					// The two-digit text is parsed back to a slot number, for example "05" gives
					// 5. Selected rows whose font cannot be found are skipped.
					File.Font fonttmp = base._device.UserConfig.Files.Fonts.Locate(Int32.Parse(listView1.SelectedItems[i].Text));
					if(fonttmp != null)
					{
						// The font is only flagged as deleted, not removed. After the refill it
						// leaves listView2 and shows in red as "Deleted" in listView1.
						fonttmp.FontDelete.FromString("True");
					}
				}
				FillListview();
			}	
		}

		private void ultraButton7_Click(object sender, System.EventArgs e)
		{
			if(listView1.SelectedItems.Count > 0)
			{
				for(int i=0; i<listView1.SelectedItems.Count; i++)
				{
					File.Font fonttmp = base._device.UserConfig.Files.Fonts.Locate(Int32.Parse(listView1.SelectedItems[i].Text));
					if(fonttmp != null)
					{
						// Clearing the flag brings the font back into listView2.
						fonttmp.FontDelete.FromString("False");
					}
				}
				FillListview();
			}
		}
		/// <summary>
		/// Refills the lists so that a change to the configuration made elsewhere shows up here.
		/// </summary>
		protected override void Changed()
		{
			FillListview();
		}


		

		private void Scalable_CheckedChanged(object sender, System.EventArgs e)
		{
			EnableFields();
		}

		private void Fixed_CheckedChanged(object sender, System.EventArgs e)
		{
			EnableFields();
		}

		private void PointSize_CheckedChanged(object sender, System.EventArgs e)
		{
			EnableFields();
		}

		private void HeightWidth_CheckedChanged(object sender, System.EventArgs e)
		{
			EnableFields();
		}




		private void ComboBoxLocation_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		
		}

		protected override void ultraButton1_Click(object sender, System.EventArgs e)
		{
			// The Add button is hidden, so pressing OK after choosing a file adds the pending font
			// before the base handler runs.
			if(ultraButton4.Enabled)
			{
				ultraButton4_Click(sender, e);
			}
			base.ultraButton1_Click (sender, e);
		}

		#endregion

	}
}
