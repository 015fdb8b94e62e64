/*
 * Hosts the main window: a tree (quabedorTree1), a list (quabedorListview1) and a task pane
 * (ultraExplorerBar1) with general, device and details groups, plus menus and toolbars that all
 * belong to one toolbars manager. The constructor subscribes to device-system, application and
 * progress events, and MainForm_Load then fills the general tasks from Application.Instance.Tools.
 * Selection changes from either view pass through SelectionChanged into SelectNode, which stores
 * the selection in _currentSelection and rebuilds the device tasks, the popDevice menu and the
 * DeviceTools toolbar from the selected device's tools. Clicks reach bt_ToolClick or
 * ultraExplorerBar1_ItemClick, which choose what to do from the runtime type of the Tool kept in
 * the item's Tag. Events that may arrive on other threads are moved to the UI thread with Invoke
 * before they touch any control.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Threading;

// ************ quabedor ************
using Quabedor;
using Quabedor.DeviceSystem;
using Quabedor.Shared;
using Quabedor.Shared.Progress;
using Quabedor.Tools;

// ************ Infragistics ************
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win;

namespace Quabedor.MainGUI
{
// regular form parts
#region MainForm
	
	public class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Owns every menu and toolbar tool, and tools are looked up by string key, so the keys
		/// used in code ("popDevice", "btnCut", "Details", tool Ids) must match the keys created
		/// here or in MainForm_Load and SelectDevice.
		/// </summary>
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
		private System.Windows.Forms.Panel MainForm_Fill_Panel;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MainForm_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MainForm_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MainForm_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MainForm_Toolbars_Dock_Area_Bottom;
		private Infragistics.Win.UltraWinStatusBar.UltraStatusBar ultraStatusBar1;
		private System.Windows.Forms.Splitter splitter2;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Panel panel1;
		private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar ultraExplorerBar1;
		private System.Windows.Forms.ImageList smallImages;
		private System.Windows.Forms.ImageList largeImages;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel2;
		/// <summary>
		/// The list and the tree get the same ToolClick delegate and toolbars manager, and both
		/// report selection changes to listView1_OnSelectionChanged, so the two views and the task
		/// pane stay in step.
		/// </summary>
		private QuabedorListview quabedorListview1;
		private QuabedorTree quabedorTree1;
		/// <summary>
		/// Used only by ShowProgressFormDelayed to put off the progress dialog until the timer
		/// ticks.
		/// </summary>
		private System.Windows.Forms.Timer timer1;
		private System.ComponentModel.IContainer components;

		// *********** fields ***********
		private object _currentSelection = null;					// currently selected item
		/// <summary>
		/// Owner for the next dialog that Application_ShowForm shows; it starts as the main form
		/// and, while a requested dialog is open, points at that dialog.
		/// </summary>
		private Form _currentForm = null;
		private static MainForm _mainForm;						// static for easy reference
		private string _activeToolName = "";					// name of current tool
		Stack _forms = new Stack();

		#region MainForm
		/// <summary>
		/// Returns the instance set by the most recent constructor call, and null if no MainForm
		/// has been built yet.
		/// </summary>
		public static MainForm GetMainForm()
		{
			return _mainForm;
		}
		#endregion
		#region MainForm
		/// <summary>
		/// The event wiring must come after InitializeComponent, because the controls do not exist
		/// before it and the designer code sets ToolClickEventDelegate and ToolManager on both
		/// views to null.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public MainForm()
		{
			_mainForm = this;
			_currentForm = this;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// ******** set up quabedor stuff ********
			// listview init
			this.quabedorListview1.ToolClickEventDelegate = new ToolClickEventHandler(bt_ToolClick);
			this.quabedorListview1.ToolManager = this.ultraToolbarsManager1; 
			quabedorListview1.OnSelectionChanged += new SelectionChangedHandler(listView1_OnSelectionChanged);
			this.quabedorListview1.ViewChanged += new EventHandler(quabedorListview1_ViewChanged);
			// tree init
			this.quabedorTree1.ToolClickEventDelegate = new ToolClickEventHandler(bt_ToolClick);
			this.quabedorTree1.ToolManager = this.ultraToolbarsManager1; 
			// Both views send selection changes to the same handler; SelectionChanged uses the
			// sender to decide which of the two views still needs to be updated.
			this.quabedorTree1.OnSelectionChanged += new SelectionChangedHandler(listView1_OnSelectionChanged);
			quabedorTree1.OnCurrentDeviceChanged += new CurrentDeviceChangedHandler(quabedorTree1_OnCurrentDeviceChanged);

			// device system event wireup
			Application.Instance.DeviceSystem.OnNodeAdded += new Quabedor.DeviceSystem.NodeAddedHandler(DeviceSystem_OnNodeAdded);
			Application.Instance.DeviceSystem.OnNodeRemoved += new Quabedor.DeviceSystem.NodeRemovedHandler(DeviceSystem_OnNodeRemoved);

			// application wireup
			Application.Instance.Message += new Quabedor.Shared.MessageHandler(Application_Message);
			Application.Instance.ShowForm += new Quabedor.Shared.ShowFormHandler(Application_ShowForm);

			// device refresh wireup
			Application.Instance.DeviceSystem.OnDeviceRefresh += new Device.DeviceRefreshHandler(DeviceSystem_OnDeviceRefresh);
			// When the device system finishes loading, DeviceSystem_OnDeviceSystemLoaded fills the
			// tree and selects the root.
			Application.Instance.DeviceSystem.OnDeviceSystemLoaded += new Quabedor.DeviceSystem.DeviceSystemLoadedHandler(DeviceSystem_OnDeviceSystemLoaded);

			// other one
			Application.Instance.DeviceSystem.OnBeforeNodeAdded += new Quabedor.DeviceSystem.BeforeNodeAddedHandler(DeviceSystem_OnBeforeNodeAdded);
			Application.Instance.DeviceSystem.OnNodeMoved += new Quabedor.DeviceSystem.NodeMovedHandler(DeviceSystem_OnNodeMoved);
			
			// progress manager wireup
			Application.Instance.ProgressManager.InitPresentation += new Quabedor.Shared.Progress.ProgressManager.PresentationEventHandler(ProgressManager_InitPresentation);

			//
			// set the icon of the views tool
			Icons icons = new Icons("View");
            // The icon is turned into a bitmap and pure black is made transparent, the same
            // conversion used for every tool image in this form.
            Bitmap bitmap = icons[IconSize.Small].ToBitmap();
			bitmap.MakeTransparent(Color.FromArgb(0,0,0));
			Infragistics.Win.UltraWinToolbars.PopupMenuTool views = (PopupMenuTool)ultraToolbarsManager1.Toolbars["mainGUITools"].Tools["views"];
			views.InstanceProps.AppearancesSmall.Appearance.Image = bitmap;
			// Called directly once so the Icons/Details option set matches the list's starting
			// view, which the designer sets to Details.
			quabedorListview1_ViewChanged(this, new EventArgs());
		}
		#endregion MainForm

		#region Dispose
		/// <summary>
		/// components owns the toolbars manager, both image lists and the timer, so disposing it
		/// releases them together.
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
		#endregion Dispose

// generated code
#region Component Designer generated code
		/// <summary>
		/// Required method for Windows Form Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.UltraWinToolbars.OptionSet ListViewState = new Infragistics.Win.UltraWinToolbars.OptionSet("ListViewState");
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("MainMenu");
			Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MainForm));
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popFile = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("popFile");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popEdit = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("popEdit");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popView = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("popView");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popDevice = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("popDevice");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popTools = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("popTools");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popHelp = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("popHelp");
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("GeneralTools");
			Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar3 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("DeviceTools");
			Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar4 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("mainGUITools");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool views = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("views");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool toolbarsManagerTool4 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("popFile");
			Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool0 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnExit");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool toolbarsManagerTool6 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("popEdit");
			Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnCut");
			Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnCopy");
			Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnPaste");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool toolbarsManagerTool7 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("popView");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool10 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Icons", "ListViewState");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool12 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Details", "ListViewState");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool toolbarsManagerTool10 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("popDevice");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popup1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("popTools");
			Infragistics.Win.UltraWinToolbars.ButtonTool createTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Options");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool toolbarsManagerTool11 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("popHelp");
			Infragistics.Win.UltraWinToolbars.ButtonTool createTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnContentsandIndex");
			Infragistics.Win.UltraWinToolbars.ButtonTool createTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnCheckforupdates");
			Infragistics.Win.UltraWinToolbars.ButtonTool createTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnAbout");
			Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnExit");
			Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnCut");
			Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnCopy");
			Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnPaste");
			Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnContentsandIndex");
			Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnCheckforupdates");
			Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnAbout");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool views2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("views");
			Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool13 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Icons", "ListViewState");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool14 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Details", "ListViewState");
			Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Options");
			Infragistics.Win.UltraWinToolbars.LabelTool labelTool1 = new Infragistics.Win.UltraWinToolbars.LabelTool("LabelTool1");
			Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonTool1");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool15 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Details", "ListViewState");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool16 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Icons", "ListViewState");
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup generalTasks = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup deviceTasks = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup details = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem exLabel = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
			Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
			this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this.MainForm_Fill_Panel = new System.Windows.Forms.Panel();
			this.splitter2 = new System.Windows.Forms.Splitter();
			this.panel2 = new System.Windows.Forms.Panel();
			this.quabedorListview1 = new QuabedorListview();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.panel1 = new System.Windows.Forms.Panel();
			this.quabedorTree1 = new QuabedorTree();
			this.panel3 = new System.Windows.Forms.Panel();
			this.ultraExplorerBar1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
			this.ultraStatusBar1 = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
			this.largeImages = new System.Windows.Forms.ImageList(this.components);
			this.smallImages = new System.Windows.Forms.ImageList(this.components);
			this._MainForm_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._MainForm_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._MainForm_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._MainForm_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
			this.MainForm_Fill_Panel.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBar1)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraToolbarsManager1
			// 
			this.ultraToolbarsManager1.AlwaysShowFullMenus = true;
			this.ultraToolbarsManager1.DesignerFlags = 1;
			this.ultraToolbarsManager1.DockWithinContainer = this;
			this.ultraToolbarsManager1.LockToolbars = true;
			ListViewState.AllowAllUp = false;
			this.ultraToolbarsManager1.OptionSets.AddRange(new Infragistics.Win.UltraWinToolbars.OptionSet[] {
																												 ListViewState});
			this.ultraToolbarsManager1.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
			this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
			this.ultraToolbarsManager1.ShowQuickCustomizeButton = false;
			ultraToolbar1.DockedColumn = 0;
			ultraToolbar1.DockedRow = 0;
			ultraToolbar1.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
			ultraToolbar1.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
			appearance19.BackColorAlpha = Infragistics.Win.Alpha.Opaque;
			ultraToolbar1.Settings.Appearance = appearance19;
			ultraToolbar1.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
			ultraToolbar1.Text = resources.GetString("ultraToolbar1.Text");
			ultraToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
																							popFile,
																							popEdit,
																							popView,
																							popDevice,
																							popTools,
																							popHelp});
			ultraToolbar2.DockedColumn = 0;
			ultraToolbar2.DockedRow = 1;
			ultraToolbar2.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
			ultraToolbar2.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
			appearance23.BackColorAlpha = Infragistics.Win.Alpha.Opaque;
			ultraToolbar2.Settings.Appearance = appearance23;
			ultraToolbar2.Settings.PaddingLeft = 5;
			ultraToolbar2.Settings.PaddingRight = 5;
			ultraToolbar2.Text = resources.GetString("ultraToolbar2.Text");
			ultraToolbar3.DockedColumn = 1;
			ultraToolbar3.DockedRow = 1;
			ultraToolbar3.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
			ultraToolbar3.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
			appearance17.BackColorAlpha = Infragistics.Win.Alpha.Opaque;
			ultraToolbar3.Settings.Appearance = appearance17;
			ultraToolbar3.Settings.PaddingLeft = 5;
			ultraToolbar3.Settings.PaddingRight = 5;
			ultraToolbar3.Text = resources.GetString("ultraToolbar3.Text");
			ultraToolbar4.DockedColumn = 2;
			ultraToolbar4.DockedRow = 1;
			ultraToolbar4.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
			ultraToolbar4.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
			ultraToolbar4.Settings.PaddingLeft = 5;
			ultraToolbar4.Settings.PaddingRight = 5;
			ultraToolbar4.Text = resources.GetString("ultraToolbar4.Text");
			ultraToolbar4.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
																							  views});
			this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
																												   ultraToolbar1,
																												   ultraToolbar2,
																												   ultraToolbar3,
																												   ultraToolbar4});
			toolbarsManagerTool4.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.DropDownButton;
			toolbarsManagerTool4.SharedProps.Caption = resources.GetString("resource.Caption");
			toolbarsManagerTool4.SharedProps.Category = resources.GetString("resource.Category");
			toolbarsManagerTool4.SharedProps.CustomizerCaption = resources.GetString("resource.CustomizerCaption");
			toolbarsManagerTool4.SharedProps.CustomizerDescription = resources.GetString("resource.CustomizerDescription");
			toolbarsManagerTool4.SharedProps.ToolTipText = resources.GetString("resource.ToolTipText");
			toolbarsManagerTool4.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
																									 ButtonTool0});
			toolbarsManagerTool6.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.DropDownButton;
			toolbarsManagerTool6.SharedProps.Caption = resources.GetString("resource.Caption1");
			toolbarsManagerTool6.SharedProps.Category = resources.GetString("resource.Category1");
			toolbarsManagerTool6.SharedProps.CustomizerCaption = resources.GetString("resource.CustomizerCaption1");
			toolbarsManagerTool6.SharedProps.CustomizerDescription = resources.GetString("resource.CustomizerDescription1");
			toolbarsManagerTool6.SharedProps.ToolTipText = resources.GetString("resource.ToolTipText1");
			toolbarsManagerTool6.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
																									 ButtonTool1,
																									 ButtonTool3,
																									 ButtonTool5});
			toolbarsManagerTool7.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.DropDownButton;
			toolbarsManagerTool7.SharedProps.Caption = resources.GetString("resource.Caption2");
			toolbarsManagerTool7.SharedProps.Category = resources.GetString("resource.Category2");
			toolbarsManagerTool7.SharedProps.CustomizerCaption = resources.GetString("resource.CustomizerCaption2");
			toolbarsManagerTool7.SharedProps.CustomizerDescription = resources.GetString("resource.CustomizerDescription2");
			toolbarsManagerTool7.SharedProps.ToolTipText = resources.GetString("resource.ToolTipText2");
			stateButtonTool10.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.Always;
			stateButtonTool12.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.Always;
			toolbarsManagerTool7.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
																									 stateButtonTool10,
																									 stateButtonTool12});
			toolbarsManagerTool10.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.DropDownButton;
			toolbarsManagerTool10.SharedProps.Caption = resources.GetString("resource.Caption3");
			toolbarsManagerTool10.SharedProps.Category = resources.GetString("resource.Category3");
			toolbarsManagerTool10.SharedProps.CustomizerCaption = resources.GetString("resource.CustomizerCaption3");
			toolbarsManagerTool10.SharedProps.CustomizerDescription = resources.GetString("resource.CustomizerDescription3");
			toolbarsManagerTool10.SharedProps.ToolTipText = resources.GetString("resource.ToolTipText3");
			popup1.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.DropDownButton;
			popup1.SharedProps.Caption = resources.GetString("resource.Caption4");
			popup1.SharedProps.Category = resources.GetString("resource.Category4");
			popup1.SharedProps.CustomizerCaption = resources.GetString("resource.CustomizerCaption4");
			popup1.SharedProps.CustomizerDescription = resources.GetString("resource.CustomizerDescription4");
			popup1.SharedProps.Enabled = false;
			popup1.SharedProps.ToolTipText = resources.GetString("resource.ToolTipText4");
			popup1.SharedProps.Visible = false;
			popup1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
																					   createTool1});
			toolbarsManagerTool11.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.DropDownButton;
			toolbarsManagerTool11.SharedProps.Caption = resources.GetString("resource.Caption5");
			toolbarsManagerTool11.SharedProps.Category = resources.GetString("resource.Category5");
			toolbarsManagerTool11.SharedProps.CustomizerCaption = resources.GetString("resource.CustomizerCaption5");
			toolbarsManagerTool11.SharedProps.CustomizerDescription = resources.GetString("resource.CustomizerDescription5");
			toolbarsManagerTool11.SharedProps.ToolTipText = resources.GetString("resource.ToolTipText5");
			toolbarsManagerTool11.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
																									  createTool2,
																									  createTool3,
																									  createTool4});
			ButtonTool2.SharedProps.Caption = resources.GetString("resource.Caption6");
			ButtonTool2.SharedProps.Category = resources.GetString("resource.Category6");
			ButtonTool2.SharedProps.CustomizerCaption = resources.GetString("resource.CustomizerCaption6");
			ButtonTool2.SharedProps.CustomizerDescription = resources.GetString("resource.CustomizerDescription6");
			ButtonTool2.SharedProps.ToolTipText = resources.GetString("resource.ToolTipText6");
			ButtonTool4.SharedProps.Caption = resources.GetString("resource.Caption7");
			ButtonTool4.SharedProps.Category = resources.GetString("resource.Category7");
			ButtonTool4.SharedProps.CustomizerCaption = resources.GetString("resource.CustomizerCaption7");
			ButtonTool4.SharedProps.CustomizerDescription = resources.GetString("resource.CustomizerDescription7");
			ButtonTool4.SharedProps.Enabled = false;
			ButtonTool4.SharedProps.ToolTipText = resources.GetString("resource.ToolTipText7");
			ButtonTool6.SharedProps.Caption = resources.GetString("resource.Caption8");
			ButtonTool6.SharedProps.Category = resources.GetString("resource.Category8");
			ButtonTool6.SharedProps.CustomizerCaption = resources.GetString("resource.CustomizerCaption8");
			ButtonTool6.SharedProps.CustomizerDescription = resources.GetString("resource.CustomizerDescription8");
			ButtonTool6.SharedProps.Enabled = false;
			ButtonTool6.SharedProps.ToolTipText = resources.GetString("resource.ToolTipText8");
			ButtonTool7.SharedProps.Caption = resources.GetString("resource.Caption9");
			ButtonTool7.SharedProps.Category = resources.GetString("resource.Category9");
			ButtonTool7.SharedProps.CustomizerCaption = resources.GetString("resource.CustomizerCaption9");
			ButtonTool7.SharedProps.CustomizerDescription = resources.GetString("resource.CustomizerDescription9");
			ButtonTool7.SharedProps.Enabled = false;
			ButtonTool7.SharedProps.ToolTipText = resources.GetString("resource.ToolTipText9");
			ButtonTool8.SharedProps.Caption = resources.GetString("resource.Caption10");
			ButtonTool8.SharedProps.Category = resources.GetString("resource.Category10");
			ButtonTool8.SharedProps.CustomizerCaption = resources.GetString("resource.CustomizerCaption10");
			ButtonTool8.SharedProps.CustomizerDescription = resources.GetString("resource.CustomizerDescription10");
			ButtonTool8.SharedProps.ToolTipText = resources.GetString("resource.ToolTipText10");
			ButtonTool9.SharedProps.Caption = resources.GetString("resource.Caption11");
			ButtonTool9.SharedProps.Category = resources.GetString("resource.Category11");
			ButtonTool9.SharedProps.CustomizerCaption = resources.GetString("resource.CustomizerCaption11");
			ButtonTool9.SharedProps.CustomizerDescription = resources.GetString("resource.CustomizerDescription11");
			ButtonTool9.SharedProps.Enabled = false;
			ButtonTool9.SharedProps.ToolTipText = resources.GetString("resource.ToolTipText11");
			ButtonTool9.SharedProps.Visible = false;
			ButtonTool10.SharedProps.Caption = resources.GetString("resource.Caption12");
			ButtonTool10.SharedProps.Category = resources.GetString("resource.Category12");
			ButtonTool10.SharedProps.CustomizerCaption = resources.GetString("resource.CustomizerCaption12");
			ButtonTool10.SharedProps.CustomizerDescription = resources.GetString("resource.CustomizerDescription12");
			ButtonTool10.SharedProps.ToolTipText = resources.GetString("resource.ToolTipText12");
			appearance32.Image = ((object)(resources.GetObject("appearance4.Image")));
			views2.SharedProps.AppearancesLarge.Appearance = appearance32;
			views2.SharedProps.Caption = resources.GetString("resource.Caption13");
			views2.SharedProps.Category = resources.GetString("resource.Category13");
			views2.SharedProps.CustomizerCaption = resources.GetString("resource.CustomizerCaption13");
			views2.SharedProps.CustomizerDescription = resources.GetString("resource.CustomizerDescription13");
			views2.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.Default;
			views2.SharedProps.ToolTipText = resources.GetString("resource.ToolTipText13");
			stateButtonTool13.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.Always;
			stateButtonTool14.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.Always;
			views2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
																					   stateButtonTool13,
																					   stateButtonTool14});
			ButtonTool11.SharedProps.Caption = resources.GetString("resource.Caption14");
			ButtonTool11.SharedProps.Category = resources.GetString("resource.Category14");
			ButtonTool11.SharedProps.CustomizerCaption = resources.GetString("resource.CustomizerCaption14");
			ButtonTool11.SharedProps.CustomizerDescription = resources.GetString("resource.CustomizerDescription14");
			ButtonTool11.SharedProps.ToolTipText = resources.GetString("resource.ToolTipText14");
			ButtonTool11.SharedProps.Visible = false;
			labelTool1.SharedProps.Caption = resources.GetString("resource.Caption15");
			labelTool1.SharedProps.Category = resources.GetString("resource.Category15");
			labelTool1.SharedProps.CustomizerCaption = resources.GetString("resource.CustomizerCaption15");
			labelTool1.SharedProps.CustomizerDescription = resources.GetString("resource.CustomizerDescription15");
			labelTool1.SharedProps.ToolTipText = resources.GetString("resource.ToolTipText15");
			ButtonTool12.SharedProps.Caption = resources.GetString("resource.Caption16");
			ButtonTool12.SharedProps.Category = resources.GetString("resource.Category16");
			ButtonTool12.SharedProps.CustomizerCaption = resources.GetString("resource.CustomizerCaption16");
			ButtonTool12.SharedProps.CustomizerDescription = resources.GetString("resource.CustomizerDescription16");
			ButtonTool12.SharedProps.ToolTipText = resources.GetString("resource.ToolTipText16");
			stateButtonTool15.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.Always;
			stateButtonTool15.OptionSetKey = "ListViewState";
			stateButtonTool15.SharedProps.Caption = resources.GetString("resource.Caption17");
			stateButtonTool15.SharedProps.Category = resources.GetString("resource.Category17");
			stateButtonTool15.SharedProps.CustomizerCaption = resources.GetString("resource.CustomizerCaption17");
			stateButtonTool15.SharedProps.CustomizerDescription = resources.GetString("resource.CustomizerDescription17");
			stateButtonTool15.SharedProps.ToolTipText = resources.GetString("resource.ToolTipText17");
			stateButtonTool16.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.Always;
			stateButtonTool16.OptionSetKey = "ListViewState";
			stateButtonTool16.SharedProps.Caption = resources.GetString("resource.Caption18");
			stateButtonTool16.SharedProps.Category = resources.GetString("resource.Category18");
			stateButtonTool16.SharedProps.CustomizerCaption = resources.GetString("resource.CustomizerCaption18");
			stateButtonTool16.SharedProps.CustomizerDescription = resources.GetString("resource.CustomizerDescription18");
			stateButtonTool16.SharedProps.ToolTipText = resources.GetString("resource.ToolTipText18");
			this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
																										   toolbarsManagerTool4,
																										   toolbarsManagerTool6,
																										   toolbarsManagerTool7,
																										   toolbarsManagerTool10,
																										   popup1,
																										   toolbarsManagerTool11,
																										   ButtonTool2,
																										   ButtonTool4,
																										   ButtonTool6,
																										   ButtonTool7,
																										   ButtonTool8,
																										   ButtonTool9,
																										   ButtonTool10,
																										   views2,
																										   ButtonTool11,
																										   labelTool1,
																										   ButtonTool12,
																										   stateButtonTool15,
																										   stateButtonTool16});
			this.ultraToolbarsManager1.BeforeToolDropdown += new Infragistics.Win.UltraWinToolbars.BeforeToolDropdownEventHandler(this.ultraToolbarsManager1_BeforeToolDropdown);
			this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
			// 
			// MainForm_Fill_Panel
			// 
			this.MainForm_Fill_Panel.AccessibleDescription = resources.GetString("MainForm_Fill_Panel.AccessibleDescription");
			this.MainForm_Fill_Panel.AccessibleName = resources.GetString("MainForm_Fill_Panel.AccessibleName");
			this.MainForm_Fill_Panel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("MainForm_Fill_Panel.Anchor")));
			this.MainForm_Fill_Panel.AutoScroll = ((bool)(resources.GetObject("MainForm_Fill_Panel.AutoScroll")));
			this.MainForm_Fill_Panel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("MainForm_Fill_Panel.AutoScrollMargin")));
			this.MainForm_Fill_Panel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("MainForm_Fill_Panel.AutoScrollMinSize")));
			this.MainForm_Fill_Panel.BackColor = System.Drawing.SystemColors.Control;
			this.MainForm_Fill_Panel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("MainForm_Fill_Panel.BackgroundImage")));
			this.MainForm_Fill_Panel.Controls.Add(this.splitter2);
			this.MainForm_Fill_Panel.Controls.Add(this.panel2);
			this.MainForm_Fill_Panel.Controls.Add(this.splitter1);
			this.MainForm_Fill_Panel.Controls.Add(this.panel1);
			this.MainForm_Fill_Panel.Controls.Add(this.panel3);
			this.MainForm_Fill_Panel.Controls.Add(this.ultraStatusBar1);
			this.MainForm_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
			this.MainForm_Fill_Panel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("MainForm_Fill_Panel.Dock")));
			this.MainForm_Fill_Panel.Enabled = ((bool)(resources.GetObject("MainForm_Fill_Panel.Enabled")));
			this.MainForm_Fill_Panel.Font = ((System.Drawing.Font)(resources.GetObject("MainForm_Fill_Panel.Font")));
			this.MainForm_Fill_Panel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("MainForm_Fill_Panel.ImeMode")));
			this.MainForm_Fill_Panel.Location = ((System.Drawing.Point)(resources.GetObject("MainForm_Fill_Panel.Location")));
			this.MainForm_Fill_Panel.Name = "MainForm_Fill_Panel";
			this.MainForm_Fill_Panel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("MainForm_Fill_Panel.RightToLeft")));
			this.MainForm_Fill_Panel.Size = ((System.Drawing.Size)(resources.GetObject("MainForm_Fill_Panel.Size")));
			this.MainForm_Fill_Panel.TabIndex = ((int)(resources.GetObject("MainForm_Fill_Panel.TabIndex")));
			this.MainForm_Fill_Panel.Text = resources.GetString("MainForm_Fill_Panel.Text");
			this.MainForm_Fill_Panel.Visible = ((bool)(resources.GetObject("MainForm_Fill_Panel.Visible")));
			// 
			// splitter2
			// 
			this.splitter2.AccessibleDescription = resources.GetString("splitter2.AccessibleDescription");
			this.splitter2.AccessibleName = resources.GetString("splitter2.AccessibleName");
			this.splitter2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("splitter2.Anchor")));
			this.splitter2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("splitter2.BackgroundImage")));
			this.splitter2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("splitter2.Dock")));
			this.splitter2.Enabled = ((bool)(resources.GetObject("splitter2.Enabled")));
			this.splitter2.Font = ((System.Drawing.Font)(resources.GetObject("splitter2.Font")));
			this.splitter2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("splitter2.ImeMode")));
			this.splitter2.Location = ((System.Drawing.Point)(resources.GetObject("splitter2.Location")));
			this.splitter2.MinExtra = ((int)(resources.GetObject("splitter2.MinExtra")));
			this.splitter2.MinSize = ((int)(resources.GetObject("splitter2.MinSize")));
			this.splitter2.Name = "splitter2";
			this.splitter2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("splitter2.RightToLeft")));
			this.splitter2.Size = ((System.Drawing.Size)(resources.GetObject("splitter2.Size")));
			this.splitter2.TabIndex = ((int)(resources.GetObject("splitter2.TabIndex")));
			this.splitter2.TabStop = false;
			this.splitter2.Visible = ((bool)(resources.GetObject("splitter2.Visible")));
			this.splitter2.SplitterMoved += new SplitterEventHandler(this.splitter2_SplitterMoved);
			// 
			// panel2
			// 
			this.panel2.AccessibleDescription = resources.GetString("panel2.AccessibleDescription");
			this.panel2.AccessibleName = resources.GetString("panel2.AccessibleName");
			this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panel2.Anchor")));
			this.panel2.AutoScroll = ((bool)(resources.GetObject("panel2.AutoScroll")));
			this.panel2.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panel2.AutoScrollMargin")));
			this.panel2.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panel2.AutoScrollMinSize")));
			this.panel2.BackColor = System.Drawing.SystemColors.Control;
			this.panel2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel2.BackgroundImage")));
			this.panel2.Controls.Add(this.quabedorListview1);
			this.panel2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panel2.Dock")));
			this.panel2.Enabled = ((bool)(resources.GetObject("panel2.Enabled")));
			this.panel2.Font = ((System.Drawing.Font)(resources.GetObject("panel2.Font")));
			this.panel2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panel2.ImeMode")));
			this.panel2.Location = ((System.Drawing.Point)(resources.GetObject("panel2.Location")));
			this.panel2.Name = "panel2";
			this.panel2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panel2.RightToLeft")));
			this.panel2.Size = ((System.Drawing.Size)(resources.GetObject("panel2.Size")));
			this.panel2.TabIndex = ((int)(resources.GetObject("panel2.TabIndex")));
			this.panel2.Text = resources.GetString("panel2.Text");
			this.panel2.Visible = ((bool)(resources.GetObject("panel2.Visible")));
			// 
			// quabedorListview1
			// 
			this.quabedorListview1.AccessibleDescription = resources.GetString("quabedorListview1.AccessibleDescription");
			this.quabedorListview1.AccessibleName = resources.GetString("quabedorListview1.AccessibleName");
			this.quabedorListview1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("quabedorListview1.Anchor")));
			this.quabedorListview1.AutoScroll = ((bool)(resources.GetObject("quabedorListview1.AutoScroll")));
			this.quabedorListview1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("quabedorListview1.AutoScrollMargin")));
			this.quabedorListview1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("quabedorListview1.AutoScrollMinSize")));
			this.quabedorListview1.BackColor = System.Drawing.SystemColors.Control;
			this.quabedorListview1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("quabedorListview1.BackgroundImage")));
			this.quabedorListview1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("quabedorListview1.Dock")));
			this.quabedorListview1.Enabled = ((bool)(resources.GetObject("quabedorListview1.Enabled")));
			this.quabedorListview1.Font = ((System.Drawing.Font)(resources.GetObject("quabedorListview1.Font")));
			this.quabedorListview1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("quabedorListview1.ImeMode")));
			this.quabedorListview1.Location = ((System.Drawing.Point)(resources.GetObject("quabedorListview1.Location")));
			this.quabedorListview1.Name = "quabedorListview1";
			this.quabedorListview1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("quabedorListview1.RightToLeft")));
			this.quabedorListview1.Size = ((System.Drawing.Size)(resources.GetObject("quabedorListview1.Size")));
			this.quabedorListview1.TabIndex = ((int)(resources.GetObject("quabedorListview1.TabIndex")));
			this.quabedorListview1.ToolClickEventDelegate = null;
			this.quabedorListview1.ToolManager = null;
			this.quabedorListview1.View = System.Windows.Forms.View.Details;
			this.quabedorListview1.Visible = ((bool)(resources.GetObject("quabedorListview1.Visible")));
			// 
			// splitter1
			// 
			this.splitter1.AccessibleDescription = resources.GetString("splitter1.AccessibleDescription");
			this.splitter1.AccessibleName = resources.GetString("splitter1.AccessibleName");
			this.splitter1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("splitter1.Anchor")));
			this.splitter1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("splitter1.BackgroundImage")));
			this.splitter1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("splitter1.Dock")));
			this.splitter1.Enabled = ((bool)(resources.GetObject("splitter1.Enabled")));
			this.splitter1.Font = ((System.Drawing.Font)(resources.GetObject("splitter1.Font")));
			this.splitter1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("splitter1.ImeMode")));
			this.splitter1.Location = ((System.Drawing.Point)(resources.GetObject("splitter1.Location")));
			this.splitter1.MinExtra = ((int)(resources.GetObject("splitter1.MinExtra")));
			this.splitter1.MinSize = ((int)(resources.GetObject("splitter1.MinSize")));
			this.splitter1.Name = "splitter1";
			this.splitter1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("splitter1.RightToLeft")));
			this.splitter1.Size = ((System.Drawing.Size)(resources.GetObject("splitter1.Size")));
			this.splitter1.TabIndex = ((int)(resources.GetObject("splitter1.TabIndex")));
			this.splitter1.TabStop = false;
			this.splitter1.Visible = ((bool)(resources.GetObject("splitter1.Visible")));
			// 
			// panel1
			// 
			this.panel1.AccessibleDescription = resources.GetString("panel1.AccessibleDescription");
			this.panel1.AccessibleName = resources.GetString("panel1.AccessibleName");
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panel1.Anchor")));
			this.panel1.AutoScroll = ((bool)(resources.GetObject("panel1.AutoScroll")));
			this.panel1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panel1.AutoScrollMargin")));
			this.panel1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panel1.AutoScrollMinSize")));
			this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
			this.panel1.Controls.Add(this.quabedorTree1);
			this.panel1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panel1.Dock")));
			this.panel1.Enabled = ((bool)(resources.GetObject("panel1.Enabled")));
			this.panel1.Font = ((System.Drawing.Font)(resources.GetObject("panel1.Font")));
			this.panel1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panel1.ImeMode")));
			this.panel1.Location = ((System.Drawing.Point)(resources.GetObject("panel1.Location")));
			this.panel1.Name = "panel1";
			this.panel1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panel1.RightToLeft")));
			this.panel1.Size = ((System.Drawing.Size)(resources.GetObject("panel1.Size")));
			this.panel1.TabIndex = ((int)(resources.GetObject("panel1.TabIndex")));
			this.panel1.Text = resources.GetString("panel1.Text");
			this.panel1.Visible = ((bool)(resources.GetObject("panel1.Visible")));
			// 
			// quabedorTree1
			// 
			this.quabedorTree1.AccessibleDescription = resources.GetString("quabedorTree1.AccessibleDescription");
			this.quabedorTree1.AccessibleName = resources.GetString("quabedorTree1.AccessibleName");
			this.quabedorTree1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("quabedorTree1.Anchor")));
			this.quabedorTree1.AutoScroll = ((bool)(resources.GetObject("quabedorTree1.AutoScroll")));
			this.quabedorTree1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("quabedorTree1.AutoScrollMargin")));
			this.quabedorTree1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("quabedorTree1.AutoScrollMinSize")));
			this.quabedorTree1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("quabedorTree1.BackgroundImage")));
			this.quabedorTree1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("quabedorTree1.Dock")));
			this.quabedorTree1.Enabled = ((bool)(resources.GetObject("quabedorTree1.Enabled")));
			this.quabedorTree1.Font = ((System.Drawing.Font)(resources.GetObject("quabedorTree1.Font")));
			this.quabedorTree1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("quabedorTree1.ImeMode")));
			this.quabedorTree1.Location = ((System.Drawing.Point)(resources.GetObject("quabedorTree1.Location")));
			this.quabedorTree1.Name = "quabedorTree1";
			this.quabedorTree1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("quabedorTree1.RightToLeft")));
			this.quabedorTree1.Size = ((System.Drawing.Size)(resources.GetObject("quabedorTree1.Size")));
			this.quabedorTree1.TabIndex = ((int)(resources.GetObject("quabedorTree1.TabIndex")));
			this.quabedorTree1.ToolClickEventDelegate = null;
			this.quabedorTree1.ToolManager = null;
			this.quabedorTree1.Visible = ((bool)(resources.GetObject("quabedorTree1.Visible")));
			// 
			// panel3
			// 
			this.panel3.AccessibleDescription = resources.GetString("panel3.AccessibleDescription");
			this.panel3.AccessibleName = resources.GetString("panel3.AccessibleName");
			this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panel3.Anchor")));
			this.panel3.AutoScroll = ((bool)(resources.GetObject("panel3.AutoScroll")));
			this.panel3.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panel3.AutoScrollMargin")));
			this.panel3.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panel3.AutoScrollMinSize")));
			this.panel3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel3.BackgroundImage")));
			this.panel3.Controls.Add(this.ultraExplorerBar1);
			this.panel3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panel3.Dock")));
			this.panel3.Enabled = ((bool)(resources.GetObject("panel3.Enabled")));
			this.panel3.Font = ((System.Drawing.Font)(resources.GetObject("panel3.Font")));
			this.panel3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panel3.ImeMode")));
			this.panel3.Location = ((System.Drawing.Point)(resources.GetObject("panel3.Location")));
			this.panel3.Name = "panel3";
			this.panel3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panel3.RightToLeft")));
			this.panel3.Size = ((System.Drawing.Size)(resources.GetObject("panel3.Size")));
			this.panel3.TabIndex = ((int)(resources.GetObject("panel3.TabIndex")));
			this.panel3.Text = resources.GetString("panel3.Text");
			this.panel3.Visible = ((bool)(resources.GetObject("panel3.Visible")));
			// 
			// ultraExplorerBar1
			// 
			this.ultraExplorerBar1.AccessibleDescription = resources.GetString("ultraExplorerBar1.AccessibleDescription");
			this.ultraExplorerBar1.AccessibleName = resources.GetString("ultraExplorerBar1.AccessibleName");
			this.ultraExplorerBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ultraExplorerBar1.Anchor")));
			this.ultraExplorerBar1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ultraExplorerBar1.Dock")));
			this.ultraExplorerBar1.Enabled = ((bool)(resources.GetObject("ultraExplorerBar1.Enabled")));
			this.ultraExplorerBar1.Font = ((System.Drawing.Font)(resources.GetObject("ultraExplorerBar1.Font")));
			generalTasks.ItemSettings.MaxLines = 2;
			generalTasks.Key = "generalTasks";
			generalTasks.Text = resources.GetString("ultraExplorerBarGroup1.Text");
			generalTasks.ToolTipText = resources.GetString("ultraExplorerBarGroup1.ToolTipText");
			deviceTasks.ItemSettings.MaxLines = 2;
			deviceTasks.Key = "deviceTasks";
			deviceTasks.Text = resources.GetString("ultraExplorerBarGroup2.Text");
			deviceTasks.ToolTipText = resources.GetString("ultraExplorerBarGroup2.ToolTipText");
			exLabel.Key = "exLabel";
			appearance31.ForeColor = System.Drawing.Color.Black;
			exLabel.Settings.AppearancesSmall.Appearance = appearance31;
			exLabel.Settings.Indent = 8;
			exLabel.Settings.MaxLines = 10;
			exLabel.Settings.Style = Infragistics.Win.UltraWinExplorerBar.ItemStyle.PlainText;
			exLabel.Settings.UseDefaultImage = Infragistics.Win.DefaultableBoolean.False;
			exLabel.Text = resources.GetString("ultraExplorerBarItem1.Text");
			exLabel.ToolTipText = resources.GetString("ultraExplorerBarItem1.ToolTipText");
			details.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
																									   exLabel});
			details.ItemSettings.ReserveImageSpace = Infragistics.Win.DefaultableBoolean.False;
			details.ItemSettings.Style = Infragistics.Win.UltraWinExplorerBar.ItemStyle.PlainText;
			details.Key = "details";
			details.Settings.ContainerHeight = 80;
			details.Settings.ItemAreaInnerMargins.Left = 0;
			details.Settings.ItemAreaInnerMargins.Right = 0;
			details.Text = resources.GetString("ultraExplorerBarGroup3.Text");
			details.ToolTipText = resources.GetString("ultraExplorerBarGroup3.ToolTipText");
			this.ultraExplorerBar1.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
																														generalTasks,
																														deviceTasks,
																														details});
			this.ultraExplorerBar1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ultraExplorerBar1.ImeMode")));
			this.ultraExplorerBar1.Location = ((System.Drawing.Point)(resources.GetObject("ultraExplorerBar1.Location")));
			this.ultraExplorerBar1.Name = "ultraExplorerBar1";
			this.ultraExplorerBar1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ultraExplorerBar1.RightToLeft")));
			this.ultraExplorerBar1.ShowDefaultContextMenu = false;
			this.ultraExplorerBar1.Size = ((System.Drawing.Size)(resources.GetObject("ultraExplorerBar1.Size")));
			this.ultraExplorerBar1.TabIndex = ((int)(resources.GetObject("ultraExplorerBar1.TabIndex")));
			this.ultraExplorerBar1.Visible = ((bool)(resources.GetObject("ultraExplorerBar1.Visible")));
			this.ultraExplorerBar1.ItemClick += new Infragistics.Win.UltraWinExplorerBar.ItemClickEventHandler(this.ultraExplorerBar1_ItemClick);
			// 
			// ultraStatusBar1
			// 
			this.ultraStatusBar1.AccessibleDescription = resources.GetString("ultraStatusBar1.AccessibleDescription");
			this.ultraStatusBar1.AccessibleName = resources.GetString("ultraStatusBar1.AccessibleName");
			this.ultraStatusBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ultraStatusBar1.Anchor")));
			this.ultraStatusBar1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ultraStatusBar1.BackgroundImage")));
			this.ultraStatusBar1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ultraStatusBar1.Dock")));
			this.ultraStatusBar1.Enabled = ((bool)(resources.GetObject("ultraStatusBar1.Enabled")));
			this.ultraStatusBar1.Font = ((System.Drawing.Font)(resources.GetObject("ultraStatusBar1.Font")));
			this.ultraStatusBar1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ultraStatusBar1.ImeMode")));
			this.ultraStatusBar1.Location = ((System.Drawing.Point)(resources.GetObject("ultraStatusBar1.Location")));
			this.ultraStatusBar1.Name = "ultraStatusBar1";
			this.ultraStatusBar1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ultraStatusBar1.RightToLeft")));
			this.ultraStatusBar1.Size = ((System.Drawing.Size)(resources.GetObject("ultraStatusBar1.Size")));
			this.ultraStatusBar1.TabIndex = ((int)(resources.GetObject("ultraStatusBar1.TabIndex")));
			this.ultraStatusBar1.Text = resources.GetString("ultraStatusBar1.Text");
			this.ultraStatusBar1.Visible = ((bool)(resources.GetObject("ultraStatusBar1.Visible")));
			// 
			// largeImages
			// 
			this.largeImages.ImageSize = ((System.Drawing.Size)(resources.GetObject("largeImages.ImageSize")));
			this.largeImages.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// smallImages
			// 
			this.smallImages.ImageSize = ((System.Drawing.Size)(resources.GetObject("smallImages.ImageSize")));
			this.smallImages.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// _MainForm_Toolbars_Dock_Area_Left
			// 
			this._MainForm_Toolbars_Dock_Area_Left.AccessibleDescription = resources.GetString("_MainForm_Toolbars_Dock_Area_Left.AccessibleDescription");
			this._MainForm_Toolbars_Dock_Area_Left.AccessibleName = resources.GetString("_MainForm_Toolbars_Dock_Area_Left.AccessibleName");
			this._MainForm_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._MainForm_Toolbars_Dock_Area_Left.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_MainForm_Toolbars_Dock_Area_Left.Anchor")));
			this._MainForm_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
			this._MainForm_Toolbars_Dock_Area_Left.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_MainForm_Toolbars_Dock_Area_Left.BackgroundImage")));
			this._MainForm_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._MainForm_Toolbars_Dock_Area_Left.Enabled = ((bool)(resources.GetObject("_MainForm_Toolbars_Dock_Area_Left.Enabled")));
			this._MainForm_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._MainForm_Toolbars_Dock_Area_Left.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_MainForm_Toolbars_Dock_Area_Left.ImeMode")));
			this._MainForm_Toolbars_Dock_Area_Left.Location = ((System.Drawing.Point)(resources.GetObject("_MainForm_Toolbars_Dock_Area_Left.Location")));
			this._MainForm_Toolbars_Dock_Area_Left.Name = "_MainForm_Toolbars_Dock_Area_Left";
			this._MainForm_Toolbars_Dock_Area_Left.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_MainForm_Toolbars_Dock_Area_Left.RightToLeft")));
			this._MainForm_Toolbars_Dock_Area_Left.Size = ((System.Drawing.Size)(resources.GetObject("_MainForm_Toolbars_Dock_Area_Left.Size")));
			this._MainForm_Toolbars_Dock_Area_Left.Text = resources.GetString("_MainForm_Toolbars_Dock_Area_Left.Text");
			this._MainForm_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
			this._MainForm_Toolbars_Dock_Area_Left.Visible = ((bool)(resources.GetObject("_MainForm_Toolbars_Dock_Area_Left.Visible")));
			// 
			// _MainForm_Toolbars_Dock_Area_Right
			// 
			this._MainForm_Toolbars_Dock_Area_Right.AccessibleDescription = resources.GetString("_MainForm_Toolbars_Dock_Area_Right.AccessibleDescription");
			this._MainForm_Toolbars_Dock_Area_Right.AccessibleName = resources.GetString("_MainForm_Toolbars_Dock_Area_Right.AccessibleName");
			this._MainForm_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._MainForm_Toolbars_Dock_Area_Right.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_MainForm_Toolbars_Dock_Area_Right.Anchor")));
			this._MainForm_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
			this._MainForm_Toolbars_Dock_Area_Right.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_MainForm_Toolbars_Dock_Area_Right.BackgroundImage")));
			this._MainForm_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._MainForm_Toolbars_Dock_Area_Right.Enabled = ((bool)(resources.GetObject("_MainForm_Toolbars_Dock_Area_Right.Enabled")));
			this._MainForm_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._MainForm_Toolbars_Dock_Area_Right.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_MainForm_Toolbars_Dock_Area_Right.ImeMode")));
			this._MainForm_Toolbars_Dock_Area_Right.Location = ((System.Drawing.Point)(resources.GetObject("_MainForm_Toolbars_Dock_Area_Right.Location")));
			this._MainForm_Toolbars_Dock_Area_Right.Name = "_MainForm_Toolbars_Dock_Area_Right";
			this._MainForm_Toolbars_Dock_Area_Right.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_MainForm_Toolbars_Dock_Area_Right.RightToLeft")));
			this._MainForm_Toolbars_Dock_Area_Right.Size = ((System.Drawing.Size)(resources.GetObject("_MainForm_Toolbars_Dock_Area_Right.Size")));
			this._MainForm_Toolbars_Dock_Area_Right.Text = resources.GetString("_MainForm_Toolbars_Dock_Area_Right.Text");
			this._MainForm_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
			this._MainForm_Toolbars_Dock_Area_Right.Visible = ((bool)(resources.GetObject("_MainForm_Toolbars_Dock_Area_Right.Visible")));
			// 
			// _MainForm_Toolbars_Dock_Area_Top
			// 
			this._MainForm_Toolbars_Dock_Area_Top.AccessibleDescription = resources.GetString("_MainForm_Toolbars_Dock_Area_Top.AccessibleDescription");
			this._MainForm_Toolbars_Dock_Area_Top.AccessibleName = resources.GetString("_MainForm_Toolbars_Dock_Area_Top.AccessibleName");
			this._MainForm_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._MainForm_Toolbars_Dock_Area_Top.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_MainForm_Toolbars_Dock_Area_Top.Anchor")));
			this._MainForm_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
			this._MainForm_Toolbars_Dock_Area_Top.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_MainForm_Toolbars_Dock_Area_Top.BackgroundImage")));
			this._MainForm_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._MainForm_Toolbars_Dock_Area_Top.Enabled = ((bool)(resources.GetObject("_MainForm_Toolbars_Dock_Area_Top.Enabled")));
			this._MainForm_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._MainForm_Toolbars_Dock_Area_Top.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_MainForm_Toolbars_Dock_Area_Top.ImeMode")));
			this._MainForm_Toolbars_Dock_Area_Top.Location = ((System.Drawing.Point)(resources.GetObject("_MainForm_Toolbars_Dock_Area_Top.Location")));
			this._MainForm_Toolbars_Dock_Area_Top.Name = "_MainForm_Toolbars_Dock_Area_Top";
			this._MainForm_Toolbars_Dock_Area_Top.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_MainForm_Toolbars_Dock_Area_Top.RightToLeft")));
			this._MainForm_Toolbars_Dock_Area_Top.Size = ((System.Drawing.Size)(resources.GetObject("_MainForm_Toolbars_Dock_Area_Top.Size")));
			this._MainForm_Toolbars_Dock_Area_Top.Text = resources.GetString("_MainForm_Toolbars_Dock_Area_Top.Text");
			this._MainForm_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
			this._MainForm_Toolbars_Dock_Area_Top.Visible = ((bool)(resources.GetObject("_MainForm_Toolbars_Dock_Area_Top.Visible")));
			// 
			// _MainForm_Toolbars_Dock_Area_Bottom
			// 
			this._MainForm_Toolbars_Dock_Area_Bottom.AccessibleDescription = resources.GetString("_MainForm_Toolbars_Dock_Area_Bottom.AccessibleDescription");
			this._MainForm_Toolbars_Dock_Area_Bottom.AccessibleName = resources.GetString("_MainForm_Toolbars_Dock_Area_Bottom.AccessibleName");
			this._MainForm_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._MainForm_Toolbars_Dock_Area_Bottom.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_MainForm_Toolbars_Dock_Area_Bottom.Anchor")));
			this._MainForm_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
			this._MainForm_Toolbars_Dock_Area_Bottom.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_MainForm_Toolbars_Dock_Area_Bottom.BackgroundImage")));
			this._MainForm_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._MainForm_Toolbars_Dock_Area_Bottom.Enabled = ((bool)(resources.GetObject("_MainForm_Toolbars_Dock_Area_Bottom.Enabled")));
			this._MainForm_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._MainForm_Toolbars_Dock_Area_Bottom.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_MainForm_Toolbars_Dock_Area_Bottom.ImeMode")));
			this._MainForm_Toolbars_Dock_Area_Bottom.Location = ((System.Drawing.Point)(resources.GetObject("_MainForm_Toolbars_Dock_Area_Bottom.Location")));
			this._MainForm_Toolbars_Dock_Area_Bottom.Name = "_MainForm_Toolbars_Dock_Area_Bottom";
			this._MainForm_Toolbars_Dock_Area_Bottom.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_MainForm_Toolbars_Dock_Area_Bottom.RightToLeft")));
			this._MainForm_Toolbars_Dock_Area_Bottom.Size = ((System.Drawing.Size)(resources.GetObject("_MainForm_Toolbars_Dock_Area_Bottom.Size")));
			this._MainForm_Toolbars_Dock_Area_Bottom.Text = resources.GetString("_MainForm_Toolbars_Dock_Area_Bottom.Text");
			this._MainForm_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
			this._MainForm_Toolbars_Dock_Area_Bottom.Visible = ((bool)(resources.GetObject("_MainForm_Toolbars_Dock_Area_Bottom.Visible")));
			// 
			// MainForm
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.MainForm_Fill_Panel);
			this.Controls.Add(this._MainForm_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._MainForm_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._MainForm_Toolbars_Dock_Area_Top);
			this.Controls.Add(this._MainForm_Toolbars_Dock_Area_Bottom);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "MainForm";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Resize += new System.EventHandler(this.MainForm_Resize);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.MainForm_Closing);
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.MainForm_HelpRequested);
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
			this.MainForm_Fill_Panel.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBar1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion Component Designer generated code 

		#region MainForm_Load
		/// <summary>
		/// For each application tool, a shared ButtonTool keyed by the tool's Id is registered in
		/// the manager and an instance of it is placed on the GeneralTools toolbar. The Tool goes
		/// in the instance Tag, which is what bt_ToolClick reads to decide what to do.
		/// </summary>
		private void MainForm_Load(object sender, System.EventArgs e)
		{
			// add items to explorer bar - first add generic tasks
			UltraExplorerBarGroup generalTasks = this.ultraExplorerBar1.Groups["generalTasks"];
			UltraToolbar toolbar = this.ultraToolbarsManager1.Toolbars["GeneralTools"];
			foreach (Tool t9 in Application.Instance.Tools)
			{
				// add the tool to the toolbars manager as a button tool
				ButtonTool bt = new ButtonTool(t9.Id);
				this.ultraToolbarsManager1.Tools.Add(bt);

				// add the button to the toolbars manager container
				bt = (ButtonTool)toolbar.Tools.AddTool(t9.Id);
				// Black pixels become transparent so the icon's background does not draw as a
				// black block; any truly black pixel in the icon also disappears.
				System.Drawing.Bitmap image = t9.Icons[IconSize.Small].ToBitmap();
				image.MakeTransparent(Color.FromArgb(0,0,0));
				bt.InstanceProps.AppearancesSmall.Appearance.Image = image;
				image = t9.Icons[IconSize.Large].ToBitmap();
				image.MakeTransparent(Color.FromArgb(0,0,0));
				bt.InstanceProps.AppearancesLarge.Appearance.Image = image;
				bt.InstanceProps.Caption = t9.Text;
				bt.InstanceProps.Tag = t9;

				// wire up the toolbars manager tool event
				bt.ToolClick += new ToolClickEventHandler(bt_ToolClick);

				// add an item to the explorer bar
				UltraExplorerBarItem item = new UltraExplorerBarItem(Guid.NewGuid().ToString());
				generalTasks.Items.Add(item);
				item.Text = t9.Text;
				item.ToolTipText = t9.Description;
				image = t9.Icons[IconSize.Small].ToBitmap();
				image.MakeTransparent(Color.FromArgb(0,0,0));
				item.Settings.AppearancesSmall.Appearance.Image = image;
				image = t9.Icons[IconSize.Large].ToBitmap();
				image.MakeTransparent(Color.FromArgb(0,0,0));
				item.Settings.AppearancesLarge.Appearance.Image = image;
				item.Tag = t9;

				// add the add printer wizard to the file menu
				Infragistics.Win.UltraWinToolbars.UltraToolbar menu = this.ultraToolbarsManager1.Toolbars["mainMenu"];
				// Only the add-printer wizard is also inserted into the File menu, at index 0 so
				// it sits above Exit, with its Tag set so bt_ToolClick can dispatch it.
				if (t9 is Quabedor.Tools.AddPrinterWizardTool)
				{
					Infragistics.Win.UltraWinToolbars.PopupMenuTool pmt = (PopupMenuTool)menu.Tools["popFile"];
					bt = (ButtonTool)pmt.Tools.InsertTool(0, t9.Id);
					bt.InstanceProps.Caption = t9.Text;
					image = t9.Icons[IconSize.Small].ToBitmap();
					image.MakeTransparent(Color.FromArgb(0,0,0));
					bt.InstanceProps.AppearancesSmall.Appearance.Image = image;
					bt.InstanceProps.Tag = t9;
				}
			}
		}
		#endregion MainForm_Load

		#region ultraExplorerBar1_ItemClick
		/// <summary>
		/// Handles clicks in both the general and device task groups, since items from both carry
		/// their Tool in Tag.
		/// </summary>
		private void ultraExplorerBar1_ItemClick(object sender, Infragistics.Win.UltraWinExplorerBar.ItemEventArgs e)
		{
			try
			{
				// exLabel is the plain-text description item in the details group and has no Tool
				// behind it.
				if (e.Item.Key == "exLabel")
				{
					return;
				}

				Tool t9 = (Tool)e.Item.Tag;

				// Remembered so that SelectDevice can highlight this tool's item again when it
				// rebuilds the device task list; it is cleared for unknown tool types and after an
				// error.
				_activeToolName = t9.Name;
				// check the type of the tool - if it's a device tool, invoke it
				// with a DeviceTool argument, else if it's an application 
				// tool then quietly use the base class.
				if (t9 is DeviceTool)
				{
					Quabedor.Tools.DeviceTool dt = (DeviceTool)t9;
					dt.ToolInvoke(this);
				}
				else if (t9 is ApplicationTool)
				{
					Quabedor.Tools.ApplicationTool at = (ApplicationTool)t9;
					at.ToolInvoke(this);
				}
				else if (t9 is Quabedor.Tools.AddPrinterWizardTool)
				{
					Quabedor.Tools.AddPrinterWizardTool at = (AddPrinterWizardTool)t9;
					at.ToolInvoke(this);
				}
				else if (t9 is Quabedor.Tools.FirmwareWizardTool)
				{
					Quabedor.Tools.FirmwareWizardTool at = (FirmwareWizardTool)t9;
					at.ToolInvoke(this);
				}
				else if (t9 is DeviceRemovalTool)
				{
					DeviceRemovalTool drt = (DeviceRemovalTool)t9;
					drt.Invoke();
				}
				else if (t9 is Quabedor.Tools.FakeRefreshTool)
				{
					Quabedor.Tools.FakeRefreshTool drt = (Quabedor.Tools.FakeRefreshTool)t9;
					drt.Invoke();
				}
				else if (t9 is Quabedor.Tools.RenameTool)
				{
					Quabedor.Tools.RenameTool drt = (Quabedor.Tools.RenameTool)t9;
					Control c = null;
					if (this.ActiveControl != quabedorListview1 || this.ActiveControl != quabedorTree1)
					{
						c = quabedorTree1;
					}
					else
					{
						c = this.ActiveControl;
					}
					// When the selection is not a device node, the tree's current device is
					// selected first and then renamed.
					if (_currentSelection is DeviceNodeBase)
					{
						drt.Invoke(c, (DeviceNodeBase)_currentSelection);
					}
					else
					{
						this.quabedorTree1.SetCurrentSelection(quabedorTree1.CurrentDevice);
						drt.Invoke(c, quabedorTree1.CurrentDevice);
					}
				}
				else
				{
					_activeToolName = "";
				}
			}
			catch (ApplicationException ex)
			{
				// ApplicationException is treated as a message for the user; every other exception
				// propagates to the caller unchanged.
				MessageBox.Show(this, ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				_activeToolName = "";
			}
			catch
			{
				throw;
			}
		}
		#endregion ultraExplorerBar1_ItemClick

		#region MainForm_Closing
		private void MainForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
		}
		#endregion MainForm_Closing

		#region bt_ToolClick
		/// <summary>
		/// Receives clicks from the general toolbar, the device menu and toolbar, and the views'
		/// own tool menus. A tool with a null Tag does nothing here; the designer-made tools are
		/// handled in ultraToolbarsManager1_ToolClick instead.
		/// </summary>
		private void bt_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
		{
			try
			{
				// our tools keep a reference to their Quabedor.Tools.Tool
				// object in the tag. If the tag holds a Tool, handle
				// it there, otherwise manage the tool here
				if (e.Tool.InstanceProps.Tag != null)
				{
					Quabedor.Tools.Tool t9 = e.Tool.InstanceProps.Tag as Tool;
					// A Tag that is not a Tool is expected to be a DeviceNode for the "exportTool"
					// and "importTool" keys; any other type in the Tag would fail the cast.
					if (t9 == null)
					{
						if (e.Tool.Key == "exportTool")
						{
							SaveFileDialog dialog = new SaveFileDialog();
							DeviceNode dn = (DeviceNode)e.Tool.InstanceProps.Tag;
							dialog.CheckPathExists = true;
							if (dialog.ShowDialog(this) == DialogResult.OK)
							{
								string filename = dialog.FileName;
								// Export returns the path of a profile file, which is copied to
								// the chosen file and overwrites an existing one; cancelling the
								// dialog skips the export entirely.
								string profileName = dn.Device.Export();
								System.IO.File.Copy(profileName, filename, true);
							}
						}
						if (e.Tool.Key == "importTool")
						{
							OpenFileDialog dialog = new OpenFileDialog();
							DeviceNode dn = (DeviceNode)e.Tool.InstanceProps.Tag;
							dialog.CheckFileExists = true;
							if (dialog.ShowDialog(this) == DialogResult.OK)
							{
								string filename = dialog.FileName;
								// The chosen file's path is handed to the device's Import as is.
								dn.Device.Import(filename);
							}
						}

					}
					else if (t9 is Quabedor.Tools.DeviceTool)
					{
						Quabedor.Tools.DeviceTool d9 = t9 as Quabedor.Tools.DeviceTool;
						d9.ToolInvoke(this); 
					}
					else if (t9 is Quabedor.Tools.ApplicationTool)
					{
						Quabedor.Tools.ApplicationTool a9 = t9 as Quabedor.Tools.ApplicationTool;
						a9.ToolInvoke(this); 
					}
					else if (t9 is Quabedor.Tools.AddPrinterWizardTool)
					{
						// a wizard does everything. Nothing else needs to be done.
						Quabedor.Tools.AddPrinterWizardTool a9 = t9 as Quabedor.Tools.AddPrinterWizardTool;
						a9.ToolInvoke(this); 
					}
					else if (t9 is Quabedor.Tools.FirmwareWizardTool)
					{
						// a wizard does everything. Nothing else needs to be done.
						Quabedor.Tools.FirmwareWizardTool a9 = t9 as Quabedor.Tools.FirmwareWizardTool;
						a9.ToolInvoke(this); 
					}
					else if (t9 is Quabedor.Tools.DeviceRemovalTool)
					{
						// actually this can be done without a wizard
						DeviceNode dn = quabedorTree1.CurrentDevice as DeviceNode;
						if (dn != null)
						{
							Quabedor.Tools.DeviceRemovalTool a9 = t9 as Quabedor.Tools.DeviceRemovalTool;
							if( MessageBox.Show(this, "Are you sure you want to remove " + dn.Name + "?", "Remove", MessageBoxButtons.YesNo) == DialogResult.Yes)
								a9.Invoke();
						}
					}
					else if (t9 is Quabedor.Tools.AddGroupTool)
					{
						// actually this can be done without a wizard
						if (_currentSelection is DeviceGroupNode || _currentSelection is DeviceRootNode)
						{
							Quabedor.Tools.AddGroupTool a9 = t9 as Quabedor.Tools.AddGroupTool;
							a9.Invoke((DeviceGroupNode)_currentSelection, "New group");
						}
					}
					else if (t9 is Quabedor.Tools.RenameTool)
					{
						Quabedor.Tools.RenameTool drt = (Quabedor.Tools.RenameTool)t9;
						Control c = null;
						DeviceNodeBase dn = null;

						if (this.ActiveControl != quabedorListview1 || this.ActiveControl != quabedorTree1)
						{
							c = quabedorTree1;
						}
						else
						{
							c = this.ActiveControl;
						}
						// The target is the selected node, or else the tree's current device; if
						// both are missing, nothing is renamed.
						if (_currentSelection is DeviceNodeBase)
						{
							dn = (DeviceNodeBase)_currentSelection;
						}
						else
						{
							dn = quabedorTree1.CurrentDevice;
						}
						if (dn != null)
						{
							drt.Invoke(c, dn);
						}
					}
					else if (t9 is Quabedor.Tools.RemoveGroupTool)
					{
						// actually this can be done without a wizard
						if (_currentSelection is DeviceGroupNode)
						{
							DeviceGroupNode dgn = (DeviceGroupNode)_currentSelection;
							Quabedor.Tools.RemoveGroupTool a9 = t9 as Quabedor.Tools.RemoveGroupTool;
							if( MessageBox.Show(this, "Are you sure you want to remove " + dgn.Name + "?", "Remove", MessageBoxButtons.YesNo) == DialogResult.Yes)
								a9.Invoke((DeviceGroupNode)_currentSelection);
						}
					}
					else if(t9 is Quabedor.Tools.ResetDeviceNameTool)
					{
						Quabedor.Tools.ResetDeviceNameTool resetDeviceNameTool = t9 as Quabedor.Tools.ResetDeviceNameTool;
						resetDeviceNameTool.Invoke();
					}
				}
			}
			catch(Exception)
			{
				throw;
			}
		}
		#endregion bt_ToolClick

		// specific tool event handlers
		#region ToolClick event handlers
		private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
		{
			// Designer-made tools are handled by key here. Tools added at run time also raise this
			// event but fall through to default, because their own ToolClick handler
			// (bt_ToolClick) does the work.
			switch (e.Tool.Key)
			{
				case "btnExit":
					base.Close();
					break;
				case "btnAbout":
					Splash splash = new Splash();
					splash.ShowDialog(this);
					splash.Dispose();
					break;
				case "Details":
					quabedorListview1.View = View.Details;
					break;
				case "Icons":
					quabedorListview1.View = View.LargeIcon;
					break;
				case "Options":
					Options opt = new Options();
					opt.ShowDialog(this);
					opt.Dispose();
					break;
				case "btnContentsandIndex":
					Quabedor.Shared.Help.HelpManager.ShowHelp();
					break;
				case "btnCut":
					// Cut and paste act on whichever of the two views has focus; with focus
					// anywhere else, the click does nothing.
					if (this.ActiveControl == quabedorTree1) quabedorTree1.DataToClipboard();
					else if (this.ActiveControl == quabedorListview1) quabedorListview1.DataToClipboard();
					break;
				case "btnPaste":
					if (this.ActiveControl == quabedorTree1)
					{
						if (quabedorTree1.CanPaste()) quabedorTree1.Paste();
					}
					else if (this.ActiveControl == quabedorListview1)
					{
						if (quabedorListview1.CanPaste()) quabedorListview1.Paste();
					}
					break;
				default:
					break;
 
			}

		}
		#endregion ToolClick event handlers

		#region Refresh message on event thread (internal)
		internal delegate void RefreshMethod(object sender, EventArgs e);
		/// <summary>
		/// Runs on the UI thread through DeviceSystem_OnDeviceRefresh. The sender is the refreshed
		/// node: the tree redraws it, selects it if it is not already current, and rebuilds the
		/// task pane, menus, status text and description for it. Any other sender only shows the
		/// wait cursor briefly.
		/// </summary>
		private void Refresh(object sender, EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			DeviceNodeBase dn = null;
			try
			{
				this.SuspendLayout();
				dn = sender as DeviceNodeBase;
				if (dn != null)
				{
					this.quabedorTree1.Refresh((DeviceNodeBase)sender);
					if (quabedorTree1.CurrentDevice != sender)
					{
						this.quabedorTree1.SetCurrentSelection((DeviceNodeBase)sender);
					}
					SelectNode(sender as DeviceNode);
				}
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				// Layout and cursor are restored in finally, so an exception thrown by the tree
				// does not leave the form suspended or showing the wait cursor.
				this.ResumeLayout(true);
				this.Cursor = Cursors.Default;
			}
		}
		#endregion Refresh message on event thread (internal)

		#region MainForm_Resize
		private void MainForm_Resize(object sender, System.EventArgs e)
		{
			try
			{
				// Places the fill panel by hand in the area left between the toolbar dock areas.
				// For example, with an 800×600 form, a top area 50 high and all other areas 0, the
				// panel goes at (0, 50) and is 800−12=788 wide and 600−50−34=516 high. Any
				// exception from the sizing is discarded.
				int left = this._MainForm_Toolbars_Dock_Area_Left.Width;
				int top = this._MainForm_Toolbars_Dock_Area_Top.Height;
				int height = this.Bounds.Height - this._MainForm_Toolbars_Dock_Area_Top.Height - 
					this._MainForm_Toolbars_Dock_Area_Bottom.Height - 34; // don't know why 34 is here
				int width = this.Bounds.Width - this._MainForm_Toolbars_Dock_Area_Left.Width - 
					this._MainForm_Toolbars_Dock_Area_Right.Width - 12; // don't know why 12 is here
				
				this.MainForm_Fill_Panel.SetBounds(left, top, width, height);
			}
			catch
			{
			}

		}
		#endregion MainForm_Resize

		#region listView1_OnSelectionChanged
		private void listView1_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// Invoke blocks the raising thread until SelectionChanged has finished on the UI
			// thread.
			if (this.InvokeRequired)
			{
				this.Invoke(new SelectionChangedHandler( SelectionChanged ), new Object[2]{sender, e});
			}
			else
			{
				this.SelectionChanged(sender, e);
			}
		}
		#endregion listView1_OnSelectionChanged

		#region SelectionChangedMethod
		internal delegate void SelectionChangedMethod(object sender, SelectionChangedEventArgs e);
		/// <summary>
		/// A null selection returns the panes to their empty state: no device tasks, hidden Device
		/// menu and DeviceTools toolbar, and blank status and details. Otherwise SelectNode
		/// rebuilds them, and the view that did not raise the change is moved to the same node.
		/// </summary>
		private void SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// keep track of it
			_currentSelection = e.Selection;

			try
			{
				this.SuspendLayout();

				this.Cursor = Cursors.WaitCursor;

				// if _currentSelection is null, clear out the panels to
				// put a default interface
				if (_currentSelection == null)
				{
					UltraExplorerBarGroup deviceTasks = ultraExplorerBar1.Groups["deviceTasks"];
					deviceTasks.Items.Clear();
					deviceTasks.Visible = false;
					UltraToolbar menu = ultraToolbarsManager1.Toolbars["mainMenu"];
					Infragistics.Win.UltraWinToolbars.PopupMenuTool popDevice = 
						(Infragistics.Win.UltraWinToolbars.PopupMenuTool)menu.Tools["popDevice"];
					popDevice.InstanceProps.Visible = DefaultableBoolean.False;
					popDevice.Tools.Clear();
					Infragistics.Win.UltraWinToolbars.UltraToolbar toolbar = this.ultraToolbarsManager1.Toolbars["DeviceTools"];
					// remove all the buttons
					toolbar.Tools.Clear();
					toolbar.Visible = false;
					//
					this.ultraStatusBar1.Text = "";
					//
					UltraExplorerBarGroup detailsTasks = ultraExplorerBar1.Groups["details"];
					detailsTasks.Visible = false;
					detailsTasks.Items["exLabel"].Text = "";
					// The return still runs the finally block, so the cursor and layout are
					// restored on this path too.
					return;
				}

				// set up explorer bar and tools
				SelectNode(_currentSelection);

				// select the node in the view and tree
				if (!sender.Equals(this.quabedorListview1))
					this.quabedorListview1.SetCurrentSelection(_currentSelection);
				if (!sender.Equals(this.quabedorTree1))
					this.quabedorTree1.SetCurrentSelection(_currentSelection);
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				this.Cursor = Cursors.Default;
				this.ResumeLayout(true);
			}
		}
		#endregion SelectionChangedMethod

		/// <summary>
		/// Only device and group nodes change the panes; for any other node type the panes keep
		/// showing whatever was there before.
		/// </summary>
		private void SelectNode(object node)
		{
			if (node is DeviceNode)
			{
				SelectDevice((DeviceNode)node);
			}
			else if (node is DeviceGroupNode)
			{
				SelectGroup((DeviceGroupNode)node);
			}
		}

		/// <summary>
		/// Groups have no device tools, so this clears the same items that the null-selection path
		/// of SelectionChanged clears. BeginUpdate and EndUpdate are paired in finally so painting
		/// always resumes.
		/// </summary>
		private void SelectGroup(DeviceGroupNode group)
		{
			try
			{
				this.ultraExplorerBar1.BeginUpdate();
				this.ultraToolbarsManager1.BeginUpdate();
				
				UltraExplorerBarGroup deviceTasks = ultraExplorerBar1.Groups["deviceTasks"];
				deviceTasks.Items.Clear();
				deviceTasks.Visible = false;
				// handle toolbars main menu
				UltraToolbar menu = ultraToolbarsManager1.Toolbars["mainMenu"];
				Infragistics.Win.UltraWinToolbars.PopupMenuTool popDevice = 
					(Infragistics.Win.UltraWinToolbars.PopupMenuTool)menu.Tools["popDevice"];
				popDevice.InstanceProps.Visible = DefaultableBoolean.False;
				popDevice.Tools.Clear();
				// handle toolbars device tools
				Infragistics.Win.UltraWinToolbars.UltraToolbar toolbar = this.ultraToolbarsManager1.Toolbars["DeviceTools"];
				// remove all the buttons
				toolbar.Tools.Clear();
				toolbar.Visible = false;
				//
				this.ultraStatusBar1.Text = "";
				//
				// handle raw details
				UltraExplorerBarGroup detailsTasks = ultraExplorerBar1.Groups["details"];
				detailsTasks.Visible = false;
				detailsTasks.Items["exLabel"].Text = "";
			}
			catch
			{
				throw;
			}
			finally
			{
				this.ultraExplorerBar1.EndUpdate();
				this.ultraToolbarsManager1.EndUpdate();
			}
		}

		/// <summary>
		/// Works in two passes over the device's tools. The first pass fills the device task group,
		/// and the second registers a shared button per tool, adds it to the Device menu, and adds
		/// it to the DeviceTools toolbar as well when it is a device or firmware tool. Tools of
		/// other types, such as rename or removal, therefore show only in the Device menu.
		/// </summary>
		private void SelectDevice(DeviceNode deviceNode)
		{
			try
			{
				this.ultraExplorerBar1.BeginUpdate();
				this.ultraToolbarsManager1.BeginUpdate();

				UltraExplorerBarGroup deviceTasks = ultraExplorerBar1.Groups["deviceTasks"];
				deviceTasks.Items.Clear();
				deviceTasks.Visible = true;
				foreach (Tool t9 in deviceNode.Tools)
				{
					 // Only device and firmware tools become task pane items, keyed by tool Id
					 // with the Tool in Tag so ultraExplorerBar1_ItemClick can dispatch them.
					 if (t9 is DeviceTool || t9 is FirmwareWizardTool)
					{
						// add an item to the explorer bar
						UltraExplorerBarItem item = new UltraExplorerBarItem();
						item.Text = t9.Text;
						item.Key = t9.Id;
						item.ToolTipText = t9.Description;
						item.Tag = t9;
						System.Drawing.Bitmap image = t9.Icons[IconSize.Small].ToBitmap();
						image.MakeTransparent(Color.FromArgb(0,0,0));	// fix rendering issue
						item.Settings.AppearancesSmall.Appearance.Image = image;
						deviceTasks.Items.Add(item);
						// Restores the highlight on the task the user last ran, when the new
						// device offers a tool with the same name.
						if (t9.Name == _activeToolName)
						{
							ultraExplorerBar1.ActiveItem = item;
						}
					}
				} 

				// insert tools into menus and toolbars

				// handle the device menu tool
				Infragistics.Win.UltraWinToolbars.PopupMenuTool popDevice = 
					(Infragistics.Win.UltraWinToolbars.PopupMenuTool)ultraToolbarsManager1.Tools["popDevice"];
				// Child tools go on the manager-level popDevice; the instance in the main menu is
				// only made visible further down.
				popDevice.Tools.Clear();

				// handle toolbars device tools
				Infragistics.Win.UltraWinToolbars.UltraToolbar toolbar = this.ultraToolbarsManager1.Toolbars["DeviceTools"];
				// remove all the buttons
				toolbar.Tools.Clear();
				toolbar.Visible = true;

				// show the device menu in the main menu
				UltraToolbar menu = ultraToolbarsManager1.Toolbars["mainMenu"];
				Infragistics.Win.UltraWinToolbars.PopupMenuTool menuPopDevice = 
					(Infragistics.Win.UltraWinToolbars.PopupMenuTool)menu.Tools["popDevice"];
				menuPopDevice.InstanceProps.Visible = DefaultableBoolean.True;

				// add ours
				foreach (Tool t9 in deviceNode.Tools)
				{
					ButtonTool bt = null;
					Infragistics.Win.UltraWinToolbars.ButtonTool menuBt = null;
					Infragistics.Win.UltraWinToolbars.ButtonTool buttonBt = null;

					// remove a command if it already exists
					if (this.ultraToolbarsManager1.Tools.Exists(t9.Id))
					{
						Infragistics.Win.UltraWinToolbars.ToolBase tb = this.ultraToolbarsManager1.Tools[t9.Id];
						this.ultraToolbarsManager1.Tools.Remove(tb);
						tb.Dispose();
					}


					bt = new ButtonTool(t9.Id);
					this.ultraToolbarsManager1.Tools.Add(bt);

					bt.ToolClick += new ToolClickEventHandler(bt_ToolClick);

					// add the button to the main menu container
					menuBt = (ButtonTool)popDevice.Tools.AddTool(t9.Id);
					menuBt.InstanceProps.Caption = t9.Text;

					try
					{
						// Icon failures are ignored so a tool without a usable small icon still
						// gets a menu entry with its caption.
						if (t9 is DeviceTool || t9 is FirmwareWizardTool)
						{
							System.Drawing.Bitmap bmp = t9.Icons[IconSize.Small].ToBitmap();
							bmp.MakeTransparent(Color.FromArgb(0,0,0));	// fix rendering issue
							menuBt.InstanceProps.AppearancesSmall.Appearance.Image = bmp;
						}
					}
					catch
					{
					}
					// store the tool in the tag
					menuBt.InstanceProps.Tag = t9;

					// add the button to the device tools toolbar container
					// only for device and firmware tools
					if (t9 is DeviceTool || t9 is FirmwareWizardTool)
					{
						buttonBt = (ButtonTool)toolbar.Tools.AddTool(t9.Id);
 						try
						{
							System.Drawing.Bitmap imageSmall = t9.Icons[IconSize.Small].ToBitmap();
							imageSmall.MakeTransparent(Color.FromArgb(0,0,0));
							System.Drawing.Bitmap imageLarge = t9.Icons[IconSize.Large].ToBitmap();
							imageLarge.MakeTransparent(Color.FromArgb(0,0,0));
							buttonBt.InstanceProps.AppearancesSmall.Appearance.Image = imageSmall;
							buttonBt.InstanceProps.AppearancesLarge.Appearance.Image = imageLarge;
 						}
						catch (Exception)
						{}
						buttonBt.InstanceProps.Caption = t9.Text;
						buttonBt.InstanceProps.Tag = t9;
					}
				}

				// The status bar shows the device's status and the details group shows its
				// description, so both are refreshed whenever Refresh reselects the device.
				ultraStatusBar1.Text = deviceNode.Device.Status;

				// handle device details
				UltraExplorerBarGroup detailsTasks = ultraExplorerBar1.Groups["details"];
				detailsTasks.Visible = true;
				detailsTasks.Items["exLabel"].Text = deviceNode.Device.Description;
			}
			catch
			{
				throw;
			}
			finally
			{
				this.ultraExplorerBar1.EndUpdate();
				this.ultraToolbarsManager1.EndUpdate();
			}
		}

		// ************* quabedor event interests *************
		#region DeviceSystem_OnNodeAdded
		private void DeviceSystem_OnNodeAdded(object sender, NodeAddedEventArgs e)
		{
			try
			{
				this.SuspendLayout();
				// just add the bad boys - it's already settled in the
				// device system object
				if (e.Node is DeviceNode)
				{
					// Devices are added and selected in the tree; groups go to AddSelectEdit
					// instead.
					this.quabedorTree1.AddSelect(e.Node);
				}
				else if (e.Node is DeviceGroupNode)
				{
					this.quabedorTree1.AddSelectEdit(e.Node);
				}
			}
			catch
			{
				throw;
			}
			finally
			{
				this.ResumeLayout(true);
			}
		}
		#endregion DeviceSystem_OnNodeAdded

		#region DeviceSystem_OnNodeRemoved
		private void DeviceSystem_OnNodeRemoved(object sender, NodeRemovedEventArgs e)
		{
			// The tree drops the removed node; nothing here clears _currentSelection.
			this.quabedorTree1.Remove(e.Node);
		}
		#endregion DeviceSystem_OnNodeRemoved

		#region DeviceSystem_OnDeviceSystemLoaded
		/// <summary>
		/// Every node is added without selection, and the root is selected once at the end. If the
		/// list holds no root, SetCurrentSelection receives null; if it holds several, the last one
		/// is selected.
		/// </summary>
		private void DeviceSystem_OnDeviceSystemLoaded(object sender, DeviceSystemLoadedEventArgs e)
		{
			DeviceRootNode rootNode = null;
			foreach (DeviceNodeBase n in e.AllNodes)
			{
				if (n is DeviceRootNode)
				{
					rootNode = (DeviceRootNode)n;
				}
				this.quabedorTree1.AddNoSelect(n);
			}
			this.quabedorTree1.SetCurrentSelection(rootNode);
		}
		#endregion DeviceSystem_OnDeviceSystemLoaded

		#region DeviceSystem_OnBeforeNodeAdded
		private void DeviceSystem_OnBeforeNodeAdded(object sender, BeforeNodeAddedEventArgs e)
		{
			// Decides where a new node will go from the current selection: under a selected group
			// or root, or beside a selected device in that device's parent. For example, with a
			// printer selected in a group, the new node goes into that group. For any other
			// selection, e.ParentNode is left as the device system set it.
			if (_currentSelection is DeviceGroupNode || _currentSelection is DeviceRootNode)
			{
				e.ParentNode = (DeviceGroupNode)_currentSelection;
			}
			else if (_currentSelection is DeviceNode)
			{
				DeviceNode dn = (DeviceNode)_currentSelection;
				e.ParentNode = dn.ParentNode;
			}
		}
		#endregion DeviceSystem_OnBeforeNodeAdded

		#region DeviceSystem_OnDeviceRefresh
		/// <summary>
		/// Used by ProgressManager_InitPresentation to run ShowProgressFormDelayed on the UI
		/// thread.
		/// </summary>
		private delegate void InvokeDelegate();
		private void DeviceSystem_OnDeviceRefresh(object sender, EventArgs e)
		{
			// Moves the refresh to the UI thread when needed. Every exception from the refresh is
			// discarded, so a failure there never reaches the device system that raised the event.
			MainForm.RefreshMethod rm = new RefreshMethod(Refresh);
			try
			{
				if (this.InvokeRequired)
				{
					this.Invoke(rm, new Object[2]{sender, e});
				}
				else
				{
					Refresh(sender, e);
				}
			}
			catch (Exception)
			{
			}
		}
		#endregion DeviceSystem_OnDeviceRefresh

		internal delegate void SelectionChangedHandler(object sender, SelectionChangedEventArgs e);

		#region quabedorTree1_OnCurrentDeviceChanged
		internal delegate void CurrentDeviceChangedHandler(object sender, CurrentDeviceChangedEventArgs e);
		private void quabedorTree1_OnCurrentDeviceChanged(object sender, CurrentDeviceChangedEventArgs e)
		{
			// Calls SelectDevice directly, without moving to the UI thread and without updating
			// _currentSelection.
			SelectDevice(e.CurrentDevice);
		}
		#endregion

		#region DeviceSystem_OnNodeMoved
		internal delegate void NodeMoveMethod(object sender, NodeMovedEventArgs e);
		private void DeviceSystem_OnNodeMoved(object sender, NodeMovedEventArgs e)
		{
			MainForm.NodeMoveMethod nmm = new NodeMoveMethod(MoveNode);
			// Always goes through Invoke, which runs MoveNode at once when already on the UI
			// thread; the sender passed on is this form, not the device system.
			this.Invoke(nmm, new Object[2]{this, e});
		}

		private void MoveNode(object sender, NodeMovedEventArgs e)
		{
			try
			{
				this.SuspendLayout();
				// move the device from within the tree and remove it
				// from the list view
				quabedorTree1.MoveNode(e.Node);
				quabedorListview1.Remove(e.Node);
				// The list is redrawn after the removal so it no longer shows the moved node.
				quabedorListview1.UpdateView();
			}
			catch
			{
				throw;
			}
			finally
			{
				this.ResumeLayout(true);
			}
		}
		#endregion DeviceSystem_OnNodeMoved

		#region ShowProgressForm
		private void ShowProgressForm()
		{
			// The dialog is shown only if the work is still running when the timer fires, so
			// operations that finish within the delay never show it. ShowDialog blocks until the
			// dialog closes, and the dialog is disposed right afterwards.
			if (Application.Instance.ProgressManager.IsRunning)
			{
				ProgressForm progress = new ProgressForm(Application.Instance.ProgressManager);
				progress.ShowDialog(this);
				progress.Dispose();
				progress = null;
			}
		}
		#endregion ShowProgressForm

		#region ShowProgressFormDelayed
		private void ShowProgressFormDelayed()
		{
			// 500 ms delay before ShowProgressForm checks whether the progress dialog is needed.
			timer1.Interval = 500;
			timer1.Tick -= new EventHandler(timer1_Tick);
			timer1.Tick += new EventHandler(timer1_Tick);
			timer1.Start();
		}

		private void timer1_Tick(object sender, EventArgs e)
		{
			// Disabled before the dialog opens, so a single Start leads to one tick and the timer
			// does not fire again while the modal dialog is up.
			timer1.Enabled = false;
			this.ShowProgressForm();
		}
		#endregion ShowProgressFormDelayed

		#region ProgressManager_InitPresentation
		private void ProgressManager_InitPresentation(object sender, PresentationEventArgs e)
		{
			// if it's not private, display forms
			if (e.ProgressManager.PrivateProgress == false)
			{
				this.Invoke(new InvokeDelegate(this.ShowProgressFormDelayed));
			}
		}
		#endregion ProgressManager_InitPresentation

		#region Application_Message					
		internal delegate DialogResult ShowMessageBoxHandler(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton);
		private void Application_Message(object sender, Quabedor.Shared.MessageEventArgs e)
		{
			DialogResult result;

			// Enum values are mapped by name, so e.Button named YesNo becomes
			// MessageBoxButtons.YesNo. A name with no match throws ArgumentException here, before
			// the try, and reaches whoever raised the event.
			MessageBoxButtons buttons = (MessageBoxButtons)Enum.Parse(typeof(MessageBoxButtons), e.Button.ToString());
			MessageBoxIcon icon = (MessageBoxIcon)Enum.Parse(typeof(MessageBoxIcon), e.Icon.ToString());
			MessageBoxDefaultButton defaultButton = (MessageBoxDefaultButton)Enum.Parse(typeof(MessageBoxDefaultButton), e.DefaultButton.ToString());
		
			ShowMessageBoxHandler showMessageBoxHandler = new ShowMessageBoxHandler(MessageBox.Show);

			try
			{
				// Invoke blocks the raising thread until the user answers, so the caller can read
				// e.Result right after raising the event. The DialogResult is mapped back by name,
				// for example Yes to the Results member named Yes. Any failure inside the try is
				// discarded and leaves e.Result unchanged.
				result = (DialogResult)this.Invoke(showMessageBoxHandler, new object[6] { this, e.Text, e.Caption, buttons, icon, defaultButton });

				e.Result = (Quabedor.Shared.MessageEventArgs.Results)Enum.Parse(typeof(Quabedor.Shared.MessageEventArgs.Results), result.ToString());
			}
			catch(Exception)
			{
			}
		}
		#endregion Application_Message

		#region Application_ShowForm
		internal delegate DialogResult ShowDialogHandler(IWin32Window owner);
		private void Application_ShowForm(object sender, ShowFormEventArgs e)
		{
			// Each requested form is shown modally and owned by the form currently on top, and
			// becomes the owner for any nested request while it is open. For example, the main
			// form owns wizard A; if A asks for B, B is owned by A; when B closes _currentForm
			// goes back to A, and when A closes it goes back to the main form.
			Form oldForm = null;
			try
			{
				if (_currentForm != null)
				{
					oldForm = _currentForm;
				}
				else
				{
					oldForm = this;
				}

				_currentForm = e.Form;

				ShowDialogHandler showDialogHandler = new ShowDialogHandler(e.Form.ShowDialog);

				DialogResult result = (DialogResult)this.Invoke(showDialogHandler, new object[1]{oldForm});
			}
			catch
			{
				throw;
			}
			finally
			{
				_currentForm = oldForm;
			}
		}
		#endregion Application_ShowForm

		private void splitter2_SplitterMoved(object sender, System.Windows.Forms.SplitterEventArgs e)
		{
			// panel 3 is on the right
			panel3.Left = e.SplitX;
			panel3.Height = splitter2.Height;
			// panel 2 is on the left
			panel2.Width = e.SplitX - panel2.Left;
			panel2.Height = splitter2.Height;
		}

		#region MainForm_HelpRequested
		private void MainForm_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			try
			{
				// Handled is set only when help opened; if it fails, the user sees the error and
				// the event stays unhandled.
				Quabedor.Shared.Help.HelpManager.ShowHelp();
				hlpevent.Handled = true;
			}
			catch(Exception ex)
			{
				MessageBox.Show(this, string.Format("Unable to load help.\n{0}", ex.Message), "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
		}
		#endregion MainForm_HelpRequested

		private void quabedorListview1_ViewChanged(object sender, System.EventArgs e)
		{
			// Keeps the ListViewState option set in line with the list's actual view; any view
			// other than Details or LargeIcon leaves the selection unchanged.
			if(quabedorListview1.View == System.Windows.Forms.View.Details)
			{
				Infragistics.Win.UltraWinToolbars.OptionSet opSet = ultraToolbarsManager1.OptionSets["ListViewState"];
				opSet.SelectedTool = (Infragistics.Win.UltraWinToolbars.StateButtonTool)ultraToolbarsManager1.Tools["Details"];
			}
			else if(quabedorListview1.View == System.Windows.Forms.View.LargeIcon)
			{
				Infragistics.Win.UltraWinToolbars.OptionSet opSet = ultraToolbarsManager1.OptionSets["ListViewState"];
				opSet.SelectedTool = (Infragistics.Win.UltraWinToolbars.StateButtonTool)ultraToolbarsManager1.Tools["Icons"];
			}
			
		}

		private void ultraToolbarsManager1_BeforeToolDropdown(object sender, Infragistics.Win.UltraWinToolbars.BeforeToolDropdownEventArgs e)
		{
			// Edit items are enabled just before the menu drops down, using the view that has
			// focus. The list never enables Copy, and if neither view has focus the states from
			// the last drop-down stay as they were.
			switch(e.Tool.Key)
			{
				case "popEdit":
				{
					if (this.ActiveControl == quabedorTree1)
					{
						ultraToolbarsManager1.Tools["btnCut"].SharedProps.Enabled = quabedorTree1.CanMove();
						ultraToolbarsManager1.Tools["btnCopy"].SharedProps.Enabled = quabedorTree1.CanCopy();
						ultraToolbarsManager1.Tools["btnPaste"].SharedProps.Enabled = quabedorTree1.CanPaste();
					}
					else if (this.ActiveControl == quabedorListview1)
					{
						ultraToolbarsManager1.Tools["btnCut"].SharedProps.Enabled = quabedorListview1.CanMove();
						ultraToolbarsManager1.Tools["btnCopy"].SharedProps.Enabled = false;
						ultraToolbarsManager1.Tools["btnPaste"].SharedProps.Enabled = quabedorListview1.CanPaste();
					}
					break;
				}
			}
		}
	}
#endregion MainForm
}
