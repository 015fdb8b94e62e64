namespace Quabedor.MainGUI
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        private void InitializeComponent()
        {
			this.components = new global::System.ComponentModel.Container();
			global::Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new global::Infragistics.Win.UltraWinToolbars.UltraToolbar("MainMenu");
			global::Infragistics.Win.UltraWinToolbars.PopupMenuTool popFile = new global::Infragistics.Win.UltraWinToolbars.PopupMenuTool("popFile");
			global::Infragistics.Win.UltraWinToolbars.PopupMenuTool popEdit = new global::Infragistics.Win.UltraWinToolbars.PopupMenuTool("popEdit");
			global::Infragistics.Win.UltraWinToolbars.PopupMenuTool popDevice = new global::Infragistics.Win.UltraWinToolbars.PopupMenuTool("popDevice");
			global::Infragistics.Win.UltraWinToolbars.PopupMenuTool popOption = new global::Infragistics.Win.UltraWinToolbars.PopupMenuTool("popOption");
			global::Infragistics.Win.UltraWinToolbars.PopupMenuTool popHelp = new global::Infragistics.Win.UltraWinToolbars.PopupMenuTool("popHelp");
			global::Infragistics.Win.UltraWinToolbars.ButtonTool btnUpdates = new global::Infragistics.Win.UltraWinToolbars.ButtonTool("Options");
			global::Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool3 = new global::Infragistics.Win.UltraWinToolbars.ButtonTool("Preferences");
			global::Infragistics.Win.UltraWinToolbars.PopupMenuTool btnLanguage = new global::Infragistics.Win.UltraWinToolbars.PopupMenuTool("popLanguages");
			global::Infragistics.Win.Appearance appearance1 = new global::Infragistics.Win.Appearance();
			global::Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new global::Infragistics.Win.UltraWinToolbars.UltraToolbar("GeneralTools");
			global::Infragistics.Win.Appearance appearance2 = new global::Infragistics.Win.Appearance();
			global::Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar3 = new global::Infragistics.Win.UltraWinToolbars.UltraToolbar("DeviceTools");
			global::Infragistics.Win.Appearance appearance3 = new global::Infragistics.Win.Appearance();
			global::Infragistics.Win.UltraWinToolbars.PopupMenuTool popFileTool = new global::Infragistics.Win.UltraWinToolbars.PopupMenuTool("popFile");
			global::Infragistics.Win.UltraWinToolbars.ButtonTool btnExitTool = new global::Infragistics.Win.UltraWinToolbars.ButtonTool("btnExit");
			global::Infragistics.Win.UltraWinToolbars.PopupMenuTool popEditTool = new global::Infragistics.Win.UltraWinToolbars.PopupMenuTool("popEdit");
			global::Infragistics.Win.UltraWinToolbars.ButtonTool btnCutTool = new global::Infragistics.Win.UltraWinToolbars.ButtonTool("btnCut");
			global::Infragistics.Win.UltraWinToolbars.ButtonTool btnPasteTool = new global::Infragistics.Win.UltraWinToolbars.ButtonTool("btnPaste");
			global::Infragistics.Win.UltraWinToolbars.PopupMenuTool popDeviceTool = new global::Infragistics.Win.UltraWinToolbars.PopupMenuTool("popDevice");
			global::Infragistics.Win.UltraWinToolbars.PopupMenuTool popOptionTool = new global::Infragistics.Win.UltraWinToolbars.PopupMenuTool("popOption");
			global::Infragistics.Win.UltraWinToolbars.ButtonTool btnUpdatesTool = new global::Infragistics.Win.UltraWinToolbars.ButtonTool("Options");
			global::Infragistics.Win.UltraWinToolbars.PopupMenuTool popLanguagesTool = new global::Infragistics.Win.UltraWinToolbars.PopupMenuTool("popLanguages");
			global::Infragistics.Win.UltraWinToolbars.ButtonTool btnSettingsTool = new global::Infragistics.Win.UltraWinToolbars.ButtonTool("Preferences");
			global::Infragistics.Win.UltraWinToolbars.PopupMenuTool popHelpTool = new global::Infragistics.Win.UltraWinToolbars.PopupMenuTool("popHelp");
			global::Infragistics.Win.UltraWinToolbars.ButtonTool btnHelpTool = new global::Infragistics.Win.UltraWinToolbars.ButtonTool("btnContentsandIndex");
			global::Infragistics.Win.UltraWinToolbars.ButtonTool btnVersionTool = new global::Infragistics.Win.UltraWinToolbars.ButtonTool("btnCheckforupdates");
			global::Infragistics.Win.UltraWinToolbars.ButtonTool btnAboutTool = new global::Infragistics.Win.UltraWinToolbars.ButtonTool("btnAbout");
			global::Infragistics.Win.UltraWinToolbars.ButtonTool btnExit = new global::Infragistics.Win.UltraWinToolbars.ButtonTool("btnExit");
			global::Infragistics.Win.UltraWinToolbars.ButtonTool btnCut = new global::Infragistics.Win.UltraWinToolbars.ButtonTool("btnCut");
			global::Infragistics.Win.UltraWinToolbars.ButtonTool btnCopy = new global::Infragistics.Win.UltraWinToolbars.ButtonTool("btnCopy");
			global::Infragistics.Win.UltraWinToolbars.ButtonTool btnPaste = new global::Infragistics.Win.UltraWinToolbars.ButtonTool("btnPaste");
			global::Infragistics.Win.UltraWinToolbars.ButtonTool btnHelp = new global::Infragistics.Win.UltraWinToolbars.ButtonTool("btnContentsandIndex");
			global::Infragistics.Win.UltraWinToolbars.ButtonTool btnVersion = new global::Infragistics.Win.UltraWinToolbars.ButtonTool("btnCheckforupdates");
			global::Infragistics.Win.UltraWinToolbars.ButtonTool btnAbout = new global::Infragistics.Win.UltraWinToolbars.ButtonTool("btnAbout");
			global::Infragistics.Win.UltraWinToolbars.ButtonTool btnOption = new global::Infragistics.Win.UltraWinToolbars.ButtonTool("Options");
			global::Infragistics.Win.UltraWinToolbars.LabelTool ltLabel = new global::Infragistics.Win.UltraWinToolbars.LabelTool("LabelTool1");
			global::Infragistics.Win.UltraWinToolbars.ButtonTool Btn_Library = new global::Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonTool1");
			global::Infragistics.Win.UltraWinToolbars.PopupMenuTool popLanguages = new global::Infragistics.Win.UltraWinToolbars.PopupMenuTool("popLanguages");
			global::Infragistics.Win.UltraWinToolbars.ButtonTool btnEnglishTool = new global::Infragistics.Win.UltraWinToolbars.ButtonTool("btnEnglish");
			global::Infragistics.Win.UltraWinToolbars.ButtonTool btnGermanTool = new global::Infragistics.Win.UltraWinToolbars.ButtonTool("btnGerman");
			global::Infragistics.Win.UltraWinToolbars.ButtonTool btnSChineseTool = new global::Infragistics.Win.UltraWinToolbars.ButtonTool("btnSimlifiedChinese");
			global::Infragistics.Win.UltraWinToolbars.ButtonTool btnTChineseTool = new global::Infragistics.Win.UltraWinToolbars.ButtonTool("btnTraditionalChinese");
			global::Infragistics.Win.UltraWinToolbars.ButtonTool btnSpanishTool = new global::Infragistics.Win.UltraWinToolbars.ButtonTool("btnSpanish");
			global::Infragistics.Win.UltraWinToolbars.ButtonTool btnFrenchTool = new global::Infragistics.Win.UltraWinToolbars.ButtonTool("btnFrench");
			global::Infragistics.Win.UltraWinToolbars.ButtonTool btnKoreanTool = new global::Infragistics.Win.UltraWinToolbars.ButtonTool("btnKorean");
			global::Infragistics.Win.UltraWinToolbars.ButtonTool btnItalianTool = new global::Infragistics.Win.UltraWinToolbars.ButtonTool("btnItalian");
			global::Infragistics.Win.UltraWinToolbars.ButtonTool btnPortugueseTool = new global::Infragistics.Win.UltraWinToolbars.ButtonTool("btnPortuguese");
			global::Infragistics.Win.UltraWinToolbars.ButtonTool btnRusTool = new global::Infragistics.Win.UltraWinToolbars.ButtonTool("btnRussian");
			global::Infragistics.Win.UltraWinToolbars.ButtonTool btnJapanTool = new global::Infragistics.Win.UltraWinToolbars.ButtonTool("btnJapanese");
			global::Infragistics.Win.UltraWinToolbars.ButtonTool btnThaiTool = new global::Infragistics.Win.UltraWinToolbars.ButtonTool("btnThai");
			global::Infragistics.Win.UltraWinToolbars.ButtonTool btnEnglish = new global::Infragistics.Win.UltraWinToolbars.ButtonTool("btnEnglish");
			global::Infragistics.Win.UltraWinToolbars.ButtonTool btnGerman = new global::Infragistics.Win.UltraWinToolbars.ButtonTool("btnGerman");
			global::Infragistics.Win.UltraWinToolbars.ButtonTool btnSChinese = new global::Infragistics.Win.UltraWinToolbars.ButtonTool("btnSimlifiedChinese");
			global::Infragistics.Win.UltraWinToolbars.ButtonTool btnTChinese = new global::Infragistics.Win.UltraWinToolbars.ButtonTool("btnTraditionalChinese");
			global::Infragistics.Win.UltraWinToolbars.ButtonTool btnSpanish = new global::Infragistics.Win.UltraWinToolbars.ButtonTool("btnSpanish");
			global::Infragistics.Win.UltraWinToolbars.ButtonTool btnFrench = new global::Infragistics.Win.UltraWinToolbars.ButtonTool("btnFrench");
			global::Infragistics.Win.UltraWinToolbars.ButtonTool btnKorean = new global::Infragistics.Win.UltraWinToolbars.ButtonTool("btnKorean");
			global::Infragistics.Win.UltraWinToolbars.ButtonTool btnItalian = new global::Infragistics.Win.UltraWinToolbars.ButtonTool("btnItalian");
			global::Infragistics.Win.UltraWinToolbars.ButtonTool btnPortuguese = new global::Infragistics.Win.UltraWinToolbars.ButtonTool("btnPortuguese");
			global::Infragistics.Win.UltraWinToolbars.ButtonTool btnRus = new global::Infragistics.Win.UltraWinToolbars.ButtonTool("btnRussian");
			global::Infragistics.Win.UltraWinToolbars.ButtonTool btnJapan = new global::Infragistics.Win.UltraWinToolbars.ButtonTool("btnJapanese");
			global::Infragistics.Win.UltraWinToolbars.ButtonTool btnThai = new global::Infragistics.Win.UltraWinToolbars.ButtonTool("btnThai");
			global::Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool3Tool = new global::Infragistics.Win.UltraWinToolbars.ButtonTool("Preferences");
			global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.ultraToolbarsManager1 = new global::Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this.MainForm_Fill_Panel = new global::System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.button1 = new System.Windows.Forms.Button();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.richTextBox1 = new System.Windows.Forms.RichTextBox();
			this.quabedorListview1 = new Quabedor.MainGUI.QuabedorListview();
			this.splitter1 = new global::System.Windows.Forms.Splitter();
			this.panel1 = new System.Windows.Forms.Panel();
			this.quabedorTree1 = new Quabedor.MainGUI.QuabedorTree();
			this.ultraStatusBar1 = new global::Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
			this.settingsTree = new global::Quabedor.CustomTreeView.CustomTreeView();
			this.settingsTreeWithCheck = new global::System.Windows.Forms.TreeView();
			this.largeImages = new global::System.Windows.Forms.ImageList(this.components);
			this.smallImages = new global::System.Windows.Forms.ImageList(this.components);
			this._MainForm_Toolbars_Dock_Area_Left = new global::Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._MainForm_Toolbars_Dock_Area_Right = new global::Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._MainForm_Toolbars_Dock_Area_Top = new global::Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._MainForm_Toolbars_Dock_Area_Bottom = new global::Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            timer1 = new System.Windows.Forms.Timer(this.components);
			((global::System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
			this.MainForm_Fill_Panel.SuspendLayout();
            this.panel2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// ultraToolbarsManager1
			// 
			this.ultraToolbarsManager1.AlwaysShowMenusExpanded = global::Infragistics.Win.DefaultableBoolean.True;
			this.ultraToolbarsManager1.DesignerFlags = 1;
			this.ultraToolbarsManager1.DockWithinContainer = this;
			this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
			this.ultraToolbarsManager1.ImageSizeSmall = new System.Drawing.Size(32, 32);
			this.ultraToolbarsManager1.LockToolbars = true;
			this.ultraToolbarsManager1.RuntimeCustomizationOptions = global::Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
			this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
			this.ultraToolbarsManager1.ShowQuickCustomizeButton = false;
			ultraToolbar1.DockedColumn = 0;
			ultraToolbar1.DockedRow = 0;
			popFile.Checked = true;
			ultraToolbar1.NonInheritedTools.AddRange(new global::Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popFile,
            popEdit,
            popDevice,
            popOption,
            popHelp,
            btnUpdates,
            ButtonTool3,
            btnLanguage});
			ultraToolbar1.Settings.AllowCustomize = global::Infragistics.Win.DefaultableBoolean.False;
			ultraToolbar1.Settings.AllowHiding = global::Infragistics.Win.DefaultableBoolean.False;
			appearance1.BackColorAlpha = global::Infragistics.Win.Alpha.Transparent;
			ultraToolbar1.Settings.Appearance = appearance1;
			ultraToolbar1.Settings.ToolDisplayStyle = global::Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			resources.ApplyResources(ultraToolbar1, "ultraToolbar1");
			ultraToolbar2.DockedColumn = 0;
			ultraToolbar2.DockedRow = 1;
			ultraToolbar2.Settings.AllowCustomize = global::Infragistics.Win.DefaultableBoolean.False;
			ultraToolbar2.Settings.AllowHiding = global::Infragistics.Win.DefaultableBoolean.False;
			appearance2.BackColorAlpha = global::Infragistics.Win.Alpha.Transparent;
			ultraToolbar2.Settings.Appearance = appearance2;
			ultraToolbar2.Settings.PaddingLeft = 5;
			ultraToolbar2.Settings.PaddingRight = 5;
			resources.ApplyResources(ultraToolbar2, "ultraToolbar2");
			ultraToolbar3.DockedColumn = 1;
			ultraToolbar3.DockedRow = 1;
			ultraToolbar3.Settings.AllowCustomize = global::Infragistics.Win.DefaultableBoolean.False;
			ultraToolbar3.Settings.AllowHiding = global::Infragistics.Win.DefaultableBoolean.False;
			appearance3.BackColorAlpha = global::Infragistics.Win.Alpha.Transparent;
			ultraToolbar3.Settings.Appearance = appearance3;
			ultraToolbar3.Settings.PaddingLeft = 5;
			ultraToolbar3.Settings.PaddingRight = 5;
			resources.ApplyResources(ultraToolbar3, "ultraToolbar3");
			this.ultraToolbarsManager1.Toolbars.AddRange(new global::Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1,
            ultraToolbar2,
            ultraToolbar3});
			popFileTool.Checked = true;
			popFileTool.DropDownArrowStyle = global::Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Standard;
			popFileTool.SharedProps.Caption = resources.GetString("resource.Caption");
			popFileTool.Tools.AddRange(new global::Infragistics.Win.UltraWinToolbars.ToolBase[] {
            btnExitTool});
			popEditTool.DropDownArrowStyle = global::Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Standard;
			popEditTool.SharedProps.Caption = resources.GetString("resource.Caption1");
			popEditTool.Tools.AddRange(new global::Infragistics.Win.UltraWinToolbars.ToolBase[] {
            btnCutTool,
            btnPasteTool});
			popDeviceTool.DropDownArrowStyle = global::Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Standard;
			popDeviceTool.SharedProps.Caption = resources.GetString("resource.Caption2");
			popOptionTool.DropDownArrowStyle = global::Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Standard;
			popOptionTool.SharedProps.Caption = resources.GetString("resource.Caption3");
			popOptionTool.Tools.AddRange(new global::Infragistics.Win.UltraWinToolbars.ToolBase[] {
            btnUpdatesTool,
            popLanguagesTool,
            btnSettingsTool});
			popHelpTool.DropDownArrowStyle = global::Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Standard;
			popHelpTool.SharedProps.Caption = resources.GetString("resource.Caption4");
			popHelpTool.Tools.AddRange(new global::Infragistics.Win.UltraWinToolbars.ToolBase[] {
            btnHelpTool,
            btnVersionTool,
            btnAboutTool});
			btnExit.SharedProps.Caption = resources.GetString("resource.Caption5");
			btnCut.SharedProps.Caption = resources.GetString("resource.Caption6");
			btnCut.SharedProps.Enabled = false;
			btnCopy.SharedProps.Caption = resources.GetString("resource.Caption7");
			btnCopy.SharedProps.Enabled = false;
			btnPaste.SharedProps.Caption = resources.GetString("resource.Caption8");
			btnPaste.SharedProps.Enabled = false;
			btnHelp.SharedProps.Caption = resources.GetString("resource.Caption9");
			btnVersion.SharedProps.Caption = resources.GetString("resource.Caption10");
			btnVersion.SharedProps.Enabled = false;
			btnVersion.SharedProps.Visible = false;
			btnAbout.SharedProps.Caption = resources.GetString("resource.Caption11");
			btnOption.SharedProps.Caption = resources.GetString("resource.Caption12");
			btnOption.SharedProps.Visible = false;
			ltLabel.SharedProps.Caption = resources.GetString("resource.Caption13");
			Btn_Library.SharedProps.Caption = resources.GetString("resource.Caption14");
			popLanguages.Tools.AddRange(new global::Infragistics.Win.UltraWinToolbars.ToolBase[] {
            btnEnglishTool,
            btnGermanTool,
            btnSChineseTool,
            btnTChineseTool,
            btnSpanishTool,
            btnFrenchTool,
            btnKoreanTool,
            btnItalianTool,
            btnPortugueseTool,
            btnRusTool,
            btnJapanTool,
            btnThaiTool});
			this.ultraToolbarsManager1.Tools.AddRange(new global::Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popFileTool,
            popEditTool,
            popDeviceTool,
            popOptionTool,
            popHelpTool,
            btnExit,
            btnCut,
            btnCopy,
            btnPaste,
            btnHelp,
            btnVersion,
            btnAbout,
            btnOption,
            ltLabel,
            Btn_Library,
            popLanguages,
            btnEnglish,
            btnGerman,
            btnSChinese,
            btnTChinese,
            btnSpanish,
            btnFrench,
            btnKorean,
            btnItalian,
            btnPortuguese,
            btnRus,
            btnJapan,
            btnThai,
            ButtonTool3Tool});
			this.ultraToolbarsManager1.BeforeToolDropdown += new Infragistics.Win.UltraWinToolbars.BeforeToolDropdownEventHandler(this.ultraToolbarsManager1_BeforeToolDropdown);
			this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
			// 
			// MainForm_Fill_Panel
			// 
			this.MainForm_Fill_Panel.BackColor = global::System.Drawing.SystemColors.Control;
            this.MainForm_Fill_Panel.Controls.Add(this.panel2);
            this.MainForm_Fill_Panel.Controls.Add(this.splitter1);
            this.MainForm_Fill_Panel.Controls.Add(this.panel1);
            this.MainForm_Fill_Panel.Controls.Add(this.ultraStatusBar1);
			this.MainForm_Fill_Panel.Cursor = global::System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this.MainForm_Fill_Panel, "MainForm_Fill_Panel");
			this.MainForm_Fill_Panel.Name = "MainForm_Fill_Panel";
			// 
			// panel2
			// 
			this.panel2.BackColor = global::System.Drawing.SystemColors.Control;
			this.panel2.Controls.Add(this.button1);
			this.panel2.Controls.Add(this.textBox1);
			this.panel2.Controls.Add(this.richTextBox1);
			this.panel2.Controls.Add(this.quabedorListview1);
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Name = "panel2";
			resources.ApplyResources(this.button1, "button1");
			this.button1.Name = "button1";
			this.button1.UseVisualStyleBackColor = true;
			resources.ApplyResources(this.textBox1, "textBox1");
			this.textBox1.Name = "textBox1";
			resources.ApplyResources(this.richTextBox1, "richTextBox1");
			this.richTextBox1.Name = "richTextBox1";
			// 
			// quabedorListview1
			// 
			this.quabedorListview1.BackColor = global::System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.quabedorListview1, "quabedorListview1");
			this.quabedorListview1.Name = "quabedorListview1";
			this.quabedorListview1.ToolClickEventDelegate = null;
			this.quabedorListview1.ToolManager = null;
			this.quabedorListview1.View = global::System.Windows.Forms.View.Details;
			// 
			// splitter1
			// 
			resources.ApplyResources(this.splitter1, "splitter1");
			this.splitter1.Name = "splitter1";
			this.splitter1.TabStop = false;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.quabedorTree1);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// quabedorTree1
			// 
			resources.ApplyResources(this.quabedorTree1, "quabedorTree1");
			this.quabedorTree1.Name = "quabedorTree1";
			this.quabedorTree1.ToolClickEventDelegate = null;
			this.quabedorTree1.ToolManager = null;
			// 
			// ultraStatusBar1
			// 
			resources.ApplyResources(this.ultraStatusBar1, "ultraStatusBar1");
			this.ultraStatusBar1.Name = "ultraStatusBar1";
			// 
			// settingsTree
			// 
			this.settingsTree.LineColor = global::System.Drawing.Color.Empty;
			resources.ApplyResources(this.settingsTree, "settingsTree");
			this.settingsTree.Name = "settingsTree";
			this.settingsTree.SettingChangedEvent += new Quabedor.CustomTreeView.SettingChangedEventHandler(this.settingsTree_SettingChangedEvent);
			this.settingsTree.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.settingsTree_AfterCollapse);
			this.settingsTree.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.settingsTree_AfterExpand);
			this.settingsTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.settingsTree_AfterSelect);
			// 
			// settingsTreeWithCheck
			// 
			this.settingsTreeWithCheck.LineColor = global::System.Drawing.Color.Empty;
			resources.ApplyResources(this.settingsTreeWithCheck, "settingsTreeWithCheck");
			this.settingsTreeWithCheck.Name = "settingsTreeWithCheck";
			this.settingsTreeWithCheck.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.settingsTreeWithCheck_AfterCheck);
			this.settingsTreeWithCheck.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.settingsTreeWithCheck_BeforeSelect);
			this.settingsTreeWithCheck.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.settingsTreeWithCheck_AfterSelect);
			// 
			// largeImages
			// 
			this.largeImages.ColorDepth = global::System.Windows.Forms.ColorDepth.Depth8Bit;
			resources.ApplyResources(this.largeImages, "largeImages");
			this.largeImages.TransparentColor = global::System.Drawing.Color.Transparent;
			// 
			// smallImages
			// 
			this.smallImages.ColorDepth = global::System.Windows.Forms.ColorDepth.Depth8Bit;
			resources.ApplyResources(this.smallImages, "smallImages");
			this.smallImages.TransparentColor = global::System.Drawing.Color.Transparent;
			// 
			// _MainForm_Toolbars_Dock_Area_Left
			// 
			this._MainForm_Toolbars_Dock_Area_Left.AccessibleRole = global::System.Windows.Forms.AccessibleRole.Grouping;
			this._MainForm_Toolbars_Dock_Area_Left.BackColor = global::System.Drawing.SystemColors.Control;
			this._MainForm_Toolbars_Dock_Area_Left.DockedPosition = global::Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._MainForm_Toolbars_Dock_Area_Left.ForeColor = global::System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(this._MainForm_Toolbars_Dock_Area_Left, "_MainForm_Toolbars_Dock_Area_Left");
			this._MainForm_Toolbars_Dock_Area_Left.Name = "_MainForm_Toolbars_Dock_Area_Left";
			this._MainForm_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _MainForm_Toolbars_Dock_Area_Right
			// 
			this._MainForm_Toolbars_Dock_Area_Right.AccessibleRole = global::System.Windows.Forms.AccessibleRole.Grouping;
			this._MainForm_Toolbars_Dock_Area_Right.BackColor = global::System.Drawing.SystemColors.Control;
			this._MainForm_Toolbars_Dock_Area_Right.DockedPosition = global::Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._MainForm_Toolbars_Dock_Area_Right.ForeColor = global::System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(this._MainForm_Toolbars_Dock_Area_Right, "_MainForm_Toolbars_Dock_Area_Right");
			this._MainForm_Toolbars_Dock_Area_Right.Name = "_MainForm_Toolbars_Dock_Area_Right";
			this._MainForm_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _MainForm_Toolbars_Dock_Area_Top
			// 
			this._MainForm_Toolbars_Dock_Area_Top.AccessibleRole = global::System.Windows.Forms.AccessibleRole.Grouping;
			this._MainForm_Toolbars_Dock_Area_Top.BackColor = global::System.Drawing.SystemColors.Control;
			this._MainForm_Toolbars_Dock_Area_Top.DockedPosition = global::Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._MainForm_Toolbars_Dock_Area_Top.ForeColor = global::System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(this._MainForm_Toolbars_Dock_Area_Top, "_MainForm_Toolbars_Dock_Area_Top");
			this._MainForm_Toolbars_Dock_Area_Top.Name = "_MainForm_Toolbars_Dock_Area_Top";
			this._MainForm_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _MainForm_Toolbars_Dock_Area_Bottom
			// 
			this._MainForm_Toolbars_Dock_Area_Bottom.AccessibleRole = global::System.Windows.Forms.AccessibleRole.Grouping;
			this._MainForm_Toolbars_Dock_Area_Bottom.BackColor = global::System.Drawing.SystemColors.Control;
			this._MainForm_Toolbars_Dock_Area_Bottom.DockedPosition = global::Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._MainForm_Toolbars_Dock_Area_Bottom.ForeColor = global::System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(this._MainForm_Toolbars_Dock_Area_Bottom, "_MainForm_Toolbars_Dock_Area_Bottom");
			this._MainForm_Toolbars_Dock_Area_Bottom.Name = "_MainForm_Toolbars_Dock_Area_Bottom";
			this._MainForm_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// MainForm
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.MainForm_Fill_Panel);
			this.Controls.Add(this._MainForm_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._MainForm_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._MainForm_Toolbars_Dock_Area_Top);
			this.Controls.Add(this._MainForm_Toolbars_Dock_Area_Bottom);
			this.Name = "MainForm";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.MainForm_Closing);
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.MainForm_HelpRequested);
			this.Resize += new System.EventHandler(this.MainForm_Resize);
			((global::System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
			this.MainForm_Fill_Panel.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

        }
    }
}
