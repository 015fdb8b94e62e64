/*
 * Switches the main form's right-hand panel to match the node selected in the device tree or the
 * list view, and builds the views placed there. SelectionChanged recognises the Configuration,
 * Information and Connection Type list nodes by comparing their text with localized strings. It
 * records the tree's current device signature in currentDeviceID, clears panel2, fills it with one
 * prepared view and starts device polling. The Prepare methods look the device up in myHcdInfo by
 * currentDeviceID, so that field must be set before they run. PrepareEditSettingTable fills its
 * grid from the device's user configuration and from one XML file per row, parsed by
 * GetSpecificSettings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Collections;

using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinStatusBar;
using Quabedor.Shared.AppCfg;
using Quabedor.HCD.Core;
using Quabedor.HCD.Core.Configuration;
using Quabedor.HCD.Core.Configuration.Parameter;
using Quabedor.DeviceSystem;


namespace Quabedor.MainGUI
{
	public partial class MainForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// Handles a selection from either the tree or the list view, and sender tells which. The
        /// three named list nodes rebuild the panel whatever the sender; other selections rebuild
        /// it only when the list view is not the sender. The tree is re-selected only when it was
        /// not the sender.
        /// </summary>
        private void SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The new selection is stored before any check below. An early return, including the
            // edit-table guard, still leaves _currentSelection on the new item, and the tree
            // selection made by SelectNode stays too.
            _currentSelection = e.Selection;

            try
            {
                // Layout stays suspended while panel2 is emptied and refilled. The finally block
                // resumes it and restores the cursor on every path, including the early returns
                // and a rethrown exception.
                this.SuspendLayout();

                this.Cursor = Cursors.WaitCursor;

                // A null selection hides the Device menu and the device toolbar, empties their
                // tools and clears the status bar text; panel2 is left as it is.
                if (_currentSelection == null)
                {
                    UltraToolbar mainMenu = ultraToolbarsManager1.Toolbars["mainMenu"];
                    PopupMenuTool popDevice = (PopupMenuTool)mainMenu.Tools["popDevice"];
                    popDevice.InstanceProps.Visible = Infragistics.Win.DefaultableBoolean.False;
                    popDevice.Tools.Clear();

                    UltraToolbar DeviceTools = ultraToolbarsManager1.Toolbars["DeviceTools"];
                    DeviceTools.Tools.Clear();
                    DeviceTools.Visible = false;
                    ultraStatusBar1.Text = "";
                    return;
                }
                SelectNode(_currentSelection);

                // Configuration node: the node's visible text is compared ordinally with the
                // localized resource string, so it must match exactly, case included.
                if (_currentSelection is Quabedor.DeviceSystem.List && ((Quabedor.DeviceSystem.List)_currentSelection).Text.Equals(Globals.GetString("MainPage_TreeList_Configuration"), StringComparison.Ordinal))
                {
                    // When the specific-settings grid is showing and checkEditTable returns false,
                    // focus goes back to the grid and the panel is not replaced. Every branch
                    // below opens with this same guard.
                    if (panel2.Contains(editSettingTable) && !checkEditTable())
                    {
                        editSettingTable.Focus();
                        return;
                    }

                    // currentDeviceID comes from the tree's current device, not from the selected
                    // node. It must be set before PrepareConfigurationTree reads the device from
                    // myHcdInfo.
                    DeviceNode node = quabedorTree1.CurrentDevice as DeviceNode;
                    currentDeviceID = node.Device.Signature;

                    panel2.Controls.Clear();
                    // false selects the settings tree without check boxes.
                    PrepareConfigurationTree(false);

                    // The button strip is added before settingsTree, and the tree is then brought
                    // to the front. WinForms docks controls from the back of the z-order, so the
                    // Top-docked strip takes its space first and the Fill-docked tree fills what
                    // is left beneath it.
                    panel2.Controls.Add(PrepareSaveCancelButtons(saveButton, cancelButton));
                    panel2.Controls.Add(settingsTree);

                    settingsTree.BringToFront();
                    StartPollingDeviceManagement();
                }
                else if (_currentSelection is Quabedor.DeviceSystem.List && ((Quabedor.DeviceSystem.List)_currentSelection).Text.Equals(Globals.GetString("MainPage_TreeList_Information"), StringComparison.Ordinal))
                {
                    if (panel2.Contains(editSettingTable) && !checkEditTable())
                    {
                        editSettingTable.Focus();
                        return;
                    }

                    DeviceNode node = quabedorTree1.CurrentDevice as DeviceNode;
                    currentDeviceID = node.Device.Signature;
                    panel2.Controls.Clear();
                    // Information node: panel2 gets the printer details table for the current
                    // device.
                    panel2.Controls.Add(PreparePrinterInformationView());
                    
                    StartPollingDeviceManagement();
                }
                else if (_currentSelection is Quabedor.DeviceSystem.List && ((Quabedor.DeviceSystem.List)_currentSelection).Text.Equals(Globals.GetString("MainPage_TreeList_ConnectionType"), StringComparison.Ordinal))
                {
                    if (panel2.Contains(editSettingTable) && !checkEditTable())
                    {
                        editSettingTable.Focus();
                        return;
                    }

                    DeviceNode node = quabedorTree1.CurrentDevice as DeviceNode;
                    currentDeviceID = node.Device.Signature;
                    
                    // When _skipUpdatingConnectionTypeView is set, only currentDeviceID is
                    // refreshed. The existing panel stays and polling is not started.
                    if (_skipUpdatingConnectionTypeView)
                    {
                        return;
                    }

                    panel2.Controls.Clear();
                    panel2.Controls.Add(PrepareConnectionTypeView());

                    StartPollingDeviceManagement();
                }
                else if (_currentSelection is Quabedor.DeviceSystem.DeviceNode && !sender.Equals(quabedorListview1))
                {
                    if (panel2.Contains(editSettingTable) && !checkEditTable())
                    {
                        editSettingTable.Focus();
                        return;
                    }

                    DeviceNode node = quabedorTree1.CurrentDevice as DeviceNode;
                    currentDeviceID = node.Device.Signature;
                    // While the list view reports a right-button click, the panel contents are
                    // left untouched, but polling still starts.
                    if (!quabedorListview1.IsRightButtonClicked)
                    {
                        panel2.Controls.Clear();
                        // Only an HCD printer has the information view; any other device lists
                        // its subsystems in the list view.
                        if (myHcdInfo.getHcdDevice(currentDeviceID) != null)
                            panel2.Controls.Add(PreparePrinterInformationView());
                        else
                        {
                            panel2.Controls.Add(quabedorListview1);
                            quabedorListview1.SetCurrentSelection(_currentSelection);
                        }
                    }
                    StartPollingDeviceManagement();
                }
                else if (!sender.Equals(quabedorListview1))
                {
                    if (panel2.Contains(editSettingTable) && !checkEditTable())
                    {
                        editSettingTable.Focus();
                        return;
                    }
                    panel2.Controls.Clear();
                    panel2.Controls.Add(quabedorListview1);

                    if ((_currentSelection != null) && (quabedorListview1 != null))
                        quabedorListview1.SetCurrentSelection(_currentSelection);
                }

                // The tree is updated only when the change came from another control; when the
                // tree is the sender it already shows this selection.
                if (!sender.Equals(quabedorTree1))
                {
                    quabedorTree1.SetCurrentSelection(_currentSelection);
                }

            }
            catch (System.Exception)
            {
                // Rethrown unchanged, and the finally block below still runs as it propagates.
                throw;
            }
            finally
            {
                this.Cursor = Cursors.Default;
                this.ResumeLayout(true);
            }
        }


        #region Configuration

		/// <summary>
		/// Loads the current device's user and device parameter tables and its schema order into
		/// the htUser, htDevice and schemaOrder fields before filling a tree. hasCheckBox picks the
		/// tree: the plain settingsTree when false, settingsTreeWithCheck otherwise. The picked
		/// tree is shown and the other hidden. Only the plain tree is released before it is
		/// refilled. The device must be known to myHcdInfo, since getHcdDevice's result is
		/// dereferenced directly.
		/// </summary>
		private void PrepareConfigurationTree(bool hasCheckBox)
		{
            htUser = myHcdInfo.getHcdDevice(currentDeviceID).UserConfig.Parameters.GetHashTable();
            htDevice = myHcdInfo.getHcdDevice(currentDeviceID).DeviceConfig.Parameters.GetHashTable();
            schemaOrder = myHcdInfo.getHcdDevice(currentDeviceID).DeviceConfig.Parameters.GetSchemaOrder();

            if (!hasCheckBox)
            {
                settingsTree.Visible = true;
                settingsTreeWithCheck.Visible = false;
                settingsTree.ReleaseNode();
                FillTree();
                settingsTree.Dock = DockStyle.Fill;
                settingsTree.Width = 570;
            }
            else
            {
                settingsTree.Visible = false;
                settingsTreeWithCheck.Visible = true;

                FillTreeWithCheck();
                settingsTreeWithCheck.Dock = DockStyle.Fill;
                settingsTreeWithCheck.Width = 570;
            }
		}

		
		/// <summary>
		/// Wraps the given Save and Cancel buttons in a one-row strip docked to the top. A WinForms
		/// control has one parent, so adding the buttons here moves them out of any strip built
		/// earlier.
		/// </summary>
		private FlowLayoutPanel PrepareSaveCancelButtons(Button saveButton, Button cancelButton)
		{
			FlowLayoutPanel flowPanelButton = new FlowLayoutPanel()
				{
					AutoSize = true,
					WrapContents = false,
					BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle,
					Dock = DockStyle.Top,
					BackColor = System.Drawing.SystemColors.Control,
					Controls = 
						{
							saveButton,
							cancelButton
						}
				};
            return flowPanelButton;
		}

        /// <summary>
        /// Builds the same top-docked strip as PrepareSaveCancelButtons, holding only
        /// saveExportButton.
        /// </summary>
        private FlowLayoutPanel PrepareExportButton()
        {
            FlowLayoutPanel flowPanelButton = new FlowLayoutPanel()
            {
                AutoSize = true,
                WrapContents = false,
                BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle,
                Dock = DockStyle.Top,
                BackColor = System.Drawing.SystemColors.Control,
                Controls = 
						{
							saveExportButton,
						}
            };
            return flowPanelButton;
        }

        /// <summary>
        /// Rebuilds the shared editSettingTable grid. Column 0 holds a serial number, and column
        /// i+1 holds the parameter named by specificSettingKey[i], typed by that parameter's class.
        /// While the columns are built, the device's current values go into row 0. Then each file
        /// in the device's SpecificSettingFiles folder becomes a row named after the file: its
        /// values come from the file, and gaps are filled from the current configuration. The same
        /// grid instance is returned each time.
        /// </summary>
        private DataGridView PrepareEditSettingTable()
        {
            // Column names are copied out first and then removed by name, because removing by
            // position while walking the collection would shift the remaining indexes.
            if (editSettingTable.Columns.Count > 0)
            {
                string[] columnName = new String[editSettingTable.Columns.Count];
                for (int i = 0; i < editSettingTable.Columns.Count; i++)
                {
                    columnName[i] = editSettingTable.Columns[i].Name;
                }
                for (int j = 0; j < columnName.Length; j++)
                {
                    editSettingTable.Columns.Remove(columnName[j]);
                }
            }

            editSettingTable.Refresh();
            
            editSettingTable.Dock = DockStyle.Fill;
            editSettingTable.Width = 570;

            editSettingTable.ColumnHeadersVisible = true;
            
            DataGridViewCellStyle columnHeaderStyle = new DataGridViewCellStyle();
            columnHeaderStyle.BackColor = Color.Beige;
            columnHeaderStyle.WrapMode = DataGridViewTriState.True;
            editSettingTable.ColumnHeadersDefaultCellStyle = columnHeaderStyle;
            editSettingTable.BorderStyle = BorderStyle.FixedSingle;
            editSettingTable.AllowUserToOrderColumns = false;

            // The serial-number column is always column 0, which is why parameter columns are
            // addressed as i + 1 below.
            DataGridViewTextBoxColumn tb = new DataGridViewTextBoxColumn();
            tb.Name = Globals.GetString("MPCEdit_DataGridTitle_SerialNumber");
            tb.Width = 120;
            editSettingTable.Columns.Add(tb);

            for (int i = 0; i < specificSettingKey.Count; i++)
            {
                string columnTitle = "";

                // Enumerated parameter: a combo box column listing EnumeratedValues, with a
                // tooltip showing the parameter's full path and arrows in place of commas.
                if (myHcdInfo.getHcdDevice(currentDeviceID).UserConfig.Parameters[specificSettingKey[i].ToString()] is EnumeratedParameterBase)
                {
                    columnTitle = ((EnumeratedParameterBase)myHcdInfo.getHcdDevice(currentDeviceID).UserConfig.Parameters[specificSettingKey[i].ToString()]).DisplayName;
                    DataGridViewComboBoxColumn comboBoxColumn = new DataGridViewComboBoxColumn();
                    comboBoxColumn.Items.AddRange(((EnumeratedParameterBase)myHcdInfo.getHcdDevice(currentDeviceID).UserConfig.Parameters[specificSettingKey[i].ToString()]).EnumeratedValues);
                    comboBoxColumn.Name = columnTitle;
                    comboBoxColumn.Width = 120;
                    comboBoxColumn.ToolTipText = ((EnumeratedParameterBase)myHcdInfo.getHcdDevice(currentDeviceID).UserConfig.Parameters[specificSettingKey[i].ToString()]).DisplayFullPath.Replace(",", "->");
                    editSettingTable.Columns.Add(comboBoxColumn);
                    // The stored value is a position code. It is converted to a number, turned
                    // back into text and looked up in Positions, and that index picks the display
                    // text from EnumeratedValues. For example, with Positions {"0","2","5"} and
                    // value 2 the index is 1, so EnumeratedValues[1] is shown. A value missing
                    // from Positions gives -1, and the lookup then throws.
                    int parameterValue = System.Convert.ToInt16(((EnumeratedParameterBase)myHcdInfo.getHcdDevice(currentDeviceID).UserConfig.Parameters[specificSettingKey[i].ToString()]).Value);
                    int tmp = System.Array.IndexOf(((EnumeratedParameterBase)myHcdInfo.getHcdDevice(currentDeviceID).UserConfig.Parameters[specificSettingKey[i].ToString()]).Positions, parameterValue.ToString());
                    string selectedItem = ((EnumeratedParameterBase)myHcdInfo.getHcdDevice(currentDeviceID).UserConfig.Parameters[specificSettingKey[i].ToString()]).EnumeratedValues[tmp];
                    editSettingTable.Rows[0].Cells[i+1].Value = selectedItem;
                }
                else if (myHcdInfo.getHcdDevice(currentDeviceID).UserConfig.Parameters[specificSettingKey[i].ToString()] is StringParameterBase)
                {
                    columnTitle = ((StringParameterBase)myHcdInfo.getHcdDevice(currentDeviceID).UserConfig.Parameters[specificSettingKey[i].ToString()]).DisplayName;

                    DataGridViewTextBoxColumn stringColumn = new DataGridViewTextBoxColumn();
                    stringColumn.Name = columnTitle;
                    stringColumn.Width = 120;
                    stringColumn.ToolTipText = ((StringParameterBase)myHcdInfo.getHcdDevice(currentDeviceID).UserConfig.Parameters[specificSettingKey[i].ToString()]).DisplayFullPath.Replace(",", "->");
                    editSettingTable.Columns.Add(stringColumn);

                    string parameterName = ((StringParameterBase)myHcdInfo.getHcdDevice(currentDeviceID).UserConfig.Parameters[specificSettingKey[i].ToString()]).FieldName;
                    // Of the string parameters, only the three network fields get a starting
                    // value; other string cells stay empty.
                    if (parameterName == "IP Address" || parameterName == "Subnet Mask" || parameterName == "Default Router")
                    {
                        editSettingTable.Rows[0].Cells[i + 1].Value = ((StringParameterBase)myHcdInfo.getHcdDevice(currentDeviceID).UserConfig.Parameters[specificSettingKey[i].ToString()]).Value;
                    }
                }
                else if (myHcdInfo.getHcdDevice(currentDeviceID).UserConfig.Parameters[specificSettingKey[i].ToString()] is IntegerParameterBase)
                {
                    // Integer and float parameters get plain text columns with no starting value.
                    columnTitle = ((IntegerParameterBase)myHcdInfo.getHcdDevice(currentDeviceID).UserConfig.Parameters[specificSettingKey[i].ToString()]).DisplayName;

                    DataGridViewTextBoxColumn integerColumn = new DataGridViewTextBoxColumn();
                    integerColumn.Name = columnTitle;
                    integerColumn.Width = 120;
                    integerColumn.ToolTipText = ((IntegerParameterBase)myHcdInfo.getHcdDevice(currentDeviceID).UserConfig.Parameters[specificSettingKey[i].ToString()]).DisplayFullPath.Replace(",", "->");
                    editSettingTable.Columns.Add(integerColumn);
                }
                else if (myHcdInfo.getHcdDevice(currentDeviceID).UserConfig.Parameters[specificSettingKey[i].ToString()] is FloatParameterBase)
                {
                    columnTitle = ((FloatParameterBase)myHcdInfo.getHcdDevice(currentDeviceID).UserConfig.Parameters[specificSettingKey[i].ToString()]).DisplayName;

                    DataGridViewTextBoxColumn decimalColumn = new DataGridViewTextBoxColumn();
                    decimalColumn.Name = columnTitle;
                    decimalColumn.Width = 120;
                    decimalColumn.ToolTipText = ((FloatParameterBase)myHcdInfo.getHcdDevice(currentDeviceID).UserConfig.Parameters[specificSettingKey[i].ToString()]).DisplayFullPath.Replace(",", "->");
                    editSettingTable.Columns.Add(decimalColumn);
                }

            }
            

            editSettingTable.AutoGenerateColumns = false;
            editSettingTable.AllowUserToDeleteRows = true;
            editSettingTable.EditMode = DataGridViewEditMode.EditOnEnter;
            editSettingTable.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Raised;
            
            // Each file in SpecificSettingFiles under the device's work directory becomes one row.
            // Rows follow the order Directory.GetFiles returns, which is not guaranteed to be
            // sorted.
            if (System.IO.Directory.Exists(myHcdInfo.getHcdDevice(currentDeviceID).WorkDirectory + "\\SpecificSettingFiles\\") && (System.IO.Directory.GetFiles(myHcdInfo.getHcdDevice(currentDeviceID).WorkDirectory + "\\SpecificSettingFiles\\").Length > 0))
            {
                string[] fileNameArray = System.IO.Directory.GetFiles(myHcdInfo.getHcdDevice(currentDeviceID).WorkDirectory + "\\SpecificSettingFiles\\");

                for (int i = 0; i < fileNameArray.Length; i++)
                {
                    string fileNameFromPath = System.IO.Path.GetFileNameWithoutExtension(fileNameArray[i]);
                    editSettingTable.Rows.Add();
                    editSettingTable.Rows[i].Cells[0].Value = fileNameFromPath;
                    Hashtable ht = new Hashtable();
                    // Keys from the file that are not in specificSettingKey are ignored. A key's
                    // column is its position in specificSettingKey plus one.
                    ht = GetSpecificSettings(fileNameArray[i]);
                    if (ht.Count > 0)
                    {
                        foreach (object key in ht.Keys)
                        {
                            string specificValue = ht[key].ToString();

                            if (specificSettingKey.Contains(key))
                            {
                                int mycolumnindex = specificSettingKey.IndexOf(key) + 1;
                                if (myHcdInfo.getHcdDevice(currentDeviceID).UserConfig.Parameters[key.ToString()] is EnumeratedParameterBase)
                                {
                                    // File values for enumerated parameters are position codes,
                                    // turned into display text the same way as above. A code
                                    // missing from Positions makes IndexOf return -1 and the
                                    // lookup throw.
                                    int tmp2 = System.Array.IndexOf(((EnumeratedParameterBase)myHcdInfo.getHcdDevice(currentDeviceID).UserConfig.Parameters[key.ToString()]).Positions, specificValue);
                                    string selectedItem = ((EnumeratedParameterBase)myHcdInfo.getHcdDevice(currentDeviceID).UserConfig.Parameters[key.ToString()]).EnumeratedValues[tmp2];
                                    editSettingTable.Rows[i].Cells[mycolumnindex].Value = selectedItem;
                                }
                                else
                                {
                                    editSettingTable.Rows[i].Cells[mycolumnindex].Value = specificValue;
                                }
                            }
                        }
                    }
                    
                    // Cells the file left null fall back to the device's current value, but only
                    // for enumerated parameters and the three network strings; all other cells
                    // stay null. For example, with keys [A, B] and a file naming only B, column 2
                    // gets the file's value and column 1 gets A's current value if A is
                    // enumerated.
                    for (int j = 1; j < specificSettingKey.Count + 1; j++)
                    {
                        if (editSettingTable.Rows[i].Cells[j].Value == null && myHcdInfo.getHcdDevice(currentDeviceID).UserConfig.Parameters[specificSettingKey[j - 1].ToString()] is EnumeratedParameterBase)
                        {
                            int parameterValue = System.Convert.ToInt16(((EnumeratedParameterBase)myHcdInfo.getHcdDevice(currentDeviceID).UserConfig.Parameters[specificSettingKey[j - 1].ToString()]).Value);
                            int tmp = System.Array.IndexOf(((EnumeratedParameterBase)myHcdInfo.getHcdDevice(currentDeviceID).UserConfig.Parameters[specificSettingKey[j - 1].ToString()]).Positions, parameterValue.ToString());
                            string selectedItem = ((EnumeratedParameterBase)myHcdInfo.getHcdDevice(currentDeviceID).UserConfig.Parameters[specificSettingKey[j - 1].ToString()]).EnumeratedValues[tmp];
                            editSettingTable.Rows[i].Cells[j].Value = selectedItem;
                        }
                        else if (editSettingTable.Rows[i].Cells[j].Value == null && myHcdInfo.getHcdDevice(currentDeviceID).UserConfig.Parameters[specificSettingKey[j - 1].ToString()] is StringParameterBase)
                        {
                            string parameterName = ((StringParameterBase)myHcdInfo.getHcdDevice(currentDeviceID).UserConfig.Parameters[specificSettingKey[j - 1].ToString()]).FieldName;
                            if (parameterName == "IP Address" || parameterName == "Subnet Mask" || parameterName == "Default Router")
                            {
                                editSettingTable.Rows[i].Cells[j].Value = ((StringParameterBase)myHcdInfo.getHcdDevice(currentDeviceID).UserConfig.Parameters[specificSettingKey[j - 1].ToString()]).Value;
                            }
                        }
                    }
                }

                // When the last row has no serial number, its non-enumerated cells are set to
                // empty strings instead of null, while its enumerated cells keep their values.
                if (editSettingTable.Rows[editSettingTable.Rows.Count - 1].Cells[0].Value == null)
                {
                    for (int k = 1 ; k < specificSettingKey.Count + 1 ; k++)
                    {
                        if (!(myHcdInfo.getHcdDevice(currentDeviceID).UserConfig.Parameters[specificSettingKey[k - 1].ToString()] is EnumeratedParameterBase))
                        {
                            editSettingTable.Rows[editSettingTable.Rows.Count - 1].Cells[k].Value = "";
                        }
                    }
                }
            }
            // Row 0 must exist here, as it must when the column defaults are written above.
            editSettingTable.Rows[0].Cells[0].Selected = true;

            return editSettingTable;
        }

        private Hashtable GetSpecificSettings(string specificFileName)
        {
            Hashtable returnConfiguration = new Hashtable();

            try
            {
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                System.Xml.XmlNodeList groups = null;
                string finalName = "";

                try
                {
                    StreamReader sr = new StreamReader(specificFileName);
                    string tmp = sr.ReadToEnd();
                    sr.Close();
                    doc.LoadXml(tmp);

                    groups = doc.GetElementsByTagName("Field");
                    foreach (XmlNode g in groups)
                    {
                        try
                        {
                            XmlNode topNode = g.ParentNode;  //获得Field的父节点
                            // A Field or Group without a Name attribute makes this entry throw and
                            // be skipped by the empty catch. So does a path that repeats an
                            // earlier one, since Hashtable.Add throws on duplicate keys, and the
                            // first occurrence wins.
                            finalName = g.Attributes["Name"].Value;

                            // Walking stops at the first ancestor not named Group, such as the
                            // document node, so only the unbroken chain of Groups directly above
                            // the Field forms the prefix.
                            while (topNode.Name.Equals("Group")) 
                            {
                                finalName = topNode.Attributes["Name"].Value + "," + finalName;
                                topNode = topNode.ParentNode;
                            }

                            string specificValue = g.InnerText;

                            returnConfiguration.Add(finalName, specificValue);

                        }
                        catch { }
                    }
                }
                catch (System.Exception)
                {
                }
            }
            catch (System.Exception)
            {
            }

            return returnConfiguration;
        }
        #endregion

#region Printer Infomation
		/// <summary>
		/// Builds a two-column table of 24 labels for the current device. Even indexes hold
		/// localized captions, and each following odd index holds the matching value. Values are
		/// filled only when the device is known to myHcdInfo and reports a non-empty model name;
		/// otherwise only the captions appear.
		/// </summary>
		private TableLayoutPanel PreparePrinterInformationView()
		{
			Label[] labelArray = new Label[24];

			for (int i = 0; i < labelArray.Length; i++)
			{
				labelArray[i] = new Label();
				labelArray[i].Dock = DockStyle.Top;
				labelArray[i].TextAlign = ContentAlignment.MiddleLeft;
                labelArray[i].Font = new Font("Arial", 9f);
			}

			labelArray[0].Text = Globals.GetString("APWizard_LabelGrid_PrinterModel");
			labelArray[2].Text = Globals.GetString("Printer_Information_ConfigurationNumber");
			labelArray[4].Text = Globals.GetString("Printer_Information_SerialNumber");
			labelArray[6].Text = Globals.GetString("PageSystem_Label_Printhead");
			labelArray[8].Text = Globals.GetString("PageSystem_Label_CommandLanguage");
			labelArray[10].Text = Globals.GetString("APWizard_Label_Firmware");
			labelArray[12].Text = Globals.GetString("Printer_Information_EthernetModule");
			labelArray[14].Text = Globals.GetString("Printer_Information_WifiModule");
			labelArray[16].Text = Globals.GetString("Printer_Information_BluetoothModule");
			labelArray[18].Text = Globals.GetString("PageSystem_Label_FLASH"); 
			labelArray[20].Text = Globals.GetString("PageSystem_Label_RAM");
			labelArray[22].Text = Globals.GetString("Printer_Information_BatteryLevel");

			// The empty SystemInfo is kept only when the device is not found, in which case no
			// values are read.
			SystemInfo SI = new SystemInfo();

			if (myHcdInfo.getHcdDevice(currentDeviceID) != null)
			{
				SI = myHcdInfo.getHcdDevice(currentDeviceID).DeviceConfig.SI;
				if (SI[SystemInfoType.ModelName] != "")
				{
                    // Memory counts are divided by 1024*1024 with integer division, so fractions
                    // of a MB are dropped. flashSize is the available amount, while flashUsed is
                    // available plus used, the total. For example, 3,145,728 bytes available and
                    // 1,048,576 used give "4 MB / 3 MB" followed by the localized free label.
                    int flashSize = System.Convert.ToInt32(SI[SystemInfoType.FlashAvailableMemInfo]) / (1024 * 1024);
                    int ramSize = System.Convert.ToInt32(SI[SystemInfoType.RAMAvailableMemInfo]) / (1024 * 1024);
					int flashUsed = (System.Convert.ToInt32(SI[SystemInfoType.FlashAvailableMemInfo]) + System.Convert.ToInt32(SI[SystemInfoType.FlashUsedMemInfo])) / (1024 * 1024);
                    int ramUsed = (System.Convert.ToInt32(SI[SystemInfoType.RAMAvailableMemInfo]) + System.Convert.ToInt32(SI[SystemInfoType.RAMUsedMemInfo])) / (1024 * 1024);

					labelArray[1].Text = SI[SystemInfoType.ModelName];
					labelArray[3].Text = SI[SystemInfoType.PartNumber];
					labelArray[5].Text = SI[SystemInfoType.SerialNumber];
					labelArray[7].Text = SI[SystemInfoType.PrintHeadResolution] + " dpi";
					labelArray[9].Text = SI[SystemInfoType.CommandLanguage];
					labelArray[11].Text = (SI[SystemInfoType.FirmwareVersion]);
					labelArray[13].Text = (SI[SystemInfoType.EthernetMACAddress]);
					labelArray[15].Text = (SI[SystemInfoType.WifiMACAddress]);
					labelArray[17].Text = SI[SystemInfoType.BluetoothMACAddress];
					labelArray[19].Text = flashUsed.ToString() + " MB" + " / " + flashSize.ToString() + " MB " + Globals.GetString("System_Memory_RAM_Flash_Free");
					labelArray[21].Text = ramUsed.ToString() + " MB" + " / " + ramSize.ToString() + " MB " + Globals.GetString("System_Memory_RAM_Flash_Free");
					labelArray[23].Text = SI[SystemInfoType.BatteryLifePercent];

					// An empty MAC address shows the localized absent text instead of a blank
					// value.
					if (SI[SystemInfoType.EthernetMACAddress] == "")
					{
						labelArray[13].Text = Globals.GetString("Printer_Information_Absent");
					}
					if (SI[SystemInfoType.WifiMACAddress] == "")
					{
						labelArray[15].Text = Globals.GetString("Printer_Information_Absent");
					}
					if (SI[SystemInfoType.BluetoothMACAddress] == "")
					{
						labelArray[17].Text = Globals.GetString("Printer_Information_Absent");
					}
					// With no battery reading, both the caption and its value are blanked, leaving
					// an empty row.
					if (SI[SystemInfoType.BatteryLifePercent] == "")
					{
						labelArray[22].Text = "";
						labelArray[23].Text = "";
					}
				}
			}

            TableLayoutPanel layout = new TableLayoutPanel();
            layout.SuspendLayout();
			// Two fixed 150-pixel columns, with rows 25 pixels high.
			layout.ColumnCount = 2;
			layout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150));
			layout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150));
			layout.RowCount = 12;
			layout.RowStyles.Add(new RowStyle(SizeType.Absolute, 25));
			layout.RowStyles.Add(new RowStyle(SizeType.Absolute, 25));
			layout.RowStyles.Add(new RowStyle(SizeType.Absolute, 25));
			layout.RowStyles.Add(new RowStyle(SizeType.Absolute, 25));
			layout.RowStyles.Add(new RowStyle(SizeType.Absolute, 25));
			layout.RowStyles.Add(new RowStyle(SizeType.Absolute, 25));
			layout.RowStyles.Add(new RowStyle(SizeType.Absolute, 25));
			layout.RowStyles.Add(new RowStyle(SizeType.Absolute, 25));
			layout.RowStyles.Add(new RowStyle(SizeType.Absolute, 25));
			layout.RowStyles.Add(new RowStyle(SizeType.Absolute, 25));
			layout.RowStyles.Add(new RowStyle(SizeType.Absolute, 25));
			// Labels are placed left to right, then top to bottom. Label 2r goes to column 0 and
			// label 2r+1 to column 1 of row r, so 12 rows of 2 use all 24 labels and each caption
			// sits beside its value.
			int l = 0;
			int lable_count = 0;
			for (; l < layout.RowCount; l++)
            {
				int k = 0;
				while (k < 2) //2 is the column number
                {
                    layout.Controls.Add(labelArray[lable_count], k, l);
                    k++;
                    lable_count++;
                }
            }
            layout.BackColor = Color.White;
            layout.AutoSize = false;
            layout.Padding = new Padding(5);
            layout.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            layout.Dock = DockStyle.Fill;
            layout.Size = new Size(200, 300);
            layout.ResumeLayout();

			return layout;
        }
#endregion
	}
}
