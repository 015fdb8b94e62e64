// Stand-in for the Infragistics control library, written from the callers in this project.
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>A row of the grid.</summary>
    public class UltraGridRow
    {
        private readonly UltraGrid _grid;

        internal UltraGridRow(UltraGrid grid, DataGridViewRow row)
        {
            _grid = grid;
            GridRow = row;
            Cells = new CellsCollection(this);
        }

        internal UltraGrid Grid
        {
            get { return _grid; }
        }

        internal DataGridViewRow GridRow { get; }

        /// <summary>The cells of the row, found by column key.</summary>
        public CellsCollection Cells { get; }

        /// <summary>
        /// Deletes the row. With <paramref name="displayPrompt"/> the user is asked first.
        /// Returns whether the row was deleted.
        /// </summary>
        public bool Delete(bool displayPrompt)
        {
            if (GridRow.Tag == null || GridRow.DataGridView == null)
                return false;
            if (displayPrompt)
            {
                DialogResult answer = MessageBox.Show(_grid.FindForm(), "Delete the selected row?", _grid.FindForm() != null ? _grid.FindForm().Text : string.Empty,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (answer != DialogResult.Yes)
                    return false;
            }
            return _grid.DeleteRow(GridRow);
        }
    }

    /// <summary>The cells of a row.</summary>
    public class CellsCollection
    {
        private readonly UltraGridRow _row;

        internal CellsCollection(UltraGridRow row)
        {
            _row = row;
        }

        /// <summary>The cell of the column with the given key, or null.</summary>
        public UltraGridCell this[string key]
        {
            get
            {
                DataGridViewColumn column = _row.Grid.FindGridColumn(key);
                return column == null ? null : new UltraGridCell(_row.Grid, _row.GridRow.Cells[column.Index]);
            }
        }
    }

    /// <summary>A cell of the grid.</summary>
    public class UltraGridCell
    {
        private readonly UltraGrid _grid;

        internal UltraGridCell(UltraGrid grid, DataGridViewCell cell)
        {
            _grid = grid;
            GridCell = cell;
        }

        internal DataGridViewCell GridCell { get; }

        public UltraGridColumn Column
        {
            get { return _grid.DisplayLayout.Bands[0].Columns.For(GridCell.OwningColumn); }
        }

        /// <summary>The cell's value: the bound field's (DBNull for an empty one; a ValueList item's data value).</summary>
        public object Value
        {
            get { return _grid.GetCellValue(GridCell); }
            set { _grid.SetCellValue(GridCell, value); }
        }

        /// <summary>The drawn cell, with its place on the grid; null when the cell is scrolled out of view.</summary>
        public UIElement GetUIElement(RowScrollRegion rowScrollRegion, ColScrollRegion colScrollRegion)
        {
            if (GridCell.RowIndex < 0 || GridCell.ColumnIndex < 0)
                return null;
            Rectangle r = _grid.GetCellDisplayRectangle(GridCell.ColumnIndex, GridCell.RowIndex, false);
            if (r.IsEmpty)
                return null;
            return new CellUIElement(_grid, r);
        }
    }

    /// <summary>The drawn part of a cell.</summary>
    public class CellUIElement : UIElement
    {
        internal CellUIElement(Control grid, Rectangle rect)
            : base(grid, rect)
        {
        }
    }

    /// <summary>The area the rows scroll in; the grid has one.</summary>
    public class RowScrollRegion
    {
    }

    /// <summary>The area the columns scroll in; the grid has one.</summary>
    public class ColScrollRegion
    {
    }
}
