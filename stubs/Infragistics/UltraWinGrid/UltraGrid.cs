// Stand-in for the Infragistics control library, written from the callers in this project.
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>
    /// A data grid. The <see cref="DisplayLayout"/> settings are put on the Windows Forms grid
    /// when it is bound and when it is created; the grid's events are raised under the names
    /// the callers use.
    /// </summary>
    public class UltraGrid : DataGridView
    {
        private readonly UltraGridLayout _layout;
        private readonly RowScrollRegion _rowScrollRegion = new RowScrollRegion();
        private readonly ColScrollRegion _colScrollRegion = new ColScrollRegion();
        private bool _settingValue;
        private bool _rowWasDirty;
        private bool _layoutPending;
        private int _inCellEvent;

        public UltraGrid()
        {
            _layout = new UltraGridLayout(this);
        }

        /// <summary>Raised before a cell goes into edit mode; cancelling keeps it out.</summary>
        public event CancelEventHandler BeforeEnterEditMode;

        /// <summary>Raised before the active cell is left; cancelling keeps it active.</summary>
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
                cell.Value = value;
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

            if (o.AllowAddNew != AllowAddNew.Default)
                AllowUserToAddRows = o.AllowAddNew != AllowAddNew.No;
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

        protected override void OnDataSourceChanged(EventArgs e)
        {
            base.OnDataSourceChanged(e);
            _layoutPending = true;
            if (Columns.Count > 0)
                FinishBinding();
        }

        protected override void OnDataBindingComplete(DataGridViewBindingCompleteEventArgs e)
        {
            base.OnDataBindingComplete(e);
            if (_layoutPending && Columns.Count > 0)
                FinishBinding();
        }

        private void FinishBinding()
        {
            _layoutPending = false;
            ApplyLayout();
            InitializeLayout?.Invoke(this, new InitializeLayoutEventArgs());
        }

        protected override void OnColumnAdded(DataGridViewColumnEventArgs e)
        {
            base.OnColumnAdded(e);
            // Headers show the captions of the bound table's columns.
            DataTable table = DataSource as DataTable;
            if (table == null && DataSource is DataView)
                table = ((DataView)DataSource).Table;
            DataGridViewColumn c = e.Column;
            if (table != null && !string.IsNullOrEmpty(c.DataPropertyName) && table.Columns.Contains(c.DataPropertyName))
                c.HeaderText = table.Columns[c.DataPropertyName].Caption;
        }

        protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
        {
            base.OnCellBeginEdit(e);
            if (e.Cancel || BeforeEnterEditMode == null)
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

        protected override void OnCellValidating(DataGridViewCellValidatingEventArgs e)
        {
            base.OnCellValidating(e);
            if (e.Cancel || BeforeCellDeactivate == null)
                return;
            CancelEventArgs args = new CancelEventArgs();
            _inCellEvent++;
            try
            {
                BeforeCellDeactivate(this, args);
            }
            finally
            {
                _inCellEvent--;
            }
            e.Cancel = args.Cancel;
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
            if (_settingValue || e.RowIndex < 0 || e.ColumnIndex < 0 || AfterCellUpdate == null)
                return;
            AfterCellUpdate(this, new CellEventArgs(new UltraGridCell(this, Rows[e.RowIndex].Cells[e.ColumnIndex])));
        }

        protected override void OnUserAddedRow(DataGridViewRowEventArgs e)
        {
            base.OnUserAddedRow(e);
            // e.Row is the empty row for the next new record; the added row is just above it.
            DataGridViewRow added = e.Row;
            if (added.IsNewRow && added.Index > 0)
                added = Rows[added.Index - 1];
            AfterRowInsert?.Invoke(this, new RowEventArgs(new UltraGridRow(this, added)));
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
