// Stand-in for the Infragistics control library, written from the callers in this project.
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>
    /// A data grid. The <see cref="DisplayLayout"/> settings are put on the Windows Forms grid
    /// when it is bound and when it is created; the grid's events are raised under the names
    /// the callers use.
    /// The bound table's rows are shown in an unbound Windows Forms grid, each grid row holding
    /// its DataRow in Tag, and the grid writes into the DataRow what is set in a cell. The add
    /// row is a grid row of its own, with no DataRow until the user makes it a row (the
    /// Windows Forms grid's own new row, under Mono, adds rows when it only gets the focus).
    /// </summary>
    public class UltraGrid : DataGridView
    {
        private readonly UltraGridLayout _layout;
        private readonly RowScrollRegion _rowScrollRegion = new RowScrollRegion();
        private readonly ColScrollRegion _colScrollRegion = new ColScrollRegion();
        private DataTable _table;
        private bool _settingValue;
        private bool _syncing;
        private bool _userInput;
        private bool _rowWasDirty;
        private int _inCellEvent;

        public UltraGrid()
        {
            _layout = new UltraGridLayout(this);
        }

        /// <summary>Raised before a cell goes into edit mode; cancelling keeps it out.</summary>
        public event CancelEventHandler BeforeEnterEditMode;

        /// <summary>Raised as the active cell is left (the Windows Forms grid cannot keep it active, so Cancel is not used).</summary>
        public event CancelEventHandler BeforeCellDeactivate;

        /// <summary>Raised after the user changed a cell's value.</summary>
        public event CellEventHandler AfterCellUpdate;

        /// <summary>Raised after the user added a row.</summary>
        public event RowEventHandler AfterRowInsert;

        /// <summary>Raised before a changed row is written to the data; cancelling keeps the row active.</summary>
        public event CancelableRowEventHandler BeforeRowUpdate;

        /// <summary>Raised after a changed row was written to the data.</summary>
        public event RowEventHandler AfterRowUpdate;

        public event RowEventHandler AfterRowResize;

        /// <summary>Raised after a column was moved or resized.</summary>
        public event AfterColPosChangedEventHandler AfterColPosChanged;

        public event ColScrollRegionEventHandler AfterColRegionScroll;

        public event ColScrollRegionEventHandler AfterColRegionSize;

        public event RowScrollRegionEventHandler AfterRowRegionScroll;

        public event RowScrollRegionEventHandler AfterRowRegionSize;

        /// <summary>Raised once the grid has made its columns for a new data source.</summary>
        public event InitializeLayoutEventHandler InitializeLayout;

        /// <summary>
        /// The bound table: a column per field (a check box for a Boolean field, headed by the
        /// field's caption) and a row per DataRow; the grid follows the table's changes.
        /// </summary>
        public new object DataSource
        {
            get { return _table; }
            set
            {
                if (_table != null)
                {
                    _table.RowChanged -= Table_Changed;
                    _table.RowDeleted -= Table_Changed;
                    _table.TableCleared -= Table_Cleared;
                }
                _table = value as DataTable;
                Columns.Clear();
                if (_table == null)
                    return;
                foreach (DataColumn dataColumn in _table.Columns)
                {
                    DataGridViewColumn c = dataColumn.DataType == typeof(bool) ? new DataGridViewCheckBoxColumn() : (DataGridViewColumn)new DataGridViewTextBoxColumn();
                    c.Name = c.DataPropertyName = dataColumn.ColumnName;
                    c.HeaderText = dataColumn.Caption;
                    c.ValueType = dataColumn.DataType;
                    if (dataColumn.MaxLength > 0 && c is DataGridViewTextBoxColumn)
                        ((DataGridViewTextBoxColumn)c).MaxInputLength = dataColumn.MaxLength;
                    Columns.Add(c);
                }
                _table.RowChanged += Table_Changed;
                _table.RowDeleted += Table_Changed;
                _table.TableCleared += Table_Cleared;
                LoadRows();
                ApplyLayout();
                InitializeLayout?.Invoke(this, new InitializeLayoutEventArgs());
            }
        }

        private void Table_Changed(object sender, DataRowChangeEventArgs e)
        {
            if (!_syncing)
                LoadRows();
        }

        private void Table_Cleared(object sender, DataTableClearEventArgs e)
        {
            if (!_syncing)
                LoadRows();
        }

        /// <summary>Shows the table's rows, and the add row when the layout allows adding.</summary>
        internal void LoadRows()
        {
            _syncing = true;
            try
            {
                Rows.Clear();
                foreach (DataRow data in _table.Rows)
                {
                    if (data.RowState == DataRowState.Deleted)
                        continue;
                    DataGridViewRow row = Rows[Rows.Add()];
                    row.Tag = data;
                    ShowValues(row);
                }
                AllowAddNew add = _layout.Override.AllowAddNew;
                if (add == AllowAddNew.TemplateOnBottom || add == AllowAddNew.FixedAddRowOnTop)
                    Rows[Rows.Add()].HeaderCell.Value = "*";
            }
            finally
            {
                _syncing = false;
            }
        }

        /// <summary>Puts the values of the row's DataRow in its cells (a ValueList column shows the item's text).</summary>
        internal void ShowValues(DataGridViewRow row)
        {
            DataRow data = row.Tag as DataRow;
            if (data == null)
                return;
            bool syncing = _syncing;
            _syncing = true;
            try
            {
                foreach (DataGridViewCell cell in row.Cells)
                    cell.Value = Column(cell).ToDisplay(data[cell.OwningColumn.DataPropertyName]);
            }
            finally
            {
                _syncing = syncing;
            }
        }

        private UltraGridColumn Column(DataGridViewCell cell)
        {
            return _layout.Bands[0].Columns.For(cell.OwningColumn);
        }

        /// <summary>The value the cell holds: its DataRow's field (the add row's cells hold none yet).</summary>
        internal object GetCellValue(DataGridViewCell cell)
        {
            DataRow data = cell.OwningRow.Tag as DataRow;
            return data == null ? DBNull.Value : data[cell.OwningColumn.DataPropertyName];
        }

        /// <summary>
        /// Writes the cell's value into its DataRow; returns false when it holds that value already
        /// (Mono commits a cell's unchanged value again when the cell is left).
        /// </summary>
        private bool Store(DataGridViewCell cell)
        {
            DataRow data = cell.OwningRow.Tag as DataRow;
            if (data == null)
                return false;
            string field = cell.OwningColumn.DataPropertyName;
            object value = Column(cell).ToData(cell.Value);
            if (Convert.ToString(value, CultureInfo.InvariantCulture) == Convert.ToString(data[field], CultureInfo.InvariantCulture))
                return false;
            _syncing = true;
            try
            {
                data[field] = value;
            }
            finally
            {
                _syncing = false;
            }
            return true;
        }

        /// <summary>Makes the add row a row of the table, raises AfterRowInsert and shows a new add row below.</summary>
        private void AddRow(DataGridViewRow row)
        {
            DataRow data = _table.NewRow();
            _syncing = true;
            try
            {
                _table.Rows.Add(data);
                row.Tag = data;
                row.HeaderCell.Value = null;
                Rows[Rows.Add()].HeaderCell.Value = "*";
            }
            finally
            {
                _syncing = false;
            }
            ShowValues(row);
            AfterRowInsert?.Invoke(this, new RowEventArgs(new UltraGridRow(this, row)));
        }

        /// <summary>Deletes the row and its DataRow; the add row is not deleted.</summary>
        internal bool DeleteRow(DataGridViewRow row)
        {
            DataRow data = row.Tag as DataRow;
            if (data == null || row.DataGridView == null)
                return false;
            _syncing = true;
            try
            {
                data.Delete();
                Rows.Remove(row);
            }
            finally
            {
                _syncing = false;
            }
            return true;
        }

        /// <summary>The look and behaviour settings, and the bands and columns.</summary>
        public UltraGridLayout DisplayLayout
        {
            get { return _layout; }
        }

        /// <summary>The current cell, or null.</summary>
        public UltraGridCell ActiveCell
        {
            get { return CurrentCell == null ? null : new UltraGridCell(this, CurrentCell); }
            set { CurrentCell = value == null ? null : value.GridCell; }
        }

        /// <summary>The row of the current cell, or null.</summary>
        public UltraGridRow ActiveRow
        {
            get { return CurrentRow == null ? null : new UltraGridRow(this, CurrentRow); }
        }

        public RowScrollRegion ActiveRowScrollRegion
        {
            get { return _rowScrollRegion; }
        }

        public ColScrollRegion ActiveColScrollRegion
        {
            get { return _colScrollRegion; }
        }

        /// <summary>Does what the user would do with a key. Returns whether anything was done.</summary>
        public bool PerformAction(UltraGridAction action)
        {
            if (_inCellEvent > 0 && IsHandleCreated)
            {
                // The grid cannot move its current cell from inside its own cell events.
                BeginInvoke(new Func<UltraGridAction, bool>(DoAction), action);
                return true;
            }
            return DoAction(action);
        }

        private bool DoAction(UltraGridAction action)
        {
            switch (action)
            {
                case UltraGridAction.ExitEditMode:
                    return !IsCurrentCellInEditMode || EndEdit();
                case UltraGridAction.NextCell:
                case UltraGridAction.NextCellByTab:
                    return MoveCell(1);
                case UltraGridAction.PrevCellByTab:
                    return MoveCell(-1);
                default:
                    return false;
            }
        }

        /// <summary>Moves the current cell to the next (+1) or previous (-1) visible cell, across rows.</summary>
        private bool MoveCell(int step)
        {
            if (CurrentCell == null || Columns.Count == 0)
                return false;
            int row = CurrentCell.RowIndex;
            int column = Columns[CurrentCell.ColumnIndex].DisplayIndex;
            while (true)
            {
                column += step;
                if (column >= Columns.Count)
                {
                    column = 0;
                    row++;
                }
                else if (column < 0)
                {
                    column = Columns.Count - 1;
                    row--;
                }
                if (row < 0 || row >= Rows.Count)
                    return false;
                DataGridViewColumn c = ColumnAtDisplayIndex(column);
                if (c != null && c.Visible && Rows[row].Visible)
                {
                    CurrentCell = Rows[row].Cells[c.Index];
                    return true;
                }
            }
        }

        private DataGridViewColumn ColumnAtDisplayIndex(int displayIndex)
        {
            foreach (DataGridViewColumn c in Columns)
            {
                if (c.DisplayIndex == displayIndex)
                    return c;
            }
            return null;
        }

        /// <summary>The grid column bound to the field <paramref name="key"/> (or named so), or null.</summary>
        internal DataGridViewColumn FindGridColumn(string key)
        {
            foreach (DataGridViewColumn c in Columns)
            {
                if (string.Equals(c.DataPropertyName, key, StringComparison.OrdinalIgnoreCase))
                    return c;
            }
            foreach (DataGridViewColumn c in Columns)
            {
                if (string.Equals(c.Name, key, StringComparison.OrdinalIgnoreCase))
                    return c;
            }
            return null;
        }

        /// <summary>Sets a value from code; this is no user update, so AfterCellUpdate is not raised.</summary>
        internal void SetCellValue(DataGridViewCell cell, object value)
        {
            _settingValue = true;
            try
            {
                cell.Value = Column(cell).ToDisplay(value);
                Store(cell);
            }
            finally
            {
                _settingValue = false;
            }
        }

        /// <summary>Puts the DisplayLayout settings on the grid.</summary>
        private void ApplyLayout()
        {
            UltraGridOverride o = _layout.Override;
            Appearance look = _layout.Appearance;
            if (look != null && !look.BackColor.IsEmpty)
                BackgroundColor = look.BackColor;
            if (_layout.BorderStyle == UIElementBorderStyle.None)
                BorderStyle = System.Windows.Forms.BorderStyle.None;
            else if (_layout.BorderStyle != UIElementBorderStyle.Default)
                BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;

            AllowUserToAddRows = false;
            if (o.AllowDelete != DefaultableBoolean.Default)
                AllowUserToDeleteRows = o.AllowDelete == DefaultableBoolean.True;
            if (o.AllowUpdate != DefaultableBoolean.Default)
                ReadOnly = o.AllowUpdate == DefaultableBoolean.False;
            if (o.AllowColMoving == AllowColMoving.NotAllowed)
                AllowUserToOrderColumns = false;
            if (o.RowSelectors != DefaultableBoolean.Default)
                RowHeadersVisible = o.RowSelectors == DefaultableBoolean.True;
            if (o.SelectTypeRow == SelectType.Single)
                MultiSelect = false;
            if (o.CellClickAction == CellClickAction.EditAndSelectText)
                EditMode = DataGridViewEditMode.EditOnEnter;
            if (o.CellPadding >= 0)
                DefaultCellStyle.Padding = new Padding(o.CellPadding);

            ApplyStyle(DefaultCellStyle, o.CellAppearance);
            ApplyStyle(RowsDefaultCellStyle, o.RowAppearance);
            ApplyStyle(ColumnHeadersDefaultCellStyle, o.HeaderAppearance);
            if (o.ActiveRowAppearance != null)
            {
                if (!o.ActiveRowAppearance.BackColor.IsEmpty)
                    DefaultCellStyle.SelectionBackColor = o.ActiveRowAppearance.BackColor;
                if (!o.ActiveRowAppearance.ForeColor.IsEmpty)
                    DefaultCellStyle.SelectionForeColor = o.ActiveRowAppearance.ForeColor;
            }

            foreach (DataGridViewColumn c in Columns)
            {
                if (o.HeaderClickAction == HeaderClickAction.SortSingle)
                    c.SortMode = DataGridViewColumnSortMode.Automatic;
            }
            _layout.Bands[0].Columns.Reapply();
        }

        private static void ApplyStyle(DataGridViewCellStyle style, Appearance look)
        {
            if (look == null)
                return;
            if (!look.BackColor.IsEmpty)
                style.BackColor = look.BackColor;
            if (!look.ForeColor.IsEmpty)
                style.ForeColor = look.ForeColor;
            if (look.TextHAlign != HAlign.Default)
                style.Alignment = (DataGridViewContentAlignment)look.ToContentAlignment(ContentAlignment.MiddleLeft);
            if (look.TextTrimming == TextTrimming.EllipsisCharacter)
                style.WrapMode = DataGridViewTriState.False;
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            ApplyLayout();
        }

        // What the user does with the mouse or the keys marks the edits it starts as the user's.
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // A press on a row header makes that row the active row, as it selects it (Mono's
            // grid selects it only); the add row is reached without being added.
            HitTestInfo hit = HitTest(e.X, e.Y);
            if (hit.Type == DataGridViewHitTestType.RowHeader && hit.RowIndex >= 0 && (CurrentCell == null || CurrentCell.RowIndex != hit.RowIndex))
            {
                CurrentCell = Rows[hit.RowIndex].Cells[CurrentCell != null ? CurrentCell.ColumnIndex : Columns.GetFirstColumn(DataGridViewElementStates.Visible).Index];
                if (IsCurrentCellInEditMode)
                    EndEdit();
            }
            _userInput = true;
            try
            {
                base.OnMouseDown(e);
            }
            finally
            {
                _userInput = false;
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // The Delete key deletes the selected rows' DataRows (Mono's grid removes only the
            // grid rows, and raises no UserDeletingRow).
            if (e.KeyCode == Keys.Delete && AllowUserToDeleteRows && !IsCurrentCellInEditMode && SelectedRows.Count > 0)
            {
                DataGridViewRow[] rows = new DataGridViewRow[SelectedRows.Count];
                SelectedRows.CopyTo(rows, 0);
                foreach (DataGridViewRow row in rows)
                    DeleteRow(row);
                e.Handled = true;
                return;
            }
            _userInput = true;
            try
            {
                base.OnKeyDown(e);
            }
            finally
            {
                _userInput = false;
            }
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            _userInput = true;
            try
            {
                return base.ProcessDialogKey(keyData);
            }
            finally
            {
                _userInput = false;
            }
        }

        protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
        {
            base.OnCellBeginEdit(e);
            if (e.Cancel)
                return;
            // The add row becomes a row when the user goes into one of its cells; the grid
            // reaching it by itself (the focus arriving) adds nothing.
            if (Rows[e.RowIndex].Tag == null)
            {
                if (!_userInput)
                {
                    e.Cancel = true;
                    return;
                }
                AddRow(Rows[e.RowIndex]);
            }
            if (BeforeEnterEditMode == null)
                return;
            CancelEventArgs args = new CancelEventArgs();
            _inCellEvent++;
            try
            {
                BeforeEnterEditMode(this, args);
            }
            finally
            {
                _inCellEvent--;
            }
            e.Cancel = args.Cancel;
        }

        // Mono validates only a cell in edit mode; every cell left is left through CellLeave.
        protected override void OnCellLeave(DataGridViewCellEventArgs e)
        {
            base.OnCellLeave(e);
            if (BeforeCellDeactivate == null)
                return;
            _inCellEvent++;
            try
            {
                BeforeCellDeactivate(this, new CancelEventArgs());
            }
            finally
            {
                _inCellEvent--;
            }
        }

        protected override void OnCurrentCellDirtyStateChanged(EventArgs e)
        {
            base.OnCurrentCellDirtyStateChanged(e);
            // A choice made in a drop-down counts at once, as a typed value does when the cell is left.
            if (IsCurrentCellDirty && CurrentCell is DataGridViewComboBoxCell)
                CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
        {
            base.OnCellValueChanged(e);
            if (_syncing || _settingValue || e.RowIndex < 0 || e.ColumnIndex < 0)
                return;
            DataGridViewCell cell = Rows[e.RowIndex].Cells[e.ColumnIndex];
            if (Store(cell))
                AfterCellUpdate?.Invoke(this, new CellEventArgs(new UltraGridCell(this, cell)));
        }

        /// <summary>A value typed into a cell is kept when the grid loses the focus, as when the cell is left.</summary>
        protected override void OnLeave(EventArgs e)
        {
            if (IsCurrentCellInEditMode)
                EndEdit();
            base.OnLeave(e);
        }

        protected override void OnUserDeletingRow(DataGridViewRowCancelEventArgs e)
        {
            base.OnUserDeletingRow(e);
            DataRow data = e.Row.Tag as DataRow;
            if (data == null)
            {
                e.Cancel = true;
                return;
            }
            _syncing = true;
            try
            {
                data.Delete();
            }
            finally
            {
                _syncing = false;
            }
        }

        protected override void OnRowValidating(DataGridViewCellCancelEventArgs e)
        {
            base.OnRowValidating(e);
            if (e.Cancel || e.RowIndex < 0 || !IsCurrentRowDirty)
                return;
            _rowWasDirty = true;
            if (BeforeRowUpdate != null)
            {
                CancelableRowEventArgs args = new CancelableRowEventArgs();
                BeforeRowUpdate(this, args);
                if (args.Cancel)
                {
                    _rowWasDirty = false;
                    e.Cancel = true;
                }
            }
        }

        protected override void OnRowValidated(DataGridViewCellEventArgs e)
        {
            base.OnRowValidated(e);
            if (!_rowWasDirty || e.RowIndex < 0 || e.RowIndex >= Rows.Count)
                return;
            _rowWasDirty = false;
            AfterRowUpdate?.Invoke(this, new RowEventArgs(new UltraGridRow(this, Rows[e.RowIndex])));
        }

        protected override void OnRowHeightChanged(DataGridViewRowEventArgs e)
        {
            base.OnRowHeightChanged(e);
            AfterRowResize?.Invoke(this, new RowEventArgs(new UltraGridRow(this, e.Row)));
        }

        protected override void OnColumnDisplayIndexChanged(DataGridViewColumnEventArgs e)
        {
            base.OnColumnDisplayIndexChanged(e);
            AfterColPosChanged?.Invoke(this, new AfterColPosChangedEventArgs());
        }

        protected override void OnColumnWidthChanged(DataGridViewColumnEventArgs e)
        {
            base.OnColumnWidthChanged(e);
            AfterColPosChanged?.Invoke(this, new AfterColPosChangedEventArgs());
        }

        protected override void OnScroll(ScrollEventArgs e)
        {
            base.OnScroll(e);
            if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
                AfterColRegionScroll?.Invoke(this, new ColScrollRegionEventArgs());
            else
                AfterRowRegionScroll?.Invoke(this, new RowScrollRegionEventArgs());
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // One scroll region each way, as big as the grid.
            AfterColRegionSize?.Invoke(this, new ColScrollRegionEventArgs());
            AfterRowRegionSize?.Invoke(this, new RowScrollRegionEventArgs());
        }

        protected override void OnDataError(bool displayErrorDialogIfNoHandler, DataGridViewDataErrorEventArgs e)
        {
            // A value the cell cannot show or take is left as it is, without a message box.
            base.OnDataError(false, e);
        }
    }
}
