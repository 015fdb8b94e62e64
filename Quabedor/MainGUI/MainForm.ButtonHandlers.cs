/*
 * Handles the main form's buttons for the per-printer setting table, the export of a setting
 * package, the device parameter save and cancel, connection switching and the setting-key file.
 * The edit table and the list specificSettingKey share one layout: column 0 holds a serial number
 * and column k holds the value for the key at specificSettingKey[k - 1], so that list must be
 * filled, for instance by GetSpecificSettingsKey, before the table is validated, saved or reset.
 * saveEditTable checks the rows against the device's UserConfig parameters, then replaces the
 * device's SpecificSettingFiles folder contents with one file per serial number, and
 * saveExportButton_Click later copies selected files from that folder into an export folder. The
 * handlers report errors through CustomMessageBox1, while SaveSpecificSettingsKey and
 * GetSpecificSettingsKey let exceptions reach their caller.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinTree;
using Quabedor.CustomTreeView;
using Quabedor.HCD.Core;
using Quabedor.HCD.Core.Configuration.Parameter;
using Quabedor.Shared;
using Quabedor.Shared.AppCfg;
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace Quabedor.MainGUI
{
    /// <summary>
    /// That is the mainform
    /// mainform is container for several pages
    /// and has some commands which can be used at any time
    /// </summary>
    /// 
    public partial class MainForm : System.Windows.Forms.Form
    {        
        #region MEMBERS
        /// <summary>
        /// Validates the edit table and writes it out only if every check passes, returning true on
        /// success and false after showing a message box. Serial-number errors (empty or
        /// duplicated) stop at the first one found. Value errors are collected in invalid, so every
        /// bad cell is painted red before the single invalid-setting message. Column k is checked
        /// against the device parameter named by specificSettingKey[k - 1].
        /// </summary>
        private bool saveEditTable()
        {
            try
            {
                bool invalid = false;
                //Validate rows
                for (int i = 0; i < editSettingTable.Rows.Count; i++)
                {
                    // A null serial cell goes to the else branch further down; a serial cell
                    // holding an empty string is caught here.
                    if (editSettingTable.Rows[i].Cells[0].Value != null)
                    {
                        if (editSettingTable.Rows[i].Cells[0].Value.ToString() == "")
                        {
                            editSettingTable.Rows[i].Cells[0].Style.BackColor = System.Drawing.Color.Red;
                            editSettingTable.Rows[i].Cells[0].Selected = false;
                            CustomMessageBox1.ShowBox(this, Globals.GetString("Dialog_Message_EmptySerialNumber"), Globals.GetString("General_String_Error"), "error", Globals.GetString("Dialog_Button_OK"));
                            return false;
                        }

                        // Each serial is compared with every other non-empty serial. With serials
                        // "A", "B", "A", the pass for row 0 finds row 2, paints both cells red and
                        // returns, so only the first duplicate pair found is marked.
                        for (int j = 0; j < editSettingTable.Rows.Count; j++)
                        {
                            if (j != i && editSettingTable.Rows[j].Cells[0].Value != null && editSettingTable.Rows[j].Cells[0].Value.ToString() != "" && editSettingTable.Rows[i].Cells[0].Value.ToString() == editSettingTable.Rows[j].Cells[0].Value.ToString())
                            {
                                editSettingTable.Rows[i].Cells[0].Style.BackColor = System.Drawing.Color.Red;
                                editSettingTable.Rows[i].Cells[0].Selected = false;
                                editSettingTable.Rows[j].Cells[0].Style.BackColor = System.Drawing.Color.Red;
                                editSettingTable.Rows[j].Cells[0].Selected = false;
                                CustomMessageBox1.ShowBox(this, Globals.GetString("Dialog_Message_DuplicatedSerialNumber"), Globals.GetString("General_String_Error"), "error", Globals.GetString("Dialog_Button_OK"));
                                return false;
                            }

                        }

                        // This is reached only when the serial is present and unique, and it
                        // clears any red left by an earlier failed save.
                        editSettingTable.Rows[i].Cells[0].Style.BackColor = System.Drawing.Color.White;

                        // Value columns start at 1 because column 0 is the serial. The table needs
                        // at least one column per key plus the serial column, or the export loop
                        // below indexes past the last column.
                        for (int k = 1; k < editSettingTable.Columns.Count; k++)
                        {
                            // An empty cell is accepted only for a string parameter whose IsValid
                            // accepts ""; for every other parameter type a missing value counts as
                            // invalid.
                            if (editSettingTable.Rows[i].Cells[k].Value == null)
                            {
                                if (((myHcdInfo).getHcdDevice(currentDeviceID)).UserConfig.Parameters[specificSettingKey[k - 1].ToString()] is StringParameterBase)
                                {
                                    if (!((StringParameterBase)((myHcdInfo).getHcdDevice(currentDeviceID)).UserConfig.Parameters[specificSettingKey[k - 1].ToString()]).IsValid(""))
                                    {
                                        invalid = true;
                                        editSettingTable.Rows[i].Cells[k].Style.BackColor = System.Drawing.Color.Red;
                                        editSettingTable.Rows[i].Cells[k].Selected = false;
                                    }
                                    else
                                    {
                                        // The null is replaced by "" because the export loop below
                                        // calls ToString on every value cell of a saved row.
                                        editSettingTable.Rows[i].Cells[k].Value = "";
                                        editSettingTable.Rows[i].Cells[k].Style.BackColor = System.Drawing.Color.White;
                                    }
                                }
                                else
                                {
                                    invalid = true;
                                    editSettingTable.Rows[i].Cells[k].Style.BackColor = System.Drawing.Color.Red;
                                    editSettingTable.Rows[i].Cells[k].Selected = false;
                                }
                            }
                            else
                            {
                                // A filled cell is checked with the IsValid of its parameter type,
                                // and only string, integer and float parameters are tested. A
                                // value of any other type, such as an enumerated one, passes
                                // unchecked and keeps its current colour.
                                if (((myHcdInfo).getHcdDevice(currentDeviceID)).UserConfig.Parameters[specificSettingKey[k - 1].ToString()] is StringParameterBase)
                                {
                                    if (!((StringParameterBase)((myHcdInfo).getHcdDevice(currentDeviceID)).UserConfig.Parameters[specificSettingKey[k - 1].ToString()]).IsValid(editSettingTable.Rows[i].Cells[k].Value.ToString()))
                                    {
                                        invalid = true;
                                        editSettingTable.Rows[i].Cells[k].Style.BackColor = System.Drawing.Color.Red;
                                        editSettingTable.Rows[i].Cells[k].Selected = false;
                                    }
                                    else
                                    {
                                        editSettingTable.Rows[i].Cells[k].Style.BackColor = System.Drawing.Color.White;
                                    }
                                }
                                else if (((myHcdInfo).getHcdDevice(currentDeviceID)).UserConfig.Parameters[specificSettingKey[k - 1].ToString()] is IntegerParameterBase)
                                {
                                    if (!((IntegerParameterBase)((myHcdInfo).getHcdDevice(currentDeviceID)).UserConfig.Parameters[specificSettingKey[k - 1].ToString()]).IsValid(editSettingTable.Rows[i].Cells[k].Value.ToString()))
                                    {
                                        invalid = true;
                                        editSettingTable.Rows[i].Cells[k].Style.BackColor = System.Drawing.Color.Red;
                                        editSettingTable.Rows[i].Cells[k].Selected = false;
                                    }
                                    else
                                    {
                                        editSettingTable.Rows[i].Cells[k].Style.BackColor = System.Drawing.Color.White;
                                    }
                                }
                                else if (((myHcdInfo).getHcdDevice(currentDeviceID)).UserConfig.Parameters[specificSettingKey[k - 1].ToString()] is FloatParameterBase)
                                {
                                    if (!((FloatParameterBase)((myHcdInfo).getHcdDevice(currentDeviceID)).UserConfig.Parameters[specificSettingKey[k - 1].ToString()]).IsValid(editSettingTable.Rows[i].Cells[k].Value.ToString()))
                                    {
                                        invalid = true;
                                        editSettingTable.Rows[i].Cells[k].Style.BackColor = System.Drawing.Color.Red;
                                        editSettingTable.Rows[i].Cells[k].Selected = false;
                                    }
                                    else
                                    {
                                        editSettingTable.Rows[i].Cells[k].Style.BackColor = System.Drawing.Color.White;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // A row with no serial is an error unless it is the last row of a table
                        // with more than one row; that row is skipped and painted white. With
                        // three rows, an empty serial at index 2 passes (2 + 1 is not less than 3)
                        // and one at index 1 fails. A table with a single empty row fails.
                        if (editSettingTable.Rows.Count == 1 || i + 1 < editSettingTable.Rows.Count)
                        {
                            editSettingTable.Rows[i].Cells[0].Style.BackColor = System.Drawing.Color.Red;
                            editSettingTable.Rows[i].Cells[0].Selected = false;
                            CustomMessageBox1.ShowBox(this, Globals.GetString("Dialog_Message_EmptySerialNumber"), Globals.GetString("General_String_Error"), "error", Globals.GetString("Dialog_Button_OK"));
                            return false;
                        }
                        else
                        {
                            editSettingTable.Rows[i].Cells[0].Style.BackColor = System.Drawing.Color.White;
                        }
                    }
                }

                // Value errors are reported once, after the whole table has been scanned, and
                // nothing has been written at this point.
                if (invalid)
                {
                    CustomMessageBox1.ShowBox(this, Globals.GetString("Dialog_Message_InvalidSetting"), Globals.GetString("General_String_Error"), "error", Globals.GetString("Dialog_Button_OK"));
                    return false;
                }

                // Every existing file in SpecificSettingFiles is deleted before the rows are
                // exported, so a serial removed from the table loses its file. If an export below
                // throws, the folder holds only the files written before the exception.
                if (Directory.Exists((myHcdInfo).getHcdDevice(currentDeviceID).WorkDirectory + "\\SpecificSettingFiles\\"))
                {
                    string[] specificFiles = Directory.GetFiles((myHcdInfo).getHcdDevice(currentDeviceID).WorkDirectory + "\\SpecificSettingFiles\\");
                    if (specificFiles.Length > 0)
                    {
                        for (int i = 0; i < specificFiles.Length; i++)
                        {
                            File.Delete(specificFiles[i]);
                        }
                    }
                }

                // Rows without a serial, such as the trailing row allowed above, are skipped. Each
                // saved row becomes a file named after its serial (serial 12345 gives "12345.xml")
                // with a Hashtable from each key to its column's text. Hashtable.Add throws if
                // specificSettingKey holds the same key twice, and that exception lands in the
                // catch below.
                for (int i = 0; i < editSettingTable.RowCount; i++)
                {
                    if (editSettingTable[0, i].Value != null && editSettingTable[0, i].Value.ToString() != "")
                    {
                        String serialnum = editSettingTable[0, i].Value.ToString() + ".xml";
                        Hashtable ht = new Hashtable();
                        for (int j = 0; j < specificSettingKey.Count; j++)
                        {
                            ht.Add(specificSettingKey[j].ToString(), editSettingTable[j + 1, i].Value.ToString());
                        }
                        (myHcdInfo).getHcdDevice(currentDeviceID).ExportSpecificSettings(serialnum, ht);
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception from the checks, the deletion or the export is shown with its own
                // message, and specificSettingChanged keeps its value.
                CustomMessageBox1.ShowBox(this, ex.Message, Globals.GetString("General_String_Error"), "error", Globals.GetString("Dialog_Button_OK"));
                return false;
            }

            // The change flag is cleared only after a complete save, before the confirmation box
            // is shown.
            specificSettingChanged = false;
            CustomMessageBox1.ShowBox(this, Globals.GetString("Dialog_Message_SavedSpecificSettingsFile"), Globals.GetString("DlgSave_Button_Save"), "info", Globals.GetString("Dialog_Button_OK"));
            
            return true;
        }

        /// <summary>
        /// The result of saveEditTable is not used here, because its own message boxes already
        /// report success or failure.
        /// </summary>
        private void saveEditButton_Click(object sender, System.EventArgs e)
        {
            saveEditTable();
        }
        /// <summary>
        /// Resets the edit table in place instead of reloading it. Serial cells and non-enumerated
        /// values become "", and enumerated values are set to the display text of the device's
        /// current value for that parameter. Cells that are still null are only repainted white, so
        /// rows and columns stay as they are.
        /// </summary>
        private void cancelEditButton_Click(object sender, System.EventArgs e)
        {
            for (int i = 0; i < editSettingTable.ColumnCount; i++)
            {
                for (int j = 0; j < editSettingTable.RowCount; j++)
                {
                    if (editSettingTable[i, j].Value != null)
                    {
                        if (i == 0)
                        {
                            editSettingTable[i, j].Value = "";
                            editSettingTable[i, j].Style.BackColor = System.Drawing.Color.White;
                        }
                        else
                        {
                            if (((myHcdInfo).getHcdDevice(currentDeviceID)).UserConfig.Parameters[specificSettingKey[i - 1].ToString()] is EnumeratedParameterBase)
                            {
                                // The enumerated Value is mapped to its display text through its
                                // position. With Value 2 and Positions {"1", "2", "3"}, IndexOf
                                // returns 1 and EnumeratedValues[1] is shown. Unlike the other
                                // branches, this one leaves the cell colour unchanged.
                                int val = Convert.ToInt16((((EnumeratedParameterBase)((myHcdInfo).getHcdDevice(currentDeviceID)).UserConfig.Parameters[specificSettingKey[i - 1].ToString()]).Value));
                                int idx = Array.IndexOf(((EnumeratedParameterBase)((myHcdInfo).getHcdDevice(currentDeviceID)).UserConfig.Parameters[specificSettingKey[i - 1].ToString()]).Positions, val.ToString());
                                string displayVal = ((EnumeratedParameterBase)((myHcdInfo).getHcdDevice(currentDeviceID)).UserConfig.Parameters[specificSettingKey[i - 1].ToString()]).EnumeratedValues[idx];
                                editSettingTable.Rows[j].Cells[i].Value = displayVal;
                            }
                            else
                            {
                                editSettingTable[i, j].Value = "";
                                editSettingTable[i, j].Style.BackColor = System.Drawing.Color.White;
                            }
                        }
                    }
                    else
                    {
                        editSettingTable[i, j].Style.BackColor = System.Drawing.Color.White;
                    }
                }
            }

        }

        /// <summary>
        /// Exports to a folder the user picks: the optional firmware file at its root, the device's
        /// general setting file as config\settings.xml, the selected specific setting files under
        /// config\printer-specific\, and a set of empty folders. Both checks run before the folder
        /// dialog opens, so a bad firmware path or an empty selection shows an error without asking
        /// for a folder.
        /// </summary>
        private void saveExportButton_Click(object sender, System.EventArgs e)
        {

            // An empty firmware box is allowed and skips the firmware copy; a non-empty one must
            // name an existing file.
            if (firmwareFile.Text.Trim() != "" && !File.Exists(firmwareFile.Text.Trim()))
            {
                CustomMessageBox1.ShowBox(this, Globals.GetString("Dialog_Message_FirmwareFileNotExist"), Globals.GetString("General_String_Error"), "error", Globals.GetString("Dialog_Button_OK"));
                return;
            }
            if (specificSettingFiles.SelectedItems.Count == 0)
            {
                CustomMessageBox1.ShowBox(this, Globals.GetString("Dialog_Message_SelectSpecificSettingFile"), Globals.GetString("General_String_Error"), "error", Globals.GetString("Dialog_Button_OK"));
                return;
            }
            FolderBrowserDialog f = new FolderBrowserDialog();
            if (f.ShowDialog() == DialogResult.OK)
            {
                this.Cursor = Cursors.WaitCursor;
                try
                {
                    String path = f.SelectedPath;
                    // SelectedPath gets a trailing backslash because the paths below are built by
                    // plain concatenation, so "D:\Out" becomes "D:\Out\".
                    if (path.Substring(path.Length - 1, 1) != @"\")
                    {
                        path = path + @"\";
                    }
                    string sFile = firmwareFile.Text.Trim();
                    string fileName = Path.GetFileName(sFile);
                    // genSettingFile holds the device's work directory, which is the source of
                    // both the general setting file and the SpecificSettingFiles folder.
                    string genSettingFile = (myHcdInfo).getHcdDevice(currentDeviceID).WorkDirectory;                    
                    if (sFile != "")
                    {
                        // Every copy here overwrites a file of the same name, so exporting twice
                        // into one folder replaces the earlier files.
                        File.Copy(sFile, Path.Combine(path, fileName), true);
                    }

                    if (!Directory.Exists(path + @"config\"))
                    {
                        Directory.CreateDirectory(path + @"config\");
                    }
                    // The general setting file is always copied and stored as settings.xml,
                    // whatever generalSettingFile is called in the work directory.
                    File.Copy(Path.Combine(genSettingFile, generalSettingFile), path + @"config\settings.xml", true);

                    if (!Directory.Exists(path + @"config\printer-specific\"))
                    {
                        Directory.CreateDirectory(path + @"config\printer-specific\");
                    }
                    
                    // Each selected item's text is used as a file name inside SpecificSettingFiles
                    // and keeps that name in the target. A selected name with no file behind it
                    // throws and stops the export part-way.
                    for (int i = 0; i < specificSettingFiles.SelectedItems.Count; i++)
                    {
                        string settingFile = specificSettingFiles.SelectedItems[i].ToString();
                        File.Copy(genSettingFile + @"\SpecificSettingFiles\" + settingFile, path + @"config\printer-specific\" + settingFile, true);
                    }

                    // The remaining folders are only created, stay empty, and are left as they are
                    // if they already exist.
                    if (!Directory.Exists(path + @"apps\"))
                    {
                        Directory.CreateDirectory(path + @"apps\");
                    }
                    if (!Directory.Exists(path + @"display\"))
                    {
                        Directory.CreateDirectory(path + @"display\");
                    }
                    if (!Directory.Exists(path + @"fonts\"))                    
                    {
                        Directory.CreateDirectory(path + @"fonts\");
                    }
                    if (!Directory.Exists(path + @"forms\"))
                    {
                        Directory.CreateDirectory(path + @"forms\");
                    }
                    if (!Directory.Exists(path + @"_homeuser\"))
                    {
                        Directory.CreateDirectory(path + @"_homeuser\");
                    }
                    if (!Directory.Exists(path + @"images\"))
                    {
                        Directory.CreateDirectory(path + @"images\");
                    }
                    if (!Directory.Exists(path + @"profiles\"))
                    {
                        Directory.CreateDirectory(path + @"profiles\");
                    }
                    if (!Directory.Exists(path + @"scripts\"))
                    {
                        Directory.CreateDirectory(path + @"scripts\");
                    }
                    if (!Directory.Exists(path + @"webforms\"))
                    {
                        Directory.CreateDirectory(path + @"webforms\");
                    }
                }
                catch (Exception ex)
                {
                    // The cursor is reset before the error box is shown. Files already copied stay
                    // in the target folder.
                    this.Cursor = Cursors.Default;
                    CustomMessageBox1.ShowBox(this, ex.Message, Globals.GetString("General_String_Error"), "error", Globals.GetString("Dialog_Button_OK"));
                    return;
                }
                this.Cursor = Cursors.Default;
                // Reached only when every copy and folder step succeeded; cancelling the folder
                // dialog shows no message at all.
                CustomMessageBox1.ShowBox(this, Globals.GetString("Dialog_Message_ExportedAllFiles"), Globals.GetString("DlgSave_Button_Save"), "info", Globals.GetString("Dialog_Button_OK"));
            }
        }

        /// <summary>
        /// Runs cross-field checks on the pending values in htUser and calls Accept only if none of
        /// them fails. Each failed check shows its box and returns without Accept. htUser is keyed
        /// by the names keyValueOf returns for each ParamType, and a missing entry skips the check
        /// that needs it.
        /// </summary>
        private void saveButton_Click(object sender, System.EventArgs e)
        {
            PrinterSettings printerSettings = (myHcdInfo).getHcdDevice(currentDeviceID).UserConfig.Parameters;

            //Channel + network mode verify
            if ((htUser[printerSettings.keyValueOf(ParamType.NetworkType)] != null) && (htUser[printerSettings.keyValueOf(ParamType.Band)] != null))
            {
                // The network type's Value is turned into its field value through Positions, the
                // same lookup as in cancelEditButton_Click but reading EnumeratedFieldValues. Band
                // and channel are checked only when that field value is not "Infrastructure".
                int val = Convert.ToInt16((((EnumeratedParameterBase)htUser[printerSettings.keyValueOf(ParamType.NetworkType)]).Value));               
                int idx = Array.IndexOf(((EnumeratedParameterBase)htUser[printerSettings.keyValueOf(ParamType.NetworkType)]).Positions, val.ToString());
                string nwMode = ((EnumeratedParameterBase)htUser[printerSettings.keyValueOf(ParamType.NetworkType)]).EnumeratedFieldValues[idx];
                if (nwMode != "Infrastructure")
                {
                    int val2 = Convert.ToInt16((((EnumeratedParameterBase)htUser[printerSettings.keyValueOf(ParamType.Band)]).Value));                    
                    int idx2 = Array.IndexOf(((EnumeratedParameterBase)htUser[printerSettings.keyValueOf(ParamType.Band)]).Positions, val2.ToString());
                    string displayVal = ((EnumeratedParameterBase)htUser[printerSettings.keyValueOf(ParamType.Band)]).EnumeratedFieldValues[idx2];

                    // The channel entry is read without its own null check, so it has to be in
                    // htUser whenever the network type and band entries are.
                    int val3 = Convert.ToInt16((((EnumeratedParameterBase)htUser[printerSettings.keyValueOf(ParamType.Channel)]).Value));
                    int idx3 = Array.IndexOf(((EnumeratedParameterBase)htUser[printerSettings.keyValueOf(ParamType.Channel)]).Positions, val3.ToString());
                    int channel = Convert.ToInt16(((EnumeratedParameterBase)htUser[printerSettings.keyValueOf(ParamType.Channel)]).EnumeratedFieldValues[idx3]);
                    // Channels up to 13 are accepted on 2.4 GHz and channels from 36 on 5 GHz, so
                    // channel 14 on 2.4 GHz or channel 11 on 5 GHz is rejected. Any other band
                    // text is not checked.
                    if (displayVal == "2.4 GHz")
                    {
                        if (channel > 13)
                        {
                            CustomMessageBox1.ShowBox(this, Globals.GetString("Dialog_Message_InvalidChannel"), Globals.GetString("Dialog_Title_InvalidChannel"), "error", Globals.GetString("Dialog_Button_OK"));
                            return;
                        }
                    }
                    else if (displayVal == "5 GHz")
                    {
                        if (channel < 36)
                        {
                            CustomMessageBox1.ShowBox(this, Globals.GetString("Dialog_Message_InvalidChannel"), Globals.GetString("Dialog_Title_InvalidChannel"), "error", Globals.GetString("Dialog_Button_OK"));
                            return;
                        }
                    }
                }
            }

            //Date and time format verify
            if (htUser[printerSettings.keyValueOf(ParamType.Date)] != null)
            {
                // The date is matched against the regex chosen by the DateFormat value: 1 uses
                // regDateDayFirst, 2 uses regDateMonthFirst and 3 uses regDateYearFirst. Any other
                // value, or no DateFormat entry, lets the date pass.
                String dateVal = ((StringParameterBase)htUser[printerSettings.keyValueOf(ParamType.Date)]).Value;
                if (htUser[printerSettings.keyValueOf(ParamType.DateFormat)] != null)
                {                    
                    int val = Convert.ToInt16((((EnumeratedParameterBase)htUser[printerSettings.keyValueOf(ParamType.DateFormat)]).Value));
                    if (val == 1)//DD-MM-YYYY
                    {
                        if (!regDateDayFirst.IsMatch(dateVal))
                        {
                            CustomMessageBox1.ShowBox(this, Globals.GetString("Dialog_Message_InvalidDate"), Globals.GetString("General_String_Error"), "error", Globals.GetString("Dialog_Button_OK"));
                            return;
                        }
                    }
                    else if (val == 2)//MM-DD-YYYY
                    {
                        if (!regDateMonthFirst.IsMatch(dateVal))
                        {
                            CustomMessageBox1.ShowBox(this, Globals.GetString("Dialog_Message_InvalidDate"), Globals.GetString("General_String_Error"), "error", Globals.GetString("Dialog_Button_OK"));
                            return;
                        }
                    }
                    else if (val == 3)//YYYY-MM-DD
                    {
                        if (!regDateYearFirst.IsMatch(dateVal))
                        {
                            CustomMessageBox1.ShowBox(this, Globals.GetString("Dialog_Message_InvalidDate"), Globals.GetString("General_String_Error"), "error", Globals.GetString("Dialog_Button_OK"));
                            return;
                        }
                    }
                }
            }
            if (htUser[printerSettings.keyValueOf(ParamType.Time)] != null)
            {
                // The time follows the same pattern: TimeFormat 1 uses regTime24 and 2 uses
                // regTime12, and any other value or a missing format entry skips the check.
                String timeVal = ((StringParameterBase)htUser[printerSettings.keyValueOf(ParamType.Time)]).Value;
                if (htUser[printerSettings.keyValueOf(ParamType.TimeFormat)] != null)
                {
                    int val = Convert.ToInt16((((EnumeratedParameterBase)htUser[printerSettings.keyValueOf(ParamType.TimeFormat)]).Value));
                    if (val == 1)//24
                    {
                        if (!regTime24.IsMatch(timeVal))
                        {
                            CustomMessageBox1.ShowBox(this, Globals.GetString("Dialog_Message_InvalidTime"), Globals.GetString("General_String_Error"), "error", Globals.GetString("Dialog_Button_OK"));
                            return;
                        }
                    }
                    else if (val == 2)//12
                    {
                        if (!regTime12.IsMatch(timeVal))
                        {
                            CustomMessageBox1.ShowBox(this, Globals.GetString("Dialog_Message_InvalidTime"), Globals.GetString("General_String_Error"), "error", Globals.GetString("Dialog_Button_OK"));
                            return;
                        }
                    }
                }
            }
            (myHcdInfo).getHcdDevice(currentDeviceID).Accept();            
        }

        /// <summary>
        /// FillTree is called after Discard, so the tree is refilled from the device once its
        /// pending changes are dropped.
        /// </summary>
        private void cancelButton_Click(object sender, System.EventArgs e)
        {
            (myHcdInfo).getHcdDevice(currentDeviceID).Discard();
            FillTree();            
        }

        /// <summary>
        /// Unlike the other connection handlers, this one does not set the wait cursor. An exception
        /// shows the failure box with the exception message.
        /// </summary>
        private void radioBtnUSB_Click(object sender, System.EventArgs e)
        {
            try
            {
                    // SetNewConnection reports success as a bool. A false result shows the USB
                    // failure text plus the driver message, and an exception shows the failure
                    // text plus the exception message.
                    if (this.SetNewConnection())
                    {
                        CustomMessageBox1.ShowBox(this, true, Globals.GetString("Connection_Switch_String_USB_Success"), Globals.GetString("General_String_Confirm"), Globals.GetString("Dialog_Button_OK"));
                        
                    }
                    else
                    {
                        CustomMessageBox1.ShowBox(this, true, Globals.GetString("Connection_Switch_String_USB_Fail") + "\n" + Globals.GetString("Connect_USB_No_InterDriver_Failed"), Globals.GetString("General_String_Error"), Globals.GetString("Dialog_Button_OK"));
                    }
            }
            catch (Exception ex)
            {
                CustomMessageBox1.ShowBox(this, true, Globals.GetString("Connection_Switch_String_USB_Fail") + "\n" + ex.Message, Globals.GetString("General_String_Error"), Globals.GetString("Dialog_Button_OK"));
            }
        }

        /// <summary>
        /// An exception shows the failure box, and the finally block restores the cursor in every case.
        /// </summary>
        private void radioBtnSerial_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The cursor handlers get null as sender here, while the Wireless and Ethernet
                // handlers pass their own sender.
                Device_OnSetCursorWait(null, e);
                    if (this.SetNewConnection())
                    {
                        CustomMessageBox1.ShowBox(this, true, Globals.GetString("Connection_Switch_String_Serial_Success"), Globals.GetString("General_String_Confirm"), Globals.GetString("Dialog_Button_OK"));
                        
                    }
                    else
                    {
                        CustomMessageBox1.ShowBox(this, true, Globals.GetString("Connection_Switch_String_Serial_Fail"), Globals.GetString("General_String_Error"), Globals.GetString("Dialog_Button_OK"));
                    }
            }
            catch (Exception ex)
            {
                CustomMessageBox1.ShowBox(this, true, Globals.GetString("Connection_Switch_String_Serial_Fail") + "\n" + ex.Message, Globals.GetString("General_String_Error"), Globals.GetString("Dialog_Button_OK"));
            }
            finally { Device_OnSetCursorDefault(null, e); }
        }

        /// <summary>
        /// Unlike the USB and Serial handlers, a successful switch here also sets this radio
        /// button's Checked state before the confirmation box is shown.
        /// </summary>
        private void radioBtnWireless_Click(object sender, System.EventArgs e)
        {
            try
            {
                Device_OnSetCursorWait(sender, e);
                    if (this.SetNewConnection())
                    {
                        radioBtnWireless.Checked = true;
                        CustomMessageBox1.ShowBox(this, true, Globals.GetString("Connection_Switch_String_Wireless_Success"), Globals.GetString("General_String_Confirm"), Globals.GetString("Dialog_Button_OK"));
                        
                    }
                    else
                    {
                        CustomMessageBox1.ShowBox(this, true, Globals.GetString("Connection_Switch_String_Wireless_Fail"), Globals.GetString("General_String_Error"), Globals.GetString("Dialog_Button_OK"));
                    }
            }
            catch (Exception ex)
            {
                CustomMessageBox1.ShowBox(this, true, Globals.GetString("Connection_Switch_String_Wireless_Fail") + "\n" + ex.Message, Globals.GetString("General_String_Error"), Globals.GetString("Dialog_Button_OK"));
            }
            finally { Device_OnSetCursorDefault(sender, e); }
        }

        /// <summary>
        /// Works like radioBtnWireless_Click but for Ethernet: it sets the wait cursor, calls
        /// SetNewConnection, sets Checked on success and restores the cursor in finally.
        /// </summary>
        private void radioBtnEthernet_Click(object sender, System.EventArgs e)
        {
            try
            {
                Device_OnSetCursorWait(sender, e);
                    if (this.SetNewConnection())
                    {
                        radioBtnEthernet.Checked = true;
                        CustomMessageBox1.ShowBox(this, true, Globals.GetString("Connection_Switch_String_Ethernet_Success"), Globals.GetString("General_String_Confirm"), Globals.GetString("Dialog_Button_OK"));
                        
                    }
                    else
                    {
                        CustomMessageBox1.ShowBox(this, true, Globals.GetString("Connection_Switch_String_Ethernet_Fail"), Globals.GetString("General_String_Error"), Globals.GetString("Dialog_Button_OK"));
                    }
            }
            catch (Exception ex)
            {
                CustomMessageBox1.ShowBox(this, true, Globals.GetString("Connection_Switch_String_Ethernet_Fail") + "\n" + ex.Message, Globals.GetString("General_String_Error"), Globals.GetString("Dialog_Button_OK"));
            }
            finally { Device_OnSetCursorDefault(sender, e); }
        }

        /// <summary>
        /// Writes the keys in nodeKey to configSetupFile in the device's work directory, which is
        /// the file GetSpecificSettingsKey reads back. The XML is a SpecificSettingKey element with
        /// one SettingKey child per key. It is built as text, parsed by LoadXml, saved through an
        /// indented XmlTextWriter into a string and then written to disk. Exceptions are rethrown
        /// to the caller.
        /// </summary>
        private void SaveSpecificSettingsKey()
        {
            //Write to the setting key file
            String settingFilePath = Path.Combine((myHcdInfo).getHcdDevice(currentDeviceID).WorkDirectory, configSetupFile);

            StringWriter sw = new StringWriter();
            XmlTextWriter writer = new XmlTextWriter(sw);
            writer.Formatting = Formatting.Indented;
            try
            {
                writer.WriteStartDocument();
                XmlDocument doc = new XmlDocument();
                StringBuilder sbXml = new StringBuilder();
                // Keys are appended as raw text with no escaping, so a key containing markup
                // characters such as < or & makes LoadXml throw before the file on disk is
                // touched.
                sbXml.Append("<SpecificSettingKey>");
                for (int i = 0; i < nodeKey.Count; i++)
                {
                    sbXml.Append("<SettingKey>" + nodeKey[i].ToString() + "</SettingKey>");
                }
                sbXml.Append("</SpecificSettingKey>");
                doc.LoadXml(sbXml.ToString());
                doc.Save(writer);
                writer.WriteEndDocument();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Closing the StringWriter keeps its text, so ToString below still returns what
                // was written.
                sw.Close();                
            }

            if (sw != null && sw.ToString() != "")
            {
                // A StringWriter reports UTF-16, so the declaration written by the XmlTextWriter
                // reads encoding="utf-16". The Replace changes it to utf-8, which matches the
                // StreamWriter's default UTF-8 encoding. Any existing file at settingFilePath is
                // overwritten.
                StreamWriter streamWriter = new StreamWriter(settingFilePath);
                try
                {
                    //Should be consistent with the framework's output format
                    streamWriter.Write(sw.ToString().Replace("=\"utf-16\"", "=\"utf-8\""));
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                     streamWriter.Close();
                }
            }
        }

        /// <summary>
        /// Reloads specificSettingKey from configSetupFile in the device's work directory and
        /// returns whether that file exists. The list is cleared first, so a missing file leaves it
        /// empty and returns false, while a file with no usable keys still returns true. Exceptions
        /// from loading the file are not caught.
        /// </summary>
        private bool GetSpecificSettingsKey()
        {
            specificSettingKey.Clear();

            //Read the setting key file
            String settingFilePath = Path.Combine((myHcdInfo).getHcdDevice(currentDeviceID).WorkDirectory, configSetupFile);

            if (File.Exists(settingFilePath))
            {
                XmlDocument doc = new XmlDocument();
                // With XmlResolver set to null, the document does not fetch external resources
                // such as a DTD while loading.
                doc.XmlResolver = null;
                doc.Load(settingFilePath);
                XmlNodeList nodeList = doc.GetElementsByTagName("SettingKey");
                for (int i = 0; i < nodeList.Count; i++)
                {
                    // Only key texts that contain a comma are kept and other SettingKey entries
                    // are skipped. The list, and with it the edit table's column mapping, can
                    // therefore be shorter than the number of entries in the file.
                    if (nodeList[i].InnerText.Contains(","))
                        specificSettingKey.Add(nodeList[i].InnerText.ToString());
                }
                return true;
            }

            return false;
        }

        /// <summary>
        /// Lets the user pick a .bin firmware file for the export; cancelling the dialog leaves
        /// firmwareFile unchanged.
        /// </summary>
        private void firmwareBrowseButton_Click(object sender, System.EventArgs e)
        {            
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "*.bin|*.bin";
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                firmwareFile.Text = dlg.FileName;
            }
        }


        #endregion
    }
}
