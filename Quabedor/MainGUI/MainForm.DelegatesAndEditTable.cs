/*
 * Declares the delegate types MainForm uses for callbacks and handles the events of the
 * editSettingTable grid, where each row holds a serial number in column 0 and column i+1 holds a
 * value for the user-config parameter named by specificSettingKey[i] of the device selected by
 * currentDeviceID. New rows get default values from that device's parameters. Clicks switch the
 * grid between whole-row selection and cell editing, and a right-click on a row header opens a
 * menu that deletes the row. Each finished edit is checked against the matching parameter's type
 * and marks bad cells red. Edits set the shared specificSettingChanged flag, and date and time
 * patterns are kept as static regexes at class level.
 */
using System;
using System.Text;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win;
using Infragistics.Win.UltraWinStatusBar;

using Quabedor.Communication;
using Quabedor.DeviceSystem;
using Quabedor.HCD.Core;
using Quabedor.CustomTreeView;
using Quabedor.Shared;
using AppCfg = Quabedor.Shared.AppCfg;
using Quabedor.HCD.Core.Configuration.Parameter;

using Quabedor.Communication.Discovery;
using System.Resources;

namespace Quabedor.MainGUI
{
	public partial class MainForm : System.Windows.Forms.Form
	{
        #region Quabedor_MainFormPlugin

        #region Split Container User-Defined Size/PrevSize Size
        #endregion

        #endregion

        #region Quabedor_DeviceDescription

        #region GetWatchDevice
        #endregion

        #region RefreshToolbarSelection
        #endregion

        #region GetDeviceIDAt
        #endregion

        #endregion

        #region Quabedor_SerialConnection
        /// <summary>
        /// The ref parameter lets the target of this delegate pass a bool result back to whoever
        /// invokes it.
        /// </summary>
        private delegate void ChangeSerialConnectionDelegate(ref bool ret);
        #endregion

        #region Quabedor_SurfaceManager

        #region AddNode
        /// <summary>
        /// Signature for handlers told that the current device changed, taking
        /// CurrentDeviceChangedEventArgs.
        /// </summary>
        internal delegate void CurrentDeviceChangedHandler(object sender, CurrentDeviceChangedEventArgs e);

        /// <summary>
        /// Matches the signature of a node-added handler, so that handler can be wrapped and
        /// invoked through this type.
        /// </summary>
        private delegate void DeviceSystem_OnNodeAddedDelegate(object sender, NodeAddedEventArgs e);
        #endregion

        #region RemoveCurrentNode
        /// <summary>
        /// Same shape as a plain EventHandler, declared separately for the remove-device callback.
        /// </summary>
        private delegate void Device_OnRemoveDeviceDelegate(object sender, System.EventArgs e);
        #endregion

        #region MoveNode
        /// <summary>
        /// Handler shape for node moves, taking NodeMovedEventArgs with the move details.
        /// </summary>
        internal delegate void NodeMoveMethod(object sender, NodeMovedEventArgs e);
        #endregion

        #region RefreshTree
        private delegate void Device_OnSetCursorWaitDelegate(object sender, System.EventArgs e);

        private delegate void Device_OnSetCursorDefaultDelegate(object sender, System.EventArgs e);

        /// <summary>
        /// Unlike the two variants below it, which share its parameters, this one returns a string
        /// to the caller.
        /// </summary>
        private delegate string Device_OnShowWarningMessageDelegate(object sender, System.EventArgs e);

        private delegate void Device_OnShowWarningMessageDelegate1(object sender, System.EventArgs e);
        internal delegate void RefreshMethod(object sender, System.EventArgs e);

        private delegate void Device_OnShowWarningMessageDelegate2(object sender, System.EventArgs e);
        #endregion

        #region Invoke IDC Event in GUI Thread

        /// <summary>
        /// Parameterless delegate, usable wherever a block of work only needs to be run without
        /// arguments or a result.
        /// </summary>
        private delegate void InvokeDelegate();
        #endregion

        #region Quabedor_ChangeSelection
        internal delegate void SelectionChangedHandler(object sender, SelectionChangedEventArgs e);
        #endregion

        #region SelectionChangedMethod
        internal delegate void SelectionChangedMethod(object sender, SelectionChangedEventArgs e);
        #endregion

        #endregion

        #region Quabedor_UserDialog

        /// <summary>
        /// The parameter order matches the CustomMessageBox1.ShowBox calls in this file: owner,
        /// message text, caption, an icon name such as "error", and a button label.
        /// </summary>
        internal delegate string ShowMessageBoxHandler(IWin32Window owner, string text, string caption, string icon, string button);

        /// <summary>
        /// Takes only the owner window and returns the standard DialogResult of the dialog shown.
        /// </summary>
        internal delegate DialogResult ShowDialogHandler(IWin32Window owner);

        #endregion

        #region Quabedor_DocLinkGenerator


        #endregion

        /// <summary>
        /// The grid raises this when the user enters the new-row placeholder. Cell i+1 gets a
        /// default from the parameter named by specificSettingKey[i], and column 0 (serial number)
        /// is left blank.
        /// </summary>
        private void editSettingTable_DefaultValuesNeeded(object sender, DataGridViewRowEventArgs e)
        {
            for (int i = 0; i < specificSettingKey.Count; i++)
            {
                if (myHcdInfo.getHcdDevice(currentDeviceID).UserConfig.Parameters[specificSettingKey[i].ToString()] is EnumeratedParameterBase)
                {
                    // An enumerated parameter stores a position code. The value is converted to
                    // Int16 and its string form is found in Positions, and the same index picks
                    // the display text. For example, Value 2 with Positions {"0","2","5"} gives
                    // index 1, so EnumeratedValues[1] is shown. The value must fit in Int16 and
                    // must appear in Positions.
                    int val = Convert.ToInt16(((EnumeratedParameterBase)myHcdInfo.getHcdDevice(currentDeviceID).UserConfig.Parameters[specificSettingKey[i].ToString()]).Value);
                    int index = Array.IndexOf(((EnumeratedParameterBase)myHcdInfo.getHcdDevice(currentDeviceID).UserConfig.Parameters[specificSettingKey[i].ToString()]).Positions, val.ToString());
                    string tmp = ((EnumeratedParameterBase)myHcdInfo.getHcdDevice(currentDeviceID).UserConfig.Parameters[specificSettingKey[i].ToString()]).EnumeratedValues[index];
                    e.Row.Cells[i + 1].Value = tmp;
                }
                else if (myHcdInfo.getHcdDevice(currentDeviceID).UserConfig.Parameters[specificSettingKey[i].ToString()] is StringParameterBase)
                {
                    string val = ((StringParameterBase)myHcdInfo.getHcdDevice(currentDeviceID).UserConfig.Parameters[specificSettingKey[i].ToString()]).FieldName;
                    // A string parameter is copied only when its FieldName is one of these three
                    // network fields. Any other string parameter leaves its cell empty.
                    switch (val)
                    {
                        case "IP Address":
                        case "Subnet Mask":
                        case "Default Router":
                            e.Row.Cells[i + 1].Value = ((StringParameterBase)myHcdInfo.getHcdDevice(currentDeviceID).UserConfig.Parameters[specificSettingKey[i].ToString()]).Value;
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Clicking a row header selects the whole row and makes the grid read-only, so a row can
        /// be picked without starting an edit.
        /// </summary>
        private void editSettingTable_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            editSettingTable.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            editSettingTable.Rows[e.RowIndex].Selected = true;
            editSettingTable.ReadOnly = true;

        }

        /// <summary>
        /// Clicking a cell undoes the row-header mode: cell selection, editing as soon as a cell is
        /// entered, and read-only cleared.
        /// </summary>
        private void editSettingTable_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            editSettingTable.SelectionMode = DataGridViewSelectionMode.CellSelect;
            editSettingTable.EditMode = DataGridViewEditMode.EditOnEnter;
            editSettingTable.ReadOnly = false;
        }

        private void editSettingTable_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only a right-click on a row header counts (ColumnIndex -1) on a real row (RowIndex
            // -1 is the column header). The new-row placeholder is excluded because it cannot be
            // removed.
            if (e.Button == MouseButtons.Right && e.RowIndex != -1 && e.ColumnIndex == -1 && !editSettingTable.Rows[e.RowIndex].IsNewRow)
            {
                //focus the row to be editted
                editSettingTable.ClearSelection();
                // Selecting just this row matters because cmsDelete_Click deletes the first
                // selected row.
                editSettingTable.Rows[e.RowIndex].Selected = true;

                // A new menu is built on each right-click, so its Delete item always points at the
                // row just selected.
                ContextMenuStrip m = new ContextMenuStrip();
                ToolStripMenuItem cmsDelete = new ToolStripMenuItem(AppCfg.Globals.GetString("APWizard_PopupMenu_DeleteRow"));
                cmsDelete.Click += new EventHandler(cmsDelete_Click);
                m.Items.AddRange(new ToolStripItem[] { cmsDelete });
                // Dispose is queued with BeginInvoke so the menu is freed after its Closed event
                // has finished, not while that event is still running.
                m.Closed += delegate { this.BeginInvoke(new MethodInvoker(m.Dispose)); };

                // Cursor.Position is in screen coordinates, which is what this Show overload
                // expects.
                m.Show(Cursor.Position);
            }
        }

        /// <summary>
        /// Relies on the selection made in editSettingTable_CellMouseUp. GetFirstRow returns -1
        /// when no row is selected, so a row must be selected before this runs.
        /// </summary>
        private void cmsDelete_Click(object sender, EventArgs e)
        {
            // get focused row
            int RemoveRowIndex = editSettingTable.Rows.GetFirstRow(DataGridViewElementStates.Selected);
            //remove row
            editSettingTable.Rows.RemoveAt(RemoveRowIndex);

            //de-focus the row from editSettingTable
            editSettingTable.ClearSelection();

        }

        /// <summary>
        /// For each column after the serial number, column i maps to specificSettingKey[i - 1].
        /// Only enumerated parameters are filled here, with their display text worked out as in
        /// editSettingTable_DefaultValuesNeeded. Only the row at e.RowIndex is written, so when
        /// e.RowCount is more than one the other added rows are not filled.
        /// </summary>
        private void editSettingTable_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            for (int i = 1; i < editSettingTable.Columns.Count; i++)
            {
                if (myHcdInfo.getHcdDevice(currentDeviceID).UserConfig.Parameters[specificSettingKey[i - 1].ToString()] is EnumeratedParameterBase)
                {
                    int val = Convert.ToInt16(((EnumeratedParameterBase)myHcdInfo.getHcdDevice(currentDeviceID).UserConfig.Parameters[specificSettingKey[i - 1].ToString()]).Value);
                    int index = Array.IndexOf(((EnumeratedParameterBase)myHcdInfo.getHcdDevice(currentDeviceID).UserConfig.Parameters[specificSettingKey[i - 1].ToString()]).Positions, val.ToString());
                    string tmp = ((EnumeratedParameterBase)myHcdInfo.getHcdDevice(currentDeviceID).UserConfig.Parameters[specificSettingKey[i - 1].ToString()]).EnumeratedValues[index];
                    editSettingTable.Rows[e.RowIndex].Cells[i].Value = tmp;
                }
            }
        }

        /// <summary>
        /// Runs after any cell edit is committed. A failed check paints the cell red, clears its
        /// selection and shows an error box, but the value stays in the cell and the edit is not
        /// cancelled.
        /// </summary>
        private void editSettingTable_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            //check for null, duplicated and validation
            //check serial number
            if (e.ColumnIndex == 0)
            {
                //null check
                if (editSettingTable.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null)
                {
                    // A null serial number and an empty one get the same error.
                    editSettingTable.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.Red;
                    editSettingTable.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected = false;
                    CustomMessageBox1.ShowBox(this, AppCfg.Globals.GetString("Dialog_Message_EmptySerialNumber"), AppCfg.Globals.GetString("General_String_Error"), "error", AppCfg.Globals.GetString("Dialog_Button_OK"));
                }
                else if (editSettingTable.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() == "")
                {
                    editSettingTable.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.Red;
                    editSettingTable.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected = false;
                    CustomMessageBox1.ShowBox(this, AppCfg.Globals.GetString("Dialog_Message_EmptySerialNumber"), AppCfg.Globals.GetString("General_String_Error"), "error", AppCfg.Globals.GetString("Dialog_Button_OK"));
                }
                else
                {
                    // The new serial number is compared with every other row's non-empty column-0
                    // value by exact string equality, so "A1" and "a1" do not count as duplicates.
                    for (int i = 0; i < editSettingTable.Rows.Count; i++)
                    {
                        if (i != e.RowIndex && editSettingTable.Rows[i].Cells[0].Value != null && editSettingTable.Rows[i].Cells[0].Value.ToString() != "")
                        {
                            //duplicated ck
                            if (editSettingTable.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() == editSettingTable.Rows[i].Cells[0].Value.ToString())
                            {
                                editSettingTable.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.Red;
                                editSettingTable.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected = false;
                                CustomMessageBox1.ShowBox(this, AppCfg.Globals.GetString("Dialog_Message_DuplicatedSerialNumber"), AppCfg.Globals.GetString("General_String_Error"), "error", AppCfg.Globals.GetString("Dialog_Button_OK"));
                                // Returning here leaves the cell red and skips setting
                                // specificSettingChanged.
                                return;
                            }
                            else
                            {
                                // Rows already checked and found different are set back to white,
                                // which clears any earlier duplicate mark on them.
                                editSettingTable.Rows[i].Cells[0].Style.BackColor = Color.White;
                            }
                        }
                    }
                    // Reached only when no other row matched, so the edited serial cell is marked
                    // valid.
                    editSettingTable.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.White;
                }
            }
            //check other coulums
            else
            {
                // Columns after 0 are checked by the type of the parameter named by
                // specificSettingKey[e.ColumnIndex - 1]. A parameter of any other type (such as an
                // enumerated one) gets no check here.
                if (myHcdInfo.getHcdDevice(currentDeviceID).UserConfig.Parameters[specificSettingKey[e.ColumnIndex - 1].ToString()] is StringParameterBase)
                {
                    string val = "";
                    // An empty cell is passed to IsValid as "", so the string parameter decides
                    // whether empty is allowed.
                    if (editSettingTable.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                    {
                        val = editSettingTable.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                    }
                    if (!(((StringParameterBase)myHcdInfo.getHcdDevice(currentDeviceID).UserConfig.Parameters[specificSettingKey[e.ColumnIndex - 1].ToString()]).IsValid(val)))
                    {
                        editSettingTable.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.Red;
                        editSettingTable.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected = false;
                        // The error box shows the parameter's Description, not a fixed message, as
                        // the hint for what is allowed.
                        CustomMessageBox1.ShowBox(this, ((StringParameterBase)myHcdInfo.getHcdDevice(currentDeviceID).UserConfig.Parameters[specificSettingKey[e.ColumnIndex - 1].ToString()]).Description, AppCfg.Globals.GetString("General_String_Error"), "error", AppCfg.Globals.GetString("Dialog_Button_OK"));
                    }
                    else
                    {
                        if (editSettingTable.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null)
                        {
                            // A valid empty cell is stored as "" rather than null, so later reads
                            // of the cell can call ToString on it.
                            editSettingTable.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "";
                        }
                        editSettingTable.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.White;
                    }
                }
                else if (myHcdInfo.getHcdDevice(currentDeviceID).UserConfig.Parameters[specificSettingKey[e.ColumnIndex - 1].ToString()] is IntegerParameterBase)
                {
                    // For integer parameters an empty cell fails at once without calling IsValid,
                    // and the message is the parameter's Description.
                    if (editSettingTable.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null)
                    {
                        editSettingTable.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.Red;
                        editSettingTable.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected = false;
                        CustomMessageBox1.ShowBox(this, ((IntegerParameterBase)myHcdInfo.getHcdDevice(currentDeviceID).UserConfig.Parameters[specificSettingKey[e.ColumnIndex - 1].ToString()]).Description, AppCfg.Globals.GetString("General_String_Error"), "error", AppCfg.Globals.GetString("Dialog_Button_OK"));
                    }
                    else if (!(((IntegerParameterBase)myHcdInfo.getHcdDevice(currentDeviceID).UserConfig.Parameters[specificSettingKey[e.ColumnIndex - 1].ToString()]).IsValid(editSettingTable.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString())))
                    {
                        editSettingTable.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.Red;
                        editSettingTable.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected = false;
                        CustomMessageBox1.ShowBox(this, ((IntegerParameterBase)myHcdInfo.getHcdDevice(currentDeviceID).UserConfig.Parameters[specificSettingKey[e.ColumnIndex - 1].ToString()]).Description, AppCfg.Globals.GetString("General_String_Error"), "error", AppCfg.Globals.GetString("Dialog_Button_OK"));
                    }
                    else
                    {
                        editSettingTable.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.White;
                    }
                }
                else if (myHcdInfo.getHcdDevice(currentDeviceID).UserConfig.Parameters[specificSettingKey[e.ColumnIndex - 1].ToString()] is FloatParameterBase)
                {
                    // Float parameters follow the integer rules: empty is invalid, and otherwise
                    // IsValid judges the cell's text.
                    if (editSettingTable.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null)
                    {
                        editSettingTable.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.Red;
                        editSettingTable.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected = false;
                        CustomMessageBox1.ShowBox(this, ((FloatParameterBase)myHcdInfo.getHcdDevice(currentDeviceID).UserConfig.Parameters[specificSettingKey[e.ColumnIndex - 1].ToString()]).Description, AppCfg.Globals.GetString("General_String_Error"), "error", AppCfg.Globals.GetString("Dialog_Button_OK"));
                    }
                    else if (!(((FloatParameterBase)myHcdInfo.getHcdDevice(currentDeviceID).UserConfig.Parameters[specificSettingKey[e.ColumnIndex - 1].ToString()]).IsValid(editSettingTable.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString())))
                    {
                        editSettingTable.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.Red;
                        editSettingTable.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected = false;
                        CustomMessageBox1.ShowBox(this, ((FloatParameterBase)myHcdInfo.getHcdDevice(currentDeviceID).UserConfig.Parameters[specificSettingKey[e.ColumnIndex - 1].ToString()]).Description, AppCfg.Globals.GetString("General_String_Error"), "error", AppCfg.Globals.GetString("Dialog_Button_OK"));
                    }
                    else
                    {
                        editSettingTable.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.White;
                    }
                }
            }
            // Set after every edit, valid or not, except when the serial-number duplicate check
            // returns early.
            specificSettingChanged = true;

        }

        //Regular expression for date with dd/mm/yyyy formatting.
        //  Valid dates include:
        //   28/02/2005 
        //   31/01/2005 
        //   29/02/2004

        static Regex regDateDayFirst = new Regex(@"^\b(((0[1-9]|[1-2][0-9])\/02)|((0[1-9]|[1-2][0-9]|30)\/(04|06|09|11))|((0[1-9]|[1-2][0-9]|30|31)\/(01|03|05|07|08|10|12)))\/(19|20)[0-9][0-9]\b$", RegexOptions.CultureInvariant);

        //Regular expression for date with mm/dd/yyyy formatting.
        //  Valid dates include:
        //   02/28/2005
        //   01/31/2005 
        //   02/29/2004

        static Regex regDateMonthFirst = new Regex(@"^\b((02\/(0[1-9]|[1-2][0-9]))|((04|06|09|11)\/(0[1-9]|[1-2][0-9]|30))|((01|03|05|07|08|10|12)\/(0[1-9]|[1-2][0-9]|30|31)))\/(19|20)[0-9][0-9]\b$", RegexOptions.CultureInvariant);

        //Regular expression for date with yyyy-mm-dd formatting.
        //  Valid dates include: 2004-02-29, 2005-02-28, 2005-01-31, 2004-12-30

        static Regex regDateYearFirst = new Regex(@"^\b(19|20)[0-9][0-9]\-((02\-(0[1-9]|[1-2][0-9]))|((04|06|09|11)\-(0[1-9]|[1-2][0-9]|30))|((01|03|05|07|08|10|12)\-(0[1-9]|[1-2][0-9]|30|31)))\b$", RegexOptions.CultureInvariant);

        //Regular expression for 12 Hour format (HH:MM). Leading zeroes are required.
        //  Valid examples: 10:59

        static Regex regTime12 = new Regex(@"^\b(0[1-9]|1[0-2])\:([0-5][0-9])\b$", RegexOptions.CultureInvariant);

        //Regular expression for 24 Hour format (HH:MM). Leading zeroes are required.
        //  Valid examples: 12:01  08:02  20:59

        static Regex regTime24 = new Regex(@"^\b(0[0-9]|1[0-9]|2[0-3])\:([0-5][0-9])\b$", RegexOptions.CultureInvariant);

        #region Quabedor_Printer

        #endregion
    }
}
