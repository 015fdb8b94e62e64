using System;
using System.Data;
using System.Windows.Forms;
using Quabedor.Discovery;
using Quabedor.Shared;

namespace Quabedor.AddPrinterWizard
{
	public class FindPrinters : System.Windows.Forms.Form
	{
		private System.Data.DataTable dataTable;
		private System.Data.DataSet scanDataSet;
		private System.Windows.Forms.ColumnHeader printerName;
		private System.Windows.Forms.ColumnHeader ipAddress;
		private System.Windows.Forms.ColumnHeader printerModel;
		private System.Windows.Forms.ColumnHeader printerFirmware;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.ListView printersListView;
		private System.Windows.Forms.ColumnHeader printerStatus;
		private Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid1;
		private System.Windows.Forms.ComboBox modelsComboBox;
		private System.Windows.Forms.ComboBox firmwaresComboBox;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Button findnowButton;
		private System.Windows.Forms.ContextMenu scangridContextMenu;
		private System.Windows.Forms.MenuItem deleteMenuItem;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox readcommunityTextBox;
		private System.Windows.Forms.Button defaultButton;
		private System.Windows.Forms.ImageList printerImageList;
		private System.Windows.Forms.ContextMenu printerContextMenu;
		private System.Windows.Forms.MenuItem viewhomepageMenuItem;
		private System.Windows.Forms.PictureBox findPictureBox;
		internal extendedIPAddress ipAddressInput;

		DeviceDiscoverer _discoverer = new DeviceDiscoverer();

		private delegate void AdditionalInfoDelegate(object sender, AdditionalInfoEventArgs e);
		private delegate IDeviceInfo CreateAliasDelegate(string firmware, string model, ref IDeviceInfo deviceInfo);
		private delegate void DeviceFoundDelegate(object sender, DeviceFoundEventArgs e);
		private delegate void RunAutoConnectDelegate(IDeviceInfo deviceInfo, ref string id, ref System.Exception exeption, string ipAddress, int port);

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public FindPrinters()
		{
			InitializeComponent();

			ipAddressInput = new extendedIPAddress();
			ipAddressInput.Visible = false;
			Controls.Add(ipAddressInput);
			ipAddressInput.FieldChangedEvent += new Quabedor.IPAddressControl.FieldChangedEventHandler(ipAddressInput_FieldChangedEvent);

			PopulateScanParamsGrid();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("");
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FindPrinters));
			this.printersListView = new System.Windows.Forms.ListView();
			this.printerName = new System.Windows.Forms.ColumnHeader();
			this.ipAddress = new System.Windows.Forms.ColumnHeader();
			this.printerModel = new System.Windows.Forms.ColumnHeader();
			this.printerFirmware = new System.Windows.Forms.ColumnHeader();
			this.printerStatus = new System.Windows.Forms.ColumnHeader();
			this.okButton = new System.Windows.Forms.Button();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.label2 = new System.Windows.Forms.Label();
			this.firmwaresComboBox = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.modelsComboBox = new System.Windows.Forms.ComboBox();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.defaultButton = new System.Windows.Forms.Button();
			this.readcommunityTextBox = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.ultraGrid1 = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.scangridContextMenu = new System.Windows.Forms.ContextMenu();
			this.deleteMenuItem = new System.Windows.Forms.MenuItem();
			this.findnowButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.printerImageList = new System.Windows.Forms.ImageList( this.components );
			this.printerContextMenu = new System.Windows.Forms.ContextMenu();
			this.viewhomepageMenuItem = new System.Windows.Forms.MenuItem();
			this.findPictureBox = new System.Windows.Forms.PictureBox();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).BeginInit();
			this.SuspendLayout();
			// 
			// printersListView
			// 
			this.printersListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.printerName,
            this.ipAddress,
            this.printerModel,
            this.printerFirmware,
            this.printerStatus});
			this.printersListView.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.printersListView.FullRowSelect = true;
			this.printersListView.GridLines = true;
			this.printersListView.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1});
			this.printersListView.Location = new System.Drawing.Point( 0, 230 );
			this.printersListView.MultiSelect = false;
			this.printersListView.Name = "printersListView";
			this.printersListView.Size = new System.Drawing.Size( 696, 172 );
			this.printersListView.TabIndex = 0;
			this.printersListView.View = System.Windows.Forms.View.Details;
			this.printersListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler( this.printersListView_ColumnClick );
			this.printersListView.SelectedIndexChanged += new System.EventHandler( this.printersListView_SelectedIndexChanged );
			// 
			// printerName
			// 
			this.printerName.Text = "Name";
			this.printerName.Width = 129;
			// 
			// ipAddress
			// 
			this.ipAddress.Text = "IP Address";
			this.ipAddress.Width = 95;
			// 
			// printerModel
			// 
			this.printerModel.Text = "Printer Model";
			this.printerModel.Width = 111;
			// 
			// printerFirmware
			// 
			this.printerFirmware.Text = "Printer Firmware";
			this.printerFirmware.Width = 190;
			// 
			// printerStatus
			// 
			this.printerStatus.Text = "Status";
			this.printerStatus.Width = 152;
			// 
			// okButton
			// 
			this.okButton.Enabled = false;
			this.okButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.okButton.Location = new System.Drawing.Point( 604, 88 );
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size( 84, 24 );
			this.okButton.TabIndex = 2;
			this.okButton.Text = "OK";
			this.okButton.Click += new System.EventHandler( this.okButton_Click );
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add( this.tabPage1 );
			this.tabControl1.Controls.Add( this.tabPage2 );
			this.tabControl1.Location = new System.Drawing.Point( 8, 12 );
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size( 588, 208 );
			this.tabControl1.TabIndex = 3;
			this.tabControl1.TabIndexChanged += new System.EventHandler( this.tabControl1_TabIndexChanged );
			this.tabControl1.SelectedIndexChanged += new System.EventHandler( this.tabControl1_SelectedIndexChanged );
			// 
			// tabPage1
			// 
			this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
			this.tabPage1.Controls.Add( this.label2 );
			this.tabPage1.Controls.Add( this.firmwaresComboBox );
			this.tabPage1.Controls.Add( this.label1 );
			this.tabPage1.Controls.Add( this.modelsComboBox );
			this.tabPage1.Location = new System.Drawing.Point( 4, 22 );
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new System.Drawing.Size( 580, 182 );
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Printers";
			this.tabPage1.Click += new System.EventHandler( this.tabPage1_Click );
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point( 14, 50 );
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size( 97, 18 );
			this.label2.TabIndex = 3;
			this.label2.Text = "Printer Firmware:";
			// 
			// firmwaresComboBox
			// 
			this.firmwaresComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.firmwaresComboBox.Location = new System.Drawing.Point( 118, 49 );
			this.firmwaresComboBox.Name = "firmwaresComboBox";
			this.firmwaresComboBox.Size = new System.Drawing.Size( 199, 21 );
			this.firmwaresComboBox.Sorted = true;
			this.firmwaresComboBox.TabIndex = 2;
			this.firmwaresComboBox.SelectedIndexChanged += new System.EventHandler( this.firmwaresComboBox_SelectedIndexChanged );
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point( 14, 23 );
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size( 99, 18 );
			this.label1.TabIndex = 1;
			this.label1.Text = "Printer Model:";
			// 
			// modelsComboBox
			// 
			this.modelsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.modelsComboBox.Location = new System.Drawing.Point( 118, 21 );
			this.modelsComboBox.Name = "modelsComboBox";
			this.modelsComboBox.Size = new System.Drawing.Size( 199, 21 );
			this.modelsComboBox.Sorted = true;
			this.modelsComboBox.TabIndex = 0;
			// 
			// tabPage2
			// 
			this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
			this.tabPage2.Controls.Add( this.defaultButton );
			this.tabPage2.Controls.Add( this.readcommunityTextBox );
			this.tabPage2.Controls.Add( this.label3 );
			this.tabPage2.Controls.Add( this.ultraGrid1 );
			this.tabPage2.Location = new System.Drawing.Point( 4, 22 );
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Size = new System.Drawing.Size( 580, 182 );
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Advanced";
			// 
			// defaultButton
			// 
			this.defaultButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.defaultButton.Location = new System.Drawing.Point( 463, 149 );
			this.defaultButton.Name = "defaultButton";
			this.defaultButton.Size = new System.Drawing.Size( 99, 25 );
			this.defaultButton.TabIndex = 3;
			this.defaultButton.Text = "Use Default";
			this.defaultButton.Click += new System.EventHandler( this.defaultButton_Click );
			// 
			// readcommunityTextBox
			// 
			this.readcommunityTextBox.Location = new System.Drawing.Point( 165, 152 );
			this.readcommunityTextBox.Name = "readcommunityTextBox";
			this.readcommunityTextBox.Size = new System.Drawing.Size( 153, 20 );
			this.readcommunityTextBox.TabIndex = 2;
			this.readcommunityTextBox.Text = "";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point( 11, 155 );
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size( 149, 17 );
			this.label3.TabIndex = 1;
			this.label3.Text = "SNMP Read Community:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// ultraGrid1
			// 
			this.ultraGrid1.ContextMenu = this.scangridContextMenu;
			appearance1.BackColor = System.Drawing.SystemColors.Window;
			appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.ultraGrid1.DisplayLayout.Appearance = appearance1;
			this.ultraGrid1.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ultraGrid1.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance2.BorderColor = System.Drawing.SystemColors.Window;
			this.ultraGrid1.DisplayLayout.GroupByBox.Appearance = appearance2;
			appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ultraGrid1.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
			this.ultraGrid1.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance4.BackColor2 = System.Drawing.SystemColors.Control;
			appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ultraGrid1.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
			this.ultraGrid1.DisplayLayout.MaxColScrollRegions = 1;
			this.ultraGrid1.DisplayLayout.MaxRowScrollRegions = 1;
			appearance5.BackColor = System.Drawing.SystemColors.Window;
			appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ultraGrid1.DisplayLayout.Override.ActiveCellAppearance = appearance5;
			appearance6.BackColor = System.Drawing.SystemColors.Highlight;
			appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.ultraGrid1.DisplayLayout.Override.ActiveRowAppearance = appearance6;
			this.ultraGrid1.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.TemplateOnBottom;
			this.ultraGrid1.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
			this.ultraGrid1.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
			this.ultraGrid1.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
			this.ultraGrid1.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGrid1.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
			this.ultraGrid1.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.ultraGrid1.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance7.BackColor = System.Drawing.SystemColors.Window;
			this.ultraGrid1.DisplayLayout.Override.CardAreaAppearance = appearance7;
			appearance8.BorderColor = System.Drawing.Color.Silver;
			appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.ultraGrid1.DisplayLayout.Override.CellAppearance = appearance8;
			this.ultraGrid1.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.ultraGrid1.DisplayLayout.Override.CellPadding = 0;
			this.ultraGrid1.DisplayLayout.Override.ColumnSizingArea = Infragistics.Win.UltraWinGrid.ColumnSizingArea.EntireColumn;
			appearance9.BackColor = System.Drawing.SystemColors.Control;
			appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance9.BorderColor = System.Drawing.SystemColors.Window;
			this.ultraGrid1.DisplayLayout.Override.GroupByRowAppearance = appearance9;
			appearance10.TextHAlign = Infragistics.Win.HAlign.Left;
			appearance10.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
			this.ultraGrid1.DisplayLayout.Override.HeaderAppearance = appearance10;
			this.ultraGrid1.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
			this.ultraGrid1.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance11.BackColor = System.Drawing.SystemColors.Window;
			appearance11.BorderColor = System.Drawing.Color.Silver;
			this.ultraGrid1.DisplayLayout.Override.RowAppearance = appearance11;
			this.ultraGrid1.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
			this.ultraGrid1.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.ultraGrid1.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
			appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ultraGrid1.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
			this.ultraGrid1.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.ultraGrid1.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.ultraGrid1.Location = new System.Drawing.Point( 0, 0 );
			this.ultraGrid1.Name = "ultraGrid1";
			this.ultraGrid1.Size = new System.Drawing.Size( 578, 140 );
			this.ultraGrid1.TabIndex = 0;
			this.ultraGrid1.Text = "ultraGrid2";
			this.ultraGrid1.AfterColPosChanged += new Infragistics.Win.UltraWinGrid.AfterColPosChangedEventHandler( this.ultraGrid1_AfterColPosChanged );
			this.ultraGrid1.AfterRowUpdate += new Infragistics.Win.UltraWinGrid.RowEventHandler( this.ultraGrid1_AfterRowUpdate );
			this.ultraGrid1.BeforeRowUpdate += new Infragistics.Win.UltraWinGrid.CancelableRowEventHandler( this.ultraGrid1_BeforeRowUpdate );
			this.ultraGrid1.Leave += new System.EventHandler( this.ultraGrid1_Leave );
			this.ultraGrid1.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler( this.ultraGrid1_AfterCellUpdate );
			this.ultraGrid1.AfterColRegionSize += new Infragistics.Win.UltraWinGrid.ColScrollRegionEventHandler( this.ultraGrid1_AfterColRegionSize );
			this.ultraGrid1.AfterRowRegionSize += new Infragistics.Win.UltraWinGrid.RowScrollRegionEventHandler( this.ultraGrid1_AfterRowRegionSize );
			this.ultraGrid1.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler( this.ultraGrid1_InitializeLayout_1 );
			this.ultraGrid1.BeforeEnterEditMode += new System.ComponentModel.CancelEventHandler( this.ultraGrid1_BeforeEnterEditMode );
			this.ultraGrid1.BeforeCellDeactivate += new System.ComponentModel.CancelEventHandler( this.ultraGrid1_BeforeCellDeactivate );
			this.ultraGrid1.AfterRowResize += new Infragistics.Win.UltraWinGrid.RowEventHandler( this.ultraGrid1_AfterRowResize );
			this.ultraGrid1.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler( this.ultraGrid1_AfterRowInsert );
			this.ultraGrid1.AfterColRegionScroll += new Infragistics.Win.UltraWinGrid.ColScrollRegionEventHandler( this.ultraGrid1_AfterColRegionScroll );
			this.ultraGrid1.AfterRowRegionScroll += new Infragistics.Win.UltraWinGrid.RowScrollRegionEventHandler( this.ultraGrid1_AfterRowRegionScroll );
			// 
			// scangridContextMenu
			// 
			this.scangridContextMenu.MenuItems.AddRange( new System.Windows.Forms.MenuItem[] {
            this.deleteMenuItem} );
			this.scangridContextMenu.Popup += new System.EventHandler( this.scangridContextMenu_Popup );
			// 
			// deleteMenuItem
			// 
			this.deleteMenuItem.Index = 0;
			this.deleteMenuItem.Text = "Delete Row";
			this.deleteMenuItem.Click += new System.EventHandler( this.deleteMenuItem_Click );
			// 
			// findnowButton
			// 
			this.findnowButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.findnowButton.Location = new System.Drawing.Point( 604, 44 );
			this.findnowButton.Name = "findnowButton";
			this.findnowButton.Size = new System.Drawing.Size( 84, 24 );
			this.findnowButton.TabIndex = 4;
			this.findnowButton.Text = "Find Now";
			this.findnowButton.Click += new System.EventHandler( this.findnowButton_Click );
			// 
			// cancelButton
			// 
			this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancelButton.Location = new System.Drawing.Point( 604, 116 );
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size( 84, 24 );
			this.cancelButton.TabIndex = 7;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.Click += new System.EventHandler( this.cancelButton_Click );
			// 
			// printerImageList
			// 
			this.printerImageList.ImageSize = new System.Drawing.Size( 16, 16 );
			this.printerImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)( resources.GetObject( "printerImageList.ImageStream" ) ));
			this.printerImageList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// printerContextMenu
			// 
			this.printerContextMenu.MenuItems.AddRange( new System.Windows.Forms.MenuItem[] {
            this.viewhomepageMenuItem} );
			this.printerContextMenu.Popup += new System.EventHandler( this.printerContextMenu_Popup );
			// 
			// viewhomepageMenuItem
			// 
			this.viewhomepageMenuItem.Index = 0;
			this.viewhomepageMenuItem.Text = "View Printer Home Page";
			this.viewhomepageMenuItem.Click += new System.EventHandler( this.viewhomepageMenuItem_Click );
			// 
			// findPictureBox
			// 
			this.findPictureBox.Image = ((System.Drawing.Image)( resources.GetObject( "findPictureBox.Image" ) ));
			this.findPictureBox.Location = new System.Drawing.Point( 620, 160 );
			this.findPictureBox.Name = "findPictureBox";
			this.findPictureBox.Size = new System.Drawing.Size( 48, 48 );
			this.findPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.findPictureBox.TabIndex = 8;
			this.findPictureBox.TabStop = false;
			this.findPictureBox.Visible = false;
			// 
			// FindPrinters
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size( 5, 13 );
			this.ClientSize = new System.Drawing.Size( 696, 402 );
			this.ControlBox = false;
			this.Controls.Add( this.findPictureBox );
			this.Controls.Add( this.cancelButton );
			this.Controls.Add( this.findnowButton );
			this.Controls.Add( this.tabControl1 );
			this.Controls.Add( this.okButton );
			this.Controls.Add( this.printersListView );
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FindPrinters";
			this.ShowInTaskbar = false;
			this.Text = "Find Printers";
			this.Closing += new System.ComponentModel.CancelEventHandler( this.FindPrinters_Closing );
			this.SizeChanged += new System.EventHandler( this.FindPrinters_SizeChanged );
			this.Load += new System.EventHandler( this.FindPrinters_Load );
			this.tabControl1.ResumeLayout( false );
			this.tabPage1.ResumeLayout( false );
			this.tabPage2.ResumeLayout( false );
			((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).EndInit();
			this.ResumeLayout( false );

		}
		#endregion

		private void dataGrid1_Navigate(object sender, System.Windows.Forms.NavigateEventArgs ne)
		{
		
		}

		private void FindPrinters_Load(object sender, System.EventArgs e)
		{
			try
			{
				CenterToParent();

				Height = Height - printersListView.Height - 5;

				printersListView.Hide();

				modelsComboBox.Items.Add("Any model");
				modelsComboBox.Text = "Any model";

				foreach (Quabedor.DeviceInfoCollector.SupportedDevice device in Globals.SupportedDevices)
				{
					if (modelsComboBox.FindString(device.Model) == -1)
					{
						modelsComboBox.Items.Add(device.Model);
					}
				}

				firmwaresComboBox.Items.Add("Any supported firmware");
				firmwaresComboBox.Text = "Any firmware";

				foreach (Quabedor.DeviceInfoCollector.SupportedDevice device in Globals.SupportedDevices)
				{
					if (modelsComboBox.FindStringExact(device.Model) == -1)
					{
						modelsComboBox.Items.Add(device.Model);
					}

					foreach (Quabedor.DeviceInfoCollector.Firmware firmware in device.Firmwares)
					{
						if (firmwaresComboBox.FindStringExact(firmware.DeviceInfo.Firmware) == -1)
						{
							firmwaresComboBox.Items.Add(firmware.DeviceInfo.Firmware);
						}
					}
				}

                this._discoverer.SetSupportedDevices(Globals.SupportedDevices.GetAllInnerDevices());
                this._discoverer.OnDeviceFound += new DeviceFoundHandler(this.discoverer_OnDeviceFound);
                this._discoverer.OnAdditionalInfo +=new AddionalInfoHandler(_discoverer_OnAdditionalInfo);
                this._discoverer.DiscoveryCompleted +=new System.EventHandler(this.discoverer_DiscoveryCompleted);

				this.scanDataSet = new DataSet("test");
				this.scanDataSet.Tables.Add(dataTable);

				try
				{
					string strPath = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), "PrintSet");

					this.scanDataSet.ReadXml(strPath + "\\" + "scanparams.xml");
				}
				catch ( System.Exception )
				{
				}

				modelsComboBox.SelectedIndex = modelsComboBox.FindStringExact("Any model");
				firmwaresComboBox.SelectedIndex = firmwaresComboBox.FindStringExact("Any supported firmware");
				readcommunityTextBox.Text = "public";
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, "Could not load dialog (" + ex.Message + ")", "Error");
			}
		}

		private void findnowButton_Click(object sender, System.EventArgs e)
		{
			printersListView.SelectedItems.Clear();
			okButton.Enabled = false;

            if (this._discoverer != null)
            {
                this._discoverer.Cancel();
            }

			try
			{

				findPictureBox.Image = Quabedor.Shared.Images.Image.loadFileResourceStream("SearchAni.gif");
				findPictureBox.Visible = true;

				if ( !printersListView.Visible )
				{
					printersListView.Show();
					Height += 150;
				}

				printersListView.Items.Clear();

				{
					if (this.dataTable.Rows.Count == 0)
					{
						DataRow dr = this.dataTable.NewRow();

						dr["Enabled"] = true;
						dr["Description"] = "Local subnet";
						dr["ScanType"] = "0";
						dr["Broadcast"] = "255.255.255.255";

						this.dataTable.Rows.Add(dr);
					}

					foreach (DataRow dr in this.dataTable.Rows)
					{

						string boolStr = dr.ItemArray.GetValue(0).ToString();

						bool bool1 = true;
						if (boolStr == (bool1).ToString())
						{
							if (dr.ItemArray.GetValue(2).ToString() == "0")
							{
                                BroadcastEndpoint be = new BroadcastEndpoint(dr.ItemArray.GetValue(3).ToString(), this.readcommunityTextBox.Text);

                                this._discoverer.GetDevices(be);
							}
							else
							{
                                UnicastEndpointRange uer = new UnicastEndpointRange(dr.ItemArray.GetValue(4).ToString(), dr.ItemArray.GetValue(5).ToString(), this.readcommunityTextBox.Text);
                                this._discoverer.GetDevices(uer);
							}
						}
					}

					findnowButton.Enabled = false;

				}

            }
            catch (Exception ex)
            {
                MessageBox.Show("Could not start search (" + ex.Message + ").", "Error");
            }
        }

		private void listView1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		
		}

		private void okButton_Click(object sender, System.EventArgs e)
		{

			try
			{
				string strPath = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), "PrintSet");

				this.scanDataSet.WriteXml(strPath + "\\" + "scanparams.xml");
			}
			catch ( System.Exception )
			{
			}

			try
			{
				this.okButton.Enabled = false;
				this.findnowButton.Enabled = false;

				this.Cursor = Cursors.WaitCursor;

				if ( printersListView.SelectedItems.Count == 1 )
				{
					DeviceFoundInfo dfi = (DeviceFoundInfo) printersListView.SelectedItems[0].Tag;

					string firmwareName = "";
					string modelName = "";
					string port = "";

					for (int n = 0; n < dfi.Evaluations.Count; n++)
					{
						switch (dfi.Evaluations.Item(n).InfoType)
						{
							case InfoType.Model:
								modelName = dfi.Evaluations.Item(n).Message;
								break;
							case InfoType.Firmware:
								firmwareName =  dfi.Evaluations.Item(n).Message;
								break;
							case InfoType.Port:
								port = dfi.Evaluations.Item(n).Message;
								break;
						}
					}

					AsyncCallback acb = new AsyncCallback(CreateAliasCompleted);

					CreateAliasDelegate cliDel = new CreateAliasDelegate(GetAlias);

					IDeviceInfo di = null;

					IAsyncResult res = cliDel.BeginInvoke(firmwareName, modelName, ref di, acb, null);

					while (!res.IsCompleted)
					{
						System.Windows.Forms.Application.DoEvents();
						System.Threading.Thread.Sleep(100);

					}

					cliDel.EndInvoke(ref di,  res);

					if (this._discoverer == null)
					{
						return;
					}

					string devid = "";
					System.Exception ex = null;

					acb = new AsyncCallback(RunAutoConnectCompleted);

					RunAutoConnectDelegate runDel = new RunAutoConnectDelegate(RunAutoConnect);

					res = runDel.BeginInvoke(di, ref devid, ref ex, dfi.IpAddress, int.Parse(port), acb, null);

					while (!res.IsCompleted)
					{
						System.Windows.Forms.Application.DoEvents();
						System.Threading.Thread.Sleep(100);

					}

					runDel.EndInvoke(ref devid, ref ex,  res);

					if (this._discoverer == null)
					{
						return;
					}

					if (ex != null)
					{
						System.Windows.Forms.MessageBox.Show("The printer is not responding", "Error");
						return;
					}

					bool managedDevice = false;

					foreach (string sig in Quabedor.AddPrinterWizard.Globals.Signatures)
					{
						if (devid == sig)
						{
							string str = "This printer is already managed by PrintSet.\nWould you like to connect to it using the new connection parameters?";

							DialogResult dr = System.Windows.Forms.MessageBox.Show(str, "Printer already managed by PrintSet", MessageBoxButtons.YesNo);

							if (dr == DialogResult.Yes)
							{
								managedDevice = true;

							}
							else
							{
								return;
							}
						}
					}

					Quabedor.Shared.NetworkInfo ni = new Quabedor.Shared.NetworkInfo(dfi.IpAddress, int.Parse(port));

					Quabedor.AddPrinterWizard.Globals.SelectedPrinter = new SelectedPrinterInfo();

					Quabedor.AddPrinterWizard.Globals.SelectedPrinter.DeviceInfo = di;

					Quabedor.AddPrinterWizard.Globals.SelectedPrinter.ConnectionInfo = ni;

					Quabedor.AddPrinterWizard.Globals.SelectedPrinter.ManagedDevice = managedDevice;

					Quabedor.AddPrinterWizard.Globals.SelectedPrinter.Signature = devid;

					Quabedor.AddPrinterWizard.Globals.SelectedPrinter.NetworkName = printersListView.SelectedItems[0].SubItems[0].Text;
				}

                this._discoverer.Dispose();
                this._discoverer = null;

				Tag = "1";
				Visible = false;
			}
			catch (Exception)
			{
				System.Windows.Forms.MessageBox.Show("Could not add printer.", "Error");
			}
			finally
			{
				findnowButton.Enabled = true;
				this.Cursor = Cursors.Default;
			}
		}

		private IDeviceInfo GetAlias(string firmware, string model, ref IDeviceInfo deviceInfo)
		{
			deviceInfo = Quabedor.DeviceInfoCollector.AliasFactory.CreateAlias(firmware, model, Globals.SupportedDevices);

			return deviceInfo;
		}

		private void CreateAliasCompleted(IAsyncResult ar)
		{
		}

		private void RunAutoConnectCompleted(IAsyncResult ar)
		{
		}

		private void RunAutoConnect(IDeviceInfo deviceInfo, ref string id, ref System.Exception exeption, string ipAddress, int port)
		{
			if (deviceInfo is Quabedor.Shared.Identification.IIdentification)
			{
				Quabedor.Shared.Identification.IIdentification di = deviceInfo as Quabedor.Shared.Identification.IIdentification;
				Quabedor.NetworkAutoConnect.AutoConnect autoConnect = new Quabedor.NetworkAutoConnect.AutoConnect(ipAddress, port);

				Quabedor.Shared.Identification.IdentificationQuerySet iqs = di.QuerySet;

				try
				{
					autoConnect.SendQuery(iqs.IdQuery);
					id = iqs.IdQuery.Value;
				}
				catch (Exception e)
				{
					exeption = e;
					id = "";
				}


			}
		}

		private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (tabControl1.SelectedIndex == 0)
			{
				ipAddressInput.Visible = false;
			}
		}

		private void PopulateScanParamsGrid()
		{

			string[] columns = new string[6];

			columns[0] = "Enabled";
			columns[1] = "Description";
			columns[2] = "Scan Type";
			columns[3] = "Broadcast";
			columns[4] = "IP Range (from)";
			columns[5] = "IP Range (to)";


			dataTable = new DataTable("ScanParameters");
			DataColumn dtCol;

			dtCol = new DataColumn("Enabled", System.Type.GetType("System.Boolean"));
			dtCol.Caption = columns[0];
			dataTable.Columns.Add(dtCol);

			dtCol = new DataColumn("Description", System.Type.GetType("System.String"));
			dtCol.Caption = columns[1];
			dtCol.MaxLength = 45;
			dataTable.Columns.Add(dtCol);

			dtCol = new DataColumn("ScanType", System.Type.GetType("System.String"));
			dtCol.Caption = columns[2];
			dataTable.Columns.Add(dtCol);

			dtCol = new DataColumn("Broadcast", System.Type.GetType("System.String"));
			dtCol.Caption = columns[3];
			dtCol.MaxLength = 55;
			dataTable.Columns.Add(dtCol);

			dtCol = new DataColumn("IPRangeFrom", System.Type.GetType("System.String"));
			dtCol.Caption = columns[4];
			dtCol.MaxLength = 15;
			dataTable.Columns.Add(dtCol);

			dtCol = new DataColumn("IPRangeTo", System.Type.GetType("System.String"));
			dtCol.Caption = columns[5];
			dtCol.MaxLength = 15;
			dataTable.Columns.Add(dtCol);



			ultraGrid1.DataSource = dataTable;

			Infragistics.Win.ValueList vl = new Infragistics.Win.ValueList();

			vl.ValueListItems.Add(0, "Broadcast");
			vl.ValueListItems.Add(1, "IP Range Scan");
			ultraGrid1.DisplayLayout.Bands[0].Columns["ScanType"].ValueList = vl;

			ultraGrid1.DisplayLayout.Bands[0].Columns["Enabled"].Width = 44;
			ultraGrid1.DisplayLayout.Bands[0].Columns["Description"].Width = 94;
			ultraGrid1.DisplayLayout.Bands[0].Columns["ScanType"].Width = 95;
			ultraGrid1.DisplayLayout.Bands[0].Columns["ScanType"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
			ultraGrid1.DisplayLayout.Bands[0].Columns["Broadcast"].Width = 108;
			ultraGrid1.DisplayLayout.Bands[0].Columns["Broadcast"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Edit;
			ultraGrid1.DisplayLayout.Bands[0].Columns["IPRangeFrom"].Width = 108;
			ultraGrid1.DisplayLayout.Bands[0].Columns["IPRangeFrom"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Edit;
			ultraGrid1.DisplayLayout.Bands[0].Columns["IPRangeTo"].Width = 108;
			ultraGrid1.DisplayLayout.Bands[0].Columns["IPRangeTo"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Edit;

		}


		#region EventHandlers

		// Thread safe delegates

		private void discoverer_OnDeviceFound(object sender, DeviceFoundEventArgs e)
		{
			// Switch-a-roo to foreground GUI thread if need be
			if (this.InvokeRequired)
			{
				DeviceFoundDelegate del = new DeviceFoundDelegate(DeviceFound);
				this.Invoke(del, new object[] { sender, e });
				return;
			}

			DeviceFound(sender, e);
		}

		private void discoverer_DiscoveryCompleted(object sender, EventArgs e)
		{
			findnowButton.Enabled = true;

            // Build an icon to indicate that discovery has completed

            Quabedor.Shared.Images.MultiIcon mi = new Quabedor.Shared.Images.MultiIcon("SearchFinished");

            System.Drawing.Icon i = mi.buildIcon(2);

            findPictureBox.Image = i.ToBitmap();
        }

        // End of thread safe delegates
        
		private void DeviceFound(object sender, DeviceFoundEventArgs e)
		{
			string modelName = "";
			string firmwareName = "";

			try
			{

				if( modelsComboBox.SelectedIndex >= 0 && (string) modelsComboBox.SelectedItem != "Any model" )
				{
					if ( e.DeviceInfo.Device.Model != (string) modelsComboBox.SelectedItem )
					{
						return;
					}
                }

                if (firmwaresComboBox.SelectedIndex >= 0 && (string) firmwaresComboBox.SelectedItem != "Any supported firmware")
				{
					if ( e.DeviceInfo.Device.Firmware != (string) firmwaresComboBox.SelectedItem )
					{
						return;
					}
                }

				ListViewItem li;

				if (e.DeviceInfo.Device != null)
				{
					for ( int n = 0; n < e.DeviceInfo.Evaluations.Count; n++ )
					{
						switch(e.DeviceInfo.Evaluations.Item(n).InfoType)
						{
							case InfoType.Model:
								modelName = e.DeviceInfo.Evaluations.Item(n).Message;
								break;
							case InfoType.Firmware:
								firmwareName = e.DeviceInfo.Evaluations.Item(n).Message;
								break;
						}
					}

					ListViewItem lvi = new ListViewItem("wait...", 0);

					lvi.SubItems.Add(e.DeviceInfo.IpAddress);
					lvi.SubItems.Add(modelName);
					lvi.SubItems.Add(firmwareName);
					lvi.SubItems.Add("");
                    lvi.Tag = e.DeviceInfo;

					li = printersListView.Items.Add(lvi);
				}
				else
				{
					li = printersListView.Items.Add("wait...");

					li.SubItems.Add(e.DeviceInfo.IpAddress);
					li.SubItems.Add("Unknown");
					li.SubItems.Add("Unknown");
					li.SubItems.Add("");
					li.Tag = e.DeviceInfo;
				}
			}
			catch (Exception)
			{
			}
		}

		private void _discoverer_OnAdditionalInfo(object sender, AdditionalInfoEventArgs e)
		{
			// Switch-a-roo to foreground GUI thread if need be

			if (this.InvokeRequired)
			{
				AdditionalInfoDelegate del = new AdditionalInfoDelegate(AdditionalInfo);
				this.Invoke(del, new object[] { sender, e });
				return;
			}

			AdditionalInfo(sender, e);
		}

		private void AdditionalInfo(object sender, AdditionalInfoEventArgs e)
		{
			try
			{
				if(e.InfoType == InfoType.Name)
				{

					foreach(ListViewItem li in printersListView.Items)
					{
						if(e.Device.IpAddress == li.SubItems[1].Text)
						{
							if(e.Message == "")
							{
								li.SubItems[0].Text ="<No name>";
							}
							else
							{
								li.SubItems[0].Text = e.Message;
							}
						}
					}
				}
				else if(e.InfoType == InfoType.Status)
				{
					foreach(ListViewItem li in printersListView.Items)
					{
						if(e.Device.IpAddress == li.SubItems[1].Text)
						{
							li.SubItems[4].Text = e.Message;
						}
					}
				}
			}
			catch(Exception)
			{
			}
		}
		#endregion

		private void FindPrinters_SizeChanged(object sender, System.EventArgs e)
		{
			printersListView.Height = Height - tabControl1.Top - tabControl1.Height - 40;
		}




		private void ultraGrid1_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
		}

		#region ultragridBrokenCode
		private void ultraGrid1_BeforeEnterEditMode(object sender, System.ComponentModel.CancelEventArgs e)
		{
			Infragistics.Win.UltraWinGrid.UltraGridCell cell = ultraGrid1.ActiveCell;

			if ( cell == null )
			{
				return;
			}

			if ( cell.Column.Key == "Broadcast" || cell.Column.Key == "IPRangeFrom" || cell.Column.Key == "IPRangeTo" )
			{
				Infragistics.Win.UltraWinGrid.UltraGridRow row = ultraGrid1.ActiveRow;

				if ( row.Cells["ScanType"].Value.ToString() == "0" )
				{
					if ( cell.Column.Key == "IPRangeFrom" || cell.Column.Key == "IPRangeTo" )
					{
						e.Cancel = true;
						return;
					}
				}
				else
				{
					if ( cell.Column.Key == "Broadcast" )
					{
						if ( ultraGrid1.ActiveCell != null )
						{
							ultraGrid1.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
						}
					
						e.Cancel = true;
						return;
					}
				}

				Infragistics.Win.UltraWinGrid.CellUIElement element;

				element = (Infragistics.Win.UltraWinGrid.CellUIElement)cell.GetUIElement(ultraGrid1.ActiveRowScrollRegion, ultraGrid1.ActiveColScrollRegion);

				if ( element == null )
					return;

				int x, y;

				x = element.RectInsideBorders.Location.X +  ultraGrid1.Location.X + tabControl1.ClientRectangle.Location.X	+ tabControl1.Left + tabControl1.Padding.X - 1;
				y = element.RectInsideBorders.Location.Y +  ultraGrid1.Location.Y + tabControl1.ClientRectangle.Location.Y	+ tabControl1.ItemSize.Height + tabControl1.Top + tabControl1.Padding.Y + 1;

				ipAddressInput.SetBounds(x, y, 108, 20);
				ipAddressInput.Text = cell.Value.ToString();
				ipAddressInput.Visible = true;
				ipAddressInput.Focus();
				ipAddressInput.BringToFront();

				e.Cancel = true;
			}
		}

		private void HideEditControls()
		{
			ipAddressInput.Visible = false;
		}

		private void ultraGrid1_BeforeCellDeactivate(object sender, System.ComponentModel.CancelEventArgs e)
		{
			HideEditControls();
		}

		private void ultraGrid1_AfterColPosChanged(object sender, Infragistics.Win.UltraWinGrid.AfterColPosChangedEventArgs e)
		{
			HideEditControls();
		}

		private void ultraGrid1_AfterColRegionScroll(object sender, Infragistics.Win.UltraWinGrid.ColScrollRegionEventArgs e)
		{
			HideEditControls();
		}

		private void ultraGrid1_AfterColRegionSize(object sender, Infragistics.Win.UltraWinGrid.ColScrollRegionEventArgs e)
		{
			HideEditControls();
		}

		private void ultraGrid1_AfterRowRegionSize(object sender, Infragistics.Win.UltraWinGrid.RowScrollRegionEventArgs e)
		{
			HideEditControls();
		}

		private void ultraGrid1_AfterRowRegionScroll(object sender, Infragistics.Win.UltraWinGrid.RowScrollRegionEventArgs e)
		{
			HideEditControls();
		}

		private void ultraGrid1_AfterRowResize(object sender, Infragistics.Win.UltraWinGrid.RowEventArgs e)
		{
			HideEditControls();
		}
		#endregion

		private void button3_Click(object sender, System.EventArgs e)
		{
		}

		internal class extendedIPAddress : Quabedor.IPAddressControl.IPAddressControl
		{
			public override bool PreProcessMessage(ref System.Windows.Forms.Message msg)
			{
				if ( msg.Msg == 0x0100 )
				{
					if( msg.WParam.ToInt32() == (int)System.Windows.Forms.Keys.Tab )
					{
						Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid1 = ((FindPrinters)this.Parent).ultraGrid1;

						ultraGrid1.Focus();

						if ((System.Windows.Forms.Control.ModifierKeys&System.Windows.Forms.Keys.Shift) > 0)
						{
							ultraGrid1.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.PrevCellByTab);
						}
						else
						{
							ultraGrid1.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.NextCellByTab);
						}
						return true;
					}
				}

				return false;
			}
		}

		private void ipAddressInput_FieldChangedEvent(object sender, Quabedor.IPAddressControl.FieldChangedEventArgs field)
		{

			if ( ultraGrid1.ActiveCell == null)
			{
				return;
			}

			if (ipAddressInput.Visible == true)
			{
				ultraGrid1.ActiveCell.Value = ipAddressInput.Text;
			}
		}

		private void tabControl1_TabIndexChanged(object sender, System.EventArgs e)
		{
		
		}

		private void cancelButton_Click(object sender, System.EventArgs e)
		{
            this._discoverer.OnDeviceFound -= new DeviceFoundHandler(this.discoverer_OnDeviceFound);
            this._discoverer.OnAdditionalInfo -= new AddionalInfoHandler(_discoverer_OnAdditionalInfo);
            this._discoverer.DiscoveryCompleted -= new EventHandler(this.discoverer_DiscoveryCompleted);

            this._discoverer.Dispose();
            this._discoverer = null;

            Tag = "0";
			Visible = false;
		}

		private void printersListView_SelectedIndexChanged(object sender, System.EventArgs e)
		{

			if (printersListView.SelectedItems.Count == 0)
			{
				okButton.Enabled = false;
				return;
			}

			okButton.Enabled = true;

		}

		private void ultraGrid1_AfterCellUpdate(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{

			if (e.Cell.Column.Index == 2)
			{

				Infragistics.Win.UltraWinGrid.UltraGridRow row = ultraGrid1.ActiveRow;

				if ( e.Cell.Value.ToString() == "0")
				{
					row.Cells["IPRangeFrom"].Value = "";
					row.Cells["IPRangeTo"].Value = "";
				}
				else
				{
					row.Cells["Broadcast"].Value = "";
				}	
			}
		}

		private void scangridContextMenu_Popup(object sender, System.EventArgs e)
		{
		
		}

		private void deleteMenuItem_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.ultraGrid1.ActiveRow.Delete(true);
			}
			catch ( System.Exception )
			{
			}
		}

		private void ultraGrid1_AfterRowInsert(object sender, Infragistics.Win.UltraWinGrid.RowEventArgs e)
		{
			e.Row.Cells["ScanType"].Value = 0;

		}

		private void firmwaresComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		}

		private void ultraGrid1_AfterRowUpdate(object sender, Infragistics.Win.UltraWinGrid.RowEventArgs e)
		{

		}

		private void ultraGrid1_BeforeRowUpdate(object sender, Infragistics.Win.UltraWinGrid.CancelableRowEventArgs e)
		{

		}


		private void ultraGrid1_Leave(object sender, System.EventArgs e)
		{

		}

		private void defaultButton_Click(object sender, System.EventArgs e)
		{
			readcommunityTextBox.Text = "public";

			dataTable.Clear();

			DataRow dr = dataTable.NewRow();

			dr["Enabled"] = true;
			dr["Description"] = "Local subnet";
			dr["ScanType"] = "0";
			dr["Broadcast"] = "255.255.255.255";

			dataTable.Rows.Add(dr);

		}

		private void printerContextMenu_Popup(object sender, System.EventArgs e)
		{
		}

		private void viewhomepageMenuItem_Click(object sender, System.EventArgs e)
		{
		}

		private void FindPrinters_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{

			if (this._discoverer != null)
			{
				this._discoverer.OnDeviceFound -= new DeviceFoundHandler(this.discoverer_OnDeviceFound);
                this._discoverer.OnAdditionalInfo -= new AddionalInfoHandler(_discoverer_OnAdditionalInfo);

				this._discoverer.Dispose();
			}

		}

		private void printersListView_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			// Set the ListViewItemSorter property to a new ListViewItemComparer
			// object. Setting this property immediately sorts the 
			// ListView using the ListViewItemComparer object.
			this.printersListView.ListViewItemSorter = new ListViewItemComparer(e.Column);
			this.printersListView.Sort();
		}

		private void ultraGrid1_InitializeLayout_1(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
		
		}

		private void tabPage1_Click(object sender, System.EventArgs e)
		{
		
		}
	}
}
