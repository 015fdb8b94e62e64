// Joined from 038_QuabedorTALRETORIPL1000/src/UserInterface/AddGraphicDlg.cs (Quabedor.TALRETOR.IPL1000) for the callers of this family.
/*
 * Lets the user add an image to the device's image list, held in _device.UserConfig.Files.Images,
 * and mark stored images as deleted or restore them. On load it removes two of the three tab pages
 * and builds the lists from the image collection. Choosing a file enables the input fields. Adding
 * reads the controls into a new Image, converts it into the working directory, adds it to the
 * collection and rebuilds the lists. The OK button runs the same add step before the base handler.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Quabedor.Fensanor.IPL2700.File;
using Quabedor.Fensanor.IPL2700.Shared;
using Image = Quabedor.Fensanor.IPL2700.File.Image;


namespace Quabedor.Fensanor.IPL2700.UserInterface
{
	/// <summary>
	/// Summary description for AddGraphicDlg.
	/// </summary>
	public class AddGraphicDlg : dlgSettingsBase2
	{
		#region Components and Member Variables
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.ListView listView2;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox FontWidth;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox FontHeight;
		private System.Windows.Forms.ComboBox Mag;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.GroupBox Rotation;
		private System.Windows.Forms.RadioButton degree270;
		private System.Windows.Forms.RadioButton degree90;
		private System.Windows.Forms.RadioButton degree180;
		private System.Windows.Forms.RadioButton degree0;
		private System.Windows.Forms.GroupBox StorageOption;
		private System.Windows.Forms.RadioButton radioButton2;
		private System.Windows.Forms.RadioButton radioButton1;
		private System.Windows.Forms.Button ultraButton4;
		/// <summary>
		/// Within this class the name Location refers to this combo box and hides the form's own
		/// Location property, so this.Location is the slot selector.
		/// </summary>
		private System.Windows.Forms.ComboBox Location;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox Description;
		private System.Windows.Forms.Button ultraButton5;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Button ultraButton7;
		private System.Windows.Forms.Button ultraButton6;
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.ColumnHeader columnHeader5;
		private System.Windows.Forms.ColumnHeader columnHeader6;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private bool _addFailed = false;
		#endregion

		public AddGraphicDlg()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.Load += new System.EventHandler(this.dlg_Load);
		}

		/// <summary>
		/// Load is subscribed only after InitializeComponent, so the controls exist by the time
		/// dlg_Load fills them from the device.
		/// </summary>
		public AddGraphicDlg(IIPLDevice device, string title) : base(device, title)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.Load += new System.EventHandler(this.dlg_Load);
		}

		/// <summary> 
		/// Clean up any resources being used.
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

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.label7 = new System.Windows.Forms.Label();
			this.FontWidth = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.FontHeight = new System.Windows.Forms.TextBox();
			this.Mag = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.Rotation = new System.Windows.Forms.GroupBox();
			this.degree270 = new System.Windows.Forms.RadioButton();
			this.degree90 = new System.Windows.Forms.RadioButton();
			this.degree180 = new System.Windows.Forms.RadioButton();
			this.degree0 = new System.Windows.Forms.RadioButton();
			this.StorageOption = new System.Windows.Forms.GroupBox();
			this.radioButton2 = new System.Windows.Forms.RadioButton();
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.ultraButton4 = new System.Windows.Forms.Button();
			this.Location = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.Description = new System.Windows.Forms.TextBox();
			this.ultraButton5 = new System.Windows.Forms.Button();
			this.textBox1 = new System.Windows.Forms.TextBox();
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
			this.Rotation.SuspendLayout();
			this.StorageOption.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.SuspendLayout();
			this.ultraButton1.Location = new System.Drawing.Point(84, 340);
			this.ultraButton1.Name = "ultraButton1";
			this.ultraButton1.Click += new System.EventHandler(this.ultraButton1_Click);
			this.ultraButton2.Location = new System.Drawing.Point(164, 340);
			this.ultraButton2.Name = "ultraButton2";
			this.ultraButton3.Location = new System.Drawing.Point(244, 340);
			this.ultraButton3.Name = "ultraButton3";
			this.tabPage1.Controls.Add(this.listView2);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new System.Drawing.Size(300, 298);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.Size = new System.Drawing.Size(308, 324);
			this.tabControl1.Controls.SetChildIndex(this.tabPage3, 0);
			this.tabControl1.Controls.SetChildIndex(this.tabPage2, 0);
			this.tabControl1.Controls.SetChildIndex(this.tabPage1, 0);
			this.tabPage2.Controls.Add(this.label7);
			this.tabPage2.Controls.Add(this.FontWidth);
			this.tabPage2.Controls.Add(this.label2);
			this.tabPage2.Controls.Add(this.FontHeight);
			this.tabPage2.Controls.Add(this.Mag);
			this.tabPage2.Controls.Add(this.label6);
			this.tabPage2.Controls.Add(this.Rotation);
			this.tabPage2.Controls.Add(this.StorageOption);
			this.tabPage2.Controls.Add(this.ultraButton4);
			this.tabPage2.Controls.Add(this.Location);
			this.tabPage2.Controls.Add(this.label4);
			this.tabPage2.Controls.Add(this.label3);
			this.tabPage2.Controls.Add(this.Description);
			this.tabPage2.Controls.Add(this.ultraButton5);
			this.tabPage2.Controls.Add(this.textBox1);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Size = new System.Drawing.Size(300, 310);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Add Image";
			this.label7.BackColor = System.Drawing.Color.Transparent;
			this.label7.Location = new System.Drawing.Point(138, 129);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(72, 16);
			this.label7.TabIndex = 58;
			this.label7.Text = "Width: (mm)";
			this.FontWidth.Enabled = false;
			this.FontWidth.Location = new System.Drawing.Point(138, 145);
			this.FontWidth.Name = "FontWidth";
			this.FontWidth.Size = new System.Drawing.Size(96, 20);
			this.FontWidth.TabIndex = 46;
			this.FontWidth.Text = "1";
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Location = new System.Drawing.Point(18, 129);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(72, 16);
			this.label2.TabIndex = 56;
			this.label2.Text = "Height: (mm)";
			this.FontHeight.Enabled = false;
			this.FontHeight.Location = new System.Drawing.Point(18, 145);
			this.FontHeight.Name = "FontHeight";
			this.FontHeight.TabIndex = 45;
			this.FontHeight.Text = "1";
			this.Mag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Mag.Enabled = false;
			this.Mag.ItemHeight = 13;
			this.Mag.Items.AddRange(new object[] {
														"0,125x",
														"0,25x",
														"0,5x",
														"1x",
														"2x",
														"3x",
														"4x",
														"5x",
														"6x",
														"7x",
														"8x",
														"9x",
														"10x"});
			this.Mag.Location = new System.Drawing.Point(138, 89);
			this.Mag.Name = "Mag";
			this.Mag.Size = new System.Drawing.Size(96, 21);
			this.Mag.TabIndex = 44;
			this.label6.BackColor = System.Drawing.Color.Transparent;
			this.label6.Location = new System.Drawing.Point(138, 73);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(96, 16);
			this.label6.TabIndex = 54;
			this.label6.Text = "Magnification:";
			this.Rotation.BackColor = System.Drawing.Color.Transparent;
			this.Rotation.Controls.Add(this.degree270);
			this.Rotation.Controls.Add(this.degree90);
			this.Rotation.Controls.Add(this.degree180);
			this.Rotation.Controls.Add(this.degree0);
			this.Rotation.Enabled = false;
			this.Rotation.Location = new System.Drawing.Point(18, 169);
			this.Rotation.Name = "Rotation";
			this.Rotation.Size = new System.Drawing.Size(216, 56);
			this.Rotation.TabIndex = 53;
			this.Rotation.TabStop = false;
			this.Rotation.Text = "Rotation";
			this.degree270.Location = new System.Drawing.Point(120, 32);
			this.degree270.Name = "degree270";
			this.degree270.TabIndex = 50;
			this.degree270.Text = "270 degrees";
			this.degree90.Checked = true;
			this.degree90.Location = new System.Drawing.Point(120, 14);
			this.degree90.Name = "degree90";
			this.degree90.TabIndex = 48;
			this.degree90.TabStop = true;
			this.degree90.Text = "90 degrees";
			this.degree180.Location = new System.Drawing.Point(8, 32);
			this.degree180.Name = "degree180";
			this.degree180.TabIndex = 49;
			this.degree180.Text = "180 degrees";
			this.degree0.Checked = true;
			this.degree0.Location = new System.Drawing.Point(8, 14);
			this.degree0.Name = "degree0";
			this.degree0.TabIndex = 47;
			this.degree0.TabStop = true;
			this.degree0.Text = "0 degrees";
			this.StorageOption.BackColor = System.Drawing.Color.Transparent;
			this.StorageOption.Controls.Add(this.radioButton2);
			this.StorageOption.Controls.Add(this.radioButton1);
			this.StorageOption.Enabled = false;
			this.StorageOption.Location = new System.Drawing.Point(18, 65);
			this.StorageOption.Name = "StorageOption";
			this.StorageOption.Size = new System.Drawing.Size(96, 56);
			this.StorageOption.TabIndex = 52;
			this.StorageOption.TabStop = false;
			this.StorageOption.Text = "Storage Option";
			this.radioButton2.Location = new System.Drawing.Point(8, 32);
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.TabIndex = 43;
			this.radioButton2.Text = "Height/Width";
			this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
			this.radioButton1.Checked = true;
			this.radioButton1.Location = new System.Drawing.Point(8, 14);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.TabIndex = 42;
			this.radioButton1.TabStop = true;
			this.radioButton1.Text = "Magnification";
			this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
			this.ultraButton4.Enabled = false;
			this.ultraButton4.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.ultraButton4.Location = new System.Drawing.Point(202, 265);
			this.ultraButton4.Name = "ultraButton4";
			this.ultraButton4.Size = new System.Drawing.Size(80, 24);
			this.ultraButton4.TabIndex = 53;
			this.ultraButton4.Text = "Add Image";
			this.ultraButton4.Click += new System.EventHandler(this.ultraButton4_Click);
			this.Location.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Location.Enabled = false;
			this.Location.Items.AddRange(new object[] {
														"00 empty",
														"01 empty"});
			this.Location.Location = new System.Drawing.Point(18, 241);
			this.Location.Name = "Location";
			this.Location.Size = new System.Drawing.Size(121, 21);
			this.Location.TabIndex = 51;
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.Location = new System.Drawing.Point(18, 225);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(72, 16);
			this.label4.TabIndex = 50;
			this.label4.Text = "Location:";
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Location = new System.Drawing.Point(138, 225);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(72, 16);
			this.label3.TabIndex = 49;
			this.label3.Text = "Description:";
			this.Description.Enabled = false;
			this.Description.Location = new System.Drawing.Point(138, 241);
			this.Description.Name = "Description";
			this.Description.Size = new System.Drawing.Size(144, 20);
			this.Description.TabIndex = 52;
			this.Description.Text = "";
			this.ultraButton5.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.ultraButton5.Location = new System.Drawing.Point(18, 9);
			this.ultraButton5.Name = "ultraButton5";
			this.ultraButton5.Size = new System.Drawing.Size(112, 24);
			this.ultraButton5.TabIndex = 40;
			this.ultraButton5.Text = "Select Image Path";
			this.ultraButton5.Click += new System.EventHandler(this.ultraButton5_Click);
			this.textBox1.Enabled = false;
			this.textBox1.Location = new System.Drawing.Point(18, 41);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(264, 20);
			this.textBox1.TabIndex = 41;
			this.textBox1.Text = "Selected Image...";
			this.tabPage3.Controls.Add(this.ultraButton7);
			this.tabPage3.Controls.Add(this.ultraButton6);
			this.tabPage3.Controls.Add(this.listView1);
			this.tabPage3.Location = new System.Drawing.Point(4, 22);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Size = new System.Drawing.Size(300, 310);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "Delete Image";
			this.ultraButton7.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.ultraButton7.Location = new System.Drawing.Point(154, 224);
			this.ultraButton7.Name = "ultraButton7";
			this.ultraButton7.Size = new System.Drawing.Size(144, 24);
			this.ultraButton7.TabIndex = 32;
			this.ultraButton7.Text = "Restore Selected Image";
			this.ultraButton7.Click += new System.EventHandler(this.ultraButton7_Click);
			this.ultraButton6.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.ultraButton6.Location = new System.Drawing.Point(2, 224);
			this.ultraButton6.Name = "ultraButton6";
			this.ultraButton6.Size = new System.Drawing.Size(144, 24);
			this.ultraButton6.TabIndex = 31;
			this.ultraButton6.Text = "Delete Selected Image";
			this.ultraButton6.Click += new System.EventHandler(this.ultraButton6_Click);
			this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						this.columnHeader4,
																						this.columnHeader5,
																						this.columnHeader6});
			this.listView1.FullRowSelect = true;
			this.listView1.Location = new System.Drawing.Point(12, 51);
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(272, 157);
			this.listView1.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.listView1.TabIndex = 30;
			this.listView1.View = System.Windows.Forms.View.Details;
			this.columnHeader4.Text = "No";
			this.columnHeader4.Width = 31;
			this.columnHeader5.Text = "Name";
			this.columnHeader5.Width = 155;
			this.columnHeader6.Text = "Type";
			this.columnHeader6.Width = 81;
			this.listView2.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						this.columnHeader1,
																						this.columnHeader3,
																						this.columnHeader2});
			this.listView2.FullRowSelect = true;
			this.listView2.Location = new System.Drawing.Point(14, 13);
			this.listView2.Name = "listView2";
			this.listView2.Size = new System.Drawing.Size(272, 272);
			this.listView2.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.listView2.TabIndex = 6;
			this.listView2.View = System.Windows.Forms.View.Details;
			this.columnHeader1.Text = "No";
			this.columnHeader1.Width = 31;
			this.columnHeader3.Text = "Name";
			this.columnHeader3.Width = 155;
			this.columnHeader2.Text = "Type";
			this.columnHeader2.Width = 81;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(326, 372);
			this.Name = "AddGraphicDlg";
			this.Text = "AddGraphicDlg";
			this.tabPage1.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.Rotation.ResumeLayout(false);
			this.StorageOption.ResumeLayout(false);
			this.tabPage3.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Overridden Methods
		/// <summary>
		/// Left empty: this dialog binds no controls to parameters and writes straight to the image
		/// list from its handlers.
		/// </summary>
		protected override void RelateControlAndParameters()
		{
		}
		#endregion

		#region Event Handlers
		private void dlg_Load(object sender, System.EventArgs e)
		{
			this.ultraButton4.Visible = false;
			this.ultraButton3.Visible = false;
			this.tabControl1.TabPages[2].Visible = false;
			this.tabControl1.TabPages[0].Visible = false;

			// Index 2 is removed before index 0 because removing index 0 first would shift the
			// later pages down, and index 2 would then fall outside the collection.
			this.tabControl1.TabPages.RemoveAt(2);
			this.tabControl1.TabPages.RemoveAt(0);
			//Build the List in Info Window
			FillListview();
			//Default Values
			Mag.SelectedIndex = 3;
			// Index 3 of Mag is "1x". Index 0 of Location is slot "00", which exists because
			// FillListview has just rebuilt all 100 slot entries.
			Location.SelectedIndex = 0;

		}

		/// <summary>
		/// Rebuilds three views from the same collection: listView2 shows only images not flagged
		/// deleted, listView1 shows every image with deleted ones in red, and Location lists slots
		/// 00 to 99 with the stored name or "empty".
		/// </summary>
		private void FillListview()
		{
			string Number;
			ListViewItem Node = null;
			listView2.Items.Clear();
			for(int i = 0; i < _device.UserConfig.Files.Images.Count; i++)
			{
				// The flag counts as deleted only when its text is exactly "True", the value the
				// delete handler writes.
				if(!_device.UserConfig.Files.Images[i].ImageDelete.ToString().Equals("True"))
				{
					Node = new ListViewItem();
					Number = _device.UserConfig.Files.Images[i].ImageNumber.ToString();
					// Pads single-digit numbers so the ascending text sort keeps numeric order,
					// for example 5 becomes "05" and sorts before "12".
					if(Number.Length == 1)
						Number = "0" + Number;
					Node.Text = Number;
					Node.SubItems.Add(_device.UserConfig.Files.Images[i].ImageFriendlyName.ToString());
					Node.SubItems.Add("Image");
					this.listView2.Items.Add(Node);
				}
			}

			string Type = "Deleted";
			listView1.Items.Clear();
			for(int i = 0; i < _device.UserConfig.Files.Images.Count; i++)
			{
				Node = new ListViewItem();
				if(_device.UserConfig.Files.Images[i].ImageDelete.ToString().Equals("True"))
				{
					Node.ForeColor = System.Drawing.Color.Red;
					Type = "Deleted";
				}
				else
				{
					Type = "Image";
				}

				Number = _device.UserConfig.Files.Images[i].ImageNumber.ToString();
				if(Number.Length == 1)
					Number = "0" + Number;
				Node.Text = Number;
				Node.SubItems.Add(_device.UserConfig.Files.Images[i].ImageFriendlyName.ToString());
				Node.SubItems.Add(Type);
				this.listView1.Items.Add(Node);
			}

			// The selection is saved before Items.Clear resets it. On the first load nothing is
			// selected yet, so -1 is saved and restored.
			int Index = Location.SelectedIndex;

			Location.Items.Clear();
			for(int i = 0 ; i < 100; i++)
			{
				Image image = null;				
				image = _device.UserConfig.Files.Images.Locate(i);
				string name;
				if(image != null)
				{
					name = image.ImageFriendlyName.ToString();
				}
				else
				{
					name = "empty";
				}

				string position = "";

				// Zero-pads the slot, so i = 7 with an image named logo gives "07 logo". The add
				// and delete handlers rely on these first two characters being the number.
				if(i < 10)
				{
					position = "0";
				}

				position = position + i.ToString() + " " + name;
				Location.Items.Add(position);
			}
			// The list always holds 100 entries, so the saved index still points at the same slot.
			Location.SelectedIndex = Index;
		
		}

		private void ultraButton5_Click(object sender, System.EventArgs e)
		{
			Quabedor.Shared.ImageConverter.ImageFileLoader ifl = new Quabedor.Shared.ImageConverter.ImageFileLoader();
			string path = ifl.OpenFile();
			// Only a non-empty path is accepted. The description defaults to the file name with
			// its extension, so "...\logo.bmp" gives "logo.bmp".
			if(path != "")
			{
				this.textBox1.Text = path;
				System.IO.FileInfo file = new System.IO.FileInfo(path);
				this.Description.Text = file.Name;
				this.EnableFields();
			}
		}

		/// <summary>
		/// Magnification and height/width are mutually exclusive inputs, chosen by radioButton1.
		/// </summary>
		private void EnableFields()
		{
			this.StorageOption.Enabled = true;
			this.ultraButton4.Enabled = true;
			this.Location.Enabled = true;
			this.Description.Enabled = true;
			this.Rotation.Enabled = true;
			if(this.radioButton1.Checked)
			{
				this.Mag.Enabled = true;
				this.FontHeight.Enabled = false;
				this.FontWidth.Enabled = false;
			}
			else
			{
				this.Mag.Enabled = false;
				this.FontHeight.Enabled = true;
				this.FontWidth.Enabled = true;
			}
		}

		private void ultraButton4_Click(object sender, System.EventArgs e)
		{
			_addFailed = false;
			// Location.Text is empty only when no slot is selected.
			if(this.Location.Text.Length > 0)
			{
				Image image = new Image();
				image.ImageFriendlyName.FromString(this.Description.Text);
				image.ImagePath.FromString(this.textBox1.Text);
				// A storage option of "1" means magnification and "2" means height/width.
				if(this.radioButton1.Checked)
					image.ImageStorageOpt.FromString("1");
				else
					image.ImageStorageOpt.FromString("2");
				// A non-numeric height or width is reset to the designer default of 1, within
				// ImageHeight's and ImageWidth's 0.1 to 5.0, before being stored.
				try
				{
					int.Parse(this.FontHeight.Text);
				}
				catch
				{
					this.FontHeight.Text = "1";
				}
				try
				{
					int.Parse(this.FontWidth.Text);
				}
				catch
				{
					this.FontWidth.Text = "1";
				}
				image.ImageHeight.FromString(FontHeight.Text);
				image.ImageWidth.FromString(FontWidth.Text);
				// Strips the suffix from the item text and takes the decimal comma as a point, so
				// "0,125x" is stored as "0.125" and "2x" as "2".
				image.ImageMag.FromString(Mag.Text.Replace("x", "").Replace(",", "."));
				// Rotation is stored as a code from 0 to 3 for 0, 90, 180 and 270 degrees.
				if(this.degree0.Checked)
					image.ImageRotation.FromString("0");
				else if(this.degree90.Checked)
					image.ImageRotation.FromString("1");
				else if(this.degree180.Checked)
					image.ImageRotation.FromString("2");
				else if(this.degree270.Checked)
					image.ImageRotation.FromString("3");
				try
				{
					// Reads the two-digit slot prefix, so "07 logo" gives 7. If parsing fails,
					// ImageNumber is left as it was.
					int n = int.Parse(Location.Text.Substring(0, 2));
					image.ImageNumber.FromString(n.ToString());
				}
				catch
				{

				}
				image.DownloadFilePath = _device.UserConfig.WorkingDirectory;
				try
				{
					// Conversion runs before Add, so an image whose conversion throws is never
					// added. The error is shown to the user, and the lists are still rebuilt.
					image.ConvertToFile();
					_device.UserConfig.Files.Images.Add(image);
				}
				catch(Exception ex)
				{
					_addFailed = true;
					MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}

				FillListview();
			}
		}

		/// <summary>
		/// Toggling the pair raises both handlers; EnableFields gives the same result each time, so
		/// the repeated call does no harm.
		/// </summary>
		private void radioButton1_CheckedChanged(object sender, System.EventArgs e)
		{
			this.EnableFields();
		}

		private void radioButton2_CheckedChanged(object sender, System.EventArgs e)
		{
			this.EnableFields();
		}

		/// <summary>
		/// Deleting only sets the ImageDelete flag. The image stays in the collection and reappears
		/// in red in listView1.
		/// </summary>
		private void ultraButton6_Click(object sender, System.EventArgs e)
		{
			if(this.listView1.SelectedItems.Count > 0)
			{
		
				for(int i = 0; i < this.listView1.SelectedItems.Count; i++)
				{
					// The row text is the padded number, so "05" parses to 5 for Locate.
					Image image = _device.UserConfig.Files.Images.Locate(int.Parse(listView1.SelectedItems[i].Text));
					if(image != null)
					{
						image.ImageDelete.FromString("True");
					}
				}
				FillListview();
			}
		}

		private void ultraButton7_Click(object sender, System.EventArgs e)
		{
			if(this.listView1.SelectedItems.Count > 0)
			{
		
				for(int i = 0; i < this.listView1.SelectedItems.Count; i++)
				{
					Image image = _device.UserConfig.Files.Images.Locate(int.Parse(listView1.SelectedItems[i].Text));
					if(image != null)
					{
						// Restoring writes "False", which brings the image back into listView2 on
						// the next rebuild.
						image.ImageDelete.FromString("False");
					}
				}
				FillListview();
			}
		}

		/// <summary>
		/// Rebuilds the lists and slot names whenever this override is called.
		/// </summary>
		protected override void Changed()
		{
			FillListview();
		}

		private void listView1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
	
		}

		/// <summary>
		/// Adds the current inputs to the image list before the base OK handling runs.
		/// </summary>
		protected override void ultraButton1_Click(object sender, System.EventArgs e)
		{
			this.ultraButton4_Click(sender, e);
			if(_addFailed)
				return;
			base.ultraButton1_Click (sender, e);
			return;
		}
		#endregion
	}
}
