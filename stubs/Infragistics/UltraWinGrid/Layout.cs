// Stand-in for the Infragistics control library, written from the callers in this project.
using System.Collections.Generic;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>
    /// The look and behaviour settings of an <see cref="UltraGrid"/>. The grid reads them when
    /// it finishes initialising and when it is bound.
    /// </summary>
    public class UltraGridLayout
    {
        private readonly BandsCollection _bands;

        internal UltraGridLayout(UltraGrid grid)
        {
            _bands = new BandsCollection(grid);
        }

        /// <summary>The grid's look: BackColor paints the area around the rows.</summary>
        public Appearance Appearance { get; set; }

        /// <summary>Solid (or any other line) draws a single border around the grid.</summary>
        public UIElementBorderStyle BorderStyle { get; set; }

        /// <summary>Whether a caption bar is shown; the Windows Forms grid has none.</summary>
        public DefaultableBoolean CaptionVisible { get; set; }

        public GroupByBox GroupByBox { get; } = new GroupByBox();

        public int MaxColScrollRegions { get; set; }

        public int MaxRowScrollRegions { get; set; }

        public UltraGridOverride Override { get; } = new UltraGridOverride();

        public ScrollBounds ScrollBounds { get; set; }

        public ScrollStyle ScrollStyle { get; set; }

        /// <summary>The bands of the bound data; a table gives one band.</summary>
        public BandsCollection Bands
        {
            get { return _bands; }
        }
    }

    /// <summary>The box for dragging columns to group by; the Windows Forms grid does not group, so it is only kept.</summary>
    public class GroupByBox
    {
        public Appearance Appearance { get; set; }

        public Appearance BandLabelAppearance { get; set; }

        public Appearance PromptAppearance { get; set; }

        public UIElementBorderStyle BorderStyle { get; set; }
    }

    /// <summary>The row, cell and header settings of the grid.</summary>
    public class UltraGridOverride
    {
        public Appearance ActiveCellAppearance { get; set; }

        public Appearance ActiveRowAppearance { get; set; }

        public Appearance CardAreaAppearance { get; set; }

        public Appearance CellAppearance { get; set; }

        public Appearance GroupByRowAppearance { get; set; }

        public Appearance HeaderAppearance { get; set; }

        public Appearance RowAppearance { get; set; }

        public Appearance TemplateAddRowAppearance { get; set; }

        public AllowAddNew AllowAddNew { get; set; }

        public AllowColMoving AllowColMoving { get; set; }

        public AllowColSwapping AllowColSwapping { get; set; }

        public DefaultableBoolean AllowDelete { get; set; }

        public DefaultableBoolean AllowRowFiltering { get; set; }

        public DefaultableBoolean AllowUpdate { get; set; }

        public UIElementBorderStyle BorderStyleCell { get; set; }

        public UIElementBorderStyle BorderStyleRow { get; set; }

        public CellClickAction CellClickAction { get; set; }

        /// <summary>Pixels between a cell's border and its text.</summary>
        public int CellPadding { get; set; } = -1;

        public ColumnSizingArea ColumnSizingArea { get; set; }

        public HeaderClickAction HeaderClickAction { get; set; }

        public HeaderStyle HeaderStyle { get; set; }

        public DefaultableBoolean RowSelectors { get; set; }

        public SelectType SelectTypeCol { get; set; }

        public SelectType SelectTypeRow { get; set; }
    }

    /// <summary>The bands of the grid. The grid binds one table, so there is one band.</summary>
    public class BandsCollection
    {
        private readonly UltraGridBand _band;

        internal BandsCollection(UltraGrid grid)
        {
            _band = new UltraGridBand(grid);
        }

        public UltraGridBand this[int index]
        {
            get
            {
                if (index != 0)
                    throw new System.ArgumentOutOfRangeException("index");
                return _band;
            }
        }
    }

    /// <summary>The rows of one table and their columns.</summary>
    public class UltraGridBand
    {
        internal UltraGridBand(UltraGrid grid)
        {
            Columns = new ColumnsCollection(grid);
        }

        public ColumnsCollection Columns { get; }
    }

    /// <summary>The columns of a band, found by key (the bound field name).</summary>
    public class ColumnsCollection
    {
        private readonly UltraGrid _grid;
        private readonly Dictionary<string, UltraGridColumn> _columns = new Dictionary<string, UltraGridColumn>(System.StringComparer.OrdinalIgnoreCase);

        internal ColumnsCollection(UltraGrid grid)
        {
            _grid = grid;
        }

        /// <summary>The column with the given key, or null when the grid has no such column.</summary>
        public UltraGridColumn this[string key]
        {
            get
            {
                UltraGridColumn column;
                if (_columns.TryGetValue(key, out column))
                    return column;
                if (_grid.FindGridColumn(key) == null)
                    return null;
                column = new UltraGridColumn(_grid, key);
                _columns.Add(key, column);
                return column;
            }
        }

        /// <summary>The column shown by <paramref name="gridColumn"/>.</summary>
        internal UltraGridColumn For(DataGridViewColumn gridColumn)
        {
            string key = string.IsNullOrEmpty(gridColumn.DataPropertyName) ? gridColumn.Name : gridColumn.DataPropertyName;
            return this[key];
        }

        /// <summary>Applies the kept settings of every column to the grid's columns again.</summary>
        internal void Reapply()
        {
            foreach (UltraGridColumn column in _columns.Values)
                column.Apply();
        }
    }
}
