/*
 * Routes the main window's toolbar and menu clicks to their actions and keeps the window's layout
 * and selection in step with the device tree. One handler switches on fixed tool keys for exit,
 * dialogs, help, clipboard and language choice. A second reads the clicked tool's Tag and either
 * builds the MPC setup, edit and export views in panel2 or hands the click to a device or group
 * tool. Every view that replaces panel2 shares one guard: while the edit settings table is shown,
 * checkEditTable must pass first. Resize, selection-change and refresh handlers keep the fill
 * panel sized, move selection events onto the UI thread and reselect refreshed nodes.
 */
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;
using Infragistics.Win.UltraWinStatusBar;
using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Resources;
using System.Xml.Serialization;
using Quabedor.DeviceSystem;

namespace Quabedor.MainGUI
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		#region Toolbar
		/// <summary>
		/// Handles clicks whose meaning is fixed by the tool key alone; a key not listed in the
		/// switch does nothing in this handler.
		/// </summary>
		private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
		{
			// The key is matched as an exact, case-sensitive string, as C# switch statements on
			// strings do.
			switch (e.Tool.Key)
			{
				case "btnExit":	
					this.Close();
					break;
				
				case "btnAbout":
				{
					// The splash form doubles as the About box. It is shown modally with this form
					// as owner and disposed once it closes, because a form shown with ShowDialog
					// is not disposed when it closes.
					Splash splashForm = new Splash();
					splashForm.ShowDialog(this);
					splashForm.Dispose();
					break;
				}

				case "Options":
				{
					// Same pattern as the About box: shown modally with this form as owner, then
					// disposed.
					Options opt =new Options();
					opt.ShowDialog(this);
					opt.Dispose();
					break;
				}

				case "Preferences":
				{
					Preferences preference =new Preferences();
					preference.ShowDialog(this);
					break;
				}

				case "btnContentsandIndex":
				{
					// Opens help through the shared help manager; nothing from this form is passed
					// to it.
					Quabedor.Shared.Help.HelpManager.ShowHelp();
					break;
				}

                case "btnCut":
                    // Calls DataToClipboard on whichever of the tree or list view is active; with
                    // any other control active the click does nothing.
                    if (this.ActiveControl == this.quabedorTree1)
                    {
                        this.quabedorTree1.DataToClipboard();
                    }
                    else if (this.ActiveControl == this.quabedorListview1)
                    {
                        this.quabedorListview1.DataToClipboard();
                    }
                    break;

                case "btnPaste":
                    // Paste goes to the active tree or list view only when that control's CanPaste
                    // returns true; otherwise the click is ignored.
                    if (this.ActiveControl == this.quabedorTree1)
                    {
                        if (this.quabedorTree1.CanPaste())
                        {
                            this.quabedorTree1.Paste();
                        }
                    }
                    else if (this.ActiveControl == this.quabedorListview1)
                    {
                        if (this.quabedorListview1.CanPaste())
                        {
                            this.quabedorListview1.Paste();
                        }
                    }
                    break;

                // Every language key shares this one branch: the clicked key is looked up in
                // languagesArray and the matching language ID is written to Language.ini in the
                // startup folder.
                case "btnEnglish":
                case "btnGerman":
                case "btnSimlifiedChinese":
                case "btnTraditionalChinese":
                case "btnSpanish":
                case "btnFrench":
                case "btnKorean":
                case "btnItalian":
                case "btnPortuguese":
                case "btnRussian":
                case "btnJapanese":
                case "btnThai":
                    {
                        // StreamWriter opened with only a path replaces any existing content, so
                        // the file ends up holding just the section written below.
                        string commonPath=System.Windows.Forms.Application.StartupPath + @"\Language.ini";
                        StreamWriter file = new StreamWriter(commonPath);
                        // Stays empty if no row of languagesArray matches the key, in which case
                        // the file gets a bare LanguageID= line.
                        string chosenLanguage = "";
                        // GetLength(0) is the row count of the two-dimensional array; column 0
                        // holds a tool key and column 1 the ID that is written out, and the first
                        // matching row wins.
                        for (int i = 0; i < languagesArray.GetLength(0); i++)
                        {
                            if (languagesArray[i, 0].Equals(e.Tool.Key))
                            {
                                chosenLanguage = languagesArray[i, 1];
                                break;
                            }
                        }
                        
                        // The file is a single INI section, [Language], with one LanguageID entry.
                        file.WriteLine("[Language]");
                        file.WriteLine("LanguageID="+chosenLanguage);
                        file.Close();
                        // This first message is shown for every language choice, before any device
                        // is checked.
                        Quabedor.Shared.CustomMessageBox1.ShowBox(this, Quabedor.Shared.AppCfg.Globals.GetString("MainPage_MsgBody_Language"), Quabedor.Shared.AppCfg.Globals.GetString("MainPage_MsgTitle_Language"), "info", Quabedor.Shared.AppCfg.Globals.GetString("Dialog_Button_OK"));

                        // A second message follows only if at least one managed device exposes a
                        // tool named apply; with no managed devices the scan is skipped entirely.
                        if (Application.Instance.DeviceSystem.ManagedDevices.Count > 0)
                        {
                            bool isShow = false;
                            for (int i = 0; i < Application.Instance.DeviceSystem.ManagedDevices.Count; ++i)
                            {
                                // The break leaves only this inner loop, so the outer loop keeps
                                // scanning the remaining devices, but isShow never goes back to
                                // false once it is set.
                                for (int j = 0; j < Application.Instance.DeviceSystem.ManagedDevices[i].Tools.Count; j++)
                                {
                                    if (Application.Instance.DeviceSystem.ManagedDevices[i].Tools[j].Name == "apply")
                                    {
                                        isShow = true;
                                        break;
                                    }
                                }
                            }
                            if (isShow)
                            {
                                Quabedor.Shared.CustomMessageBox1.ShowBox(this, Quabedor.Shared.AppCfg.Globals.GetString("MenuLanguages_MsgBody_ChangeLanguage"), Quabedor.Shared.AppCfg.Globals.GetString("MenuLanguages_MsgTitle_ChangeLanguage"), "info", Quabedor.Shared.AppCfg.Globals.GetString("Dialog_Button_OK"));
                            }
                        }

                        break;
                    }
			}
		}
		/// <summary>
		/// Performs the linking from the Tool to the ToolbarsManager assigned to the ToolbarsDockArea.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void bt_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
		{
			try
			{
				// A tool with no Tag is ignored. A Tag that is not a Tool leads to the first
				// branch, which handles the export, import and MPC keys; a Tool Tag is dispatched
				// by its runtime type further down.
				if (e.Tool.InstanceProps.Tag != null)
				{
					Tool tag = e.Tool.InstanceProps.Tag as Tool;
					if (tag == null)
					{
						#region Export and import tool
						// For export and import the Tag is the DeviceNode whose device is exported
						// or imported; the cast throws if the Tag holds any other type.
						if (e.Tool.Key == "exportTool")
						{
							// The save dialog only asks for a destination name; CheckPathExists
							// makes it reject folders that do not exist.
							SaveFileDialog openConfigrationFileNameDialog = new SaveFileDialog();
							openConfigrationFileNameDialog.Filter = "XML files (*.xml)|*.xml|All files (*.*)|*.*";
							Quabedor.DeviceSystem.DeviceNode selectedDeviceNode = (Quabedor.DeviceSystem.DeviceNode)e.Tool.InstanceProps.Tag;
							openConfigrationFileNameDialog.CheckPathExists = true;
							if (openConfigrationFileNameDialog.ShowDialog(this) == DialogResult.OK)
							{
								string fileName = openConfigrationFileNameDialog.FileName;
								// Export returns a string that serves as the source path of the
								// copy below, so the device produces its file first and that file
								// is then copied to the chosen name.
								string description = selectedDeviceNode.Device.Export();									
								// An existing target may be read-only, and File.Copy with
								// overwrite fails on a read-only destination; resetting its
								// attributes to Normal lets the copy replace it.
								if (File.Exists(fileName))
								{
									File.SetAttributes(fileName, FileAttributes.Normal);
								}
								File.Copy(description, fileName, true);
							}
						}
						else if (e.Tool.Key == "importTool")
						{
							OpenFileDialog importFileNameDialog = new OpenFileDialog();
							importFileNameDialog.Filter = "XML files (*.xml)|*.xml|All files (*.*)|*.*";
							Quabedor.DeviceSystem.DeviceNode selectedDeviceNode = (Quabedor.DeviceSystem.DeviceNode)e.Tool.InstanceProps.Tag;
							// CheckFileExists stops the dialog from returning a name that does not
							// exist; the chosen path is then passed to the device's Import.
							importFileNameDialog.CheckFileExists = true;
							if (importFileNameDialog.ShowDialog(this) == DialogResult.OK)
							{
								string fileName = importFileNameDialog.FileName;
								selectedDeviceNode.Device.Import(fileName);
							}
						}
                        #endregion
                        #region Add setup mpc tool
                        else if (e.Tool.Key == "mpcSetupTool")
                        {
                            // Guard shared by every view that replaces panel2: if the edit
                            // settings table is on screen and checkEditTable returns false, focus
                            // goes back to the table and the whole click is abandoned, so the
                            // table is not cleared away.
                            if (panel2.Contains(editSettingTable))
                            {
                                if (!checkEditTable())
                                {
                                    this.editSettingTable.Focus();
                                    return;
                                }
                            }
                            

                            // Everything in panel2 is removed before the setup view is built, and
                            // PrepareConfigurationTree(true) runs before settingsTreeWithCheck is
                            // placed in the new table.
                            panel2.Controls.Clear();
                            
                            PrepareConfigurationTree(true);
                            // A new table is created on every click, while the labels and tree are
                            // form fields reused across clicks; adding them to this table moves
                            // them out of any earlier parent.
                            TableLayoutPanel tableLayoutPanel = new TableLayoutPanel();

                            this.setupLabel1.Dock = DockStyle.Fill;
                            // The heading joins a localized prefix with the Text of the HCD device
                            // for currentDeviceID; getHcdDevice must return a device here, or
                            // reading Text throws.
                            this.setupLabel1.Text = Quabedor.Shared.AppCfg.Globals.GetString("MainPage_Label_CreateMPC")+" "+myHcdInfo.getHcdDevice(currentDeviceID).Text;
                            this.setupLabel1.TextAlign = ContentAlignment.MiddleLeft;
                            // Width and Height are only starting sizes; with Dock set to Fill, the
                            // table cell decides the final size.
                            this.setupLabel1.Width = 399;
                            this.setupLabel1.Height = 25;

                            this.setupLabel2.Dock = DockStyle.Fill;
                            this.setupLabel2.Text = Quabedor.Shared.AppCfg.Globals.GetString("MainPage_Label_SelectSettings");
                            this.setupLabel2.TextAlign = ContentAlignment.MiddleLeft;
                            this.setupLabel2.Width = 399;
                            this.setupLabel2.Height = 25;

                            // Add controls to table
                            tableLayoutPanel.SuspendLayout();
                            // One auto-sized column and four rows: row 0 is a fixed 32-pixel gap
                            // with no control, and rows 1 to 3 hold the two labels and the tree,
                            // each sized to its content.
                            tableLayoutPanel.ColumnCount = 1;
                            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
                            tableLayoutPanel.RowCount = 4;
                            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 32));
                            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
                            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
                            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
                            tableLayoutPanel.Controls.Add(this.setupLabel1, 0, 1);
                            tableLayoutPanel.Controls.Add(this.setupLabel2, 0, 2);
                            tableLayoutPanel.Controls.Add(this.settingsTreeWithCheck, 0, 3);
                            tableLayoutPanel.BackColor = Color.White;
                            tableLayoutPanel.AutoSize = false;
                            tableLayoutPanel.Padding = new Padding(0); 
                            tableLayoutPanel.BorderStyle = BorderStyle.FixedSingle;
                            tableLayoutPanel.Dock = DockStyle.Fill;
                            // SuspendLayout and ResumeLayout bracket the setup so the table lays
                            // out once, after all rows, styles and controls are in place.
                            tableLayoutPanel.ResumeLayout();

                            // Add save and cancel button
                            panel2.Controls.Add(this.PrepareSaveCancelButtons(this.saveSetupButton, this.cancelSetupButton));

                            // Add other controls to panel2
                            panel2.Controls.Add(tableLayoutPanel);

                            // Set some properties for tree settings
                            settingsTreeWithCheck.BorderStyle = BorderStyle.FixedSingle;
                            // Moves the tree to the front of its parent's z-order so it draws
                            // above neighbouring controls.
                            settingsTreeWithCheck.BringToFront();

                            panel2.Focus();
                        }
                        #endregion
                        #region Edit setup mpc tool
                        else if (e.Tool.Key == "mpcEditTool")
                        {
                            if (panel2.Contains(editSettingTable))
                            {
                                if (!checkEditTable())
                                {
                                    this.editSettingTable.Focus();
                                    return;
                                }
                            }
                            // GetSpecificSettingsKey reports whether the lookup succeeded. Only on
                            // success is panel2 replaced; otherwise the current view stays and an
                            // error box is shown.
                            bool isFind = GetSpecificSettingsKey();
                            if (isFind)
                            {
                                panel2.Controls.Clear();

                                TableLayoutPanel tableLayoutPanel = new TableLayoutPanel();

                                this.editLabel1.Dock = DockStyle.Fill;
                                // Same heading pattern as the setup view, with the modify prefix
                                // in place of the create prefix.
                                this.editLabel1.Text = Quabedor.Shared.AppCfg.Globals.GetString("MainPage_Label_ModifyMPC") + " " + myHcdInfo.getHcdDevice(currentDeviceID).Text;
                                this.editLabel1.TextAlign = ContentAlignment.MiddleLeft;
                                this.editLabel1.Width = 399;
                                this.editLabel1.Height = 25;

                                this.editLabel2.Dock = DockStyle.Fill;
                                this.editLabel2.Text = Quabedor.Shared.AppCfg.Globals.GetString("MainPage_Label_EditSettings");
                                this.editLabel2.TextAlign = ContentAlignment.MiddleLeft;
                                this.editLabel2.Width = 399;
                                this.editLabel2.Height = 25;

                                // Add controls to table
                                tableLayoutPanel.SuspendLayout();
                                tableLayoutPanel.ColumnCount = 1;
                                tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
                                tableLayoutPanel.RowCount = 4;
                                tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 32));
                                tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
                                tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
                                tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
                                tableLayoutPanel.Controls.Add(this.editLabel1, 0, 1);
                                tableLayoutPanel.Controls.Add(this.editLabel2, 0, 2);
                                // Row 3 takes the control returned by PrepareEditSettingTable; the
                                // rest of the layout matches the setup view row for row.
                                tableLayoutPanel.Controls.Add(this.PrepareEditSettingTable(), 0, 3);
                                tableLayoutPanel.BackColor = Color.White;
                                tableLayoutPanel.AutoSize = false;
                                tableLayoutPanel.Padding = new Padding(0);
                                tableLayoutPanel.BorderStyle = BorderStyle.FixedSingle;
                                tableLayoutPanel.Dock = DockStyle.Fill;
                                tableLayoutPanel.ResumeLayout();

                                // Add save and cancel button
                                panel2.Controls.Add(this.PrepareSaveCancelButtons(this.saveEditButton, this.cancelEditButton));

                                // Add other controls to panel2
                                panel2.Controls.Add(tableLayoutPanel);
                                panel2.Focus();

                            }//end if isFind
                            else
                            {
                                Quabedor.Shared.CustomMessageBox1.ShowBox(this, Quabedor.Shared.AppCfg.Globals.GetString("Dialog_Message_NoSetupFile"), Quabedor.Shared.AppCfg.Globals.GetString("General_String_Error"), "error", Quabedor.Shared.AppCfg.Globals.GetString("Dialog_Button_OK"));
                            }
                        }
                        #endregion
                        #region Add export configuration file tool
                        else if (e.Tool.Key == "mpcExportTool")
                        {
                            if (panel2.Contains(editSettingTable))
                            {
                                if (!checkEditTable())
                                {
                                    this.editSettingTable.Focus();
                                    return;
                                }
                            }
                            // Export needs two things in the device's work directory: the general
                            // setting file and a SpecificSettingFiles folder holding at least one
                            // file. Each missing piece has its own error box and leaves panel2
                            // unchanged.
                            string generalFilePath = System.IO.Path.Combine(myHcdInfo.getHcdDevice(currentDeviceID).WorkDirectory, generalSettingFile);
                            if (File.Exists(generalFilePath))
                            {
                                if (Directory.Exists(myHcdInfo.getHcdDevice(currentDeviceID).WorkDirectory + @"\SpecificSettingFiles\"))
                                {
                                    // A folder that exists but is empty gives the same error as a
                                    // folder that is missing.
                                    if (Directory.GetFiles(myHcdInfo.getHcdDevice(currentDeviceID).WorkDirectory + @"\SpecificSettingFiles\").Length > 0)
                                    {
                                        panel2.Controls.Clear();

                                        TableLayoutPanel tableLayoutPanel = new TableLayoutPanel();

                                        this.firmwareFileLabel.Text = Quabedor.Shared.AppCfg.Globals.GetString("MainPage_Label_FirmwareFile");
                                        this.firmwareFileLabel.TextAlign = ContentAlignment.TopLeft;                                           
                                        this.firmwareFileLabel.Width = 150;
                                        this.firmwareFileLabel.Height = 40;

                                        this.generalSettingFileLabel1.Text = Quabedor.Shared.AppCfg.Globals.GetString("MainPage_Label_GeneralSettingFile");
                                        this.generalSettingFileLabel1.TextAlign = ContentAlignment.TopLeft;                                            
                                        this.generalSettingFileLabel1.Width = 150;
                                        this.generalSettingFileLabel1.Height = 35;

                                        this.specificSettingFileLabel.Text = Quabedor.Shared.AppCfg.Globals.GetString("MainPage_Label_SpecificSettingFile");
                                        this.specificSettingFileLabel.TextAlign = ContentAlignment.TopLeft;                                            
                                        this.specificSettingFileLabel.Width = 150;
                                        this.specificSettingFileLabel.Height = 60;

                                        // The firmware file name starts empty each time this view
                                        // is built; it shares its row only with its caption and
                                        // the Browse button.
                                        this.firmwareFile.Text = "";
                                        this.firmwareFile.TextAlign = HorizontalAlignment.Left;                                           
                                        this.firmwareFile.Width = 190;
                                        this.firmwareFile.Height = 30;


                                        // Shows the name held in generalSettingFile, the same name
                                        // whose file was checked for existence above.
                                        this.generalSettingFileLabel2.Text = generalSettingFile;
                                        this.generalSettingFileLabel2.TextAlign = ContentAlignment.TopLeft;                                            
                                        this.generalSettingFileLabel2.Width = 190;
                                        this.generalSettingFileLabel2.Height = 30;
                                                                       
                                        this.specificSettingFiles.Width = 190;
                                        this.specificSettingFiles.Height = 280;
                                        // The folder is listed again to fill the list.
                                        // Directory.GetFiles returns full paths, and only the file
                                        // names are shown.
                                        string[] specificSettingFilesPath = Directory.GetFiles(myHcdInfo.getHcdDevice(currentDeviceID).WorkDirectory + @"\SpecificSettingFiles\");
                                        specificSettingFiles.Items.Clear();
                                        for (int i = 0; i < specificSettingFilesPath.Length; i++)
                                        {
                                            string fileName = Path.GetFileName(specificSettingFilesPath[i].ToString());
                                            specificSettingFiles.Items.Add(fileName);
                                            // Each name is marked selected as soon as it is added,
                                            // and the list is set to MultiExtended so several
                                            // names can be selected at once.
                                            specificSettingFiles.SetSelected(i, true);
                                            specificSettingFiles.SelectionMode = SelectionMode.MultiExtended;
                                        }
                                        // Sorting is switched on only after the names are added,
                                        // so the list reorders them alphabetically at that point.
                                        specificSettingFiles.Sorted = true;
                                        // Anchoring to top and bottom but not to left or right
                                        // lets the list stretch vertically with its cell while its
                                        // width stays fixed.
                                        specificSettingFiles.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;

                                        this.firmwareBrowseButton.Text = Quabedor.Shared.AppCfg.Globals.GetString("Wireless_Button_Browse");
                                        this.firmwareBrowseButton.Height = 25;
                                        this.firmwareBrowseButton.Width = 90;

                                        // Add controls to table
                                        tableLayoutPanel.SuspendLayout();
                                        // Three columns of 150, 210 and 90 pixels add up to 450,
                                        // the width of the outer table's single column. Three rows
                                        // of 45, 40 and 280 add up to 365, the height of the outer
                                        // row that holds this table.
                                        tableLayoutPanel.ColumnCount = 3;
                                        tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150));
                                        tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 210));
                                        tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90));
                                        tableLayoutPanel.RowCount = 3;
                                        tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 45));
                                        tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 40));
                                        tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 280));
                                        // Column 0 holds the three captions, column 1 the firmware
                                        // name, the general file name and the specific file list,
                                        // and column 2 only the Browse button in row 0.
                                        tableLayoutPanel.Controls.Add(this.firmwareFileLabel, 0, 0);
                                        tableLayoutPanel.Controls.Add(this.generalSettingFileLabel1, 0, 1);
                                        tableLayoutPanel.Controls.Add(this.specificSettingFileLabel, 0, 2);
                                        tableLayoutPanel.Controls.Add(this.firmwareFile, 1, 0);
                                        tableLayoutPanel.Controls.Add(this.generalSettingFileLabel2, 1, 1);
                                        tableLayoutPanel.Controls.Add(this.specificSettingFiles, 1, 2);
                                        tableLayoutPanel.Controls.Add(this.firmwareBrowseButton, 2, 0);
                                        tableLayoutPanel.BackColor = Color.White;
                                        tableLayoutPanel.AutoSize = false;
                                        tableLayoutPanel.Padding = new Padding(5);
                                        tableLayoutPanel.BorderStyle = BorderStyle.None;
                                        tableLayoutPanel.Dock = DockStyle.Fill;
                                        tableLayoutPanel.ResumeLayout();


                                        // An outer table wraps the grid with a border: row 0 is a
                                        // 40-pixel gap, row 1 holds the export caption and row 2
                                        // holds the grid.
                                        TableLayoutPanel btnTablePanel = new TableLayoutPanel();
                                        this.exportLabel.Text = Quabedor.Shared.AppCfg.Globals.GetString("MainPage_Label_ExportConfig");
                                        this.exportLabel.TextAlign = ContentAlignment.MiddleLeft;
                                        this.exportLabel.Width = 450;
                                        this.exportLabel.Height = 35;

                                        // Add controls to table
                                        btnTablePanel.SuspendLayout();
                                        btnTablePanel.ColumnCount = 1;
                                        btnTablePanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 450));
                                        btnTablePanel.RowCount = 3;
                                        btnTablePanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 40));
                                        btnTablePanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 40));
                                        btnTablePanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 365));
                                        btnTablePanel.Controls.Add(this.exportLabel, 0, 1);
                                        btnTablePanel.Controls.Add(tableLayoutPanel, 0, 2);
                                        btnTablePanel.BackColor = Color.White;
                                        btnTablePanel.AutoSize = false;
                                        btnTablePanel.Padding = new Padding(5);
                                        btnTablePanel.BorderStyle = BorderStyle.FixedSingle;
                                        btnTablePanel.Dock = DockStyle.Fill;
                                        btnTablePanel.ResumeLayout();



                                        // Add export button
                                        this.panel2.Controls.Add(this.PrepareExportButton());
                                        // The export button is added before the bordered table,
                                        // the same order the setup and edit views use for their
                                        // save and cancel buttons.
                                        this.panel2.Controls.Add(btnTablePanel);


                                        panel2.Focus();
                                    }
                                    else
                                    {
                                        Quabedor.Shared.CustomMessageBox1.ShowBox(this, Quabedor.Shared.AppCfg.Globals.GetString("Dialog_Message_NoSpecificSettingFile"), Quabedor.Shared.AppCfg.Globals.GetString("General_String_Error"), "error", Quabedor.Shared.AppCfg.Globals.GetString("Dialog_Button_OK"));
                                    }
                                }
                                else
                                {
                                    Quabedor.Shared.CustomMessageBox1.ShowBox(this, Quabedor.Shared.AppCfg.Globals.GetString("Dialog_Message_NoSpecificSettingFile"), Quabedor.Shared.AppCfg.Globals.GetString("General_String_Error"), "error", Quabedor.Shared.AppCfg.Globals.GetString("Dialog_Button_OK"));
                                }
                            }
                            else
                            {
                                Quabedor.Shared.CustomMessageBox1.ShowBox(this, Quabedor.Shared.AppCfg.Globals.GetString("Dialog_Message_NoGeneralSettingFile"), Quabedor.Shared.AppCfg.Globals.GetString("General_String_Error"), "error", Quabedor.Shared.AppCfg.Globals.GetString("Dialog_Button_OK"));
                            }
                        }
                        #endregion
                    }
					else if (tag is DeviceTool)
					{
						// Tag types are tested in the order written and the first match wins, so a
						// type that derives from two listed types lands in the earlier branch.
						// These first four kinds take this form as owner and do their own work.
						DeviceTool tool = (DeviceTool) tag;
						tool.ToolInvoke(this);
					}
					else if (tag is ApplicationTool)
					{
						ApplicationTool tool = (ApplicationTool) tag;
						tool.ToolInvoke(this);
					}
					else if (tag is AddPrinterWizardTool)
					{
						AddPrinterWizardTool tool = (AddPrinterWizardTool) tag;
						tool.ToolInvoke(this);
					}
					else if (tag is FirmwareWizardTool)
					{
						FirmwareWizardTool tool = (FirmwareWizardTool) tag;
						tool.ToolInvoke(this);
					}
					else if (tag is DeviceRemovalTool)
					{
						// Removal targets the device currently selected in the tree; if that is
						// not a DeviceNode, the click does nothing and no confirmation is asked.
						Quabedor.DeviceSystem.DeviceNode currentDevice = quabedorTree1.CurrentDevice as Quabedor.DeviceSystem.DeviceNode;
						if (currentDevice != null)
						{
							DeviceRemovalTool tool = (DeviceRemovalTool) tag;
							// CustomMessageBox2 returns a string. Only "1" goes ahead with the
							// removal; any other answer cancels it.
							string isAreYouSureToRemoveDevice = Quabedor.Shared.CustomMessageBox2.ShowBox(this, Quabedor.Shared.AppCfg.Globals.GetString("MainForm_DeviceRemoval_MsgBox_AreYouSureToRemove") + " " + currentDevice.Name + "?", Quabedor.Shared.AppCfg.Globals.GetString("MainPage_Menu_Remove"), "WARNING", Quabedor.Shared.AppCfg.Globals.GetString("Dialog_Button_OK"), Quabedor.Shared.AppCfg.Globals.GetString("Dialog_Button_Cancel"));
							
							if (isAreYouSureToRemoveDevice == "1")
							{
								// Before the tool runs, a network-connected HCD device has its
								// stored secure channel set to an empty string and
								// device-management polling stopped. Devices that are not on the
								// network, or that are unknown, go straight to the tool.
								if (myHcdInfo.getHcdDevice(currentDeviceID) != null)
								{
									if (myHcdInfo.getHcdDevice(currentDeviceID).ConnectionInfo != null)
									{
										if (myHcdInfo.getHcdDevice(currentDeviceID).ConnectionInfo.CommType == Quabedor.Shared.CommType.Network)
										{
                                            if (_snmpDeviceManagement != null)
                                            {
                                                _snmpDeviceManagement.StoreSecureChannel(currentDeviceID, String.Empty);
                                            }
                                            // Polling is stopped even when _snmpDeviceManagement
                                            // is null.
                                            StopPollingDeviceManagement(false);
										}
									}
								}
								tool.Invoke();
							}
						}
					}
                    else if (tag is Quabedor.Tools.AddGroupTool)
                    {
                        // A group is added only under a selected group or the root, with a
                        // localized default name passed to the tool; any other selection makes the
                        // click do nothing.
                        if ((_currentSelection is Quabedor.DeviceSystem.DeviceGroupNode) || (_currentSelection is Quabedor.DeviceSystem.DeviceRootNode))
                        {
                            Quabedor.Tools.AddGroupTool tool = (Quabedor.Tools.AddGroupTool)tag;
                            tool.Invoke((Quabedor.DeviceSystem.DeviceGroupNode)_currentSelection, Quabedor.Shared.AppCfg.Globals.GetString("MainForm_ToolClick_AddGroupTool_NewGroup"));
                        }                         
                    }
                    else if (tag is Quabedor.Tools.RenameTool)
                    {
                        // Same edit-table guard as the MPC views, applied before the rename
                        // changes anything.
                        if (panel2.Contains(editSettingTable))
                        {
                            if (!checkEditTable())
                            {
                                this.editSettingTable.Focus();
                                return;
                            }
                        }
                        Quabedor.Tools.RenameTool tool = (Quabedor.Tools.RenameTool)tag;
                        // originalControl is the control passed to the rename tool, and parentNode
                        // is the node passed along with it.
                        Control originalControl = null;
                        Quabedor.DeviceSystem.DeviceNodeBase parentNode = null;
                        if (this.ActiveControl != this.quabedorListview1 || this.ActiveControl != this.quabedorTree1)
                        {
                            originalControl = this.quabedorTree1;
                        }
                        else
                        {
                            originalControl = this.ActiveControl;
                        }          
                        // The node comes from the current selection when that is a DeviceNodeBase,
                        // and otherwise from the tree's current device. If the result is null,
                        // nothing is renamed and no view is rebuilt.
                        if (_currentSelection is Quabedor.DeviceSystem.DeviceNodeBase)
                        {
                            parentNode = (Quabedor.DeviceSystem.DeviceNodeBase)_currentSelection;
                        }
                        else
                        {
                            parentNode = quabedorTree1.CurrentDevice;
                        }
                        if (parentNode != null)
                        {
                            tool.Invoke(originalControl, parentNode);
                            // After a rename, a selected HCD printer gets a rebuilt information view
                            // in panel2; any other selection is pushed back into the list view.
                            if (_currentSelection is Quabedor.DeviceSystem.DeviceNode && myHcdInfo.getHcdDevice(currentDeviceID) != null)
                            {
                                this.panel2.Controls.Clear();
                                this.panel2.Controls.Add(this.PreparePrinterInformationView());
                            } 
                            else
                            {
                                this.quabedorListview1.SetCurrentSelection(_currentSelection);
                            }
                        }

                    }
					else if (tag is Quabedor.Tools.RemoveGroupTool)
					{
                        if (_currentSelection is Quabedor.DeviceSystem.DeviceGroupNode)
                        {
                            // Group removal applies only when a group is selected, and it asks the
                            // same confirmation as device removal, naming the group instead of a
                            // device.
                            Quabedor.DeviceSystem.DeviceGroupNode selectGroup = (Quabedor.DeviceSystem.DeviceGroupNode)_currentSelection;
                            Quabedor.Tools.RemoveGroupTool tool = (Quabedor.Tools.RemoveGroupTool)tag;
                            string isAreYouSureToRemoveDevice = Quabedor.Shared.CustomMessageBox2.ShowBox(this, Quabedor.Shared.AppCfg.Globals.GetString("MainForm_DeviceRemoval_MsgBox_AreYouSureToRemove") + " " + selectGroup.Name + "?", Quabedor.Shared.AppCfg.Globals.GetString("MainPage_Menu_Remove"), "WARNING", Quabedor.Shared.AppCfg.Globals.GetString("Dialog_Button_OK"), Quabedor.Shared.AppCfg.Globals.GetString("Dialog_Button_Cancel"));

                            if (isAreYouSureToRemoveDevice == "1")
                            {
                                // The same network cleanup as device removal runs here, but inside
                                // a try whose catch ignores every exception, so a failed cleanup
                                // never stops the group from being removed.
                                try
                                {                                       
                                    if (myHcdInfo.getHcdDevice(currentDeviceID) != null)
                                    {
                                        if (myHcdInfo.getHcdDevice(currentDeviceID).ConnectionInfo != null)
                                        {
                                            if (myHcdInfo.getHcdDevice(currentDeviceID).ConnectionInfo.CommType == Quabedor.Shared.CommType.Network)
                                            {
                                                if (_snmpDeviceManagement != null)
                                                {
                                                    _snmpDeviceManagement.StoreSecureChannel(currentDeviceID, String.Empty);
                                                }
                                                StopPollingDeviceManagement(false);
                                            }
                                        }
                                    }
                                }
                                catch (Exception)
                                {
                                }
                                
                                tool.Invoke(selectGroup);
                            }
                        }
					}
                    else if (tag is Quabedor.Tools.ResetDeviceNameTool)
                    {
                        // Reset takes no arguments; what it resets is decided inside the tool.
                        Quabedor.Tools.ResetDeviceNameTool tool = (Quabedor.Tools.ResetDeviceNameTool)tag;
                        tool.Invoke();
                    }
				}                
			}
			catch (Exception)
			{
				// throw; rethrows the caught exception with its original stack trace, so this try
				// adds no handling of its own.
				throw;
			}
		}
		#endregion
		#region Form HandlerInterlocked
		/// <summary>
		/// Prepares Layout according to Resize 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MainForm_Resize(object sender, System.EventArgs e)
		{
			// The fill panel is placed just inside the four toolbar dock areas. For an 800 by 600
			// form with dock areas of 0 left, 0 right, 50 top and 22 bottom, it goes at (0, 50),
			// with height 600 - 50 - 22 - 34 = 494 and width 800 - 0 - 0 - 12 = 788.
			int x = _MainForm_Toolbars_Dock_Area_Left.Width;
			int y = _MainForm_Toolbars_Dock_Area_Top.Height;
			int height, width;
			height = this.Bounds.Height - _MainForm_Toolbars_Dock_Area_Top.Height - _MainForm_Toolbars_Dock_Area_Bottom.Height-34;
			width =this.Bounds.Width - _MainForm_Toolbars_Dock_Area_Left.Width - _MainForm_Toolbars_Dock_Area_Right.Width-12;
			MainForm_Fill_Panel.SetBounds(x, y, width, height);			
		}
		#endregion
		#region ... Data Interlock ...

		/// <summary>
		/// Handles the event change thread swicthing.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void listView1_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// The event may arrive on a worker thread. Invoke then runs SelectionChanged on the
			// form's UI thread and blocks the caller until it returns; on the UI thread,
			// SelectionChanged is called directly.
			if (this.InvokeRequired)
			{
				this.Invoke(new SelectionChangedHandler(this.SelectionChanged), new object[]{sender, e});
			}
			else this.SelectionChanged(sender, e);
		}

        #endregion


        /// <summary>
        /// This overload takes an event-handler signature and is separate from the parameterless
        /// Control.Refresh. A sender that is not a DeviceNodeBase changes nothing, but the wait
        /// cursor and layout are still toggled.
        /// </summary>
        private void Refresh(object sender, System.EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            Quabedor.DeviceSystem.DeviceNodeBase deviceNodeBase = null;
            try
            {
                this.SuspendLayout();

                deviceNodeBase = sender as Quabedor.DeviceSystem.DeviceNodeBase;
                if (deviceNodeBase != null)
                {
                    // The tree refreshes the sender's node first, then moves its selection to that
                    // node if it is not already the current device; only a DeviceNode sender is
                    // also passed to SelectNode.
                    quabedorTree1.Refresh((Quabedor.DeviceSystem.DeviceNodeBase)sender);

                    if (quabedorTree1.CurrentDevice != sender)
                    {
                        quabedorTree1.SetCurrentSelection((Quabedor.DeviceSystem.DeviceNodeBase)sender);
                    }

                    Quabedor.DeviceSystem.DeviceNode deviceNode = sender as Quabedor.DeviceSystem.DeviceNode;
                    if (deviceNode != null)
                    {
                        SelectNode(deviceNode);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Layout and the default cursor are restored even when the refresh throws; the
                // exception still propagates through the rethrow above.
                this.ResumeLayout(true);
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }

        }
    }
}
