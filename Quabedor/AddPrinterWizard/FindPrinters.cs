/*
 * Runs a dialog that searches the network for supported printers and passes the chosen one to the
 * rest of the wizard. An editable grid holds scan rows (IPv4 or IPv6 broadcast, or an address
 * range), stored in a DataTable that Load fills from an XML file under the user's application data
 * folder and OK writes back. Find Now turns each enabled row into an endpoint for the one
 * DeviceDiscoverer, whose events are marshalled to the UI thread to add result rows and later fill
 * in name and status by IP address. OK identifies the selected printer on a background delegate
 * while pumping messages, then stores it in Globals.SelectedPrinter and ends the dialog with Tag
 * "1"; Cancel disposes the discoverer and sets Tag "0". Address cells are edited through overlay
 * controls placed over the grid cell, which are hidden whenever the grid scrolls, resizes or
 * changes cell.
 */
using System;
using System.Data;
using System.IO;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid;

using Quabedor.Discovery;
using Quabedor.DeviceInfoCollector;
using Quabedor.IPAddressControl;
using Quabedor.NetworkAutoConnect;
using Quabedor.Shared;
using Quabedor.Shared.Help;
using Quabedor.Shared.Images;
using Quabedor.Shared.IPv6;

namespace Quabedor.AddPrinterWizard
{
	public class FindPrinters : Form
	{
		/// <summary>
		/// Created with the form and shared by every search; OK and Cancel dispose it and set it to
		/// null, which is the signal the wait loops in okButton_Click check after pumping messages.
		/// </summary>
		private Quabedor.Discovery.DeviceDiscoverer _discoverer = new DeviceDiscoverer();
		/// <summary>
		/// Bound to ultraGrid1 and wrapped by scanDataSet, so grid edits, the defaults and the
		/// saved XML all go through this one table.
		/// </summary>
		private DataTable dataTable;
		private DataSet  scanDataSet;
		private ColumnHeader printerName;
		private ColumnHeader ipAddress;
		private ColumnHeader printerModel;
		private ColumnHeader printerFirmware;
		private TabControl tabControl1;
		private TabPage tabPage1;
		private TabPage tabPage2;
		private Label label1;
		private Label label2;
		private Button okButton;
		private ListView printersListView;
		private ColumnHeader printerStatus;
		private UltraGrid ultraGrid1;
		private ComboBox modelsComboBox;
		private ComboBox firmwaresComboBox;
		private System.ComponentModel.IContainer components;
		private Button cancelButton;
		private Button findnowButton;
		private ContextMenu scangridContextMenu;
		private MenuItem deleteMenuItem;
		private Label label3;
		private TextBox readcommunityTextBox;
		private Button defaultButton;
		private ImageList printerImageList;
		private ContextMenu printerContextMenu;
		private MenuItem viewhomepageMenuItem;
		/// <summary>
		/// These integer values are stored as strings in the ScanType column and so in the saved
		/// XML; renumbering them would change how existing saved rows are read.
		/// </summary>
		private enum ScanType : int { BROADCAST = 0, BROADCASTIPV6 = 1, IPRANGE = 2, IPRANGEIPV6 = 3 };
		private PictureBox findPictureBox;
		/// <summary>
		/// Overlay editor for IPv4 cells; it belongs to the form, not the grid, so its bounds are
		/// given in form coordinates.
		/// </summary>
		internal extendedIPAddress ipAddressInput;
		/// <summary>
		/// Overlay editor for IPv6 cells, checked on Leave against
		/// IPV6Address.ValidAddressWithoutPrefix.
		/// </summary>
		private TextBox IPv6TextBox = new TextBox();
		private ErrorProvider errorProvider1;
		/// <summary>
		/// Text the IPv6 box held when it got focus; Escape restores it while a validation error is
		/// shown.
		/// </summary>
		private string _ipv6Address;
		private Button helpButton;
		/// <summary>
		/// Computed once in the constructor; it decides whether the IPv6 scan types and the IPv6
		/// default row are offered.
		/// </summary>
		private bool _ipv6Enabled;

		public FindPrinters()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// The overlay editors start hidden and are shown only by
			// ultraGrid1_BeforeEnterEditMode over the cell being edited.
			ipAddressInput = new extendedIPAddress();
			ipAddressInput.Visible = false;
			IPv6TextBox.Visible = false;

            this.Controls.Add(ipAddressInput);
            this.Controls.Add(IPv6TextBox);
			
			ipAddressInput.FieldChangedEvent += new IPAddressControl.FieldChangedEventHandler(ipAddressInput_FieldChangedEvent);
			IPv6TextBox.Leave += new EventHandler(IPv6TextBox_Leave);
			IPv6TextBox.GotFocus += new EventHandler(IPv6TextBox_GotFocus);

			// Must run before PopulateScanParamsGrid, which reads _ipv6Enabled to build the
			// scan-type list.
			_ipv6Enabled = IPv6Enabled();

			// Creates dataTable here, before Load, because Load adds it to scanDataSet and reads
			// the saved rows into it.
			PopulateScanParamsGrid();
		}

		#region Methods

		/// <summary>
		/// IP address control that hands Tab and Shift+Tab back to the grid, so keyboard navigation
		/// leaves the overlay for the next or previous cell instead of the form's next control.
		/// </summary>
		internal class extendedIPAddress : IPAddressControl.IPAddressControl
		{
			public override bool PreProcessMessage(ref Message msg)
			{
				// Only this message code is inspected; any other message, or a key other than Tab,
				// returns false and is processed normally.
				if (msg.Msg == 0x100)
				{
					if (msg.WParam.ToInt32() == (int)Keys.Tab)
					{
						// Assumes the control's parent is a FindPrinters, which holds because the
						// constructor adds it to this form's Controls.
						UltraGrid ug1grid = ((FindPrinters)base.Parent).ultraGrid1;
						ug1grid.Focus();

						// Move to the proper cell, based upon the state of the Shift key
						if ((Control.ModifierKeys & Keys.Shift) != 0)
							ug1grid.PerformAction(UltraGridAction.PrevCellByTab);
						else
							ug1grid.PerformAction(UltraGridAction.NextCellByTab);

						// True marks the Tab as handled, so the control does not move focus on its
						// own after the grid has taken it.
						return true;
					}
				}
				return false;
			}
		}
		
		/// <summary>
		/// Cleans up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only the designer container is disposed here; the overlay editors are in Controls
			// and the discoverer is disposed by OK, Cancel or Closing.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FindPrinters));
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
            this.printerImageList = new System.Windows.Forms.ImageList(this.components);
            this.printerContextMenu = new System.Windows.Forms.ContextMenu();
            this.viewhomepageMenuItem = new System.Windows.Forms.MenuItem();
            this.findPictureBox = new System.Windows.Forms.PictureBox();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.helpButton = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.findPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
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
            new System.Windows.Forms.ListViewItem("")});
            this.printersListView.Location = new System.Drawing.Point(0, 230);
            this.printersListView.MultiSelect = false;
            this.printersListView.Name = "printersListView";
            this.printersListView.Size = new System.Drawing.Size(696, 172);
            this.printersListView.TabIndex = 0;
            this.printersListView.UseCompatibleStateImageBehavior = false;
            this.printersListView.View = System.Windows.Forms.View.Details;
            this.printersListView.SelectedIndexChanged += new System.EventHandler(this.printersListView_SelectedIndexChanged);
            this.printersListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.printersListView_ColumnClick);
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
            this.okButton.Location = new System.Drawing.Point(602, 61);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(84, 24);
            this.okButton.TabIndex = 2;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(8, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(588, 208);
            this.tabControl1.TabIndex = 3;
            this.tabControl1.TabIndexChanged += new System.EventHandler(this.tabControl1_TabIndexChanged);
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.firmwaresComboBox);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.modelsComboBox);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(580, 182);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Printers";
            this.tabPage1.Click += new System.EventHandler(this.tabPage1_Click);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(14, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(97, 18);
            this.label2.TabIndex = 3;
            this.label2.Text = "Printer Firmware:";
            // 
            // firmwaresComboBox
            // 
            this.firmwaresComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.firmwaresComboBox.Location = new System.Drawing.Point(118, 49);
            this.firmwaresComboBox.Name = "firmwaresComboBox";
            this.firmwaresComboBox.Size = new System.Drawing.Size(199, 21);
            this.firmwaresComboBox.Sorted = true;
            this.firmwaresComboBox.TabIndex = 2;
            this.firmwaresComboBox.SelectedIndexChanged += new System.EventHandler(this.firmwaresComboBox_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(14, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(99, 18);
            this.label1.TabIndex = 1;
            this.label1.Text = "Printer Model:";
            // 
            // modelsComboBox
            // 
            this.modelsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.modelsComboBox.Location = new System.Drawing.Point(118, 21);
            this.modelsComboBox.Name = "modelsComboBox";
            this.modelsComboBox.Size = new System.Drawing.Size(199, 21);
            this.modelsComboBox.Sorted = true;
            this.modelsComboBox.TabIndex = 0;
            this.modelsComboBox.SelectedIndexChanged += new System.EventHandler(this.modelsComboBox_SelectedIndexChanged);
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage2.Controls.Add(this.defaultButton);
            this.tabPage2.Controls.Add(this.readcommunityTextBox);
            this.tabPage2.Controls.Add(this.label3);
            this.tabPage2.Controls.Add(this.ultraGrid1);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(580, 182);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Advanced";
            // 
            // defaultButton
            // 
            this.defaultButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.defaultButton.Location = new System.Drawing.Point(463, 149);
            this.defaultButton.Name = "defaultButton";
            this.defaultButton.Size = new System.Drawing.Size(99, 25);
            this.defaultButton.TabIndex = 3;
            this.defaultButton.Text = "Use Default";
            this.defaultButton.Click += new System.EventHandler(this.defaultButton_Click);
            // 
            // readcommunityTextBox
            // 
            this.readcommunityTextBox.Location = new System.Drawing.Point(165, 152);
            this.readcommunityTextBox.Name = "readcommunityTextBox";
            this.readcommunityTextBox.Size = new System.Drawing.Size(153, 20);
            this.readcommunityTextBox.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(11, 155);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(149, 17);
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
            appearance13.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraGrid1.DisplayLayout.GroupByBox.BandLabelAppearance = appearance13;
            this.ultraGrid1.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance14.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance14.BackColor2 = System.Drawing.SystemColors.Control;
            appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance14.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraGrid1.DisplayLayout.GroupByBox.PromptAppearance = appearance14;
            this.ultraGrid1.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraGrid1.DisplayLayout.MaxRowScrollRegions = 1;
            appearance3.BackColor = System.Drawing.SystemColors.Window;
            appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraGrid1.DisplayLayout.Override.ActiveCellAppearance = appearance3;
            appearance4.BackColor = System.Drawing.SystemColors.Highlight;
            appearance4.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ultraGrid1.DisplayLayout.Override.ActiveRowAppearance = appearance4;
            this.ultraGrid1.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowOnTop;
            this.ultraGrid1.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.ultraGrid1.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.ultraGrid1.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGrid1.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid1.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGrid1.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraGrid1.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            this.ultraGrid1.DisplayLayout.Override.CardAreaAppearance = appearance5;
            appearance6.BorderColor = System.Drawing.Color.Silver;
            appearance6.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ultraGrid1.DisplayLayout.Override.CellAppearance = appearance6;
            this.ultraGrid1.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ultraGrid1.DisplayLayout.Override.CellPadding = 0;
            this.ultraGrid1.DisplayLayout.Override.ColumnSizingArea = Infragistics.Win.UltraWinGrid.ColumnSizingArea.EntireColumn;
            appearance7.BackColor = System.Drawing.SystemColors.Control;
            appearance7.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance7.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance7.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraGrid1.DisplayLayout.Override.GroupByRowAppearance = appearance7;
            appearance8.TextHAlignAsString = "Left";
            appearance8.ThemedElementAlpha = Infragistics.Win.Alpha.Opaque;
            this.ultraGrid1.DisplayLayout.Override.HeaderAppearance = appearance8;
            this.ultraGrid1.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.ultraGrid1.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance9.BackColor = System.Drawing.SystemColors.Window;
            appearance9.BorderColor = System.Drawing.Color.Silver;
            this.ultraGrid1.DisplayLayout.Override.RowAppearance = appearance9;
            this.ultraGrid1.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGrid1.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ultraGrid1.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance10.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ultraGrid1.DisplayLayout.Override.TemplateAddRowAppearance = appearance10;
            this.ultraGrid1.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraGrid1.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraGrid1.Location = new System.Drawing.Point(0, 0);
            this.ultraGrid1.Name = "ultraGrid1";
            this.ultraGrid1.Size = new System.Drawing.Size(578, 140);
            this.ultraGrid1.TabIndex = 0;
            this.ultraGrid1.Text = "ultraGrid2";
            this.ultraGrid1.BeforeRowUpdate += new Infragistics.Win.UltraWinGrid.CancelableRowEventHandler(this.ultraGrid1_BeforeRowUpdate);
            this.ultraGrid1.BeforeEnterEditMode += new System.ComponentModel.CancelEventHandler(this.ultraGrid1_BeforeEnterEditMode);
            this.ultraGrid1.AfterRowResize += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.ultraGrid1_AfterRowResize);
            this.ultraGrid1.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ultraGrid1_InitializeLayout_1);
            this.ultraGrid1.AfterColRegionSize += new Infragistics.Win.UltraWinGrid.ColScrollRegionEventHandler(this.ultraGrid1_AfterColRegionSize);
            this.ultraGrid1.AfterColPosChanged += new Infragistics.Win.UltraWinGrid.AfterColPosChangedEventHandler(this.ultraGrid1_AfterColPosChanged);
            this.ultraGrid1.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.ultraGrid1_AfterRowInsert);
            this.ultraGrid1.BeforeCellDeactivate += new System.ComponentModel.CancelEventHandler(this.ultraGrid1_BeforeCellDeactivate);
            this.ultraGrid1.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ultraGrid1_AfterCellUpdate);
            this.ultraGrid1.AfterRowUpdate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.ultraGrid1_AfterRowUpdate);
            this.ultraGrid1.AfterRowRegionSize += new Infragistics.Win.UltraWinGrid.RowScrollRegionEventHandler(this.ultraGrid1_AfterRowRegionSize);
            this.ultraGrid1.AfterRowRegionScroll += new Infragistics.Win.UltraWinGrid.RowScrollRegionEventHandler(this.ultraGrid1_AfterRowRegionScroll);
            this.ultraGrid1.AfterColRegionScroll += new Infragistics.Win.UltraWinGrid.ColScrollRegionEventHandler(this.ultraGrid1_AfterColRegionScroll);
            this.ultraGrid1.Leave += new System.EventHandler(this.ultraGrid1_Leave);
            // 
            // scangridContextMenu
            // 
            this.scangridContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.deleteMenuItem});
            this.scangridContextMenu.Popup += new System.EventHandler(this.scangridContextMenu_Popup);
            // 
            // deleteMenuItem
            // 
            this.deleteMenuItem.Index = 0;
            this.deleteMenuItem.Text = "Delete Row";
            this.deleteMenuItem.Click += new System.EventHandler(this.deleteMenuItem_Click);
            // 
            // findnowButton
            // 
            this.findnowButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.findnowButton.Location = new System.Drawing.Point(602, 33);
            this.findnowButton.Name = "findnowButton";
            this.findnowButton.Size = new System.Drawing.Size(84, 24);
            this.findnowButton.TabIndex = 4;
            this.findnowButton.Text = "Find Now";
            this.findnowButton.Click += new System.EventHandler(this.findnowButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cancelButton.Location = new System.Drawing.Point(602, 89);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(84, 24);
            this.cancelButton.TabIndex = 7;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // printerImageList
            // 
            this.printerImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("printerImageList.ImageStream")));
            this.printerImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.printerImageList.Images.SetKeyName(0, "");
            this.printerImageList.Images.SetKeyName(1, "");
            this.printerImageList.Images.SetKeyName(2, "");
            this.printerImageList.Images.SetKeyName(3, "");
            // 
            // printerContextMenu
            // 
            this.printerContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.viewhomepageMenuItem});
            this.printerContextMenu.Popup += new System.EventHandler(this.printerContextMenu_Popup);
            // 
            // viewhomepageMenuItem
            // 
            this.viewhomepageMenuItem.Index = 0;
            this.viewhomepageMenuItem.Text = "View Printer Home Page";
            this.viewhomepageMenuItem.Click += new System.EventHandler(this.viewhomepageMenuItem_Click);
            // 
            // findPictureBox
            // 
            this.findPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("findPictureBox.Image")));
            this.findPictureBox.Location = new System.Drawing.Point(620, 160);
            this.findPictureBox.Name = "findPictureBox";
            this.findPictureBox.Size = new System.Drawing.Size(48, 48);
            this.findPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.findPictureBox.TabIndex = 8;
            this.findPictureBox.TabStop = false;
            this.findPictureBox.Visible = false;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // helpButton
            // 
            this.helpButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.helpButton.Location = new System.Drawing.Point(602, 117);
            this.helpButton.Name = "helpButton";
            this.helpButton.Size = new System.Drawing.Size(84, 24);
            this.helpButton.TabIndex = 9;
            this.helpButton.Text = "Help";
            this.helpButton.Click += new System.EventHandler(this.helpButton_Click);
            // 
            // FindPrinters
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(696, 402);
            this.ControlBox = false;
            this.Controls.Add(this.helpButton);
            this.Controls.Add(this.findPictureBox);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.findnowButton);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.printersListView);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FindPrinters";
            this.ShowInTaskbar = false;
            this.Text = "Find Printers";
            this.Load += new System.EventHandler(this.FindPrinters_Load);
            this.SizeChanged += new System.EventHandler(this.FindPrinters_SizeChanged);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FindPrinters_Closing);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.findPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion

		private void dataGrid1_Navigate(object sender, System.Windows.Forms.NavigateEventArgs ne)
		{
		}

		private void FindPrinters_Load(object sender, System.EventArgs e)
		{
		    try
			{
				this.CenterToParent();
				// The results list starts hidden and the form shrinks by its height plus 5 pixels;
				// Find Now shows it and grows the form again.
				this.Height = this.Height - this.printersListView.Height - 5;
				this.printersListView.Hide();					
				// Model entries are added only when no existing item starts with the same text,
				// since FindString matches by prefix.
				modelsComboBox.Items.Add("Any model");
				foreach (DeviceInfoCollector.SupportedDevice device in Globals.SupportedDevices)
				{
					if (modelsComboBox.FindString(device.Model) == -1)
					{
                        modelsComboBox.Items.Add(device.Model);
					}

				}
				// The firmware list is rebuilt by modelsComboBox_SelectedIndexChanged once a model
				// is selected below.
				firmwaresComboBox.Items.Add("Any supported firmware");
                firmwaresComboBox.Text = "Any firmware";
                foreach (DeviceInfoCollector.SupportedDevice device in Globals.SupportedDevices)
                {
                    // Exact matching is used here, unlike the prefix FindString above, so a model
                    // whose name starts with another model's name is still listed.
                    // The HCD definition names no model or firmware; an empty entry would sort before "Any".
                    if (device.Model != "" && modelsComboBox.FindStringExact(device.Model) == -1)
                    {
                        modelsComboBox.Items.Add(device.Model);
                    }
                    foreach (DeviceInfoCollector.Firmware fw in device.Firmwares)
                    {
                        // The duplicate test uses the raw firmware text while the added item has
                        // "FP" renamed to "Fingerprint".
                        if (fw.DeviceInfo.Firmware != "" && firmwaresComboBox.FindStringExact(fw.DeviceInfo.Firmware) == -1)
                        {
                            firmwaresComboBox.Items.Add(fw.DeviceInfo.Firmware.Replace("FP", "Fingerprint"));
                        }
                    }
                }

				// The discoverer gets every inner device of the supported list and reports through
				// the three handlers below, which may run off the UI thread.
				_discoverer.SetSupportedDevices(Globals.SupportedDevices.GetAllInnerDevices());
				_discoverer.OnDeviceFound += new DeviceFoundHandler(discoverer_OnDeviceFound);
				_discoverer.OnAdditionalInfo += new AddionalInfoHandler(_discoverer_OnAdditionalInfo);
				_discoverer.DiscoveryCompleted += new EventHandler(discoverer_DiscoveryCompleted);
				
				scanDataSet = new DataSet("test");
				// dataTable already has its columns from PopulateScanParamsGrid, so ReadXml fills
				// its rows by table and column name.
				scanDataSet.Tables.Add(dataTable);

                try
                {
                    string scanDataDir = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), "PrintSet");
                    // A missing or unreadable file is ignored and leaves the table empty, in which
                    // case Find Now loads the default rows.
                    scanDataSet.ReadXml(scanDataDir + "\\scanparams.xml");
                }
                catch (Exception) { }

				// The "Any" entries are selected by their text, as a name may sort before them. Setting
				// the model also triggers modelsComboBox_SelectedIndexChanged, which rebuilds the firmware list.
				modelsComboBox.SelectedIndex = modelsComboBox.FindStringExact("Any model");
                firmwaresComboBox.SelectedIndex = firmwaresComboBox.FindStringExact("Any supported firmware");
				// The community string is not stored in the XML file, so it is reset to "public"
				// on every load.
				this.readcommunityTextBox.Text = "public";
				// Escape handling is attached only to the IPv6 box; the IPv4 overlay has no such
				// revert.
				IPv6TextBox.KeyPress += new KeyPressEventHandler(Control_KeyPress);
			} 
			catch (Exception except)
			{
				MessageBox.Show(this, "Could not load dialog (" + except.Message + ")", "Error");
			}		
		}

		// loop through the grid and ping those selected
		// clear list.
		// print the results
		private void findnowButton_Click(object sender, System.EventArgs e)
		{
			// Clearing the selection also disables OK through
			// printersListView_SelectedIndexChanged; the line below does it directly as well.
			printersListView.SelectedItems.Clear();
			this.okButton.Enabled = false;

			// Stops any search still running before new endpoints are queued on the same
			// discoverer.
			if (_discoverer != null) _discoverer.Cancel();

			try
			{
				findPictureBox.Image = Shared.Images.Image.loadFileResourceStream("SearchAni.gif");
				findPictureBox.Visible = true;

				// The form grows by 150 only the first time the list is shown;
				// FindPrinters_SizeChanged then sizes the list to fit.
				if (!printersListView.Visible)
				{
					printersListView.Show();
					this.Height += 150;
				}
				printersListView.Items.Clear();

				// A search with no rows falls back to the default broadcast rows instead of
				// scanning nothing.
				if (dataTable.Rows.Count == 0)
				{
					DataTableDefault();
				}

				// Columns are read by position: 0 Enabled, 2 ScanType, 3 Broadcast, 4 IPRangeFrom,
				// 5 IPRangeTo, as added in PopulateScanParamsGrid.
				foreach (DataRow dataRow in this.dataTable.Rows)
				{
					// A Boolean true prints as "True", so only rows with Enabled set are scanned;
					// an empty Enabled cell prints as "" and is skipped.
					if (dataRow.ItemArray.GetValue(0).ToString() == true.ToString())
					{
						// ScanType is held as text, so it is parsed back to an int; an empty value
						// fails to parse and ends in the error message below.
						if ((int.Parse(dataRow.ItemArray.GetValue(2).ToString()) == (int) ScanType.BROADCAST)
							|| (int.Parse(dataRow.ItemArray.GetValue(2).ToString()) == (int) ScanType.BROADCASTIPV6))
						{
							// Both broadcast types use the Broadcast column, so an IPv6 multicast
							// address such as ff02::1 travels the same way as 255.255.255.255.
							BroadcastEndpoint end = new BroadcastEndpoint(dataRow.ItemArray.GetValue(3).ToString(), 
								this.readcommunityTextBox.Text);
							this._discoverer.GetDevices(end);
						}
						else
						{
							UnicastEndpointRange range = new UnicastEndpointRange(dataRow.ItemArray.GetValue(4).ToString(), 
								dataRow.ItemArray.GetValue(5).ToString(), this.readcommunityTextBox.Text);
							this._discoverer.GetDevices(range);
						}
					}
				}
                // Find Now stays disabled until discoverer_DiscoveryCompleted re-enables it; if
                // starting throws, it is never disabled.
                findnowButton.Enabled = false;
			}
			catch (Exception except)
			{
				MessageBox.Show("Could not start search (" + except.Message + ").", "Error");
			}
		}

		private void listView1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		}

		private void okButton_Click(object sender, System.EventArgs e)
		{			
			try
			{
				// The scan rows are saved on every OK, before and apart from adding the printer; a
				// save failure is ignored.
				string scanDataDir = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), "PrintSet");
				System.IO.Directory.CreateDirectory(scanDataDir);
				scanDataSet.WriteXml(scanDataDir + "\\scanparams.xml");
			} 
			catch (Exception){}

            try
			{
			    okButton.Enabled = false;
                findnowButton.Enabled = false;
                Cursor = Cursors.WaitCursor;

                // The list allows only one selection, so this holds whenever OK is enabled; the
                // item's Tag is the DeviceFoundInfo set in DeviceFound.
                if (this.printersListView.SelectedItems.Count == 1)
				{
					DeviceFoundInfo deviceFoundInfo = (DeviceFoundInfo) this.printersListView.SelectedItems[0].Tag;

                    string printerFirmware = "";
                    string printerModel = "";
                    string port = "";
                    string hcdPort = "";
                    // Model, firmware and ports come from the discovery evaluations; when a type
                    // appears more than once, the last one wins.
                    for (int i = 0; i < deviceFoundInfo.Evaluations.Count; i++)
                    {
                        switch (deviceFoundInfo.Evaluations.Item(i).InfoType)
                        {
                            case InfoType.Model:
                                printerModel = deviceFoundInfo.Evaluations.Item(i).Message;
                                break;
                            case InfoType.Firmware:
                                printerFirmware = deviceFoundInfo.Evaluations.Item(i).Message.Replace("FP", "Fingerprint");
                                break;
                            case InfoType.TCPPort:
                                port = deviceFoundInfo.Evaluations.Item(i).Message;
                                break;
                            case InfoType.Custom:
                                // The HCD port number; the secure channel's state, also custom, is a word.
                                int number;
                                if (int.TryParse(deviceFoundInfo.Evaluations.Item(i).Message, out number))
                                    hcdPort = deviceFoundInfo.Evaluations.Item(i).Message;
                                break;
                            default:
                                break;
                        }
                    }

                    AsyncCallback createAliasCallBack = new AsyncCallback(CreateAliasCompleted);
                    // Start to build a proper device info class based on the firmware.
                    CreateAliasDelegate createAliasDelegate = new CreateAliasDelegate(GetAlias);
                    IDeviceInfo deviceInfo = null;

                    // The alias is built on a pool thread while this loop pumps messages every 100
                    // ms, so the dialog keeps painting and Cancel can still be clicked.
                    IAsyncResult createResult = createAliasDelegate.BeginInvoke(printerFirmware, printerModel, ref deviceInfo, createAliasCallBack, null);
                    while (!createResult.IsCompleted)
                    {
                        System.Windows.Forms.Application.DoEvents();
                        System.Threading.Thread.Sleep(100);
                    }
                    // The alias comes back through the ref argument of EndInvoke, which also
                    // rethrows any exception from GetAlias into the catch below.
                    createAliasDelegate.EndInvoke(ref deviceInfo, createResult);
                    // Cancel during the wait has already ended the search.
                    if (_discoverer == null)
                        return;
                    // No alias names an HCD model: a printer the search matched by the HCD
                    // definition gets that definition, as the manual route builds it, and is
                    // reached at its HCD port.
                    if (deviceFoundInfo.Device is Quabedor.HCD.Core.Device.DeviceInfo)
                    {
                        // Replaces the alias result, so the model and firmware strings read above
                        // become the definition's own fields.
                        deviceInfo = new Quabedor.HCD.Core.Device.DeviceInfo();
                        ((Quabedor.HCD.Core.Device.DeviceInfo)deviceInfo).Firmware = printerFirmware;
                        ((Quabedor.HCD.Core.Device.DeviceInfo)deviceInfo).Model = printerModel;
                        port = hcdPort;
                    }

                    string id = "";
                    Exception runException = null;

                    AsyncCallback runCallback = new AsyncCallback(RunAutoConnectCompleted);
                    RunAutoConnectDelegate runAutoConnectDelegate = new RunAutoConnectDelegate(RunAutoConnect);
                    // An empty or non-numeric port makes int.Parse throw here, which ends in
                    // "Could not add printer."
                    IAsyncResult result = runAutoConnectDelegate.BeginInvoke(deviceInfo, ref id, ref runException, deviceFoundInfo.IpAddress, int.Parse(port), runCallback, null);
                    while (!result.IsCompleted)
                    {
                        System.Windows.Forms.Application.DoEvents();
                        System.Threading.Thread.Sleep(100);
                    }

                    // The identifier and any captured query error come back only through
                    // EndInvoke's ref arguments.
                    runAutoConnectDelegate.EndInvoke(ref id, ref runException, result);
                    if (_discoverer == null)
                        return;

                    // Only errors captured by the identification query arrive here; an exception
                    // thrown in the HCD branch of RunAutoConnect comes out of EndInvoke and
                    // reaches the generic catch.
                    if (runException != null)
                    {
                        MessageBox.Show("The printer is not responding", "Error");
                        return;
                    }

                    bool isManaged = false;

                    // The identifier is compared with every signature already known; Yes marks the
                    // printer as managed, and No leaves the dialog open without selecting
                    // anything.
                    foreach (string signature in Globals.Signatures)
                    {
                        if (id == signature)
                        {
                            string msg = "This printer is already managed by PrintSet.\nWould you like to connect to it using " +
                                "the new connection parameters?";
                            DialogResult rslt = MessageBox.Show(msg, "Printer already managed by PrintSet",
                                MessageBoxButtons.YesNo);

                            if (rslt == DialogResult.Yes)
                            {
                                isManaged = true;
                            }
                            else
                            {
                                return;
                            }
                        }
                    }

				    // The port parsed here is the HCD port for HCD printers and the TCP port from
				    // the evaluations otherwise.
				    NetworkInfo networkInfo = new NetworkInfo(deviceFoundInfo.IpAddress, int.Parse(port));

				    Globals.SelectedPrinter = new SelectedPrinterInfo();
			        Globals.SelectedPrinter.DeviceInfo = deviceInfo;
				    Globals.SelectedPrinter.ConnectionInfo = networkInfo;
				    Globals.SelectedPrinter.ManagedDevice = isManaged;
                    Globals.SelectedPrinter.Signature = id;
				    // Column 0 holds the name filled in by AdditionalInfo, or "wait..." if no name
				    // has arrived yet.
				    Globals.SelectedPrinter.NetworkName = printersListView.SelectedItems[0].SubItems[0].Text;
    			}

				_discoverer.Dispose();
				_discoverer = null;

				// Tag carries the result to the caller: "1" when a printer was chosen, and "0"
				// from Cancel. Setting DialogResult ends ShowDialog without closing the form (under
				// Mono, only hiding a modal form would leave its owner disabled).
				this.Tag = "1";
				this.DialogResult = DialogResult.OK;
			} 
			catch (Exception)
            {
                MessageBox.Show("Could not add printer.", "Error");
			}
		    finally
		    {
                // Runs on success and on every early return, so Find Now is usable again; OK stays
                // disabled until the selection changes.
                findnowButton.Enabled = true;
                Cursor = Cursors.Default;
            }
		}

		/// <summary>
		/// Fills the ref argument and also returns it, so the caller can read the result through
		/// EndInvoke either way.
		/// </summary>
		private IDeviceInfo GetAlias(string firmware, 
                                     string model,
                                     ref IDeviceInfo deviceInfo)
		{
			deviceInfo = 
				AliasFactory.CreateAlias(firmware, model, Globals.SupportedDevices);
			
			return deviceInfo;
		}

		private void CreateAliasCompleted(IAsyncResult ar)
		{
		}

		private void RunAutoConnectCompleted(IAsyncResult ar)
		{
		}

		/// <summary>
		/// Runs on a pool thread through RunAutoConnectDelegate; id and exeption are written
		/// through ref parameters and reach the caller only via EndInvoke.
		/// </summary>
		private void RunAutoConnect(IDeviceInfo deviceInfo, ref string id, ref Exception exeption, 
			string ipAddress, int port)
		{
			// Only device types that implement identification are queried, and an HCD printer for
			// its serial number, as the manual route reads it. For any other type, id stays "" and
			// no error is reported.
			if (deviceInfo is Quabedor.HCD.Core.Device.DeviceInfo)
			{
				string commandLanguage;
				// The command language is read but not used; only the identifier is kept, and it
				// is also written into the device definition.
				new NetworkAutoConnect().GetInfo(ipAddress, port, out id, out commandLanguage);
				((Quabedor.HCD.Core.Device.DeviceInfo)deviceInfo).DeviceId = id;
			}
			else if (deviceInfo is Quabedor.Shared.Identification.IIdentification)
			{
				Quabedor.Shared.Identification.IIdentification identifyable = (Quabedor.Shared.Identification.IIdentification) deviceInfo;
				Quabedor.NetworkAutoConnect.AutoConnect autoconnect = new Quabedor.NetworkAutoConnect.AutoConnect(ipAddress, port);
                Shared.Identification.IdentificationQuerySet idQuerySet = identifyable.QuerySet;

			    try
				{
					autoconnect.SendQuery(idQuerySet.IdQuery);
					// The identifier is whatever value the ID query holds after SendQuery answers
					// it.
					id = idQuerySet.IdQuery.Value;
				}
				catch (Exception except)
				{
					exeption = except;
					id = "";
				}
			}
		}
		
		private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
		{	
			// Leaving the Advanced tab hides the overlay editors, which sit on the form and would
			// otherwise stay over the Printers tab.
			if (tabControl1.SelectedIndex == 0)
			{
				ipAddressInput.Visible = false;
				IPv6TextBox.Visible = false;
			}
		}

		/// <summary>
		/// Builds the scan-parameter table and binds it to the grid; the column order is relied on
		/// by findnowButton_Click and ultraGrid1_AfterCellUpdate, and the keys by the grid handlers
		/// and the saved XML.
		/// </summary>
		private void PopulateScanParamsGrid()
		{			
			string[] columnHeaderNames = new string[] {"Enabled", "Description", "Scan Type", 
														  "Broadcast/Multicast", "IP Range (from)", "IP Range (to)"};

			dataTable = new DataTable("ScanParameters");

			DataColumn column;

			column = new DataColumn("Enabled", Type.GetType("System.Boolean"));
			column.Caption = columnHeaderNames[0];
			dataTable.Columns.Add(column);

			column = new DataColumn("Description", Type.GetType("System.String"));
			column.Caption = columnHeaderNames[1];
			column.MaxLength = 45;
			dataTable.Columns.Add(column);

			column = new DataColumn("ScanType", Type.GetType("System.String"));
			column.Caption = columnHeaderNames[2];
			dataTable.Columns.Add(column);

			column = new DataColumn("Broadcast", Type.GetType("System.String"));
			column.Caption = columnHeaderNames[3];
			column.MaxLength = 55;
			dataTable.Columns.Add(column);

			column = new DataColumn("IPRangeFrom", Type.GetType("System.String"));
			column.Caption = columnHeaderNames[4];
			column.MaxLength = 55;
			dataTable.Columns.Add(column);

			column = new DataColumn("IPRangeTo", Type.GetType("System.String"));
			column.Caption = columnHeaderNames[5];
			column.MaxLength = 55;
			dataTable.Columns.Add(column);

			// Binding creates the grid band and its columns, which the lines below then reach by
			// key.
			ultraGrid1.DataSource = dataTable;

			// Maps the stored scan-type numbers to display text; the IPv6 entries are offered only
			// when a non-loopback IPv6 address exists on this machine.
			Infragistics.Win.ValueList scanTypes = new Infragistics.Win.ValueList();
			scanTypes.ValueListItems.Add((int) ScanType.BROADCAST, "IPv4 Broadcast");
            scanTypes.ValueListItems.Add((int)ScanType.IPRANGE, "IPv4 Range Scan");
            if (_ipv6Enabled)
            {
                scanTypes.ValueListItems.Add((int)ScanType.BROADCASTIPV6, "IPv6 Multicast");
                scanTypes.ValueListItems.Add((int)ScanType.IPRANGEIPV6, "IPv6 Range Scan");
            }
			ultraGrid1.DisplayLayout.Bands[0].Columns["ScanType"].ValueList = scanTypes;

			ultraGrid1.DisplayLayout.Bands[0].Columns["Enabled"].Width = 44;
			ultraGrid1.DisplayLayout.Bands[0].Columns["Description"].Width = 94;
			ultraGrid1.DisplayLayout.Bands[0].Columns["ScanType"].Width = 95;

			ultraGrid1.DisplayLayout.Bands[0].Columns["ScanType"].Style 
				= Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
			ultraGrid1.DisplayLayout.Bands[0].Columns["Broadcast"].Width = 110;
			ultraGrid1.DisplayLayout.Bands[0].Columns["Broadcast"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Edit;

			ultraGrid1.DisplayLayout.Bands[0].Columns["IPRangeFrom"].Width = 108;
			ultraGrid1.DisplayLayout.Bands[0].Columns["IPRangeFrom"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Edit;
			ultraGrid1.DisplayLayout.Bands[0].Columns["IPRangeTo"].Width = 108;
			ultraGrid1.DisplayLayout.Bands[0].Columns["IPRangeTo"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Edit;
		}

		private delegate IDeviceInfo CreateAliasDelegate(string firmware, string model, ref IDeviceInfo deviceInfo);

		private delegate void RunAutoConnectDelegate(IDeviceInfo deviceInfo, ref string id, ref Exception exeption, 
			string ipAddress, int port);

		private delegate void DeviceFoundDelegate(object sender, DeviceFoundEventArgs e);

		/// <summary>
		/// Uses the blocking Invoke, so the discoverer's thread waits until the row has been added
		/// on the UI thread.
		/// </summary>
		private void discoverer_OnDeviceFound(object sender, DeviceFoundEventArgs e)
		{
			if (this.InvokeRequired)
			{
				DeviceFoundDelegate dlg = new DeviceFoundDelegate(DeviceFound);
				this.Invoke(dlg, new object[] {sender, e});
				return;
			}

			DeviceFound(sender, e);
		}

		private delegate void DiscoveryCompleted(object sender, EventArgs e);
        
		/// <summary>
		/// Uses BeginInvoke, so the discoverer's thread does not wait for the UI update to finish.
		/// </summary>
		private void discoverer_DiscoveryCompleted(object sender, EventArgs e)
		{
		    if (InvokeRequired)
		    {
				DiscoveryCompleted dlg = this.discoverer_DiscoveryCompleted;
				this.BeginInvoke(dlg, new object[] {sender, e});
				return;
			}

            findnowButton.Enabled = true;

            // Replaces the search animation with a still image built from the SearchFinished icon.
            MultiIcon ficon = new MultiIcon("SearchFinished");
            Icon fIcon = ficon.buildIcon(2);
            findPictureBox.Image = fIcon.ToBitmap();
        }

		/// <summary>
		/// Adds a result row for a device that passes the model and firmware filters; its name and
		/// status are filled in later by AdditionalInfo, matched by IP address.
		/// </summary>
		private void DeviceFound(object sender, DeviceFoundEventArgs e)
		{
			string printerModel = "";
			string printerFirmware = "";
		    try
		    {
		        // The filters compare against the selected text only when an entry other than
		        // "Any" is selected. Firmware is compared after the same "FP" to
		        // "Fingerprint" rename used when filling the list.
		        if (modelsComboBox.SelectedIndex >= 0 && (string) modelsComboBox.SelectedItem != "Any model" && e.DeviceInfo.Device.Model != (string) modelsComboBox.SelectedItem)
		        {
		            return;
		        }
		        if (firmwaresComboBox.SelectedIndex >= 0 && (string) firmwaresComboBox.SelectedItem != "Any supported firmware" && e.DeviceInfo.Device.Firmware.Replace("FP", "Fingerprint") != (string) firmwaresComboBox.SelectedItem)
		        {
		            return;
		        }
                if (e.DeviceInfo.Device != null)
                {
                    for (int i = 0; i < e.DeviceInfo.Evaluations.Count; i++)
                    {
                        switch (e.DeviceInfo.Evaluations.Item(i).InfoType)
                        {
                            case InfoType.Model:
                                printerModel = e.DeviceInfo.Evaluations.Item(i).Message;
                                break;
                            case InfoType.Firmware:
                                printerFirmware = e.DeviceInfo.Evaluations.Item(i).Message.Replace("FP",
                                                                                                   "Fingerprint");
                                break;
                            default:
                                break;
                        }
                    }


                    // Columns follow the list headers: Name, IP Address, Model, Firmware, Status;
                    // the name stays "wait..." until a Name info arrives.
                    ListViewItem printerListItem = new ListViewItem("wait...", 0);
                    printerListItem.SubItems.Add(e.DeviceInfo.IpAddress);
                    printerListItem.SubItems.Add(printerModel);
                    printerListItem.SubItems.Add(printerFirmware);
                    printerListItem.SubItems.Add("");
                    // okButton_Click reads the evaluations and device from this Tag.
                    printerListItem.Tag = e.DeviceInfo; //Link to the printer info instance

                    printersListView.Items.Add(printerListItem);
                }
                else
                {
                    // A device without a recognized definition is still listed, with Unknown model
                    // and firmware.
                    ListViewItem printerListItem = printersListView.Items.Add("wait...");
                    printerListItem.SubItems.Add(e.DeviceInfo.IpAddress);
                    printerListItem.SubItems.Add("Unknown");
                    printerListItem.SubItems.Add("Unknown");
                    printerListItem.SubItems.Add("");
                    printerListItem.Tag = e.DeviceInfo; //Link to the printer info instance
                }
			}
			catch (Exception)
			{
			    // Any failure in filtering or adding drops just this device without telling the
			    // user.
			    return;
			}
		}

		private delegate void AdditionalInfoDelegate(object sender, AdditionalInfoEventArgs e);

		private void _discoverer_OnAdditionalInfo(object sender, AdditionalInfoEventArgs e)
		{
			if (this.InvokeRequired)
			{
				AdditionalInfoDelegate dlg = new AdditionalInfoDelegate(AdditionalInfo);
				this.Invoke(dlg, new object[] {sender, e});
				return;
			}

			AdditionalInfo(sender, e);
		}
		
		private void AdditionalInfo(object sender, AdditionalInfoEventArgs e)
		{
			try
			{
				if (e.InfoType == InfoType.Name)
				{
					
					// Every row with the same IP address is updated, so a device listed twice gets
					// the name on both rows.
					foreach (ListViewItem item in printersListView.Items)
					{
						if (e.Device.IpAddress == item.SubItems[1].Text)
						{
							if (e.Message == "")
							{
								// An empty reply is shown as "<No name>" so the row no longer
								// reads "wait...".
								item.SubItems[0].Text = "<No name>";
							}
							else
							{
					    		item.SubItems[0].Text = e.Message;
							}
						}
					}
				}
				else if (e.InfoType == InfoType.Status)
				{
					foreach (ListViewItem item in printersListView.Items)
					{
						if (e.Device.IpAddress == item.SubItems[1].Text)
						{
							// Column 4 is Status; any other info type is ignored.
							item.SubItems[4].Text = e.Message;
						}
					}
				}
			}
			catch (Exception)
			{
			}
		}

		private void FindPrinters_SizeChanged(object sender, System.EventArgs e)
		{
			// Sizes the list to the space below the tab control less 40; for example a height of
			// 430 with the tab at 12 and 208 high gives 430 - 12 - 208 - 40 = 170.
			this.printersListView.Height = this.Height - this.tabControl1.Top - this.tabControl1.Height - 40;
		}

		#region gridevents
				
		private void ultraGrid1_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
		}

		/// <summary>
		/// Replaces the grid's own editor for address cells with the overlay editors, and blocks
		/// the address columns that do not fit the row's scan type.
		/// </summary>
		private void ultraGrid1_BeforeEnterEditMode(object sender, System.ComponentModel.CancelEventArgs e)
		{
			UltraGridCell activeCell = this.ultraGrid1.ActiveCell;
			if (activeCell == null) return;

			UltraGridRow activeRow = this.ultraGrid1.ActiveRow;
			if (activeCell.Column.Key == "Broadcast" || activeCell.Column.Key == "IPRangeFrom" || activeCell.Column.Key == "IPRangeTo")
			{
				// For broadcast types only the Broadcast cell can be edited; the range cells are
				// refused outright.
				if (int.Parse(activeRow.Cells["ScanType"].Value.ToString()) == (int) ScanType.BROADCAST 
                    || int.Parse(activeRow.Cells["ScanType"].Value.ToString()) == (int)ScanType.BROADCASTIPV6)
				{
					if (activeCell.Column.Key == "IPRangeFrom" || activeCell.Column.Key == "IPRangeTo")
					{
						e.Cancel = true;
						return;
					}
				}
				else
				{
					// For range types the Broadcast cell is skipped by moving on to the next cell,
					// so tabbing passes over it.
					if (activeCell.Column.Key == "Broadcast") 
					{
						if (this.ultraGrid1.ActiveCell != null)
							this.ultraGrid1.PerformAction(UltraGridAction.NextCell);
						e.Cancel = true;
						return;
					}
				}

				// The cell's screen element is needed to place the overlay; it can be null when
				// the cell is not displayed, and then nothing is shown.
				CellUIElement cellUIElement = (CellUIElement) 
					activeCell.GetUIElement(this.ultraGrid1.ActiveRowScrollRegion, 
					this.ultraGrid1.ActiveColScrollRegion);

				if (cellUIElement == null) return;

				int leftVal;

				// Converts the cell's position inside the grid to form coordinates by adding the
				// grid's offset within the tab page, the tab control's position and its padding;
				// the vertical sum also adds the height of the tab strip.
				leftVal = cellUIElement.RectInsideBorders.Location.X +
					this.ultraGrid1.Location.X + this.tabControl1.ClientRectangle.Location.X + this.tabControl1.Left +
					this.tabControl1.Padding.X - 1;
			
				int topVal = cellUIElement.RectInsideBorders.Location.Y + this.ultraGrid1.Location.Y
					+ this.tabControl1.ClientRectangle.Location.Y
					+ this.tabControl1.ItemSize.Height + this.tabControl1.Top + this.tabControl1.Padding.Y + 1;

				// The IPv4 types use the IP address control and the IPv6 types use the plain text
				// box that is checked on Leave.
				if ((int.Parse(activeRow.Cells["ScanType"].Value.ToString()) == (int) ScanType.BROADCAST) 
                    || (int.Parse(activeRow.Cells["ScanType"].Value.ToString()) == (int) ScanType.IPRANGE))
				{
					this.ipAddressInput.SetBounds(leftVal, topVal, 108, 20); 
					this.ipAddressInput.Text = activeCell.Value.ToString();
					this.ipAddressInput.Visible = true;
					this.ipAddressInput.Focus();
					this.ipAddressInput.BringToFront();
				}
				else
				{
					this.IPv6TextBox.SetBounds(leftVal, topVal, 108, 20);
					this.IPv6TextBox.Text = activeCell.Value.ToString();
					this.IPv6TextBox.Visible = true;
					this.IPv6TextBox.Focus();
					this.IPv6TextBox.BringToFront();
				}
				// Editing is always cancelled for these columns, so values reach the cell only
				// through the overlay's handlers.
				e.Cancel = true;
			}
		}

		/// <summary>
		/// The overlays are placed in fixed form coordinates, so any scroll, resize or cell change
		/// would leave them over the wrong cell; the handlers below hide them instead.
		/// </summary>
		private void HideEditControls()
		{
			this.ipAddressInput.Visible = false;
			this.IPv6TextBox.Visible = false;
		}

		private void ultraGrid1_BeforeCellDeactivate(object sender, System.ComponentModel.CancelEventArgs e)
		{
			HideEditControls();
		}

		private void ultraGrid1_AfterColPosChanged(object sender, 
			Infragistics.Win.UltraWinGrid.AfterColPosChangedEventArgs e)
		{
			HideEditControls();
		}

		private void ultraGrid1_AfterColRegionScroll(object sender, 
			Infragistics.Win.UltraWinGrid.ColScrollRegionEventArgs e)
		{
			HideEditControls();
		}

		private void ultraGrid1_AfterColRegionSize(object sender, 
			Infragistics.Win.UltraWinGrid.ColScrollRegionEventArgs e)
		{
			HideEditControls();
		}

		private void ultraGrid1_AfterRowRegionSize(object sender, 
			Infragistics.Win.UltraWinGrid.RowScrollRegionEventArgs e)
		{
			HideEditControls();
		}

		private void ultraGrid1_AfterRowRegionScroll(object sender, 
			Infragistics.Win.UltraWinGrid.RowScrollRegionEventArgs e)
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
		
		/// <summary>
		/// Copies the IPv4 control's text into the active cell on every field change, so the cell
		/// follows typing without a separate commit.
		/// </summary>
		private void ipAddressInput_FieldChangedEvent(object sender, FieldChangedEventArgs field)
		{
			if (ultraGrid1.ActiveCell == null)
				return;

			if (ipAddressInput.Visible == true)
				ultraGrid1.ActiveCell.Value = ipAddressInput.Text;
		}

		private void tabControl1_TabIndexChanged(object sender, System.EventArgs e)
		{

		}
		
		/// <summary>
		/// Unsubscribing before disposing keeps late discovery events from touching the closing
		/// form; setting null also ends the wait loops in okButton_Click.
		/// </summary>
		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			_discoverer.OnDeviceFound -= new DeviceFoundHandler(discoverer_OnDeviceFound);
			_discoverer.OnAdditionalInfo -= new AddionalInfoHandler(_discoverer_OnAdditionalInfo);
			_discoverer.DiscoveryCompleted -= new EventHandler(discoverer_DiscoveryCompleted);
			_discoverer.Dispose();
			_discoverer = null;

			this.Tag = "0";
			this.DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// The list allows one selection at most, so OK is enabled exactly when one printer is
		/// selected.
		/// </summary>
		private void printersListView_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Check if any printer has been selected...
			if (this.printersListView.SelectedItems.Count == 0)
			{
				// If none have been selected, disable the "OK" button...
                this.okButton.Enabled = false;
			}
			else
			{
				// One has been selected.  Now the "OK" button has to be enabled.
                this.okButton.Enabled = true;
			}
		}

		private void ultraGrid1_AfterCellUpdate(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
			// Column 2 is ScanType; changing it clears all three address cells, since an address
			// typed for one scan type does not fit another. Those assignments update columns 3 to
			// 5, so this branch does not run again for them.
			if (e.Cell.Column.Index == 2)
			{
				UltraGridRow activeRow = this.ultraGrid1.ActiveRow;
		
				activeRow.Cells["Broadcast"].Value = "";
				activeRow.Cells["IPRangeFrom"].Value = "";
				activeRow.Cells["IPRangeTo"].Value = "";
			}
		}

		private void scangridContextMenu_Popup(object sender, System.EventArgs e)
		{
		}

		private void deleteMenuItem_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Any failure, such as having no active row, is ignored.
				this.ultraGrid1.ActiveRow.Delete(true);
			}
			catch{}
		}

		private void ultraGrid1_AfterRowInsert(object sender, RowEventArgs e)
		{
			// New rows start as IPv4 broadcast, so ultraGrid1_BeforeEnterEditMode can parse the
			// scan type before the user picks one.
			e.Row.Cells["ScanType"].Value = 0;

		}

		private void firmwaresComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		
		}

		private void ultraGrid1_AfterRowUpdate(object sender, RowEventArgs e)
		{
		}

		private void ultraGrid1_BeforeRowUpdate(object sender, CancelableRowEventArgs e)
		{
		}

		private void ultraGrid1_Leave(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Resets both the community string and the scan rows; the defaults are written to the file
		/// only on the next OK.
		/// </summary>
		private void defaultButton_Click(object sender, System.EventArgs e)
		{
			this.readcommunityTextBox.Text = "public";
			DataTableDefault();
		}
	
		private void printerContextMenu_Popup(object sender, System.EventArgs e)
		{
		
		}

		private void viewhomepageMenuItem_Click(object sender, System.EventArgs e)
		{
			
		}

		/// <summary>
		/// After OK or Cancel the discoverer is already null, so this cleanup runs only when the
		/// form closes another way.
		/// </summary>
		private void FindPrinters_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (_discoverer != null)
			{
				_discoverer.OnDeviceFound -= new DeviceFoundHandler(discoverer_OnDeviceFound);
				_discoverer.OnAdditionalInfo -= new AddionalInfoHandler(_discoverer_OnAdditionalInfo);
				_discoverer.Dispose();
			}
		}

        private void printersListView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Each header click sorts the results by that column, using a comparer built for the
            // clicked column index.
            this.printersListView.ListViewItemSorter = new ListViewItemComparer(e.Column);
            this.printersListView.Sort();
        }

		private void ultraGrid1_InitializeLayout_1(object sender, InitializeLayoutEventArgs e)
		{
		
		}

		private void tabPage1_Click(object sender, EventArgs e)
		{

		}

		private void IPv6TextBox_GotFocus(object sender, EventArgs e)
		{
			// Saves the starting text so Control_KeyPress can restore it with Escape.
			_ipv6Address = ((Control)sender).Text;
		}

		/// <summary>
		/// Empty text is accepted and leaves the cell unchanged; a valid address is written to the
		/// active cell; an invalid one pulls focus back and shows an error beside the box.
		/// </summary>
		private void IPv6TextBox_Leave(object sender, EventArgs e)
		{
			bool invalidIP = false;

			if(IPv6TextBox.Text.Length > 0)
			{
				if (IPV6Address.ValidAddressWithoutPrefix(IPv6TextBox.Text) == true)
				{
					if (IPv6TextBox.Visible)
						ultraGrid1.ActiveCell.Value = IPv6TextBox.Text;

					
				}
				else
				{
					invalidIP = true;
				}
			}
            
			if (invalidIP)
			{
				IPv6TextBox.Focus();
				this.errorProvider1.SetError(IPv6TextBox, "Invalid IPv6 address.");
			}
			else
			{
				errorProvider1.SetError(IPv6TextBox, "");
			}
		}
		
		private void Control_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Character 27 is Escape; it reverts the text only while an error is being shown, and
			// marks the key as handled.
			if (e.KeyChar == 27 && errorProvider1.GetError((Control) sender).Length > 0)
			{
				Control ctrl = (Control) sender;
				ctrl.Text = _ipv6Address;
				errorProvider1.SetError(ctrl, "");
				ctrl.Select();
				e.Handled = true;
			}
		}

		/// <summary>
		/// True when any interface has a unicast IPv6 address that is not loopback; link-local
		/// addresses also count.
		/// </summary>
		private bool IPv6Enabled()
		{
			foreach (System.Net.NetworkInformation.NetworkInterface n in System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces())
			{
				foreach (System.Net.NetworkInformation.UnicastIPAddressInformation address in n.GetIPProperties().UnicastAddresses)
				{
					if (!System.Net.IPAddress.IsLoopback(address.Address) && System.Net.IPAddress.Parse(address.Address.ToString()).AddressFamily == System.Net.Sockets.AddressFamily.InterNetworkV6)
					{
						return true;
					}
				}
			}
			return false;
		}

		private void DataTableDefault()
		{
			// The overlays are hidden first because the rows they were editing are about to be
			// removed.
			this.ipAddressInput.Visible = false;
			this.IPv6TextBox.Visible = false;
			this.dataTable.Clear();

			DataRow ipv4BroadcastRow = dataTable.NewRow();
			ipv4BroadcastRow["Enabled"] = true;
			ipv4BroadcastRow["Description"] = "Local subnet";
			ipv4BroadcastRow["ScanType"] = ((int)ScanType.BROADCAST).ToString();
			ipv4BroadcastRow["Broadcast"] = "255.255.255.255";
			dataTable.Rows.Add(ipv4BroadcastRow);

			if (_ipv6Enabled)
			{
				DataRow ipv6BroadcastRow = dataTable.NewRow();
				ipv6BroadcastRow["Enabled"] = true;
				ipv6BroadcastRow["Description"] = "Local IPv6 subnet";
				ipv6BroadcastRow["ScanType"] = ((int)ScanType.BROADCASTIPV6).ToString();
				ipv6BroadcastRow["Broadcast"] = "ff02::1";
				dataTable.Rows.Add(ipv6BroadcastRow);
			}
		}

	    private void helpButton_Click(object sender, EventArgs e)
	    {
            try
            {
                HelpManager.ShowHelp("Configuring_advanced_scan_properties.htm");
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(this, string.Format("Unable to load help.\n{0}", ex.Message), "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
	    }

	    /// <summary>
	    /// Rebuilds the firmware list for the selected model, or for all models when "Any model" is
	    /// selected, and keeps the previous firmware selected if it is still listed.
	    /// </summary>
	    private void modelsComboBox_SelectedIndexChanged(object sender, EventArgs e)
	    {
	        // Read before the list is cleared, because clearing loses the current selection.
	        string tmpFirmware = firmwaresComboBox.Text;

	        firmwaresComboBox.Items.Clear();
	        firmwaresComboBox.Items.Add("Any supported firmware");
	        firmwaresComboBox.Text = "Any firmware";
			
	        foreach (DeviceInfoCollector.SupportedDevice device in Globals.SupportedDevices)
	        {
	            if (modelsComboBox.Text != "Any model" && device.Model != modelsComboBox.Text)
	            {
                    continue;
	            }

	            // The model list is filled in Load, so this adds something only for a model not
	            // already listed.
	            if (device.Model != "" && modelsComboBox.FindStringExact(device.Model) == -1)
	            {
	                modelsComboBox.Items.Add(device.Model);
	            }
	            foreach (DeviceInfoCollector.Firmware fw in device.Firmwares)
	            {
	                if (fw.DeviceInfo.Firmware != "" && firmwaresComboBox.FindStringExact(fw.DeviceInfo.Firmware) == -1)
	                {
	                    firmwaresComboBox.Items.Add(fw.DeviceInfo.Firmware.Replace("FP", "Fingerprint"));
	                }
	            }
	        }

	        bool itemFnd = false;
	        foreach (string itm in firmwaresComboBox.Items)
	        {
	            if (itm == tmpFirmware)
	            {
	                firmwaresComboBox.SelectedItem = tmpFirmware;
	                itemFnd = true;
	            }
	        }

	        // When the earlier firmware is not among the rebuilt items, the filter falls back to
	        // "Any supported firmware".
	        if (!itemFnd)
	        {
	            firmwaresComboBox.SelectedItem = "Any supported firmware";
	        }
	    }
	}
	#endregion
}
